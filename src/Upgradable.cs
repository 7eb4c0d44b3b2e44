/*
 * An upgradable virtual item whose balance is its current level. Buy first checks the level cap,
 * then affordability in purchaseCurrency, then deducts the current level's price and raises the
 * level by one. Prices come from UPGRADE_VALUE_LEVEL indexed by currentLevel.
 */
using System;

[Serializable] 
public class Upgradable : VirtualItem {

    public int currentLevel;
    public int maximumLevel;
    /// <summary>
    /// Eight prices indexed by current level: level 0 costs 300 to upgrade and level 3 costs 5000,
    /// so the table covers levels 0 through 7.
    /// </summary>
    public int[] UPGRADE_VALUE_LEVEL = {300,1000,2500,5000,10000,20000,50000,100000};
	public string purchaseCurrency;

	public Upgradable( string itemId, string purchaseCurrency, int currentLevel, int maximumLevel) : base(itemId, VirtualItemType.UPGRADABLE) {
		this.purchaseCurrency = purchaseCurrency;
		this.currentLevel = currentLevel;
		this.maximumLevel = maximumLevel;
	}

	public override int GetBalance() {
		return currentLevel;
	}
		
	public override bool Buy() {
		// The cap is checked first, so at maximum level CanAfford and its price lookup are never
		// reached.
		if (canUpgrade())
		{
			if (CanAfford()) {
				// Deducting before the increment charges the price of the level being left: at
				// level 2 the cost is 2500 and the item ends at level 3.
				DeductCurrencyBalance (purchaseCurrency, GetPurchaseValue ());
				currentLevel++;
				return true;
			} else {
				UnityEngine.Debug.LogWarning ("Not enough cash!!");
				return false;
			}
		}	

		else{
			UnityEngine.Debug.LogWarning ("Maximum Upgrade Level reached");
			return false;
		}
	}

	public override bool CanAfford() {
		// Affordable means the stored balance is at least the price; an exactly equal balance
		// succeeds.
		if(StoreManager.GetBalance(purchaseCurrency) >= GetPurchaseValue()){
			return true;
		}
		return false;
	}

	public override string GetPurchaseCurrency() {
		return purchaseCurrency;
	}

	public override int GetPurchaseValue() {
        return UPGRADE_VALUE_LEVEL[currentLevel];
	}

    public bool canUpgrade()
    {
        if(currentLevel < maximumLevel)
        {
                return true;
        }
        UnityEngine.Debug.LogWarning("Maximum Value reached");
        return false;
    }
}
