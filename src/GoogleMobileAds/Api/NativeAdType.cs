/*
 * Declares the single native ad kind, a custom template, as an integer.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType : int
    {
        CustomTemplate
    }
}
