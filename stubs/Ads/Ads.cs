// Plain stand-ins for the ad SDKs (ad services are not rebuilt here): no ad ever shows.
using System;
using UnityEngine;

// ConsoliAds mediation: each call logs one line naming the ad that would show.
public class ConsoliAds
{
    public static ConsoliAds Instance { get; } = new ConsoliAds();

    public void showAdmobBanner()
    {
        Debug.Log("ConsoliAds stand-in: AdMob banner would show");
    }

    public void ShowAd(int sceneIndex)
    {
        Debug.Log("ConsoliAds stand-in: ad " + sceneIndex + " would show");
    }
}

// The types the GoogleMobileAds SDK interfaces in src/ name; nothing calls them.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public enum AdPosition
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}

// Unity Ads: the scripts only name the namespace.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}
