using System;

/// <summary>
/// Something the player owns a count of and buys with a StoreManager currency. The base keeps the
/// count in StoreManager under itemId; a subclass such as Upgradable keeps its own and sets the
/// price.
/// </summary>
[Serializable]
public abstract class VirtualItem
{
    public string itemId;
    public VirtualItemType itemType;

    protected VirtualItem(string itemId, VirtualItemType itemType)
    {
        this.itemId = itemId;
        this.itemType = itemType;
    }

    public virtual int GetBalance()
    {
        return StoreManager.GetBalance(itemId);
    }

    /// <summary>
    /// Pays the price from the purchase currency and adds one of this item. Nothing changes when
    /// the player cannot afford it.
    /// </summary>
    public virtual bool Buy()
    {
        if (!CanAfford())
        {
            return false;
        }
        DeductCurrencyBalance(GetPurchaseCurrency(), GetPurchaseValue());
        StoreManager.Give(itemId, 1);
        return true;
    }

    public virtual bool CanAfford()
    {
        return StoreManager.GetBalance(GetPurchaseCurrency()) >= GetPurchaseValue();
    }

    /// <summary> The StoreManager item id paid with </summary>
    public abstract string GetPurchaseCurrency();

    public abstract int GetPurchaseValue();

    protected void DeductCurrencyBalance(string currencyId, int amount)
    {
        StoreManager.Take(currencyId, amount);
    }
}
