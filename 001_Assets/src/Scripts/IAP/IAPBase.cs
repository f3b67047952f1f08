/*
 * Shared base for the store classes: it keeps the shop window in a static field and routes
 * GetPrice and BuyProduct to each subclass's custom method, with GetPrice also sending an
 * analytics call. Subclasses call base.Init first so Shop is set before any store event can use
 * it. Two coroutine stubs answer requests without a store, taking SKUs from static queues after a
 * short delay and reporting a made-up price or a success.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class IAPBase : MonoBehaviour, IInAppPurchase
{
    /// <summary>
    /// AlreadyPurchased is 7, the value the Android class compares its raw response against.
    /// </summary>
    public enum ErrorCode
    {
        UserCancelled = 1,
        Busy = 2,
        Error = 3,
        NotFound = 4,
        AlreadyPurchased = 7
    }

    /// <summary>
    /// Static, so the window passed to the latest Init serves every store class.
    /// </summary>
    protected static IShopWindow Shop;

    /// <summary>
    /// Set by Awake; the stub coroutines run on this component, and the last one to awake wins.
    /// </summary>
    private static IAPBase Instance;
    private static bool _betaTesting = false;

    /// <summary>
    /// First in, first out: the stubs dequeue the oldest SKU, and Dequeue on an empty queue throws.
    /// </summary>
    protected static Queue<string> _currGetPriceProducts = null;
    protected static Queue<string> CurrGetPriceProducts
    {
        get { return _currGetPriceProducts ?? (_currGetPriceProducts = new Queue<string>()); }
    }
    
    private static Queue<string> _currBuyProducts = new Queue<string>();
    protected static Queue<string> CurrBuyProducts
    {
        get { return _currBuyProducts ?? (_currBuyProducts = new Queue<string>()); }
    }
    
    protected void Awake()
    {
        Instance = this;
    }

    public virtual void Init(IShopWindow sh)
    {
        Shop = sh;
        _betaTesting = _betaTesting || false;
    }

    protected abstract void GetPriceCustom(string product);

    public void GetPrice(string product)
    {
        GetPriceCustom(product);
        // The analytics call runs after the subclass request has been started.
        GAMessageManager.OnGetPrice(product);
    }

    public virtual void ReportProductFulfillment(string product)
    {
        
    }

    /// <summary>
    /// By default nothing is fulfilled, so false is returned.
    /// </summary>
    public virtual bool FulFillActiveProducts()
    {
        return false;
    }

    protected abstract void BuyProductCustom(string productSKU);

    public void BuyProduct(string product)
    {
        BuyProductCustom(product);
    }

    void StartGetPriceStub()
    {
        Instance.StartCoroutine(GetPriceStub());
    }

    /// <summary>
    /// After half a second reports the queued SKU's USD price minus 0.01; a pack listed at 1.00
    /// would be shown as 0.99.
    /// </summary>
    System.Collections.IEnumerator GetPriceStub()
    {
        yield return new WaitForSeconds(0.5f);

        var sku = CurrGetPriceProducts.Dequeue();
        var productIndex = BuyCoinsFormUI.GetProductIndex(sku);
        Shop.OnPriceReceivedSuccessfully(sku, (Defines.CoinPackUSDPrices[productIndex] - 0.01f).ToString());
    }

    void StartBuyProductStub()
    {
        Instance.StartCoroutine(BuyProductStub());
    }

    /// <summary>
    /// After 0.2 seconds reports the oldest queued SKU as bought.
    /// </summary>
    System.Collections.IEnumerator BuyProductStub()
    {
        yield return new WaitForSeconds(0.2f);

        var sku = CurrBuyProducts.Dequeue();
        Shop.OnSuccessfulPurchase(sku);
    }
}
