/*
 * Connects the shop window to the iOS store through IOSInAppPurchaseManager. Init subscribes to
 * store-init and transaction events, then loads the store; init results are only logged. Prices
 * come from the products already loaded, and transactions map Purchased and Restored to success
 * and Failed and Deferred to failure.
 */
using System;
using System.ComponentModel;
using System.Security.Policy;
using UnityEngine;

public class IAPiOS : IAPBase
{
    /// <summary>
    /// Same window as the static Shop, kept on this instance.
    /// </summary>
    private IShopWindow _mShop;

    public override void Init(IShopWindow sh)
    {
        base.Init(sh);

        _mShop = sh;
        IOSInAppPurchaseManager.OnStoreKitInitComplete += StoreKitInitComplete;
        IOSInAppPurchaseManager.OnTransactionComplete += TransactionComplete;

        ISN_Singleton<IOSInAppPurchaseManager>.Instance.LoadStore();
    }

    protected override void BuyProductCustom(string productSKU)
    {
        Debug.Log("Buy SKU iOS");
        ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct(productSKU);
    }

    protected override void GetPriceCustom(string sku)
    {
       // Looks the SKU up among loaded products; before the store loads, or for an unknown SKU,
       // this is null and the shop gets a failure.
       var mProd = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(sku);
        if (mProd == null)
        {
            Debug.Log("Dont Finde This Stuff in Store: "+ sku);
            _mShop.GetPriceFailed("Dont Finde This Stuff in Store");
            return;
        }

        Debug.Log((sku + ", price: " + mProd.price + " currencyCode: " + mProd.currencyCode + " currencySymbol: " + mProd.currencySymbol + "  localizedPrice: " + mProd.localizedPrice + " Title: " + mProd.title + " Description: " + mProd.description));
        // Passes the localized price text, so the shop shows the store's own currency format.
        _mShop.OnPriceReceivedSuccessfully(sku, mProd.localizedPrice);
    }

    void StoreKitInitComplete(ISN_Result result)
    {
        // Unsubscribes on the first result so later init events do not run this again.
        IOSInAppPurchaseManager.OnStoreKitInitComplete -= StoreKitInitComplete;

        if (result.IsSucceeded)
        {
            Debug.Log("Inited successfully, Avaliable products cound: " +
                      ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products.Count);
        }
        else
        {
            Debug.Log("Failed in init Stoke Kit :(");
        }
    }

    void TransactionComplete(IOSStoreKitResult storeResponse)
    {
        Debug.Log("OnTransactionComplete: " + storeResponse.ProductIdentifier);
        Debug.Log("OnTransactionComplete: state: " + storeResponse.State);

        switch (storeResponse.State)
        {
            case InAppPurchaseState.Purchased:
            // A restored purchase is reported as a success, the same as a new one.
            case InAppPurchaseState.Restored:
                _mShop.OnSuccessfulPurchase(storeResponse.ProductIdentifier);
                break;
        
            case InAppPurchaseState.Failed:
            // Deferred is reported as a failure with ErrorCode.Error; states not listed are only
            // logged.
            case InAppPurchaseState.Deferred:
                _mShop.OnPurchaseFailed(storeResponse.ProductIdentifier, storeResponse.Error.Code + " " + storeResponse.Error.Description, ErrorCode.Error);
                Debug.Log("Transaction failed with error, code: " + storeResponse.Error.Code);
                Debug.Log("Transaction failed with error, description: " + storeResponse.Error.Description);
                break;
        }
    }
}
