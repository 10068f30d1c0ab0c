/*
 * Wraps an Android Java purchase object and forwards the product id and resolution calls to its
 * Java methods.
 */
using UnityEngine;

namespace GoogleMobileAds.Android
{
    internal class CustomInAppPurchase : GoogleMobileAds.Api.ICustomInAppPurchase
    {
        private AndroidJavaObject purchase;

        public CustomInAppPurchase(AndroidJavaObject purchase)
        {
            this.purchase = purchase;
        }

        public string ProductId
        {
            get
            {
                return purchase.Call<string>("getProductId");
            }
        }

        public void RecordResolution(GoogleMobileAds.Api.PurchaseResolutionType resolution)
        {
            // The resolution enum is passed to Java as its integer value.
            purchase.Call("recordResolution", (int)resolution);
        }
    }
}
