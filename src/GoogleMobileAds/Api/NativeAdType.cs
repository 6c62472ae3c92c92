/*
 * Native ad kinds a loader can request; only custom templates exist.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Types of native ads that can be loaded.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
