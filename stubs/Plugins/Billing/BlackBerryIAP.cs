// Stand-in for the BlackBerry 10 IAP Unity script (BlackBerryIAP, payment service): prices come from the store
// catalogue; every purchase fails "user cancelled" (unpaid) unless a test sets BlackBerryIAP.StandInNextPurchaseSucceeds.
// Answers arrive as the script's events, next frame.
using System;
using PluginStandIns;

public static class BlackBerryIAP
{
    public enum ErrorCode
    {
        None = 0,
        UserCancelled = 1,
        Busy = 2,
        Error = 3,
        NotFound = 4,
        AlreadyPurchased = 5
    }

    public class PurchaseEventArgs
    {
        public string DigitalGoodSKU;
    }

    public class PriceEventArgs
    {
        public string DigitalGoodSKU;
        public string Price;
    }

    public class ErrorEventArgs
    {
        public ErrorCode Error;
        public string ErrorText;
    }

    public static event Action<PurchaseEventArgs> PurchaseSuccessfulEvent;
    public static event Action<ErrorEventArgs> PurchaseFailedEvent;
    public static event Action<PriceEventArgs> GetPriceSuccessfulEvent;
    public static event Action<ErrorEventArgs> GetPriceFailedEvent;

    // Test switch: the next purchase is paid and succeeds (one purchase only). Nothing in the game sets it.
    public static bool StandInNextPurchaseSucceeds { get; set; }

    static bool _localMode;

    // The stand-in's answers are the same in both modes (the real local mode is BlackBerry's sandbox).
    public static void SetConnectionMode(bool local)
    {
        _localMode = local;
        UnityEngine.Debug.Log("[BlackBerryIAP stand-in] connection mode: " + (_localMode ? "local" : "store"));
    }

    public static void GetPrice(string sku)
    {
        StandInLoop.Post(() =>
        {
            var product = StoreCatalog.Find(sku);
            if (product == null)
            {
                Raise(GetPriceFailedEvent, new ErrorEventArgs { Error = ErrorCode.NotFound, ErrorText = "Digital good not found: " + sku });
            }
            else if (GetPriceSuccessfulEvent != null)
            {
                GetPriceSuccessfulEvent(new PriceEventArgs { DigitalGoodSKU = sku, Price = product.FormattedPrice });
            }
        });
    }

    public static void Purchase(string sku, string name, string metadata, string appName, string appIconURL,
        string vendorCustomerID, string vendorContentID)
    {
        bool paid = StandInNextPurchaseSucceeds;
        StandInNextPurchaseSucceeds = false;
        StandInLoop.Post(() =>
        {
            if (StoreCatalog.Find(sku) == null)
            {
                Raise(PurchaseFailedEvent, new ErrorEventArgs { Error = ErrorCode.NotFound, ErrorText = "Digital good not found: " + sku });
            }
            else if (!paid)
            {
                Raise(PurchaseFailedEvent, new ErrorEventArgs { Error = ErrorCode.UserCancelled, ErrorText = "User cancelled the purchase." });
            }
            else if (PurchaseSuccessfulEvent != null)
            {
                PurchaseSuccessfulEvent(new PurchaseEventArgs { DigitalGoodSKU = sku });
            }
        });
    }

    static void Raise(Action<ErrorEventArgs> handler, ErrorEventArgs args)
    {
        if (handler != null)
        {
            handler(args);
        }
    }
}
