/*
 * Initializes the Soomla store from the purchase IDs set on this component and listens to its
 * purchase events. Each handler logs the item and appends to eventLog. Only a finished market
 * purchase of the first ID changes game state: it clears the remove-ads lock and hides the banner.
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

public class SoomlaFoo : MonoBehaviour
{
    string eventLog = "<nothing>"; 

    /// <summary>
    /// The order matters: it sets the order of SoomlaTest's goods, and index 0 is treated as the
    /// remove-ads item both here and by the store screen's buy button.
    /// </summary>
    public string[] purchaseIDs;
    
        
    void Start()
    {
        Debug.Log("Initialize Soomla Foo Purchase Items No-" + purchaseIDs.Length);

        // SoomlaTest's constructor fills its static goods array here, and SSTouchScript's buy
        // button later reads from that array.
        SoomlaStore.Initialize(new SoomlaTest(purchaseIDs));

        
        StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
        StoreEvents.OnMarketPurchase += OnMarketPurchase;

        StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
        StoreEvents.OnItemPurchased += OnItemPurchased;
        StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;
        StoreEvents.OnRestoreTransactionsFinished += OnRestoreTransactionsFinished;
    }

    public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi)
    {
        Debug.Log("OnMarketPurchaseStarted: " + pvi.ItemId);
        eventLog += "OnMarketPurchaseStarted: " + pvi.ItemId;
    }

    public void OnItemPurchaseStarted(PurchasableVirtualItem pvi)
    {
        Debug.Log("OnItemPurchaseStarted: " + pvi.ItemId);
        eventLog += "OnItemPurchaseStarted: " + pvi.ItemId;
    }

    public void OnMarketPurchase(PurchasableVirtualItem pvi, string item, Dictionary<string, string> parameters)
    {
        Debug.Log("OnMarketPurchase: " + pvi.ItemId);
        // Item IDs equal purchase IDs in SoomlaTest, so buying the first entry of purchaseIDs
        // unlocks ad removal, and other IDs only get logged.
        if (pvi.ItemId == purchaseIDs[0])
        {
            Debug.Log("First Purchase");

            Utils.unlock_removeads();
        }
        eventLog += "OnMarketPurchase: " + pvi.ItemId;
    }

    public void OnItemPurchased(PurchasableVirtualItem pvi, string item)
    {
        Debug.Log("OnItemPurchased: " + pvi.ItemId);
        eventLog += "OnItemPurchased: " + pvi.ItemId;
    }

    public void OnStoreControllerInitialized()
    {
        Debug.Log("OnStoreControllerInitialized");
        eventLog += "OnStoreControllerInitialized";
    }

    public void OnUnexpectedErrorInStore(string err)
    {
        Debug.Log("OnUnexpectedErrorInStore" + err);
        eventLog += "OnUnexpectedErrorInStore" + err;
    }

    public void OnRestoreTransactionsFinished(bool success)
    {
        if (success)
        {
        }
    }
}
