using System;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;

// Each test plays the example host's scenes with its commands, from fresh PlayerPrefs in a
// temporary file and a seeded Random.
public abstract class Play : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid() + ".txt");

    static Play()
    {
        Scenes.Register();
    }

    protected Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        UnityEngine.Random.InitState(1);
    }

    public void Dispose()
    {
        File.Delete(prefsFile);
    }

    protected static void Load(string scene, int seed = 1, params string[] prefs)
    {
        foreach (var pref in prefs)
        {
            PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
        }
        UnityEngine.Random.InitState(seed);
        Host.LoadScene(scene);
        Commands.Run("wait 0.02");
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines)
        {
            Commands.Run(line);
        }
    }

    protected static bool Live(string name) => GameObject.Find(name) != null;

    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;

    protected static int Score() => int.Parse(Text("score").Split(' ')[1]);

    // Pressed over the object for a frame, then released off it, 100 px to its left.
    protected static void PressOff(string name)
    {
        var at = Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);
        Host.SetInput(at, true);
        Host.RunFrame();
        Host.SetInput(at + new Vector3(-100, 0, 0), false);
        Host.RunFrame();
    }

    // Runs frames until the condition holds, for at most that long.
    protected static bool WaitFor(Func<bool> condition, double seconds)
    {
        for (double t = 0; t < seconds && !condition(); t += 0.02)
        {
            Commands.Run("wait 0.02");
        }
        return condition();
    }

    // Plays the run for that long (or until the condition holds), jumping whenever candy or a
    // boss's ball is about to reach Gingy, and throwing gumdrops while attacking.
    protected static void Survive(double seconds, bool attack = false, Func<bool> until = null)
    {
        var gingy = Get<CHARACTORGINGY>("Gingy_charactor");
        for (double t = 0; t < seconds && until?.Invoke() != true; t += 0.02)
        {
            float x = gingy.transform.position.x;
            bool coming = UnityEngine.Object.FindObjectsOfType(typeof(Collider2D)).Cast<Collider2D>().Any(c =>
                c.gameObject.tag == "CANDY" && (c.transform.position.x - x - 0.7f) / gingy.speed2 is > 0.3f and < 0.45f
                || c.GetComponent<B1EBALL>() != null && B1EBALL.Eballmove && (c.transform.position.x - x - 0.3f) / 9 is > 0 and < 0.3f);
            if (coming && gingy.canjump)
            {
                Run("hold tapper 0.14");
                t += 0.14;
            }
            else if (attack && gingy.canjump && Live("hitbuttton") && Get<ATTACKBUTTON>("hitbuttton").canSHOOT)
            {
                Run("tap hitbuttton");
            }
            else
            {
                Run("wait 0.02");
            }
        }
    }
}
