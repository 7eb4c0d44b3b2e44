using UnityEngine;

/// <summary>
/// The player's virtual goods: one whole-number balance per item id, kept in PlayerPrefs so it
/// lasts between sessions. Coins are earned in matches; nothing here is bought with real money.
/// </summary>
public static class StoreManager
{
    public const string COINS_ITEM_ID = "coins";
    public const string ENERGY_ITEM_ID = "energy";
    public const string SUPER_SHOT_ITEM_ID = "super_shot";
    public const string SWING_ASSIST_ITEM_ID = "swing_assist";
    public const string BOUNCE_ASSIST_ITEM_ID = "bounce_assist";

    private const string BALANCE_KEY_PREFIX = "StoreBalance_";

    /// <summary>
    /// 0 for an item never given.
    /// </summary>
    public static int GetBalance(string itemId)
    {
        return PlayerPrefs.GetInt(BALANCE_KEY_PREFIX + itemId);
    }

    public static void Give(string itemId, int amount)
    {
        setBalance(itemId, GetBalance(itemId) + amount);
    }

    /// <summary>
    /// Plain subtraction: callers check the balance first where it matters (the power-up buttons
    /// only act above 0).
    /// </summary>
    public static void Take(string itemId, int amount)
    {
        setBalance(itemId, GetBalance(itemId) - amount);
    }

    private static void setBalance(string itemId, int balance)
    {
        PlayerPrefs.SetInt(BALANCE_KEY_PREFIX + itemId, balance);
        PlayerPrefs.Save();
    }
}
