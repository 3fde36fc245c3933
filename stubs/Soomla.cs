// Plain stand-in for the Soomla store classes that src/ItemData.cs builds its catalogue from;
// Soomla, a billing library, is not rebuilt. The constructors keep what they are given,
// SoomlaStore.Initialize checks the catalogue it is handed, and nothing here buys anything.
using System;
using System.Linq;

namespace Soomla.Store
{
	public static class SoomlaStore
	{
		// Throws when a currency pack names a currency that the catalogue does not hold, since
		// the store could not credit that pack.
		public static void Initialize(IStoreAssets assets)
		{
			VirtualCurrency[] currencies = assets.GetCurrencies();
			foreach(VirtualCurrencyPack pack in assets.GetCurrencyPacks())
			{
				if(!currencies.Any(c => c.ItemId == pack.CurrencyItemId))
				{
					throw new InvalidOperationException("Pack " + pack.ItemId + " names unknown currency " + pack.CurrencyItemId);
				}
			}
		}
	}

	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem
	{
		public string Name;
		public string Description;
		public string ItemId;

		protected VirtualItem(string name, string description, string itemId)
		{
			Name = name;
			Description = description;
			ItemId = itemId;
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId)
			: base(name, description, itemId)
		{
		}
	}

	public abstract class VirtualGood : VirtualItem
	{
		public PurchaseWithMarket Purchase;

		protected VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchase)
			: base(name, description, itemId)
		{
			Purchase = purchase;
		}
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchase)
			: base(name, description, itemId, purchase)
		{
		}
	}

	public class VirtualCurrencyPack : VirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;
		public PurchaseWithMarket Purchase;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseWithMarket purchase)
			: base(name, description, itemId)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
			Purchase = purchase;
		}
	}

	public class VirtualCategory
	{
	}

	public class MarketItem
	{
		public string ProductId;
		public double Price;

		public MarketItem(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}
	}

	public class PurchaseWithMarket
	{
		public MarketItem Item;

		public PurchaseWithMarket(string productId, double price)
			: this(new MarketItem(productId, price))
		{
		}

		public PurchaseWithMarket(MarketItem item)
		{
			Item = item;
		}
	}
}
