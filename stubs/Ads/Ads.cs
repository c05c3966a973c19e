// Stand-in for the Heyzap and AdMob ad plug-ins: no ad network is reached; each call prints what
// a device would show. A shown rewarded ad is one the viewer watched to the end.
using System.Collections.Generic;
using UnityEngine;

public class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    public static string publisherId;

    public static void start(string publisher_id, int options)
    {
        publisherId = publisher_id;
        Debug.Log("Heyzap started for " + publisher_id);
    }

    public static void showMediationTestSuite() { Debug.Log("Heyzap mediation test suite opens"); }
}

public class HZIncentivizedAd
{
    public delegate void AdDisplayListener(string adState, string adTag);
    static AdDisplayListener listener;
    static HashSet<string> fetched = new HashSet<string>();

    public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }
    /// <summary>
    /// Fetching marks the tag available at once and sends no network request, whereas the real
    /// plug-in must load an ad before isAvailable turns true.
    /// </summary>
    public static void fetch(string tag) { fetched.Add(tag); }
    public static bool isAvailable(string tag) { return fetched.Contains(tag); }

    public static void show(string tag)
    {
        if (!isAvailable(tag)) return;
        Debug.Log("Rewarded ad shown: " + tag);
        foreach (string state in new[] { "show", "incentivized_result_complete", "hide" })
        {
            listener(state, tag);
        }
    }
}

public class HZInterstitialAd
{
    public static void show(string tag) { Debug.Log("Interstitial ad shown: " + tag); }
}

public class AdmobAd
{
    public enum BannerAdType { Banner }
    public enum AdLayout { Bottom }
    static AdmobAd instance = new AdmobAd();
    public bool bannerShown;

    public static AdmobAd Instance() { return instance; }

    public void LoadBannerAd(BannerAdType type, AdLayout layout)
    {
        bannerShown = true;
        Debug.Log("Banner ad shown: " + type + " at " + layout);
    }

    public void DestroyBannerAd()
    {
        bannerShown = false;
        Debug.Log("Banner ad removed");
    }
}
