/*
 * Static ad, payment and logging calls that do no platform work: readiness checks return fixed
 * values, and the other calls log at error level or do nothing.
 */
using UnityEngine;

public class MeldaLio : MonoBehaviour
{
    static AndroidJavaClass mAdClass = null;
    static string classPath = "org.sdk.AdApi";

    public static void initSdk() {}

    /// <summary>
    /// Callers always find a video ready and, below, never a native ad ready.
    /// </summary>
    public static bool checkVideoIsReadyToPlay() { return true; }
    public static bool isNativeAdReady() { return false; }

    public static void showNativeAd(string position, int x, int y, int width, int height){Debug.LogError("showNativeAd()" + position); }
    public static void closeNativeAd(){}
    public static void closeBannerAd(){Debug.LogError("closeBannerAd()"); }
    public static void doCharge(string productId) {Debug.LogError("doCharge()" + productId);}
    public static void newShowAd(int position, int level) {Debug.LogError("showAd()" + position); }

    public static void commonLog(string logName, string paramsa) {Debug.LogError("commonLog()"); }
}
