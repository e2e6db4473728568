// Stand-in for Unity's physics and camera: plain 2D bodies and trigger boxes with no rotation, and a
// tap ray through an orthographic camera onto 3D box colliders. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal virtual Vector2 Half => new Vector2(0, 0);

        /// <summary>
        /// Neither the offset nor the size or radius in Half is multiplied by the transform's scale
        /// in this stub, while Unity scales collider shapes with the transform.
        /// </summary>
        internal Vector2 Center => new Vector2(transform.position.x + offset.x, transform.position.y + offset.y);

        // The boxes overlap or touch.
        internal bool Meets(Collider2D other)
        {
            return Math.Abs(Center.x - other.Center.x) <= Half.x + other.Half.x + 0.0001f
                && Math.Abs(Center.y - other.Center.y) <= Half.y + other.Half.y + 0.0001f;
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 Half => new Vector2(size.x / 2, size.y / 2);
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        /// <summary>
        /// A circle is tested as its bounding square here, so objects meet at its corners where
        /// Unity's round shape would not.
        /// </summary>
        internal override Vector2 Half => new Vector2(radius, radius);
    }

    public sealed class Rigidbody2D : Component
    {
        public float mass = 1;
        public float gravityScale = 1;
        public bool isKinematic;
        public Vector2 velocity;
        Vector2 force;

        // Summed until the next physics step.
        public void AddForce(Vector2 added)
        {
            force = new Vector2(force.x + added.x, force.y + added.y);
        }

        internal void Step(List<Collider2D> colliders)
        {
            var pushed = force;
            force = new Vector2(0, 0);
            if (isKinematic)
            {
                return;
            }
            velocity.x += pushed.x / mass * Engine.Step;
            velocity.y += (pushed.y / mass - 9.81f * gravityScale) * Engine.Step;
            transform.position += new Vector3(velocity.x * Engine.Step, velocity.y * Engine.Step, 0);
            if (velocity.y >= 0)
            {
                return;
            }
            // Only a falling body is moved out of colliders here, and only up onto solid ones that
            // have no body; unlike in Unity, bodies pass through each other and through the sides
            // of walls.
            foreach (var own in colliders.Where(c => c.gameObject == gameObject && !c.isTrigger))
            {
                // A falling body rests on the top of a solid collider that has no body of its own.
                foreach (var floor in colliders.Where(c => !c.isTrigger && c.rigidbody2D == null && own.Meets(c)))
                {
                    transform.position += new Vector3(0, floor.Center.y + floor.Half.y - (own.Center.y - own.Half.y), 0);
                    velocity.y = 0;
                }
            }
        }
    }

    internal static class Physics2D
    {
        internal static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();

        internal static void Step()
        {
            var colliders = Engine.LiveObjects().SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            foreach (var body in Engine.LiveObjects().SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList())
            {
                body.Step(colliders);
            }
            var now = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    // Trigger messages go to any such pair in this stub, while Unity sends them
                    // only when one of the two has a Rigidbody2D.
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Meets(b))
                    {
                        now.Add((a, b));
                    }
                }
            }
            var before = touching;
            touching = now;
            foreach (var pair in now)
            {
                if (!before.Contains(pair))
                {
                    Tell(pair, "OnTriggerEnter2D");
                }
                Tell(pair, "OnTriggerStay2D");
            }
            foreach (var pair in before.Where(p => !now.Contains(p)))
            {
                Tell(pair, "OnTriggerExit2D");
            }
        }

        static void Tell((Collider2D, Collider2D) pair, string message)
        {
            foreach (var (to, other) in new[] { pair, (pair.Item2, pair.Item1) })
            {
                if (to.gameObject.live)
                {
                    foreach (var script in to.gameObject.components.OfType<MonoBehaviour>().Where(s => s.enabled).ToArray())
                    {
                        Engine.Send(script, message, other);
                    }
                }
            }
        }
    }

    public sealed class BoxCollider : Behaviour
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    // A ray from a screen point, looking along +z.
    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        // The enabled box whose x-y rectangle holds the ray's point, nearest the camera.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float nearest = float.MaxValue;
            foreach (var box in Engine.LiveObjects().SelectMany(o => o.components.OfType<BoxCollider>()).Where(b => b.enabled))
            {
                Vector3 at = box.transform.position, scale = box.transform.localScale;
                float x = at.x + box.center.x * scale.x, y = at.y + box.center.y * scale.y, z = at.z + box.center.z * scale.z;
                if (Math.Abs(ray.origin.x - x) <= Math.Abs(box.size.x * scale.x) / 2 && Math.Abs(ray.origin.y - y) <= Math.Abs(box.size.y * scale.y) / 2 && z < nearest)
                {
                    nearest = z;
                    hit.transform = box.transform;
                }
            }
            return hit.transform != null;
        }
    }

    // Orthographic, looking along +z.
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        float UnitsPerPixel => 2 * orthographicSize / Screen.height;

        public Ray ScreenPointToRay(Vector3 point)
        {
            var at = transform.position;
            return new Ray { origin = new Vector3(at.x + (point.x - Screen.width / 2f) * UnitsPerPixel, at.y + (point.y - Screen.height / 2f) * UnitsPerPixel, at.z) };
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            var at = transform.position;
            return new Vector3((point.x - at.x) / UnitsPerPixel + Screen.width / 2f, (point.y - at.y) / UnitsPerPixel + Screen.height / 2f, point.z - at.z);
        }
    }
}
