/*
 * Contracts for two ad objects. The ad loader takes a request through LoadAd and reports either a
 * load failure or a loaded custom native template through events. The template client returns its
 * ID, text and image bytes by asset key, lists asset names, performs clicks and records
 * impressions.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }

    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
