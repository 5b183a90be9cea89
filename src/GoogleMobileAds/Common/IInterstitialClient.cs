using System;
using GoogleMobileAds.Api;

#if !UNITY_ANDROID && !UNITY_IOS
#endif // !UNITY_ANDROID && !UNITY_IOS

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Declares an interface to demonstrate parity between various implementations.
    /// </summary>
    public interface IInterstitialClient
    {
        #region Interstitial callback methods

        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        #endregion

        #region Interstitial client methods

        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        #endregion
    }

}
