/*
 * Wraps the ad SDK calls behind a scene singleton. It keeps requesting a banner for non-premium
 * players, forwards interstitial and rewarded requests, and throttles rewarded requests with a
 * short cooldown. Instance is assigned in Awake, so other scripts can use it from Start on.
 */
using Alrenix.CarMerger;
using System.Collections;
using UnityEngine;

namespace Alrenix.ComboPool.Ads{
    public class Ad : MonoBehaviour {
        public static Ad Instance;

        float BannerSize;
        bool cooldownFinished = true;
        float cooldownTime = 2;

        void Awake(){
            Instance = this;
        }

        void Start(){
            if (!VoodooSauce.IsPremium() && VoodooTest.Instance == null) { StartCoroutine(RepeatShowBannerAd()); }
        }

        IEnumerator RepeatShowBannerAd(){
            while(true){
                if(VoodooSauce.IsPremium()){
                    VoodooSauce.HideBanner();
                    yield break;
                }else{
                    // BannerSize stays 0 until OnBannerShown sets it, so a request repeats every
                    // 15 seconds only until a banner is reported shown.
                    if(BannerSize <= 0){
                        ShowBannerAd();
                    }
                    yield return new WaitForSeconds(15);
                }
            }
        }

        public void ShowBannerAd(){
            VoodooSauce.ShowBanner(OnBannerShown);
        }

        public void ShowInterstitialAd(System.Action<bool> _onComplete, int _adid){
            if (VoodooTest.Instance != null) { return; }
            VoodooSauce.ShowInterstitial(_onComplete, _adid);
        }

        public void ShowRewardAd(System.Action<bool> _onComplete, int _adid, string _mdid){
            // Calls made within cooldownTime (2 seconds) of the last accepted call are dropped
            // without invoking the callback.
            if (!cooldownFinished) return;

            cooldownFinished = false;
            // Invoke looks up CooldownFinished by name, so renaming that method breaks the
            // cooldown reset.
            Invoke("CooldownFinished", cooldownTime);

            VoodooSauce.ShowRewardedVideo(_onComplete, _adid, _mdid);
        }

        void CooldownFinished(){
            cooldownFinished = true;
        }

        public bool RewardAdIsAvailable(){
            return VoodooSauce.IsRewardedVideoAvailable();
        }

        void OnBannerShown(float size){
            BannerSize = 50;
            Debug.LogFormat("[Ads] Showing banner ad! Returned value: {0}", BannerSize);
        }

        void OnInterstitialShown(){
            Debug.Log("[Ads] Showing interstitial ad!");
        }

        void OnRewardAdShown(bool b){
            Debug.LogFormat("[Ads] Showing rewarded ad! Returned value: {0}", b);
        }
    }
}
