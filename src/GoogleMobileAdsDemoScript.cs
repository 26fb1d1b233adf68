using System;
using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{

    private static string outputMessage = string.Empty;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    private float deltaTime = 0.0f;
    public static GoogleMobileAdsDemoScript Instance { get; private set; }

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    private bool interstitialLoaded;

    private void Start()
    {
        Instance = this;
        Invoke("GetInterstitial", 130f );

        StartCoroutine("TryRequestBanner");
    }

    public void ShowInterstitialIfExists()
    {
        if(interstitialLoaded)
        ShowInterstitial();
    }
    IEnumerator TryRequestBanner() {
        while(true) {
            if(Application.internetReachability != NetworkReachability.NotReachable) {
                RequestBanner();
                StopCoroutine("TryRequestBanner");
            }
            yield return new WaitForSeconds(5f);
        }
    }
    private void GetInterstitial()
    {
        interstitialLoaded = false;
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            RequestInterstitial();
        }
        else
        {
            Invoke("GetInterstitial", 130f);
        }
    }
    private void Update()
    {
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    private void RequestBanner()
    {
        // Editor and debug builds use ad units that always serve test ads.
        #if UNITY_EDITOR || DEBUG
            string adUnitId = "ca-app-pub-3940256099942544/6300978111";
        #else
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        #endif

        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    private void RequestInterstitial()
    {
        // Editor and debug builds use ad units that always serve test ads.
#if UNITY_EDITOR || DEBUG
        string adUnitId = "ca-app-pub-3940256099942544/1033173712";
#else
        string adUnitId = "ca-app-pub-0000000000000000/1111111111";
#endif

        // Create an interstitial, in place of the one from the last cycle.
        if (interstitial != null)
            interstitial.Destroy();
        interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        interstitial.LoadAd(createAdRequest());

    }

    // Returns a default ad request.
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    private void RequestRewardBasedVideo() {
#if UNITY_EDITOR
        string adUnitId = "ca-app-pub-3940256099942544/5224354917";
#else
        string adUnitId = "ca-app-pub-0000000000000000/1111111111";
#endif

        // Load the rewarded video ad.
        rewardBasedVideo.LoadAd(createAdRequest(),
                adUnitId);
    }
    
    

    private void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
        }
    }

    private void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet.");
        }
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        bannerView.Show();
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #endregion
    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        interstitialLoaded = true;
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Invoke("GetInterstitial", 130f);
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        Invoke("GetInterstitial", 130f);
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received.");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print("HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion
}
