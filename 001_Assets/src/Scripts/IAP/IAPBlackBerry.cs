/*
 * Connects the shop window to BlackBerryIAP events: Init subscribes price and purchase handlers,
 * GetPriceCustom and BuyProductCustom start store calls, and each result is passed to the shop.
 * Purchases are tracked in the shared CurrBuyProducts queue so results can be matched to requests
 * in order.
 */
using UnityEngine;

public class IAPBlackBerry : IAPBase
{
    public override void Init(IShopWindow sh)
    {
        base.Init(sh);
        BlackBerryIAP.SetConnectionMode(false);
        BlackBerryIAP.PurchaseSuccessfulEvent += OnSuccessfulPurchase;
        BlackBerryIAP.GetPriceSuccessfulEvent += OnPriceReceivedSuccessfully;
        BlackBerryIAP.PurchaseFailedEvent += OnPurchaseFailed;
        BlackBerryIAP.GetPriceFailedEvent += OnPriceFailed;
    }

    protected override void GetPriceCustom(string sku)
    {
        BlackBerryIAP.GetPrice(sku);
    }

    protected override void BuyProductCustom(string productSKU)
    {
        // Queued before the purchase starts so the result handlers always find an entry to
        // dequeue.
        CurrBuyProducts.Enqueue(productSKU); 
        BlackBerryIAP.Purchase(productSKU, null, null, null, null, null, null);
    }

    void OnPriceReceivedSuccessfully(BlackBerryIAP.PriceEventArgs args)
    {
        Debug.Log("OnPriceReceivedSuccessfully");
        Shop.OnPriceReceivedSuccessfully(args.DigitalGoodSKU, args.Price);
    }

    public void OnPriceFailed(BlackBerryIAP.ErrorEventArgs args)
    {
        Shop.GetPriceFailed(args.ErrorText);
    }

    void OnSuccessfulPurchase(BlackBerryIAP.PurchaseEventArgs args)
    {
        // Drops the oldest pending SKU; this matches results to requests only if they arrive in
        // request order.
        CurrBuyProducts.Dequeue();
        Shop.OnSuccessfulPurchase(args.DigitalGoodSKU);
    }

    void OnPurchaseFailed(BlackBerryIAP.ErrorEventArgs args)
    {
        // The failed SKU comes from the queue, not the event; AlreadyPurchased maps by name and
        // every other code is cast by number.
        Shop.OnPurchaseFailed(CurrBuyProducts.Dequeue(), args.ErrorText, args.Error == BlackBerryIAP.ErrorCode.AlreadyPurchased ? ErrorCode.AlreadyPurchased : (ErrorCode) args.Error);
    }
}
