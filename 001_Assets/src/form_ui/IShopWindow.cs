// The shop form that the store answers (BuyCoinsFormUI).
public interface IShopWindow
{
    void StartGetPrices();
    void OnPriceReceivedSuccessfully(string sku, string formattedPrice);
    void GetPriceFailed(string error);
    void OnSuccessfulPurchase(string sku);
    void OnPurchaseFailed(string sku, string error, IAPBase.ErrorCode errorCode);
}
