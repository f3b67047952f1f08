/// <summary>
/// Connects the shop window to Google Play billing through AndroidInAppPurchaseManager. Init stores
/// the window, subscribes to purchase, consume and setup events, then loads the store with Key; a
/// successful billing setup subscribes to the product-details event and requests details, whose
/// results pass each SKU and price to the shop or report the failure message. BuyProductCustom
/// starts a purchase; a successful purchase, or one answered with the AlreadyPurchased code, is
/// consumed, and only a successful consume tells the shop the purchase succeeded. Other purchase or
/// consume failures reach the shop with the response cast to ErrorCode. GetPriceCustom does
/// nothing, so prices arrive only from the details request.
/// </summary>
public class IAPAndroid : IAPBase
{
    const string Key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

    public override void Init(IShopWindow sh)
    {
        base.Init(sh);

        AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
        AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
        AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;

        AndroidInAppPurchaseManager.instance.loadStore(Key);
    }

    void OnBillingConnected(BillingResult result)
    {

        if (result.isSuccess)
        {
            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProducsFinished;
            AndroidInAppPurchaseManager.instance.retrieveProducDetails();
        }
    }

    void OnRetrieveProducsFinished(BillingResult result)
    {
        if (result.isSuccess)
        {
            foreach (GoogleProductTemplate tpl in AndroidInAppPurchaseManager.instance.inventory.products)
            {
                Shop.OnPriceReceivedSuccessfully(tpl.SKU, tpl.price);
            }
        }
        else
            Shop.GetPriceFailed(result.message);
    }

    void OnProductConsumed(BillingResult result)
    {
        if (result.isSuccess)
        {
            Shop.OnSuccessfulPurchase(result.purchase.SKU);
        }
        else
        {
            Shop.OnPurchaseFailed(result.purchase.SKU, result.message, (ErrorCode) result.response);
        }
    }

    void OnProductPurchased(BillingResult result)
    {
        if (result.isSuccess)
        {
            AndroidInAppPurchaseManager.instance.consume(result.purchase.SKU);
        }
        else if (result.response == (int) ErrorCode.AlreadyPurchased)
        {
            AndroidInAppPurchaseManager.instance.consume(result.purchase.SKU);               
        }
        else
        {

            Shop.OnPurchaseFailed(result.purchase.SKU, result.message, (ErrorCode) result.response);
        }
    }

    protected override void GetPriceCustom(string product)
    {
    }

    protected override void BuyProductCustom(string productSKU)
    {
        AndroidInAppPurchaseManager.instance.purchase(productSKU);
    }
}
