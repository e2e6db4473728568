// Stand-in for Unity's sound, animation and drawing components. Nothing is heard, animated or drawn:
// each keeps the state the scripts set, for the host to read. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // A blank placeholder for a sound.
    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying;
        public AudioClip lastOneShot;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip sound)
        {
            lastOneShot = sound;
        }
    }

    public sealed class Animator : Behaviour
    {
        public float speed = 1;
        [NonSerialized] Dictionary<string, bool> bools;

        public IReadOnlyDictionary<string, bool> Bools => bools ??= new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools ??= new Dictionary<string, bool>();
            bools[name] = value;
        }
    }

    public sealed class SpriteRenderer : Behaviour
    {
        public Color color = new Color(1, 1, 1);
        public int sortingOrder;
    }

    public sealed class GUIText : Behaviour
    {
        public string text;
        public Color color = new Color(1, 1, 1);
        public Vector2 pixelOffset;
        public int fontSize;
    }
}

namespace UnityEngine.UI
{
    public sealed class Text : Behaviour
    {
        public string text;
        public Color color = new Color(1, 1, 1);
    }
}
