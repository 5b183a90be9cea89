using System;
using GoogleMobileAds.Api;

#if !UNITY_ANDROID && !UNITY_IOS
#endif

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Declares an interface to demonstrate parity between various implementations.
    /// </summary>
    public interface INativeExpressAdClient
    {
        #region NativeExpressAdView callback methods

        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        #endregion

        #region NativeExpressAdView client methods

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();

        #endregion
	}
}
