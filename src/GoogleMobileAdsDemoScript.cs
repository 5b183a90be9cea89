using UnityEngine;
#if USE_ADMOB
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
#endif


public class GoogleMobileAdsDemoScript : MonoBehaviour
{
#if USE_ADMOB
    //This is internal variable to smooth out FPS.
    private float deltaTime = 0.0f;

    //Make this a singleton object.
    public static GoogleMobileAdsDemoScript adInstance;

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    private static string outputMessage = string.Empty;

    private BannerView bannerView;

    private InterstitialAd interstitial;

    private NativeExpressAdView nativeExpressAdView;

    private RewardBasedVideoAd rewardBasedVideo;

    #region UNITY MONOBEHAVIOR METHODS

    void Awake()
    {
        if (adInstance == null)
        {
            adInstance = this;
        }
        else
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }
    public void DestroyAd()
    {
        Debug.Log("#####Destroy Ad ");
        bannerView.Destroy();
    }
    public void Start()
    {
        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
    }

    public void Update()
    {
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    #endregion


    #region HELPER METHODS

    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new System.DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    #endregion

    #region BANNER ADS
    public void RequestBanner()
    {
        string adUnitId;
        adUnitId = "YOUR_BANNER_AD_UNIT_ID";

        // Clean up banner ad before creating a new one.
        if (this.bannerView != null)
        {
            this.bannerView.Destroy();
        }

        // Create a smart banner at the bottom of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);


        //Register for ad events.
        this.bannerView.OnAdLoaded += this.HandleAdLoaded;
        this.bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        this.bannerView.OnAdOpening += this.HandleAdOpened;
        this.bannerView.OnAdClosed += this.HandleAdClosed;
        this.bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;

        // Load a banner ad.
        this.bannerView.LoadAd(this.CreateAdRequest());
    }

    public void ShowBanner()
    {
        Debug.Log("ShowBanner called");
        if (this.bannerView != null)
        {
            Debug.Log("bannerView != null ***********");
            this.bannerView.Show();
        }
    }

    public void Hide_Banner()
    {
        Debug.Log("Hide banner called");
        if (this.bannerView != null)
        {
            this.bannerView.Hide();
        }
    }

    #endregion

    #region INTERSTITIAL AD

    public void RequestInterstitial()
    {
        string adUnitId;

        adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Clean up interstitial ad before creating a new one.
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }

        // Create an interstitial.
        this.interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        this.interstitial.LoadAd(this.CreateAdRequest());
    }

    #endregion

    #region NATIVE EXPRESS AD

    private void RequestNativeExpressAdView()
    {
        string adUnitId;
#if UNITY_EDITOR || UNITY_ANDROID
        adUnitId = "ca-app-pub-3940256099942544/1072772517";
#elif UNITY_IPHONE
        adUnitId = "ca-app-pub-3940256099942544/2562852117";
#else
        adUnitId = "unexpected_platform";
#endif

        // Clean up native express ad before creating a new one.
        if (this.nativeExpressAdView != null)
        {
            this.nativeExpressAdView.Destroy();
        }

        // Create a native express ad.
        this.nativeExpressAdView = new NativeExpressAdView(
                adUnitId, new AdSize(320, 150), AdPosition.Top);

        // Register for ad events.
        this.nativeExpressAdView.OnAdLoaded += this.HandleNativeExpressAdLoaded;
        this.nativeExpressAdView.OnAdFailedToLoad += this.HandleNativeExpresseAdFailedToLoad;
        this.nativeExpressAdView.OnAdOpening += this.HandleNativeExpressAdOpened;
        this.nativeExpressAdView.OnAdClosed += this.HandleNativeExpressAdClosed;
        this.nativeExpressAdView.OnAdLeavingApplication += this.HandleNativeExpressAdLeftApplication;

        // Load a native express ad.
        this.nativeExpressAdView.LoadAd(this.CreateAdRequest());
    }

    #endregion

    #region REWARD BASED VIDEO AD

