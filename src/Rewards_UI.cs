using UnityEngine;

/// <summary>
/// The reward-level spin: opens the fortune wheel for a level and marks that level's reward
/// claimed, so its spin button is not offered again.
/// </summary>
public class Rewards_UI : MonoBehaviour
{
    public FortuneWheelSpin fortuneWheelSpin;

    public void showSpinWheel_UI(int levelNumber)
    {
        // levelNumber is 1-based, as on the level map.
        LevelMaker level = PlayerManager.instance.gameLevel[levelNumber - 1];
        level.rewardClaimed = true;
        PlayerManager.instance.saveProgress();

        fortuneWheelSpin.gameObject.SetActive(true);
    }

    public void closeSpinWheel_UI()
    {
        fortuneWheelSpin.gameObject.SetActive(false);
    }
}
