/*
 * Drives one level button on the level map. On enable it reads its level number from the
 * GameObject's name, fetches the matching LevelMaker from PlayerManager.instance.gameLevel, and
 * paints the lock icon and three stars from that level's state. A tap goes through startLevel,
 * which either opens MatchDetails_UI with this level and this script or plays the locked
 * animation. MatchDetails_UI later calls back consumeEnergyAndStartLevel to load the level.
 * cheatUnlock is an in-memory override that counts as unlocked until the next OnEnable resets it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Coffee.UIExtensions;
using SydaTec;

public class LevelObjectUI : MonoBehaviour
{
    public LevelManager_UI levelManager_UI;
    public MatchDetails_UI matchDetails_UI;
    public LevelMaker thisLevel;
    public Rewards_UI rewards_UI;
    /*LEVEL MAP SCREEN*/
    public GameObject spinWheelButton;

    private int visibleLevelNumber;
    public Text levelNumberField;
    public GameObject currentLevelIcon;
    public Image profilePicture;
    public Image lockUnlockIcon;
    public Sprite lockImage;
    public Sprite unlockImage;
    public Sprite unlockSpecialImage;
    public Image[] starHolder;
    public Sprite successImage;
    public Sprite failImage;


    private bool cheatUnlock;

    private void OnEnable()
    {
        // The GameObject name must be a plain integer string such as "5", or int.Parse throws;
        // level 5 then reads gameLevel[4] because the list is zero-based.
        visibleLevelNumber = int.Parse(transform.gameObject.name);
        levelNumberField.text = transform.gameObject.name;
        thisLevel = PlayerManager.instance.gameLevel[visibleLevelNumber - 1];


        // The spin-wheel button is hidden first, so it only reappears when checkStarCompletion
        // finds an unclaimed reward with stars.
        if(spinWheelButton != null)
        {
            spinWheelButton.SetActive(false);
        }

        // Re-enabling drops any cheat unlock, so the display falls back to the stored isUnlocked
        // value.
        cheatUnlock = false;
        updateUIElements();
    }

    private void updateUIElements()
    {
        if(thisLevel.isUnlocked || cheatUnlock)
        {
            // An unlocked reward level whose reward is still unclaimed gets the special sprite;
            // once claimed it looks like any other unlocked level.
            if(thisLevel.isRewardLevel && ! thisLevel.rewardClaimed)
            {
                lockUnlockIcon.sprite = unlockSpecialImage;
            }
            else
            {
                lockUnlockIcon.sprite = unlockImage;
            }
            checkStarCompletion();
        }
        else
        {
            lockUnlockIcon.sprite = lockImage;
            // A locked level shows every star slot as failed, whatever stars are recorded for it.
            foreach (Image eachStar in starHolder)
            {
                eachStar.sprite = failImage;
            }
        }
    }
    /// <summary>
    /// Hides the lock icon and shows the current-level marker in its place, switching the marker to
    /// the special sprite for reward levels.
    /// </summary>
    private void setAsCurrentLevel()
    {
        lockUnlockIcon.gameObject.SetActive(false);
        if (thisLevel.isRewardLevel)
        {
            currentLevelIcon.GetComponent<Image>().sprite = unlockSpecialImage;
        }
        currentLevelIcon.SetActive(true);
    }

    private void checkStarCompletion()
    {
        int starsAchieved = getStarsAchieved();

        // starNumber runs 1 to 3 against starHolder[0..2], so starHolder needs at least three entries.
        // With 2 stars, slots 0 and 1 show success and slot 2 shows fail.
        for (int starNumber = 1; starNumber < 4; starNumber++)
        {
            if(starNumber <= starsAchieved)
            {
                starHolder[starNumber-1].sprite = successImage;
            }
            else
            {
                starHolder[starNumber - 1].sprite = failImage;
            }
        }

        // A reward level needs at least one star before the wheel is offered; with zero stars the
        // button stays hidden from OnEnable.
        if(thisLevel.isRewardLevel && starsAchieved > 0 && ! thisLevel.rewardClaimed)
        {
            spinWheelButton.SetActive(true);
            spinWheelButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(71, 102);
            // The listener from an earlier pass is removed, so a tap opens the wheel once.
            spinWheelButton.GetComponent<Button>().onClick.RemoveAllListeners();
            spinWheelButton.GetComponent<Button>().onClick.AddListener(() =>
            {
                onClickShowSpinWheel();
            });
        }
    }

    public void startLevel()
    {
        Debug.Log("visibleLevelNumber - " + visibleLevelNumber);
        if (thisLevel.isUnlocked || cheatUnlock)
        {
            // Unlocked levels hand this script to MatchDetails_UI, so that its start button can
            // call back consumeEnergyAndStartLevel.
            matchDetails_UI.showMatchDetails(thisLevel, this);
        }
        else
        {
            // The locked animation is placed at this button's own anchored position.
            levelManager_UI.playLockedAnimation(gameObject.GetComponent<RectTransform>().anchoredPosition);
        }
    }

    public void consumeEnergyAndStartLevel()
    {
        // The coroutine runs on this component, so deactivating this GameObject would stop it.
        StartCoroutine( MainMenu.instance.loadGameLevel(visibleLevelNumber));
    }

    public void updateLockStatus (bool status)
    {
        // Writes the new status straight into the shared LevelMaker, then redraws and marks this
        // level as current, whether status is true or false.
        thisLevel.isUnlocked = status;
        updateUIElements();
        setAsCurrentLevel();
    }

    public void unlockLevel()
    {
        // Only the in-memory flag changes and thisLevel.isUnlocked is left untouched, so the next
        // OnEnable undoes this.
        cheatUnlock = true;
        updateUIElements();
    }

    public int getStarsAchieved()
    {
        return thisLevel.getStarsAchievedInLevel();
    }

    public void onClickShowSpinWheel()
    {
        // The button is hidden before the wheel opens, so the same tap target is gone while the
        // wheel is shown.
        spinWheelButton.SetActive(false);
        rewards_UI.showSpinWheel_UI(visibleLevelNumber);
    }
}
