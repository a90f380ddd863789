using System.Reflection;
using Alrenix.ComboPool.Ads;
using UnityEngine;
using Xunit;

public class AdTests {
    static Ad Started() {
        var ad = new Ad();
        ad.SendMessage("Awake");
        ad.SendMessage("Start");
        return ad;
    }

    /// <summary>
    /// Splitting on the text gives one more piece than there are matches, so "a ShowBanner b" gives
    /// two pieces and a count of one.
    /// </summary>
    static int Count(string log, string text) {
        return log.Split(text).Length - 1;
    }

    static void SetPremium(bool premium) {
        typeof(VoodooSauce).GetField("premium", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, premium);
    }

    [Fact]
    public void StartAsksForOneBannerAndNoneOnceShown() {
        Ad ad = null;
        Assert.Equal(1, Count(Log.Capture(() => ad = Started()), "ShowBanner"));
        Assert.Same(ad, Ad.Instance);
        // Advancing the shared clock lets any pending banner loop turn, and no turn may ask for a
        // second banner.
        Assert.Equal(0, Count(Log.Capture(() => MonoBehaviour.Step(15)), "ShowBanner"));
    }

    [Fact]
    public void VoodooTestStopsBannerAndInterstitial() {
        VoodooTest.Instance = new VoodooTest();
        try {
            Ad ad = null;
            bool called = false;
            Assert.DoesNotContain("ShowBanner", Log.Capture(() => ad = Started()));
            // With the test object present, the SDK must not be asked for an interstitial and the
            // callback must not be called at all.
            Assert.DoesNotContain("ShowInterstitial", Log.Capture(() => ad.ShowInterstitialAd(shown => called = true, 1)));
            Assert.False(called);
        } finally {
            VoodooTest.Instance = null;
        }
    }

    [Fact]
    public void InterstitialAndRewardAvailabilityGoToTheSdk() {
        var ad = Started();
        bool? result = null;
        Assert.Contains("ShowInterstitial 7", Log.Capture(() => ad.ShowInterstitialAd(shown => result = shown, 7)));
        Assert.True(result);
        Assert.True(ad.RewardAdIsAvailable());
    }

    [Fact]
    public void RewardAdIsDroppedWithinTwoSeconds() {
        var ad = Started();
        int calls = 0;
        ad.ShowRewardAd(shown => calls++, 1, "shop");
        Assert.Equal(1, calls);
        // The second request comes at the same clock instant as the first, so it is dropped
        // without reaching the SDK or the callback.
        Assert.DoesNotContain("ShowRewardedVideo", Log.Capture(() => ad.ShowRewardAd(shown => calls++, 2, "shop")));
        Assert.Equal(1, calls);
        MonoBehaviour.Step(2);
        ad.ShowRewardAd(shown => calls++, 3, "shop");
        Assert.Equal(2, calls);
    }

    [Fact]
    public void PremiumShowsNoBannerAndStopsARunningLoop() {
        // The first script is started while unpaid, so its banner loop is still pending when
        // premium is switched on.
        Started();
        SetPremium(true);
        try {
            Assert.DoesNotContain("ShowBanner", Log.Capture(() => Started()));
            // The first Step lets that loop hide the banner once, and the second Step shows it
            // does not hide the banner again.
            Assert.Contains("HideBanner", Log.Capture(() => MonoBehaviour.Step(15)));
            Assert.DoesNotContain("HideBanner", Log.Capture(() => MonoBehaviour.Step(15)));
        } finally {
            SetPremium(false);
        }
    }
}
