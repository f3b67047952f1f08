// Stand-in for Prime31's Windows Phone 8 store plug-in (Prime31.WinPhoneStore): the listing comes from the store
// catalogue; every purchase is cancelled (unpaid) unless a test sets Store.StandInNextPurchaseSucceeds; a paid
// consumable keeps an active licence until reportProductFulfillment. Answers arrive next frame.
using System;
using System.Collections.Generic;
using PluginStandIns;

namespace Prime31.WinPhoneStore
{
    public class ProductListing
    {
        public string productId;
        public string name;
        public string formattedPrice;
    }

    public class ListingInformation
    {
        public Dictionary<string, ProductListing> productListings = new Dictionary<string, ProductListing>();
    }

    public class ProductLicense
    {
        public string productId;
        public bool isActive;
    }

    public static class Store
    {
        static readonly HashSet<string> _activeLicences = new HashSet<string>();

        // Test switch: the next purchase is paid and succeeds (one purchase only). Nothing in the game sets it.
        public static bool StandInNextPurchaseSucceeds { get; set; }

        public static void loadListingInformation(Action<ListingInformation> completionHandler)
        {
            StandInLoop.Post(() =>
            {
                var info = new ListingInformation();
                foreach (var p in StoreCatalog.Load())
                {
                    info.productListings[p.Sku] = new ProductListing { productId = p.Sku, name = p.Title, formattedPrice = p.FormattedPrice };
                }
                completionHandler(info);
            });
        }

        public static void requestProductPurchase(string productId, Action<string, Exception> completionHandler)
        {
            bool paid = StandInNextPurchaseSucceeds;
            StandInNextPurchaseSucceeds = false;
            StandInLoop.Post(() =>
            {
                if (StoreCatalog.Find(productId) == null)
                {
                    completionHandler(null, new Exception("Product not found: " + productId));
                }
                else if (paid)
                {
                    _activeLicences.Add(productId);
                    completionHandler("<Receipt><ProductReceipt ProductId=\"" + productId + "\" Id=\"" + Guid.NewGuid() + "\" /></Receipt>", null);
                }
                else
                {
                    completionHandler(null, new Exception("User has clicked on Cancel."));
                }
            });
        }

        public static void reportProductFulfillment(string productId)
        {
            _activeLicences.Remove(productId);
        }

        public static ProductLicense getProductLicense(string productId)
        {
            return new ProductLicense { productId = productId, isActive = _activeLicences.Contains(productId) };
        }
    }
}
