/*
 * Static helpers send ad requests to ad components found in the scene and to the Chartboost and
 * Unity Ads SDKs. Ads alternates between a Facebook interstitial and Chartboost using AdsCount on
 * GameManager. VideoAds falls back to that rotation when no Unity ad is ready. Each helper looks
 * up its component with FindObjectOfType at call time, so that component must exist in the loaded
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class AdManagerNew : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(this);
    }


    public static void Ads()
    {

        // AdsCount cycles 0, 1, 0. Any other value shows nothing and leaves the count unchanged.
        if (GameManager.Instance.AdsCount == 0)
        {
            print("Facebook Intertitial");
            FindObjectOfType<InterstitialAdTest>().ShowInterstitial();

            GameManager.Instance.AdsCount++;

        }
        else if (GameManager.Instance.AdsCount == 1)
        {
            print("Chartboost");
            if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            }
            else
            {
                // With no cached ad, this only requests one, so nothing shows now, though the
                // count still resets below.
                ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);

            }
            GameManager.Instance.AdsCount = 0;
        }
    }
    public static void VideoAds()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();

            print("show unity ads");
        }
        else
        {
            // Falls back to the interstitial rotation, which also advances AdsCount.
            AdManagerNew.Ads();
        }

    }
    public static void Showbanner()
    {

        FindObjectOfType<AdViewTest>().ShowBannerFb();
    }
    public static void Load_FB_Interstitial()
    {
        FindObjectOfType<InterstitialAdTest>().LoadInterstitial();

    }
    public static void BannaerPosition()
    {
        FindObjectOfType<AdViewTest>().ChangePosition();

    }
    public static void DestroyBanner()
    {
        FindObjectOfType<AdViewTest>().OnDestroy();
    }
}
