using UnityEngine;
using Soomla;
using Soomla.Store;

/// <summary>
/// Store asset list handed to Soomla: one currency, four currency packs and one lifetime good.
/// </summary>
public class ItemData : IStoreAssets
{
    public const string MAXENEMY_CURRENCY_ITEM_ID = "maxenemy";
    public const string MAXENEMY_ITEM_ID_1 = "zenrotro_mother_maxenemy1";
    public const string MAXENEMY_ITEM_ID_2 = "zenrotro_mother_maxenemy2";
    public const string MAXENEMY_ITEM_ID_3 = "zenrotro_mother_maxenemy3";
    public const string MAXENEMY_ITEM_ID_4 = "zenrotro_mother_maxenemy4";
    public const string DOUBLE_EXP_ITEM_ID = "zenrotro_mother_double_exp";
    
    /// <summary>
    /// This currency's item id is "maxenemy" (MAXENEMY_CURRENCY_ITEM_ID), which the packs below
    /// name as their currency; those strings are what the store matches on.
    /// </summary>
    public static VirtualCurrency CRYSTAL_CURRENCY = new VirtualCurrency(
        /** Name **/ "maxenemy",
        /** Description **/ "Desc",
        /** ItemId **/ MAXENEMY_CURRENCY_ITEM_ID
    );
    /// <summary>
    /// A LifetimeVG is bought once and stays owned.
    /// </summary>
    public static LifetimeVG DOUBLE_EXP = new LifetimeVG(
        /** Name **/ "doubleexp",
        /** Description **/ "Desc",
        /** ItemId **/ DOUBLE_EXP_ITEM_ID,
        /** PurchaseType **/ new PurchaseWithMarket(DOUBLE_EXP_ITEM_ID, 120)
    );
    /// <summary>
    /// Packs scale linearly: pack n grants n×100 currency for a market price of n.0, e.g. pack 3
    /// gives 300 for 3.0.
    /// </summary>
    public static VirtualCurrencyPack MAXENEMY_1 = new VirtualCurrencyPack(
        /** Name **/ "maxenemy1",
        /** Description **/ "Desc",
        /** ItemId **/ MAXENEMY_ITEM_ID_1,
        /** Number of currencies in the pack **/ 100,
        /** Currency Related to this pack **/ MAXENEMY_CURRENCY_ITEM_ID,
        /** PurchaseType **/ new PurchaseWithMarket(new MarketItem(
            /** ItemId **/ MAXENEMY_ITEM_ID_1,
            /** Market Price **/ 1.0
        ))
    );
    public static VirtualCurrencyPack MAXENEMY_2 = new VirtualCurrencyPack(
        /** Name **/ "maxenemy2",
        /** Description **/ "Desc",
        /** ItemId **/ MAXENEMY_ITEM_ID_2,
        /** Number of currencies in the pack **/ 200,
        /** Currency Related to this pack **/ MAXENEMY_CURRENCY_ITEM_ID,
        /** PurchaseType **/ new PurchaseWithMarket(new MarketItem(
            /** ItemId **/ MAXENEMY_ITEM_ID_2,
            /** Market Price **/ 2.0
        ))
    );
    public static VirtualCurrencyPack MAXENEMY_3 = new VirtualCurrencyPack(
        /** Name **/ "maxenemy3",
        /** Description **/ "Desc",
        /** ItemId **/ MAXENEMY_ITEM_ID_3,
        /** Number of currencies in the pack **/ 300,
        /** Currency Related to this pack **/ MAXENEMY_CURRENCY_ITEM_ID,
        /** PurchaseType **/ new PurchaseWithMarket(new MarketItem(
            /** ItemId **/ MAXENEMY_ITEM_ID_3,
            /** Market Price **/ 3.0
        ))
    );
    public static VirtualCurrencyPack MAXENEMY_4 = new VirtualCurrencyPack(
        /** Name **/ "maxenemy4",
        /** Description **/ "Desc",
        /** ItemId **/ MAXENEMY_ITEM_ID_4,
        /** Number of currencies in the pack **/ 400,
        /** Currency Related to this pack **/ MAXENEMY_CURRENCY_ITEM_ID,
        /** PurchaseType **/ new PurchaseWithMarket(new MarketItem(
            /** ItemId **/ MAXENEMY_ITEM_ID_4,
            /** Market Price **/ 4.0
        ))
    );
   

    /// <summary>
    /// Soomla compares this number to detect changed store assets, so raise it whenever the item
    /// list changes.
    /// </summary>
    public int GetVersion() {
        return 0;
    }

    public VirtualCurrency[] GetCurrencies() {
        return new VirtualCurrency[] {CRYSTAL_CURRENCY};
    }

    public VirtualGood[] GetGoods() {
        return new VirtualGood[] {DOUBLE_EXP};
    }

    /// <summary>
    /// Every pack must be listed here to be purchasable; defining the static field alone is not
    /// enough.
    /// </summary>
    public VirtualCurrencyPack[] GetCurrencyPacks() {
        return new VirtualCurrencyPack[] {
            MAXENEMY_1,
            MAXENEMY_2,
            MAXENEMY_3,
            MAXENEMY_4,
        };
    }

    /// <summary>
    /// No categories are defined, so an empty array is returned.
    /// </summary>
    public VirtualCategory[] GetCategories() {
        return new VirtualCategory[] {};
    }
}
