/*
 * Platform contract for a native express ad view: create it at a preset AdPosition or at x and y,
 * load a request, show, hide or destroy it, and report loading, failure, opening, closing and
 * leaving the app through events.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  internal interface INativeExpressAdClient {
    event EventHandler<EventArgs> OnAdLoaded;

    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<EventArgs> OnAdOpening;

    event EventHandler<EventArgs> OnAdClosed;

    event EventHandler<EventArgs> OnAdLeavingApplication;

    void CreateNativeExpressAdView(
        string adUnitId,
        AdSize adSize,
        AdPosition position);

    void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

    void LoadAd(AdRequest request);

    void ShowNativeExpressAdView();
    void HideNativeExpressAdView();

    void DestroyNativeExpressAdView();
  }
}
