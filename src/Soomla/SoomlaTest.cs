/*
 * Supplies Soomla's store asset list. Each purchase ID becomes a lifetime good named "No Ads",
 * sold through the market at 0.99. The array sits in a static field so other scripts can reach
 * items by index. Currencies, packs and categories are all empty.
 */
using UnityEngine;
using Soomla.Store;


namespace Soomla
{
    public class SoomlaTest : IStoreAssets
    {
        
        /// <summary>
        /// The field is shared by all instances, and each constructor call replaces it, so it holds
        /// the ID list passed in last.
        /// </summary>
        public static VirtualGood[] goods;

        public SoomlaTest(string[] purchases)
        {
            goods = new VirtualGood[purchases.Length];

            for(int i =0; i< purchases.Length; i++)
            {
                // The purchase ID is used both as the item ID and as the market product ID, so the
                // two are always the same string.
                goods[i] = new LifetimeVG(
                    "No Ads",                                      // name
                    " Test purchase of MANAGED item.",                                            // description
                    purchases[i],                                                       // item id
                    new PurchaseWithMarket(purchases[i], 0.99)       // the way this virtual good is purchased
                    );

                Debug.Log("purchaseID:" + purchases[i]);
            }


            Debug.Log("Constructor Ends ..!");

            Debug.Log("Soomla Test Num of Purchase items in Goods Array- " + goods.Length);
        }

        public int GetVersion()
        {
            return 0;
        }

        public VirtualCurrency[] GetCurrencies()
        {
            return new VirtualCurrency[]{
            };
        }

        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            return new VirtualCurrencyPack[] {
            };
        }

        public VirtualCategory[] GetCategories()
        {
            return new VirtualCategory[] {
            };
        }


        public VirtualGood[] GetGoods()
        {
            Debug.Log("Get Goods call !");
            return goods;
        }
        


    }
}
