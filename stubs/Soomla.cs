// Plain stand-in for the Soomla store classes that src/ItemData.cs builds its catalogue from;
// Soomla, a billing library, is not rebuilt. The constructors keep what they are given, and nothing
// here buys anything.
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
