// Stand-in for Unity's Input, Application and PlayerPrefs: the host sets the input before each frame,
// and PlayerPrefs are written through to a text file (the setting PLAYERPREFS_FILE, by default
// playerprefs.txt in the working folder), so they last between runs as on a phone. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Ended
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static bool button;
        static bool buttonBefore;
        static KeyCode key;
        static KeyCode keyBefore;

        public static Vector3 mousePosition { get; private set; }

        public static Touch[] touches { get; private set; } = new Touch[0];

        public static int touchCount => touches.Length;

        public static bool GetMouseButtonDown(int which) => which == 0 && button && !buttonBefore;

        public static bool GetMouseButton(int which) => which == 0 && button;

        public static bool GetMouseButtonUp(int which) => which == 0 && !button && buttonBefore;

        public static bool GetKey(KeyCode pressed) => pressed != KeyCode.None && pressed == key;

        public static bool GetKeyDown(KeyCode pressed) => GetKey(pressed) && pressed != keyBefore;

        // A touch's position is mirrored into the mouse position, as on a phone.
        internal static void Set(Vector3 mouse, bool mouseButton, KeyCode held, Touch[] current)
        {
            mousePosition = current.Length > 0 ? (Vector3)current[0].position : mouse;
            button = mouseButton;
            key = held;
            touches = current;
        }

        internal static void EndFrame()
        {
            buttonBefore = button;
            keyBefore = key;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // At the end of the frame.
        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = name;
        }

        public static void Quit()
        {
            StandIn.Host.QuitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, int> values;

        internal static Dictionary<string, int> Values
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                path = string.IsNullOrEmpty(path) ? "playerprefs.txt" : path;
                if (path != loadedFrom)
                {
                    loadedFrom = path;
                    values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
                }
                return values;
            }
        }

        // 0 when unset.
        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            if (Values.TryGetValue(key, out var old) && old == value)
            {
                return;
            }
            values[key] = value;
            File.WriteAllLines(loadedFrom, values.Select(p => p.Key + "=" + p.Value));
        }
    }
}