    private void RequestRewardBasedVideo()
    {
        //FOR TESTING PURPOSES ONLY.
        string adUnitId;
#if UNITY_EDITOR || UNITY_ANDROID
        adUnitId = "ca-app-pub-3940256099942544/5224354917";
#elif UNITY_IPHONE
        adUnitId = "ca-app-pub-3940256099942544/1712485313";
#else
        adUnitId = "unexpected_platform";
#endif

        // Load a reward based video ad.
        this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
    }
    #endregion

    #region DISPLAY INTERSTITIAL ADS
    //Display Interstitial Ads.
    public void ShowInterstitial()
    {
        if (this.interstitial != null)
        {
            if (this.interstitial.IsLoaded())
            {
                this.interstitial.Show();
            }
            else
            {
                MonoBehaviour.print("Interstitial is not ready yet");
            }
        }
    }
    #endregion

    #region DISPLAY REWARD BASED VIDEO ADS

    private void ShowRewardBasedVideo()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet");
        }
    }

    #endregion


    #region BANNER ADS CALLBACKS

    //Callback functions for Banner Ads.
    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
        ShowBanner();
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }
    #endregion

    #region INTERSTITIAL AD CALLBACKS

    //Call Backs For Interstitial Ads.
    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {

        string scene = SceneManager.GetActiveScene().name;
        Debug.Log("HandleInterstitialLoaded Scene Name " + scene);
        if (scene == "MenuScene")
        {
            GameObject referenceObject = GameObject.Find("ReferenceObject");
            if (referenceObject != null)
            {
                if (referenceObject.GetComponent<MenuScene.MainMenuScript>().isPlayRewardVideoClicked)
                {
                    referenceObject.GetComponent<MenuScene.MainMenuScript>().RewardVideoLoadingAlertWindowClose();
                    this.ShowInterstitial();
                }
            }
        }
        else
        {
            this.ShowInterstitial();
        }
        MonoBehaviour.print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        string scene = SceneManager.GetActiveScene().name;
        Debug.Log("HandleInterstitialLoaded Scene Name " + scene);
        if (scene == "MenuScene")
        {
            GameObject referenceObject = GameObject.Find("ReferenceObject");
            if (referenceObject != null)
            {
                if (referenceObject.GetComponent<MenuScene.MainMenuScript>().isPlayRewardVideoClicked)
                {
                    referenceObject.GetComponent<MenuScene.MainMenuScript>().isPlayRewardVideoClicked = false;
                    referenceObject.GetComponent<MenuScene.MainMenuScript>().RewardVideoNotFoundAlertWindowStart();
                }
            }
        }

        MonoBehaviour.print(
            "HandleInterstitialFailedToLoad event received with message: " + args.Message);

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Debug.Log("Internet is there %%%%%%%%%%%%%%%% Requesting Intertitial");
            this.RequestInterstitial();
        }
    }
    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        string scene = SceneManager.GetActiveScene().name;
        Debug.Log("HandleInterstitialLoaded Scene Name " + scene);
        if (scene == "MenuScene")
        {
            GameObject referenceObject = GameObject.Find("ReferenceObject");
            if (referenceObject != null)
            {
                if (referenceObject.GetComponent<MenuScene.MainMenuScript>().isPlayRewardVideoClicked)
                {
                    referenceObject.GetComponent<MenuScene.MainMenuScript>().isPlayRewardVideoClicked = false;
                    referenceObject.GetComponent<MenuScene.MainMenuScript>().CoinEffectAnimation();
                    MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.coinsAdded, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);
                }
            }
        }
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }
    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region NATIVE EXPRESS AD CALLBACKS

    //Callback Functions Of Native Ad.
    public void HandleNativeExpressAdLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdLoaded event received");
    }

    public void HandleNativeExpresseAdFailedToLoad(
        object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleNativeExpressAdFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleNativeExpressAdOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdOpened event received");
    }

    public void HandleNativeExpressAdClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdClosed event received");
    }

    public void HandleNativeExpressAdLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdLeftApplication event received");
    }
    #endregion

    #region VIDEO REWARD BASED CALLBACKS

    //Callback Functions Of Video Based Reward Ad
    public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion
#endif
}
