/*
 * Drives the level-select map: it marks the next playable level, totals the stars, scrolls a
 * HorizontalScrollSnap to the page that holds the current level, and keeps the page's year sprite
 * and arrow buttons in step. On enable the scroll starts at once from
 * PlayerManager.instance.gameLevel, while the lock check and the star total run through Invoke 0.2
 * and 0.3 seconds later, both reading levelObjects. The current level is the first one whose
 * predecessor has at least one star, which has none itself, and whose successor is not unlocked;
 * going past the array's end counts as satisfying the last condition. A "locked" popup plays a
 * reusable paused sequence that Start builds, together with a rise tween that each call creates.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class LevelManager_UI : MonoBehaviour
{
    public LevelObjectUI[] levelObjects;
    public Text starsAchievedText;
    public HorizontalScrollSnap horzScroll;
    public GameObject leftButton;
    public GameObject rightButton;

    /// <summary>
    /// Recomputed from zero on every getTotalStars call, so repeated calls do not accumulate.
    /// </summary>
    private int totalStarCount;

    public Image iplYearHolder;
    /// <summary>
    /// Indexed by page number, both from scrollToCorrectPage (pages 0 to 8) and from the
    /// page-changed event, so it needs one sprite per page.
    /// </summary>
    public Sprite[] iplYearsSprite;

    public RectTransform lockedMsg;
    public CanvasGroup lockedMsgRt;
    Sequence lockedMsgSequence;

    private void OnEnable()
    {
        Invoke("checkForLockUnlock", 0.2f);
        Invoke("getTotalStars", 0.3f);
        StartCoroutine(scrollToCorrectPage(getCurrentUnlockedLevel()));
    }

    public void scrollFromOtherScript()
    {
        StartCoroutine(scrollToCorrectPage(getCurrentUnlockedLevel()));
    }

    public void checkForLockUnlock()
    {
        // Starts at 1 because each level is compared with the one before it. Example: stars 3, 2,
        // 0, 0 with level 3 not unlocked gives a match at i = 2, and index 2 is marked.
        for (int i = 1; i < levelObjects.Length; i++)
        {
            //Player has unlocked the previous level, and locked the current one, which is the current unlocked level
            if ((levelObjects[i - 1].thisLevel.starsAchieved >= 1) && (levelObjects[i].thisLevel.starsAchieved < 1))
            {
                try
                {
                    if (!levelObjects[i + 1].thisLevel.isUnlocked)
                        levelObjects[i].updateLockStatus(true);
                }
                catch(System.IndexOutOfRangeException)
                {
                    Debug.Log("Out of range - " + (i+1));
                    if((i + 1) == levelObjects.Length)
                    {
                        levelObjects[i].updateLockStatus(true);
                    }
                }
            }
        }
    }

    //This will return the current unlocked level contiginously with stars
    public int getCurrentUnlockedLevel()
    {
        // Reads gameLevel but takes its bounds from levelObjects.Length, so gameLevel must have at
        // least that many entries.
        for (int i = 1; i < levelObjects.Length; i++)
        {
            //Player has unlocked the previous level, and locked the current one, which is the current unlocked level
            if ((PlayerManager.instance.gameLevel[i - 1].starsAchieved >= 1) && (PlayerManager.instance.gameLevel[i].starsAchieved < 1))
            {
                try
                {
                    if (!PlayerManager.instance.gameLevel[i + 1].isUnlocked)
                    {
                        Debug.Log("Current Unlocked Level returned - " + PlayerManager.instance.gameLevel[i].levelNumber);
                        return PlayerManager.instance.gameLevel[i].levelNumber;
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    Debug.Log("Out of range - " + (i + 1));
                    if ((i + 1) == levelObjects.Length)
                    {
                        Debug.Log("Current Unlocked Level returned - " + i);
                        return PlayerManager.instance.gameLevel[i].levelNumber;
                    }
                }
            }
        }

        // Reached when nothing matches, for example when level 0 has no stars or when the
        // successor of every candidate is already unlocked.
        Debug.Log("Current Unlocked LEvel, Fallback - 1");
        Debug.Log("Current Unlocked Level returned, Fallback - 1");
        //Fallback in case player hasn't started with game at all. This can never go to 0 now as we do not have level 0 with stars
        return 1;
    }

    IEnumerator scrollToCorrectPage(int currentUnlockedLevel)
    {
        int pageNumber = 0;

        // Maps level numbers onto pages by fixed bands. Example: level 20 is above 16 and at most
        // 22, so it goes to page 2, and any level above 54 goes to page 8.
        if(currentUnlockedLevel <= 7)
        {
            pageNumber = 0;
        }
        else if(currentUnlockedLevel <= 16)
        {
            pageNumber = 1;
        }
        else if(currentUnlockedLevel <= 22)
        {
            pageNumber = 2;
        }
        else if(currentUnlockedLevel <= 29)
        {
            pageNumber = 3;
        }
        else if(currentUnlockedLevel <= 35)
        {
            pageNumber = 4;
        }
        else if(currentUnlockedLevel <= 42)
        {
            pageNumber = 5;
        }
        else if(currentUnlockedLevel <= 47)
        {
            pageNumber = 6;
        }
        else if(currentUnlockedLevel <= 54)
        {
            pageNumber = 7;
        }
        else
        {
            pageNumber = 8;
        }

        Debug.Log("Current Page - " + horzScroll._currentPage + " Destination Page - " + pageNumber);

        // Positive steps back and negative steps forward. Example: current page 0 and target 2
        // give -2, so NextScreen is called twice.
        int pageChangesRequired = horzScroll._currentPage - pageNumber;
        if (pageChangesRequired > 0)
        {
            for (int i = 0; i < pageChangesRequired; i++)
            {
                Debug.Log("Scroll Prev - " + i);
                horzScroll.PreviousScreen();
            }
        }
        else if (pageChangesRequired < 0)
        {
            for (int i = 0; i < -1 * pageChangesRequired; i++)
            {
                Debug.Log("Scroll Next - " + i);
                horzScroll.NextScreen();
            }
        }
        else
        {
            Debug.Log("Already on the correct page");
        }

        // The year sprite is set for the destination page even when no scrolling was needed.
        updateIPLYearInUI(pageNumber);

        yield return new WaitForSeconds(0.2f);
    }

    public void unlockAllLevels()
    {
        foreach(LevelObjectUI levelObject in levelObjects)
        {
            levelObject.unlockLevel();
        }
    }

    public void closeLevelMap_UI()
    {
        MainMenu.instance.closeLevelMap_UI();
    }

    public void getTotalStars()
    {
        totalStarCount = 0;
        foreach(LevelObjectUI levelObject in levelObjects)
        {
            totalStarCount += levelObject.getStarsAchieved();
        }

        starsAchievedText.text = totalStarCount.ToString();
    }

    //Page Number starts from 0
    public void onSelectionPageChangedEvent(int pageNumber)
    {
        Debug.Log("Level Map Current Page number - " + pageNumber);
        updateIPLYearInUI(pageNumber);

        // Page 0 hides the left arrow and the last page hides the right one. With a single page
        // only the first branch runs, so the right arrow stays visible.
        if (pageNumber == 0)   //First Screen
        {
            leftButton.SetActive(false);
            rightButton.SetActive(true);
        }
        else if (pageNumber == (horzScroll.ChildObjects.Length - 1)) //Last screen
        {
            leftButton.SetActive(true);
            rightButton.SetActive(false);
        }
        else
        {
            leftButton.SetActive(true);
            rightButton.SetActive(true);
        }
    }

    void updateIPLYearInUI(int pageNumber)
    {
        iplYearHolder.sprite = iplYearsSprite[pageNumber];
    }

    void Start()
    {
        // Paused and not auto-killed, so Restart can replay it. It fades in and scales to 1 over
        // 0.2 seconds, then at 1.1 seconds scales to 0.6 and fades out over 0.3 seconds;
        // OnComplete hides the message at 1.4 seconds.
        lockedMsgSequence = DOTween.Sequence().
                                        Pause().
                                        SetAutoKill(false).
                                        OnComplete(() => 
                                        {
                                            lockedMsg.gameObject.SetActive(false);
                                        });
        lockedMsgSequence.
                            Append(lockedMsgRt.DOFade(1f, 0.2f)).
                            Join(lockedMsg.DOScale(1f, 0.2f)).
                            Insert(1.1f, lockedMsg.DOScale(0.6f, 0.3f)).
                            Insert(1.1f, lockedMsgRt.DOFade(0f, 0.3f));
        
    }

    Tweener lockedMsgRiseTween;

    public void playLockedAnimation(Vector2 startPos)
    {
        Debug.Log("Level Pos - " + startPos);
        lockedMsg.anchoredPosition = startPos;
        lockedMsgRt.alpha = 0f;
        lockedMsg.gameObject.SetActive(true);

        // A rise tween that is still playing is killed first, so two tweens never move the same
        // position. The new tween rises 70 units over 1.5 seconds with snapping.
        if(lockedMsgRiseTween != null && lockedMsgRiseTween.IsPlaying())
        {
            lockedMsgRiseTween.Kill();
        }

        lockedMsgRiseTween = lockedMsg.DOAnchorPosY(startPos.y + 70f, 1.5f, true).SetEase(Ease.OutExpo);

        // Replays the fade and scale from the start on every call, even if the previous run has
        // not finished.
        lockedMsgSequence.Restart(true);
    }

    public void event_LevelProgression(string action)
    {
    }
    public void event_LevelProgression_LevelSelected(int levelNumber)
    {
    }


}
