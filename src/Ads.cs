/*
 * Keeps one shared interstitial ad. Start requests the first one, and show displays it only if it
 * has loaded, then requests a replacement and returns whether an ad was shown.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour {

    static InterstitialAd interstitial;

    void Start () {
        RequestInterstitial();
    }

    void Update () {

    }

    static void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public static bool show()
    {
        if (interstitial.IsLoaded()) {
            interstitial.Show();
            // Requesting again right after Show starts loading a new ad for the next call.
            RequestInterstitial();
            return true;
        }
        return false;
    }

    public static bool isLoaded()
    {
        return interstitial.IsLoaded();
    }
}
