// Stand-in for the stores' product consoles (Google Play, App Store, Windows Phone Store, BlackBerry World): the
// products every billing stand-in sells, read from Plugins/store-products.json in the output folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Facebook.MiniJSON;

namespace PluginStandIns
{
    internal class StoreProduct
    {
        public string Sku;
        public string Title;
        public string Description;
        public float Price;
        public string Currency;
        public string Symbol;

        public string FormattedPrice
        {
            // Always the symbol, then the price with a point and two decimals, such as "$" and 1.5
            // giving "$1.50", whatever the locale, unlike the stores' localized price strings.
            get { return Symbol + Price.ToString("0.00", CultureInfo.InvariantCulture); }
        }
    }

    internal static class StoreCatalog
    {
        internal static List<StoreProduct> Load()
        {
            var result = new List<StoreProduct>();
            string path = Path.Combine(AppContext.BaseDirectory, "Plugins", "store-products.json");
            var root = File.Exists(path) ? Json.Deserialize(File.ReadAllText(path)) as Dictionary<string, object> : null;
            if (root == null)
            {
                return result;
            }
            string currency = root.TryGetValue("currency", out var c) ? c.ToString() : "USD";
            string symbol = root.TryGetValue("symbol", out var s) ? s.ToString() : "$";
            foreach (Dictionary<string, object> p in (List<object>)root["products"])
            {
                result.Add(new StoreProduct
                {
                    Sku = p["sku"].ToString(),
                    Title = p.TryGetValue("title", out var t) ? t.ToString() : string.Empty,
                    Description = p.TryGetValue("description", out var d) ? d.ToString() : string.Empty,
                    Price = Convert.ToSingle(p["price"], CultureInfo.InvariantCulture),
                    Currency = currency,
                    Symbol = symbol
                });
            }
            return result;
        }

        internal static StoreProduct Find(string sku)
        {
            return Load().Find(p => p.Sku == sku);
        }
    }
}
