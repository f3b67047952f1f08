// Stand-in for Stan's Assets Android Native billing (AndroidInAppPurchaseManager, BillingResult, templates):
// the store connects and lists its products, but every purchase fails unpaid (the payment is declined: response
// ERROR) unless a test sets AndroidInAppPurchaseManager.StandInNextPurchaseSucceeds. Answers arrive as the plug-in's events, next frame.
using System;
using System.Collections.Generic;
using PluginStandIns;

public class GoogleProductTemplate
{
    public string SKU;
    public string price;
}

public class GooglePurchaseTemplate
{
    public string SKU;
}

public class AndroidInventory
{
    public readonly List<GoogleProductTemplate> products = new List<GoogleProductTemplate>();
    public readonly List<GooglePurchaseTemplate> purchases = new List<GooglePurchaseTemplate>();
}

public class BillingResult
{
    // Google Play billing response codes used by the stand-in.
    public const int OK = 0;
    public const int BillingUnavailable = 3;
    public const int ItemUnavailable = 4;
    public const int Error = 6;
    public const int ItemAlreadyOwned = 7;
    public const int ItemNotOwned = 8;

    public BillingResult(int response, string message, GooglePurchaseTemplate purchase = null)
    {
        this.response = response;
        this.message = message;
        this.purchase = purchase;
    }

    public int response { get; private set; }
    public string message { get; private set; }
    public GooglePurchaseTemplate purchase { get; private set; }

    public bool isSuccess
    {
        get { return response == OK; }
    }
}

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
    public static event Action<BillingResult> ActionProductPurchased;
    public static event Action<BillingResult> ActionProductConsumed;
    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;

    // Test switch: the next purchase is paid and succeeds (one purchase only). Nothing in the game sets it.
    public static bool StandInNextPurchaseSucceeds { get; set; }

    public readonly AndroidInventory inventory = new AndroidInventory();
    bool _connected;

    // The engine's world reset is a new app process: the listeners of the old one and the test switch go.
    static AndroidInAppPurchaseManager()
    {
        StandInLoop.Destroyed += () =>
        {
            ActionProductPurchased = ActionProductConsumed = ActionBillingSetupFinished = ActionRetrieveProducsFinished = null;
            StandInNextPurchaseSucceeds = false;
        };
    }

    public void loadStore(string base64EncodedPublicKey)
    {
        // The key is ignored here and setup always reports OK next frame, while Google Play
        // billing uses this public key to check purchase signatures and setup can fail when
        // billing is unavailable.
        StandInLoop.Post(() =>
        {
            _connected = true;
            Raise(ActionBillingSetupFinished, new BillingResult(BillingResult.OK, "Setup successful."));
        });
    }

    public void retrieveProducDetails()
    {
        StandInLoop.Post(() =>
        {
            if (!_connected)
            {
                Raise(ActionRetrieveProducsFinished, new BillingResult(BillingResult.BillingUnavailable, "Billing service unavailable."));
                return;
            }
            inventory.products.Clear();
            foreach (var p in StoreCatalog.Load())
            {
                inventory.products.Add(new GoogleProductTemplate { SKU = p.Sku, price = p.FormattedPrice });
            }
            Raise(ActionRetrieveProducsFinished, new BillingResult(BillingResult.OK, "Inventory refresh done."));
        });
    }

    public void purchase(string SKU)
    {
        bool paid = StandInNextPurchaseSucceeds;
        StandInNextPurchaseSucceeds = false;
        StandInLoop.Post(() =>
        {
            var item = new GooglePurchaseTemplate { SKU = SKU };
            var owned = inventory.purchases.Find(p => p.SKU == SKU);
            if (!_connected)
            {
                Raise(ActionProductPurchased, new BillingResult(BillingResult.BillingUnavailable, "Billing service unavailable.", item));
            }
            else if (StoreCatalog.Find(SKU) == null)
            {
                Raise(ActionProductPurchased, new BillingResult(BillingResult.ItemUnavailable, "Item unavailable.", item));
            }
            else if (owned != null)
            {
                Raise(ActionProductPurchased, new BillingResult(BillingResult.ItemAlreadyOwned, "Item already owned.", owned));
            }
            else if (paid)
            {
                // Ownership lives only in this instance's list and is lost on restart, while
                // Google Play keeps an unconsumed purchase on the user's account until it is
                // consumed.
                inventory.purchases.Add(item);
                Raise(ActionProductPurchased, new BillingResult(BillingResult.OK, "Success.", item));
            }
            else
            {
                Raise(ActionProductPurchased, new BillingResult(BillingResult.Error, "Payment declined.", item));
            }
        });
    }

    public void consume(string SKU)
    {
        StandInLoop.Post(() =>
        {
            var owned = inventory.purchases.Find(p => p.SKU == SKU);
            if (owned == null)
            {
                Raise(ActionProductConsumed, new BillingResult(BillingResult.ItemNotOwned, "Item not owned.", new GooglePurchaseTemplate { SKU = SKU }));
                return;
            }
            inventory.purchases.Remove(owned);
            Raise(ActionProductConsumed, new BillingResult(BillingResult.OK, "Successful consume.", owned));
        });
    }

    static void Raise(Action<BillingResult> handler, BillingResult result)
    {
        if (handler != null)
        {
            handler(result);
        }
    }
}
