using UnityEngine;
using System.Collections.Generic;
using System;
#if UNITY_WP8
using Prime31.WinPhoneStore;
#endif

public class IAPWP8 : IAPBase
{
#if UNITY_WP8
	private ListingInformation listingInformation;
#endif

	public override void Init(IShopWindow sh)
	{
		base.Init(sh);
#if UNITY_WP8
		LoadListingInformation();
#endif
    }

#if UNITY_WP8
	private void LoadListingInformation()
	{
		Store.loadListingInformation((listingInfo) =>
		                             {
										if (listingInfo != null)
										{
											listingInformation = listingInfo;
											FulFillActiveProducts();
                                            Shop.StartGetPrices();
                                        }
		                             });
	}
#endif

	protected override void GetPriceCustom(string sku)
	{
        DebugConsole.Log("real get price: " + sku);
        try
        {
#if UNITY_WP8
			if (listingInformation != null)
			{
				ProductListing productListing;
				if (listingInformation.productListings.TryGetValue(sku, out productListing))
				{
					Shop.OnPriceReceivedSuccessfully(sku, productListing.formattedPrice);
				}
				else
				{
					throw new System.Exception("product not found in productListings: " + sku);
				}
			}
			else 
				throw new System.Exception("listingInformation == null");
#endif
        }
        catch (System.Exception ex)
        {
            DebugConsole.Log(string.Format("GetPrice failed for product {0}; exeption is: {1}", sku, ex));
            GAMessageManager.IAPException(sku, "RequestProductListing: " + ex);
            Shop.GetPriceFailed("GetPriceFailed: " + ex);
        }
    }

	protected override void BuyProductCustom(string productSKU)
	{
        try
        {
			if (FulFillActiveProducts())
				return;
#if UNITY_WP8
			Store.requestProductPurchase(productSKU, (receipt, error) =>
			                             {
												if (receipt != null)
												{
													Shop.OnSuccessfulPurchase(productSKU);
												}
												// handle an errors
												else if (error != null)
												{
													ErrorCode status = error.Message.Contains("User has clicked on Cancel") ? ErrorCode.UserCancelled : ErrorCode.Error;
													Shop.OnPurchaseFailed(productSKU, error.ToString(), status);
												}		
											 });
#endif
        }
        catch (Exception ex)
        {
            DebugConsole.Log(string.Format("BuySKU failed for product {0}; exeption is: {1}", productSKU, ex));
            GAMessageManager.IAPException(productSKU, "RequestPurchase: " + ex);
            Shop.OnPurchaseFailed(productSKU, ex.ToString(), ErrorCode.Error);
        }
    }
	
	public override void ReportProductFulfillment(string product)
	{
#if UNITY_WP8
		Store.reportProductFulfillment(product);
#endif
	}

    public override bool FulFillActiveProducts()
    {
#if UNITY_WP8
		if (listingInformation == null)
			return false;
		try
		{
			bool isPurchased = false;
            if (listingInformation.productListings != null)
            {
                foreach (KeyValuePair<string, ProductListing> productListing in listingInformation.productListings)
                {
                    ProductListing curValue = productListing.Value;
                    if (curValue != null)
                    {

                        var productLicense = Store.getProductLicense(curValue.productId);
                        if (productLicense != null && productLicense.isActive)
                        {
                            Shop.OnSuccessfulPurchase(productLicense.productId);
                            isPurchased = true;
                        }
                    }
                    else
                        DebugConsole.Log("fulfill: product is null!");
                }
            }
            return isPurchased;
		}
		catch (System.Exception e)
		{
			DebugConsole.Log("fulfill exception: " + e);
		    GAMessageManager.IAPException("Unknown", "FulfillProduct: " + e);
			return false;
		}
#else 
		return false;
#endif
    }
}
