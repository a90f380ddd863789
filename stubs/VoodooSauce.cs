// Stand-in for the publisher's ad and purchase SDK, which is not to be had: it answers unpaid and reports each ad shown at once.
using System;
using UnityEngine;

public static class VoodooSauce {
    static bool premium = false;

    public static bool IsPremium() {
        return premium;
    }

    public static void ShowBanner(Action<float> onShown) {
        Debug.Log("[VoodooSauce] ShowBanner");
        onShown(50);
    }

    public static void HideBanner() {
        Debug.Log("[VoodooSauce] HideBanner");
    }

    public static void ShowInterstitial(Action<bool> onComplete, int adId) {
        Debug.Log("[VoodooSauce] ShowInterstitial " + adId);
        onComplete(true);
    }

    public static void ShowRewardedVideo(Action<bool> onComplete, int adId, string placement) {
        Debug.Log("[VoodooSauce] ShowRewardedVideo " + adId + " " + placement);
        onComplete(true);
    }

    public static bool IsRewardedVideoAvailable() {
        return true;
    }
}
