#if !UNITY_ANDROID && !UNITY_IOS
#endif // !UNITY_ANDROID && !UNITY_IOS

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Declares the native ad types supported by the plugin.
    /// </summary>
    public enum NativeAdType {
        CustomTemplate
    }
}
