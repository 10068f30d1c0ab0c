namespace GoogleMobileAds.Api {
  /// <summary>
  /// Gender of the targeted user.
  /// </summary>
  public enum Gender {
    /// <summary>
    /// Unknown is 0 and is therefore the default of an unset Gender.
    /// </summary>
    Unknown = 0,
    Male,
    Female
  }
}
