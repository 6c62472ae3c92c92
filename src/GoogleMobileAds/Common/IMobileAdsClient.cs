namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface is required for invoking mobile specific functionality from
    /// MobileAds class. Mobile plugins should provide concrete implementation of this
    /// interface.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initializes Google Mobile Ads SDK.
        void Initialize(string appId);

        // Sets the application's volume level relative to other sounds played by the application
        // A value of 0 is silent; a value of 1 is full volume.
        void SetApplicationVolume(float volume);

        // Mutes or unmutes the application's audio output.
        void SetApplicationMuted(bool muted);
    }
}
