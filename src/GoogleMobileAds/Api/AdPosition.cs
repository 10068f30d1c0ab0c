/*
 * Preset screen anchors for placing an ad, with Top as zero.
 */
using UnityEngine;

namespace GoogleMobileAds.Api {
  /// <summary>
  /// Ad position.
  /// </summary>
  public enum AdPosition {
    Top = 0,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight,
    Center
  }
}
