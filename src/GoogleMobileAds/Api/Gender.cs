/*
 * Ad request gender values. Unknown is 0, so it is the default.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies a gender for the ad request.
    /// </summary>
    public enum Gender {
        Unknown, Male, Female
    }
}
