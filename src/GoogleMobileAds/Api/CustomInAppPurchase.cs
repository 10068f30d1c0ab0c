/*
 * Contracts for in-app purchases: a custom processor receives a purchase and records its outcome,
 * and a default processor checks a product id and finishes completed results.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


namespace GoogleMobileAds.Api {
public interface ICustomInAppPurchase {
  string ProductId {
    get;
  }

  void RecordResolution(PurchaseResolutionType resolution);
}

public interface IInAppPurchaseResult {
  string ProductId {
    get;
  }

  // Consume or Acknowledge purchase, as appropriate to the underlying
  // IAP system.
  void FinishPurchase();
}

public interface ICustomInAppPurchaseProcessor {
  void ProcessInAppPurchase(ICustomInAppPurchase purchase);
}

public interface IDefaultInAppPurchaseProcessor {
  string AndroidPublicKey {
    get;
  }

  void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

  bool IsValidPurchase(string sku);
}
}
