/*
 * Loads and shows AdMob ads from a single object that persists across scene loads. Start publishes
 * the object through the static Instance, requests a top-left banner and preloads one
 * interstitial. Other code reaches it through Instance, which stays null until Start has run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class ManagerAds : MonoBehaviour {
    
    #region MyAds
    public static ManagerAds Instance { get; set; }
    [Header("Add Admob Banner ID Here")]
    [Tooltip("Add Admob Banner ID Here.")]
    public string BannerID;
    [Header("Add Admob Interstitial ID Here")]
    [Tooltip("Add Admob Interstitial ID Here.")]
    public string InterstitialID;
    [Header("Check If You Want To Destroy Banner In Gameplay")]
    [Tooltip("Check If You Want To Destroy Banner In Gameplay.")]
    public bool DestroyBannerInGamePlay;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    AdRequest InterstitialAdUnitRequest;
    string InterstitialAdUnitId;
    #endregion

    // Use this for initialization
    private void Start () {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        bannerView = new BannerView(BannerID, AdSize.Banner, AdPosition.TopLeft);
        AdRequest BannerAdUnitRequest = new AdRequest.Builder().Build();
        bannerView.LoadAd(BannerAdUnitRequest);

        #region Interstitial
        InterstitialAdUnitId = InterstitialID;
        interstitial = new InterstitialAd(InterstitialAdUnitId);
        InterstitialAdUnitRequest = new AdRequest.Builder().Build();
        interstitial.LoadAd(InterstitialAdUnitRequest);
        #endregion
    }
    private void Update()
    {

    }
    #region Admob_Functions
    public void DestroyBannerAdmob()
    {
        bannerView.Destroy();
    }
    public void ShowInterstitialAdmob()
    {
        // If the ad has not finished loading, nothing is shown on this call.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        // The interstitial is destroyed and replaced whether or not it was shown, so each call
        // leaves a fresh ad loading for the next call.
        interstitial.Destroy();
        interstitial = new InterstitialAd(InterstitialAdUnitId);
        InterstitialAdUnitRequest = new AdRequest.Builder().Build();
        interstitial.LoadAd(InterstitialAdUnitRequest);
    }
    #endregion
}
