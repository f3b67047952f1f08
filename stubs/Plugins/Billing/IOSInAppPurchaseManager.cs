// Stand-in for Stan's Assets iOS Native StoreKit (IOSInAppPurchaseManager, ISN_Result, IOSStoreKitResult):
// the store loads its products, but every transaction ends Failed with "payment cancelled" (unpaid) unless a test
// sets IOSInAppPurchaseManager.StandInNextPurchaseSucceeds. Answers arrive as the plug-in's events, next frame.
using System;
using System.Collections.Generic;
using PluginStandIns;

public enum InAppPurchaseState
{
    Purchased,
    Restored,
    Deferred,
    Failed
}

public class ISN_Error
{
    public ISN_Error(int code, string description)
    {
        Code = code;
        Description = description;
    }

    public int Code { get; private set; }
    public string Description { get; private set; }
}

public class ISN_Result
{
    public ISN_Result(bool isSucceeded, ISN_Error error = null)
    {
        IsSucceeded = isSucceeded;
        Error = error;
    }

    public bool IsSucceeded { get; private set; }
    public ISN_Error Error { get; private set; }
}

public class IOSStoreKitResult : ISN_Result
{
    public IOSStoreKitResult(string productIdentifier, InAppPurchaseState state, ISN_Error error = null)
        : base(state == InAppPurchaseState.Purchased || state == InAppPurchaseState.Restored, error)
    {
        ProductIdentifier = productIdentifier;
        State = state;
    }

    public string ProductIdentifier { get; private set; }
    public InAppPurchaseState State { get; private set; }
}

public class IOSProductTemplate
{
    public string id;
    public string title;
    public string description;
    public float price;
    public string currencyCode;
    public string currencySymbol;
    public string localizedPrice;
}

public class IOSInAppPurchaseManager : ISN_Singleton<IOSInAppPurchaseManager>
{
    // SKErrorCode values used by the stand-in.
    public const int PaymentCancelled = 2;
    public const int ProductNotAvailable = 5;

    public static event Action<ISN_Result> OnStoreKitInitComplete;
    public static event Action<IOSStoreKitResult> OnTransactionComplete;

    // Test switch: the next purchase is paid and succeeds (one purchase only). Nothing in the game sets it.
    public static bool StandInNextPurchaseSucceeds { get; set; }

    public readonly List<IOSProductTemplate> Products = new List<IOSProductTemplate>();

    public void LoadStore()
    {
        StandInLoop.Post(() =>
        {
            Products.Clear();
            foreach (var p in StoreCatalog.Load())
            {
                Products.Add(new IOSProductTemplate
                {
                    id = p.Sku,
                    title = p.Title,
                    description = p.Description,
                    price = p.Price,
                    currencyCode = p.Currency,
                    currencySymbol = p.Symbol,
                    localizedPrice = p.FormattedPrice
                });
            }
            if (OnStoreKitInitComplete != null)
            {
                OnStoreKitInitComplete(new ISN_Result(true));
            }
        });
    }

    public IOSProductTemplate GetProductById(string productId)
    {
        return Products.Find(p => p.id == productId);
    }

    public void BuyProduct(string productId)
    {
        bool paid = StandInNextPurchaseSucceeds;
        StandInNextPurchaseSucceeds = false;
        StandInLoop.Post(() =>
        {
            IOSStoreKitResult result;
            // No transaction here ends Restored or Deferred, while StoreKit can defer a purchase
            // that waits for approval, as with Ask to Buy.
            if (GetProductById(productId) == null)
            {
                result = new IOSStoreKitResult(productId, InAppPurchaseState.Failed, new ISN_Error(ProductNotAvailable, "Product not available"));
            }
            else if (paid)
            {
                result = new IOSStoreKitResult(productId, InAppPurchaseState.Purchased);
            }
            else
            {
                result = new IOSStoreKitResult(productId, InAppPurchaseState.Failed, new ISN_Error(PaymentCancelled, "Payment cancelled"));
            }
            if (OnTransactionComplete != null)
            {
                OnTransactionComplete(result);
            }
        });
    }
}
