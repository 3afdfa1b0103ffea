// Stand-in for the store SDK (Soomla.Store), that is, billing: it keeps the store assets' goods and prices,
// answers every purchase unpaid and reaches no market. Only a test's own call gives an item.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class VirtualCurrency { }
	public class VirtualCurrencyPack { }
	public class VirtualCategory { }

	public class MarketItem
	{
		public string ProductId;
		public double Price;
		/// <summary>Empty: no market was reached to localize the price.</summary>
		public string MarketPriceAndCurrency = "";
		public string MarketCurrencyCode = "";
	}

	public abstract class PurchaseType { }

	public class PurchaseWithMarket : PurchaseType
	{
		public MarketItem MarketItem;
		public PurchaseWithMarket(string productId, double price) { MarketItem = new MarketItem { ProductId = productId, Price = price }; }
	}

	public class PurchasableVirtualItem
	{
		public string ItemId;
		public PurchaseType PurchaseType;
	}

	public class VirtualGood : PurchasableVirtualItem { }

	/// <summary>A good bought once for good.</summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
		{
			ItemId = itemId;
			PurchaseType = purchaseType;
		}
	}

	public static class SoomlaStore
	{
		public static void Initialize(IStoreAssets storeAssets) => StoreInfo.goods = storeAssets.GetGoods();
	}

	public static class StoreInfo
	{
		internal static VirtualGood[] goods = new VirtualGood[0];

		public static PurchasableVirtualItem GetPurchasableItemWithProductId(string productId) =>
			goods.FirstOrDefault(g => g.PurchaseType is PurchaseWithMarket p && p.MarketItem.ProductId == productId);
	}

	public static class StoreEvents
	{
		/// <summary>Raised by a paid market purchase, which never happens here.</summary>
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
	}

	public static class StoreInventory
	{
		static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

		public static void BuyItem(string itemId) => Engine.Print("store: " + itemId + " not bought: the purchase was not paid");

		public static int GetItemBalance(string itemId) => balances.TryGetValue(itemId, out int n) ? n : 0;

		/// <summary>For a test's own call only: nothing in the game gives an item.</summary>
		public static void GiveItem(string itemId, int amount) => balances[itemId] = GetItemBalance(itemId) + amount;
	}
}
