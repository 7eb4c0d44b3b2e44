/*
 * Drives the in-match popup animations with DOTween: run and message flashes, coin award popups,
 * the break panel reveal, header colour flashes and random commentary remarks. Start builds each
 * sequence once, paused and not auto-killed, so the public show methods only reset widget state
 * and then call Restart. resetBox is the shared first step of every message flash. The coin path
 * chains two sequences through completion callbacks before the balance text changes. Tweens tagged
 * "textFlashTween" are the group that pause and resume stop and continue, and pause also settles
 * the coin counters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;

public class FlashText : MonoBehaviour
{
    public InAudioNode swooshIn, swooshOut, cashRegister;

    public int coinCurrencyEarned = 0;

    /// <summary>
    /// Running total already handed over at earlier pause calls; pause raises it to match
    /// coinCurrencyEarned.
    /// </summary>
    public int coinsGivenOnPause;
    /// <summary>
    /// Coins earned since the previous pause, as computed by the latest pause call.
    /// </summary>
    public int coinsEarnedPending;

    public int medalCurrencyEarned;

    public GameObject msgGameObject;
    public Text msg;
    public Image runsImage;
    
    /// <summary>
    /// resetBox picks indexes 0 to 4 for the run strings "1", "2", "3", "4" and "6", so the array
    /// needs at least five entries.
    /// </summary>
    [Tooltip("0-1,1-2,2-3,3-4,4-6")]
    public Sprite[] runSprites;

    public RectTransform msgRt;
    /// <summary>
    /// Built once in Start and replayed with Restart rather than rebuilt per use.
    /// </summary>
    Sequence mySequence, flashTextAndGoSequence, flashTextAndStaySequence, flashTextAndAddSequence, flashTextAndAddDelayedSequence;

    public GameObject amountAddObject;
    public Text coinCurrencyToAdd, coinCurrencyMultiplier, coinCurrencyBalanceText;
    public Text titleMessage;
    public Image titleBackground;
    public float time;

    //Break Panel
    public RectTransform homeNamePanel, awayNamePanel, bottomFrame;
    public GameObject runsMissionGO, playerDetails, bowlerDetails;
    Sequence breakPanelSequence;

    public RectTransform homeTeamPanel, awayTeamPanel, playButtonRT, homeButtonRT, plakcButonRT;
    Sequence mainMenuButtonsShowSequence;
    public Sequence mainMenuButtonsHideSequence;

    //matchBannerPanel
    public TeamDef playerTeam;
    public Text homeTeamName;
    public Image homeTeamLogo, homeTeamPrimaryColor;
    public GameObject homeTeamLogoType1, homeTeamLogoType2;

    public TeamDef opponentTeam;
    public Text awayTeamName;
    public Image awayTeamLogo, awayTeamPrimaryColor;
    public GameObject awayTeamLogoType1, awayTeamLogoType2;

    //MatchBanner in Scoreboard
    public TeamDef playerTeamScoreboard;
    public Text homeTeamNameScoreboard;
    public Image homeTeamLogoScoreboard, homeTeamPrimaryColorScoreboard;
    public GameObject homeTeamLogoType1Scoreboard, homeTeamLogoType2Scoreboard;

    public TeamDef opponentTeamScoreboard;
    public Text awayTeamNameScoreboard;
    public Image awayTeamLogoScoreboard, awayTeamPrimaryColorScoreboard;
    public GameObject awayTeamLogoType1Scoreboard, awayTeamLogoType2Scoreboard;

    //Remark in scoreboard
    public GameObject remarkGO;
    public RectTransform remarkRT;
    public Text remark;
    Sequence remarkSequence1;

    /// <summary>
    /// Fills the home banner from StaticStates.instance.playerTeam and the away banner from its
    /// opponentTeam, not from the TeamDef fields of this class.
    /// </summary>
    public void setMatchDisplay()
    {
        CommonMethods.setShieldDisplay(StaticStates.instance.playerTeam, homeTeamName, true, homeTeamLogo, homeTeamPrimaryColor, homeTeamLogoType1, homeTeamLogoType2);
        CommonMethods.setShieldDisplay(StaticStates.instance.opponentTeam, awayTeamName, true, awayTeamLogo, awayTeamPrimaryColor, awayTeamLogoType1, awayTeamLogoType2);
    }
    
    /// <summary>
    /// Remark pools; each show method picks one entry at random, so an empty list would make the
    /// indexing throw.
    /// </summary>
    public List<string> fourRemarks = new List<string> { "classy!", "creamed!", "exquisite", "glorious", "beautiful stroke", "elegant!", "sublime", 
    "superb", "carressed!", "deft", "dexterous", "classical", "copybook", "statuesque", "middled!", 
    "handsome hit", "excellent strokeplay", "very watchable!", "in fine nick!", "what a shot", "tracer bullet",
    "sweet timing", "timed to perfection", "music from the willow", "tucked away!", "perfect placement", "touch player",
    "immaculate", "crafty!", "shot of the day"};

    public List<string> sixRemarks = new List<string> { "thats huge!", "massive!", "collossal!", "magnificent hit", "majestic", "brutal", "savage",
    "mighty hit", "belter", "lusty blow", "out of the park", "out of this world", "carted!", "cannonball!", "booom!", "KABOOM",
    "deposited", "crowd catch", "into the stands", "bit into the cherry", "got hold of that one", "banished!", 
    "swatted away!", "airborne", "shipped overseas", "into the heavens", "bottom hand power", "cast-away!", 
    "sent into orbit!", "bludgeoned"};

    public List<string> missRemarks = new List<string> { "outfoxed!", "what a simpleton", "castled!", "gullible", "trapped", "deceived", "out - witted", 
    "duped", "fooled", "where are you going", "eyes on the ball", "tricked", "out - played", "out - maneouvred", "pulled a fast one!", "you've been had!",
    "you're a goner", "are you asleep?", "beaten!", "bamboozled!", "taken for a ride!", "ripped off!", "stifled!", "tied you up!", 
    "you look pale ", "embarrassed!", "confounded!", "rattled!", "exposed!", "keep your pants on"};

    public List<string> centuryRemarks = new List<string> { "big game player!", "man of the moment", "hero of the day", "take a bow!", "mr.dependable",
    "solid as a rock", "what a knock", "skipper's innings", "crowd puller", "fan favourite", "cool customer", "match - winning knock", "exemplary effort",
    "not too shabby", "milestone eater", "runs for breakfast", "virtuoso performance", "selectors impressed", "put on a good show", "quality performance",
    "commendable feat", "seeing it like a football", "class act", "paced the innings", "magnum opus", "top quality stuff", "world class", "darling of his nation",
    "a pleasure to watch", "a thing to behold", "memorable knock", "saviour of the team", "what a player", "fabulous display", 
    "he's on fire", "entertainer", "well done sir", "class is permanent", "kill 'em all!"};


    /// <summary>
    /// Sequences are built paused with auto-kill off so they survive completion and can be
    /// replayed; the widgets they reference must be assigned before Start runs.
    /// </summary>
    void Start()
    {
        // The remark slides in to x = 0 over 0.5 s, holds, then from 1.5 s slides out to x = -1000
        // over 0.5 s, for 2 s in total.
        remarkSequence1 = DOTween.Sequence().SetAutoKill(false).Pause();
        remarkSequence1.Append(remarkRT.DOAnchorPosX(0, 0.5f).SetEase(Ease.OutBack))
            .Insert(1.5f, remarkRT.DOAnchorPosX(-1000, 0.5f).SetEase(Ease.InSine));



        // SetUpdate(true) runs this sequence on unscaled time, so it plays even with
        // Time.timeScale at 0; its id still lets pause stop it.
        flashTextAndGoSequence = DOTween.Sequence().SetAutoKill(false).Pause().SetId("textFlashTween").SetUpdate(true);
        // Flips the box from its 90° Y rotation to flat while scaling to 1.3 and back (two yoyo
        // loops of 0.5 s); at 1.2 s it slides to the top-left in 0.3 s and hides the box.
        flashTextAndGoSequence.Append(DOTween.To(() => msgRt.rotation, x => msgRt.rotation = x, new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.OutBack))
            .Join(msgRt.DOScale(1.3f, 0.5f).SetLoops(2, LoopType.Yoyo))
                .Insert(1.2f, msgRt.DOAnchorPos(new Vector2(-345, 285), 0.3f).SetEase(Ease.InBack).OnComplete(deactivateMsgGameObj));

        // Opens both name panels to 195 wide and the bottom frame to 410 wide at zero height over
        // 0.6 s, then after a 0.5 s delay grows the frame to 323 high.
        breakPanelSequence = DOTween.Sequence().SetAutoKill(false).Pause();
        breakPanelSequence.Append(homeNamePanel.DOSizeDelta(new Vector2(195f, 54), 0.6f).SetId("breakPanelTween").SetEase(Ease.InBack))
            .Join(awayNamePanel.DOSizeDelta(new Vector2(195, 54), 0.6f).SetId("breakPanelTween").SetEase(Ease.InBack))
                .Join(bottomFrame.DOSizeDelta(new Vector2(410, 0f), 0.6f).SetId("breakPanelTween").SetEase(Ease.InBack))
                    .Append(bottomFrame.DOSizeDelta(new Vector2(410, 323), 0.5f).SetDelay(0.5f).SetId("breakPanelTween").SetEase(Ease.InBack));


        // Only the flip-in step, so the box stays visible until something else hides it.
        flashTextAndStaySequence = DOTween.Sequence().SetAutoKill(false).Pause().SetId("textFlashTween");
        flashTextAndStaySequence.Append(DOTween.To(() => msgRt.rotation, x => msgRt.rotation = x, new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.OutBack));

        // Fades the coin popup to 0.3 alpha over 2 s while it drifts down to y = -100 over 1.3 s;
        // the popup is deactivated when the drift ends, before the fade finishes.
        flashTextAndAddDelayedSequence = DOTween.Sequence().SetAutoKill(false).Pause().SetId("textFlashTween");
        flashTextAndAddDelayedSequence.
            Append(amountAddObject.GetComponent<CanvasGroup>().DOFade(0.3f, 2.0f).SetId("textFlashTween"))
                .Join(amountAddObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-25, -100), 1.3f).OnComplete(deactivateAmountAddGameObj));

        flashTextAndAddSequence = DOTween.Sequence().SetAutoKill(false).Pause().SetId("textFlashTween");
        
        // Flip in for 0.5 s, wait 0.8 s, then slide toward the balance in 0.5 s; only on arrival
        // does the popup appear and the balance text refresh, so the shown total trails
        // coinCurrencyEarned by about 1.8 s.
        flashTextAndAddSequence.Append(DOTween.To(() => msgRt.rotation, x => msgRt.rotation = x, new Vector3(0f, 0f, 0f), 0.5f)
            .SetEase(Ease.OutBack).SetId("textFlashTween"))
                .Append(msgRt.DOAnchorPos(new Vector2(-320, 150), 0.5f).SetDelay(0.8f).SetEase(Ease.InBack).OnComplete(() =>
                {
                    activateAmountAddGameObj();
                    updateCoinCurrencyAmount();
                    flashTextAndAddDelayedSequence.Restart(true);
                }));

        mySequence = DOTween.Sequence();
        // Shows the starting balance, which is 0 unless the field was set in the inspector.
        updateCoinCurrencyAmount();
    }

    /// <summary>
    /// Eight yoyo loops of 0.2 s give four flashes over 1.6 s; with an even loop count each tween
    /// ends on the colour it started from.
    /// </summary>
    public void victoryPanelHeaderFlash()
    {
        time = 0.2f;
        titleMessage.DOColor(CommonMethods.colorRGBA(203, 227, 255, 255), time).SetLoops(8, LoopType.Yoyo);
        titleBackground.DOColor(CommonMethods.colorRGBA(41, 41, 41, 255), time).SetLoops(8, LoopType.Yoyo);
    }

    /// <summary>
    /// Same flash on caller-supplied widgets; both overloads write the shared time field.
    /// </summary>
    public void victoryPanelHeaderFlash(Text titleMessage, Image titleBackground)
    {
        time = 0.2f;
        titleMessage.DOColor(CommonMethods.colorRGBA(203, 227, 255, 255), time).SetLoops(8, LoopType.Yoyo);
        titleBackground.DOColor(CommonMethods.colorRGBA(41, 41, 41, 255), time).SetLoops(8, LoopType.Yoyo);
    }

    /// <summary>
    /// Coroutine, so it must be run with StartCoroutine; the one-second wait comes before anything
    /// on screen changes.
    /// </summary>
    public IEnumerator breakPanelAnim(GameObject breakPanel, GameObject inGamecontrols)
    {
        yield return new WaitForSeconds(1f);
        InAudio.Play(gameObject, swooshIn);
        inGamecontrols.SetActive(false);
        breakPanel.SetActive(true);
        breakPanel.GetComponent<CanvasGroup>().alpha = 1f;
        runsMissionGO.SetActive(false);
        playerDetails.SetActive(false);
        bowlerDetails.SetActive(false);
        // Collapse to the sequence's starting sizes so the reveal grows from nothing on every
        // replay.
        homeNamePanel.sizeDelta = new Vector2(0f, 54f);
        awayNamePanel.sizeDelta = new Vector2(0f, 54f);
        bottomFrame.sizeDelta = new Vector2(0f, 0f);
        breakPanelSequence.Restart(true);

        mainMenuButtonsShowSequence.Restart(true);

        // The three detail blocks then appear 0.2 s apart, after the panels have had 1.5 s to
        // open.
        yield return new WaitForSeconds(1.5f);
        runsMissionGO.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        playerDetails.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        bowlerDetails.SetActive(true);
    }

    /// <summary>
    /// Puts the box in its pre-flip state: "1" to "4" or "6" shows the matching sprite with no
    /// text, while any other string, including "0" or "5", hides the image and shows the string as
    /// text.
    /// </summary>
    void resetBox(string s)
    {
        if (s == "1")
        {
            runsImage.gameObject.SetActive(true);
            runsImage.sprite = runSprites[0];
            msg.text = string.Empty;
        }
        else if (s == "2")
        {
            runsImage.gameObject.SetActive(true);
            runsImage.sprite = runSprites[1];
            msg.text = string.Empty;
        }
        else if (s == "3")
        {
            runsImage.gameObject.SetActive(true);
            runsImage.sprite = runSprites[2];
            msg.text = string.Empty;
        }
        else if (s == "4")
        {
            runsImage.gameObject.SetActive(true);
            runsImage.sprite = runSprites[3];
            msg.text = string.Empty;
        }
        else if (s == "6")
        {
            runsImage.gameObject.SetActive(true);
            runsImage.sprite = runSprites[4];
            msg.text = string.Empty;
        }
        else
        {
            runsImage.gameObject.SetActive(false);
            msg.text = s;
        }
        // Edge-on at 90° Y so the flip-in tween to zero rotation turns it into view, and recentred
        // because the go and add sequences leave it off to the side.
        msgRt.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
        msgRt.anchoredPosition = new Vector2(0f, 200f);
        msgGameObject.SetActive(true);
    }

    public void flashTextAndGo(string s)
    {
        resetBox(s);
        flashTextAndGoSequence.Restart(true);
    }

    public void flashTextAndStay(string s)
    {
        resetBox(s);
        flashTextAndStaySequence.Restart(true);
    }

    /// <summary>
    /// Example: runs 4, amount 10, multiplier 3 shows the four sprite, "+ 30" and "x 3", and adds
    /// 30 to coinCurrencyEarned at once, while the balance text waits for the sequence callback.
    /// </summary>
    public void flashTextAndAdd(int runs, int amount, int multiplier)
    {
        resetBox(runs.ToString());
        coinCurrencyToAdd.text = "+ " + (amount * multiplier);
        coinCurrencyMultiplier.text = "x " + multiplier;
        coinCurrencyEarned += (amount * multiplier);
        flashTextAndAddSequence.Restart(true);
    }

    /// <summary>
    /// Same two steps as the add sequence's completion callback, without restarting the fade.
    /// </summary>
    void flashTextAndAddDelayed()
    {
        activateAmountAddGameObj();
        updateCoinCurrencyAmount();
    }

    void deactivateMsgGameObj()
    {
        msgGameObject.SetActive(false);
    }

    void activateAmountAddGameObj()
    {
        // Undo the fade and drift left by the delayed sequence so every popup starts opaque at y =
        // 0.
        amountAddObject.GetComponent<CanvasGroup>().alpha = 1f;
        amountAddObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-25, 0);
        amountAddObject.SetActive(true);
        InAudio.Play(gameObject, cashRegister);
        // Hiding the message box here lets the coin popup take its place.
        deactivateMsgGameObj();
    }

    void deactivateAmountAddGameObj()
    {
        amountAddObject.SetActive(false);
    }

    public void updateCoinCurrencyAmount()
    {
        coinCurrencyBalanceText.text = coinCurrencyEarned.ToString();
    }

    /// <summary>
    /// Settles coins up to now: with 50 earned and 30 given earlier, pending becomes 20 and given
    /// becomes 50, so a second pause with no new coins yields 0.
    /// </summary>
    public void pause()
    {
        // Stops every tween carrying this id, including the unscaled go sequence.
        DOTween.Pause("textFlashTween");
        coinsEarnedPending = coinCurrencyEarned - coinsGivenOnPause;
        coinsGivenOnPause += coinsEarnedPending;
    }

    public void resume()
    {
        DOTween.Play("textFlashTween");
    }

    public void showFourRemark()
    {
        // Random.Range with int bounds excludes the upper bound, so the index stays within the
        // list.
        remark.text = fourRemarks[UnityEngine.Random.Range(0, fourRemarks.Count)];
        remark.color = CommonMethods.colorRGBA(46, 191, 7, 255);

        // Fours start nearer the screen at x = 660, while the other remarks start at x = 1000.
        remarkRT.anchoredPosition = new Vector2(660, -270);
        // The sound starts with the slide-in; swooshSound times the exit sound.
        StartCoroutine(swooshSound());
        remarkSequence1.Restart(true);
    }

    public void showSixRemark()
    {
        remark.text = sixRemarks[UnityEngine.Random.Range(0, sixRemarks.Count)];
        remark.color = CommonMethods.colorRGBA(245, 188, 0, 255);

        remarkRT.anchoredPosition = new Vector2(1000, -270);
        StartCoroutine(swooshSound());
        remarkSequence1.Restart(true);
    }

    public void showMissRemark()
    {
        remark.text = missRemarks[UnityEngine.Random.Range(0, missRemarks.Count)];
        remark.color = CommonMethods.colorRGBA(255, 154, 173, 255);

        remarkRT.anchoredPosition = new Vector2(1000, -270);
        StartCoroutine(swooshSound());
        remarkSequence1.Restart(true);
    }

    public void showCenturyRemark()
    {
        remark.text = centuryRemarks[UnityEngine.Random.Range(0, centuryRemarks.Count)];
        remark.color = CommonMethods.colorRGBA(154, 175, 255, 255);
        remarkRT.anchoredPosition = new Vector2(1000, -270);
        StartCoroutine(swooshSound());
        remarkSequence1.Restart(true);
    }

    /// <summary>
    /// The 1.5 s wait lines the out sound up with the remark's exit tween, which also starts at 1.5
    /// s.
    /// </summary>
    IEnumerator swooshSound()
    {
        InAudio.Play(gameObject, swooshIn);
        yield return new WaitForSeconds(1.5f);
        InAudio.Play(gameObject, swooshOut);
    }
}
