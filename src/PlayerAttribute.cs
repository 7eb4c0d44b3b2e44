using System;

/// <summary>
/// One attribute of a TeamPlayer (power, form, stamina): a current level out of a maximum.
/// BatsmanController reads power's level as StrikePlayerLevel against its playerMaxLevel of 10.
/// </summary>
[Serializable]
public class PlayerAttribute
{
    public int currentLevel;
    public int maxLevel;

    /// <summary>
    /// Level 1 of 10, the lowest level BatsmanController starts a batter at.
    /// </summary>
    public PlayerAttribute()
    {
        this.currentLevel = 1;
        this.maxLevel = 10;
    }

    public PlayerAttribute(int currentLevel, int maxLevel)
    {
        this.currentLevel = currentLevel;
        this.maxLevel = maxLevel;
    }

    public int CurrentLevel
    {
        get { return currentLevel; }
        set { currentLevel = value; }
    }
}
