namespace GoogleMobileAds.Api {
  /// <summary>
  /// Specifies the different native ad types.
  /// </summary>
  public enum NativeAdType {
    /// <summary>
    /// A Native format that uses a custom template
    /// </summary>
    CustomTemplate,
  }
}
