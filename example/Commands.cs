using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

// Plays the loaded scene from typed commands, one line at a time, as a player's taps would.
public static class Commands
{
    const float Frame = 0.02f;

    static Vector3 pointer;

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        double seconds = 0;
        bool timed = words.Length > 1 && double.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0;
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "tap" when words.Length == 2:
                Press(words[1], Frame);
                break;
            case "hold" when words.Length == 3 && timed:
                Press(words[1], seconds);
                break;
            case "swipe" when words.Length == 3 && (words[2] == "left" || words[2] == "right"):
                Swipe(words[1], words[2] == "left" ? -200 : 200);
                break;
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key) && key != KeyCode.None:
                Frames(1, false, key);
                break;
            case "wait" when words.Length == 2 && timed:
                Frames(FrameCount(seconds), false);
                break;
            case "pause" when words.Length == 1:
                Host.Pause();
                break;
            case "show" when words.Length == 1:
                ShowScene();
                break;
            case "show" when words.Length == 2:
                Show(words[1]);
                break;
            default:
                Console.WriteLine("unknown command: " + line.Trim());
                break;
        }
    }

    static int FrameCount(double seconds) => (int)Math.Round(seconds / Frame);

    static void Frames(int count, bool button, KeyCode key = KeyCode.None, params Touch[] touches)
    {
        for (int i = 0; i < count && !Host.QuitRequested; i++)
        {
            Host.SetInput(pointer, button, key, touches);
            Host.RunFrame();
        }
    }

    // The screen point of a live object, or null after saying there is none.
    static Vector3? Locate(string name)
    {
        var target = GameObject.Find(name);
        if (target == null)
        {
            Console.WriteLine("no live object named " + name);
            return null;
        }
        return Camera.main.WorldToScreenPoint(target.transform.position);
    }

    // Pressed over the object for that long, then released.
    static void Press(string name, double seconds)
    {
        var at = Locate(name);
        if (at != null)
        {
            pointer = at.Value;
            Frames(Math.Max(1, FrameCount(seconds)), true);
            Frames(1, false);
        }
    }

    static void Swipe(string name, float across)
    {
        var at = Locate(name);
        if (at != null)
        {
            var start = at.Value;
            pointer = new Vector3(start.x + across, start.y, 0);
            Frames(1, false, KeyCode.None, new Touch { position = start, phase = TouchPhase.Began });
            Frames(1, false, KeyCode.None, new Touch { position = pointer, phase = TouchPhase.Ended });
        }
    }

    static string Shown(GameObject shown)
    {
        var at = shown.transform.position;
        var text = shown.GetComponent<Text>()?.text ?? shown.GetComponent<GUIText>()?.text;
        return string.Format(CultureInfo.InvariantCulture, "{0} {1:0.##} {2:0.##}{3}", shown.name, at.x, at.y, text == null ? "" : " \"" + text + "\"");
    }

    static void ShowScene()
    {
        Console.WriteLine("scene " + Application.loadedLevelName);
        foreach (Transform live in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
        {
            Console.WriteLine("  " + Shown(live.gameObject));
        }
        Console.WriteLine("PlayerPrefs: " + string.Join(" ", Host.PlayerPrefs.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
    }

    static void Show(string name)
    {
        var shown = GameObject.Find(name);
        if (shown == null)
        {
            Console.WriteLine("no live object named " + name);
            return;
        }
        Console.WriteLine(Shown(shown));
        foreach (var component in shown.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            var fields = component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Select(f => f.Name + "=" + Value(f.GetValue(component)));
            var bools = (component as Animator)?.Bools.Select(b => b.Key + "=" + Value(b.Value)) ?? Enumerable.Empty<string>();
            Console.WriteLine("  " + component.GetType().Name + " " + string.Join(" ", fields.Concat(bools)));
        }
    }

    static string Value(object value)
    {
        switch (value)
        {
            case null:
                return "none";
            case UnityEngine.Object obj:
                return obj.name;
            case string text:
                return "\"" + text + "\"";
            case IEnumerable items:
                return "[" + string.Join(", ", items.Cast<object>().Select(Value)) + "]";
            case bool flag:
                return flag ? "true" : "false";
            default:
                return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
