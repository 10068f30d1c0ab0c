using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  internal interface IBannerClient {
    event EventHandler<EventArgs> OnAdLoaded;

    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<EventArgs> OnAdOpening;

    event EventHandler<EventArgs> OnAdClosed;

    event EventHandler<EventArgs> OnAdLeavingApplication;

    /// <summary>
    /// This overload anchors the banner to a screen position.
    /// </summary>
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    /// <summary>
    /// This overload places the banner at explicit x and y coordinates.
    /// </summary>
    void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

    /// <summary>
    /// The outcome arrives through OnAdLoaded or OnAdFailedToLoad.
    /// </summary>
    void LoadAd(AdRequest request);

    /// <summary>
    /// Shows the banner ad on screen.
    /// </summary>
    void ShowBannerView();

    /// <summary>
    /// Hides (but does not destroy) the banner ad.
    /// </summary>
    void HideBannerView();

    /// <summary>
    /// Destroys the banner view.
    /// </summary>
    void DestroyBannerView();
  }
}
