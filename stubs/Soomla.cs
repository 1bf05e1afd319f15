// Stand-in for the Soomla store, a billing service: a plain stand-in whose market answers unpaid.
// Only a test's own call may set it to answer paid (answersPaid is visible to the tests alone).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo ("tests")]

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion ();

		VirtualCurrency[] GetCurrencies ();

		VirtualCurrencyPack[] GetCurrencyPacks ();

		VirtualCategory[] GetCategories ();

		VirtualGood[] GetGoods ();
	}

	public class PurchaseWithMarket
	{
		public readonly string productId;
		public readonly double price;

		public PurchaseWithMarket (string productId, double price)
		{
			this.productId = productId;
			this.price = price;
		}
	}

	public class PurchasableVirtualItem
	{
		public string ItemId { get; protected set; }
	}

	public class VirtualGood : PurchasableVirtualItem
	{
	}

	public class LifetimeVG : VirtualGood
	{
		public readonly string name, description;
		public readonly PurchaseWithMarket purchaseType;

		public LifetimeVG (string name, string description, string itemId, PurchaseWithMarket purchaseType)
		{
			this.name = name;
			this.description = description;
			ItemId = itemId;
			this.purchaseType = purchaseType;
		}
	}

	public class VirtualCurrency
	{
	}

	public class VirtualCurrencyPack
	{
	}

	public class VirtualCategory
	{
	}

	public static class StoreEvents
	{
		public static event Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static event Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static event Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static event Action<string> OnUnexpectedErrorInStore;
		public static event Action<bool> OnRestoreTransactionsFinished;

		internal static void Buy (string itemId, IStoreAssets assets, bool paid)
		{
			PurchasableVirtualItem good = assets == null ? null : assets.GetGoods ().FirstOrDefault (g => g.ItemId == itemId);
			if (good == null) {
				OnUnexpectedErrorInStore?.Invoke ("no item " + itemId);
				return;
			}
			OnMarketPurchaseStarted?.Invoke (good);
			if (!paid) {
				Debug.Log ("Market: purchase of " + itemId + " not paid");
				return;
			}
			OnMarketPurchase?.Invoke (good, "", new Dictionary<string, string> ());
			OnItemPurchased?.Invoke (good, "");
		}
	}

	public static class SoomlaStore
	{
		internal static IStoreAssets assets;

		/// <summary>
		/// Whether the market answers a purchase as paid. Only a test sets it.
		/// </summary>
		internal static bool answersPaid;

		public static void Initialize (IStoreAssets storeAssets)
		{
			assets = storeAssets;
		}
	}

	public static class StoreInventory
	{
		public static void BuyItem (string itemId)
		{
			// This stub reaches no market; the answer comes from answersPaid, which is false
			// unless a test sets it. An unpaid answer fires only the started event. The real
			// Soomla store instead hands the purchase to the platform's billing service and fires
			// its purchase events on that service's answer.
			StoreEvents.Buy (itemId, SoomlaStore.assets, SoomlaStore.answersPaid);
		}
	}
}
