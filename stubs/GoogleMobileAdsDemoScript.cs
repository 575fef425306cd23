// Stand-in for the ad plug-in's GoogleMobileAdsDemoScript, which can't be had here: it loads and
// shows no ad, and only records what was requested and shown.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public bool bannerRequested;
    public bool interstitialRequested;
    public int interstitialsShown;

    public void RequestBanner ()
    {
        bannerRequested = true;
    }

    public void RequestInterstitial ()
    {
        interstitialRequested = true;
    }

    /// <summary>
    /// Shows one only once one was requested.
    /// </summary>
    public void ShowInterstitial ()
    {
        if (interstitialRequested)
            interstitialsShown++;
    }
}
