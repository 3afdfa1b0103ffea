using Soomla;
using Soomla.Store;

namespace Soomla.Store {
/// <summary>
/// The item ids are the keys MainStore passes to GetItemBalance, so renaming one here needs the
/// same change there. The first PurchaseWithMarket argument is the product id on the platform
/// store.
/// </summary>
public class AssetStore : IStoreAssets
{
    /** Virtual Goods **/

    public static VirtualGood HINT = new LifetimeVG(
		"hint",                                       		// name
		"get 5 hints by day",                         		// description
		"5_hint",                                            // item id
        new PurchaseWithMarket("hint_id", 0.72));            // the way this virtual good is purchased


    public static VirtualGood HINTS = new LifetimeVG(
        "hints",                                       		// name
		"get 10 hints by day",                         		// description
		"10_hints",                                            // item id
        new PurchaseWithMarket("hints_id", 1.22));            // the way this virtual good is purchased

    /// <summary>
    /// Lifetime goods keep a balance of 1 once bought; the per-day hint counts come from
    /// preferences set in MainStore.
    /// </summary>
    public static VirtualGood LEVELS = new LifetimeVG(
        "levels",                                       		// name
		"get 44 special levels",                         		// description
		"44_levels",                                            // item id
        new PurchaseWithMarket("levels_id", 1.51));            // the way this virtual good is purchased


    public static VirtualGood PACKS = new LifetimeVG(
        "packs",                                       		// name
		"get 44 special levels and 10 hints by day",                         		// description
		"packs",                                            // item id
        new PurchaseWithMarket("packs_id", 2.22));            // the way this virtual good is purchased


    /** IStoreAssets **/

    public int GetVersion()
    {
        return 0;
    }

    public VirtualCurrency[] GetCurrencies()
    {
        return new VirtualCurrency[]{};
    }

    /// <summary>
    /// Only goods listed here are known to the store, so a new good must also be added to this
    /// array.
    /// </summary>
    public VirtualGood[] GetGoods()
    {
        return new VirtualGood[]{HINT, HINTS, LEVELS, PACKS};
    }

    public VirtualCurrencyPack[] GetCurrencyPacks()
    {
        return new VirtualCurrencyPack[]{};
    }

    public VirtualCategory[] GetCategories()
    {
        return new VirtualCategory[]{};
    }
}
}
