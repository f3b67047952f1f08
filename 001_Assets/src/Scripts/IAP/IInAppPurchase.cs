// A store for the coin packs, as the shop form uses it (IAPBase and its per-platform kinds).
public interface IInAppPurchase
{
    void Init(IShopWindow shop);
    void GetPrice(string product);
    void BuyProduct(string product);
    void ReportProductFulfillment(string product);
}
