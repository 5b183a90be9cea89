/*
 * Contract for a client that initializes mobile ads with an app ID.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);
    }
}
