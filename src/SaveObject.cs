/// <summary>
/// The player's saved progress, written by PlayerManager.saveProgress to PlayerProgress.dat
/// through MySerializer. Level arrays are indexed like PlayerManager.gameLevel (0-based).
/// Only core types are kept, so the save binder accepts every field.
/// </summary>
[System.Serializable]
public class SaveObject
{
    public int rewardModeSessionNumber;

    public int[] starsAchieved = new int[0];
    public bool[] isUnlocked = new bool[0];
    public bool[] rewardClaimed = new bool[0];
    public bool[] hasPlayedLevelBefore = new bool[0];
}
