/*
 * Loads ads from a request and reports failure or a loaded custom native template ad through
 * events.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  internal interface IAdLoaderClient {
    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

    void LoadAd(AdRequest request);
  }
}
