using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. Each banner view goes through
    /// CreateBannerView, LoadAd, show or hide, then DestroyBannerView.
    /// </summary>
    interface IBannerClient
    {
        // Called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when the ad is opened.
        // This is also when the ad is rendered to the user.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a BannerView instance.
        void CreateBannerView(string adUnitId, AdSize adSize,
            AdPosition position);

        // Loads the ad.
        void LoadAd(AdRequest request);

        // Shows or hides the BannerView.
        void ShowBannerView();
        /// <summary>
        /// Hiding leaves the instance usable for a later ShowBannerView. Only DestroyBannerView
        /// ends it.
        /// </summary>
        void HideBannerView();

        // Destroys the BannerView and release all the managed object.
        // Do not use this BannerView instance after calling this method.
        void DestroyBannerView();
    }
}
