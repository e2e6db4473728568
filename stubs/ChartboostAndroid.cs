using System;

// Stand-in for the ad SDK's Android class: no ad service is reached and no ad is fetched. It keeps
// the SDK's order (init, then cache, then show) and counts the interstitials that would show.
public static class ChartboostAndroid
{
    static bool cached;

    public static bool Started { get; private set; }

    public static int Shown { get; private set; }

    public static void init(string appId, string appSignature, bool unused)
    {
        Started = true;
    }

    public static void cacheInterstitial(string location)
    {
        cached = Started;
    }

    public static void showInterstitial(string location)
    {
        if (!cached)
        {
            return;
        }
        cached = false;
        Shown++;
        Console.WriteLine("ad: interstitial shown");
    }
}
