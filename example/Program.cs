// Does the engine's part for the Ad script, then calls the scripts as a game script would.
using System;
using Alrenix.CarMerger;
using Alrenix.ComboPool.Ads;
using UnityEngine;

var ad = new Ad();
ad.SendMessage("Awake");
ad.SendMessage("Start");
Console.WriteLine("Ad.Instance is the script: " + (Ad.Instance == ad));
Console.WriteLine("Clock stepped 15 s: the banner loop turns again and, a banner being shown, asks for none");
// Runs each pending coroutine step and Invoke due within the next 15 seconds, earliest first, then
// sets the clock to the end of that span.
MonoBehaviour.Step(15);

ad.ShowInterstitialAd(shown => Console.WriteLine("Interstitial shown: " + shown), 1);
ad.ShowRewardAd(shown => Console.WriteLine("Reward ad shown: " + shown), 2, "shop");
ad.ShowRewardAd(shown => Console.WriteLine("Never printed: dropped by the cooldown"), 3, "shop");
Console.WriteLine("Clock stepped 2 s: the cooldown ends");
// Moving the shared clock on 2 seconds takes the next reward call past the cooldown that dropped
// the previous one.
MonoBehaviour.Step(2);
ad.ShowRewardAd(shown => Console.WriteLine("Reward ad shown after the cooldown: " + shown), 4, "shop");
Console.WriteLine("Reward ad available: " + ad.RewardAdIsAvailable());

// The implicit conversion normalises each number, so 2,500,000 is held as 2500 at core exponent 3.
Value a = 2500000, b = 1500;
Console.WriteLine("2,500,000 + 1,500 = " + (a + b).ValueString + "; 2,500,000 * 1,500 = " + (a * b).ValueString);
var exponent = Exponent.GetExponent(9);
Console.WriteLine("10^9: " + exponent.abbr + ", " + exponent.name);

MeldaLio.initSdk();
Console.WriteLine("Video ready: " + MeldaLio.checkVideoIsReadyToPlay() + "; native ad ready: " + MeldaLio.isNativeAdReady());
MeldaLio.newShowAd(1, 3);
MeldaLio.showNativeAd("bottom", 0, 0, 320, 50);
MeldaLio.closeNativeAd();
MeldaLio.closeBannerAd();
MeldaLio.doCharge("coins_100");
MeldaLio.commonLog("level_end", "{}");
