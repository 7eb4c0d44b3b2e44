/*
 * Drives the in-match scoreboard and the between-over screens of a run chase, reading match
 * figures from FullGameManager.instance and writing them into Unity UI Text, Image and TextMesh
 * fields set in the inspector. Awake publishes the component through a static instance, and Start
 * builds a reusable DOTween sequence for the powerup badge and opens the match-start flow. The
 * shared field currentGameScreen decides what Escape does in Update and which analytics event
 * OnApplicationPause sends; showCutsceneUI, OnPause and OnResume change it. Scoreboard refreshes
 * come in two halves: updateScoreBoard fills the in-game bar and updateOverChangeScoreBoard fills
 * the between-over panels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using SydaTec.NAZARASDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Groups the settings of one delivery into a value type; the constructor copies each argument into
/// the field of the same name unchanged.
/// </summary>
public struct DeliveryStruct
{
    public int deliveryNumber;
    public bool isSpin;
    public int contactPointNumber;
    public bool isOTW;
    public string swingDirection;

    public DeliveryStruct(int deliveryNumber, bool isSpin, int contactPointNumber, bool isOTW, string swingDirection)
    {
        this.deliveryNumber = deliveryNumber;
        this.isSpin = isSpin;
        this.contactPointNumber = contactPointNumber;
        this.isOTW = isOTW;
        this.swingDirection = swingDirection;
    }
}

public class FullGameUI : MonoBehaviour
{
    //PossibleGameSceneScreens
    public enum PossibleGameSceneScreens
    {
        GAME_START,
        MAIN_GAME,
        PAUSE,
        OVER_CHANGE,
        SAVE_ME,
        GAME_OVER,
        GAME_OVER_ANIMATION,
        VIDEO_AD,
        CUTSCENE,
        OUT_OF_RESOURCE
    }

    /// <summary>
    /// Assigned in Awake, so other scripts can use it only after this component has woken.
    /// </summary>
    public static FullGameUI instance;

    public MatchStart_UI matchStart_UI;
    public OverChange_UI overChange_UI;
    public GameOver_UI gameOver_UI;
    public PauseMenu_UI pauseMenu_UI;
    public OutOfResource_UI outOfResource_UI;
    public GameObject FullGameUIPanel;

    //InGame UI : Score Board
    [Header("InGame UI")] public GameObject inGameDisplay;

    public Text leftTopLabel;

    public Text rightTopLabel;
    public Text rightTopData;

    public Text rightBotLabel;
    public Text rightBotData;

    public Text bowlerType;

    public Text score_UI;

    /// <summary>
    /// Holds one slot per ball of the over; updateRunsPerBallCommon writes index ballNumber - 1, or
    /// 5 when ballNumber is 0, so the array needs at least six entries.
    /// </summary>
    public Text[] runsPerBall_UI;

    //3D Texts
    public TextMesh _3DText;
    /// <summary>
    /// textNotificationAnim reuses this label for whatever message it is given, not only one kind
    /// of notification.
    /// </summary>
    public Text wrongOneNotification;

    [Header("Over Change - Center Panels")] public GameObject matchStartParent;
    public GameObject overChangeParent;

    public GameObject teamSheetParent;
    public GameObject bowlerBatsmanDetailsParent;
    public GameObject firstScreenParent;
    public GameObject objectivesCareer;
    public GameObject objectivesChallenger;

    [Header("Header Footer Elements")] public Text playerTeamName_OCUI;
    public Text opponentTeamName_OCUI;
    public Text overs_OCUI;
    public Text target_OCUI;
    public Text score_OCUI;

    //OverChange Elements: TeamSheet
    [Header("Team Sheet Elements")] public SquadPlayerEntryUI[] squadPlayerEntry;

    //OverChange Elements: Bowler Batsman
    [Header("Bowler Batsman Elements")] public Text bowlerName_OCUI;
    public Text bowlerType_OCUI;
    public Text player1Name_OCUI;
    public Text player1Type_OCUI;
    public Text player1Score_OCUI;
    public Text player2Name_OCUI;
    public Text player2Type_OCUI;
    public Text player2Score_OCUI;
    public Image bowlerTypeImage_OCUI;
    public Image batsman1Image_OCUI;
    public Image batsman2Image_OCUI;
    public Image opponentTeamLogo_OCUI;

    //OverChange Elements: First screen
    [Header("First Screen Elements")] public Text weatherCondition_OCUI;
    public Text pitchType_OCUI;
    public Text time_OCUI;

    public Image weatherIcon_OCUI;
    public BowlerStartScreen_UI[] bowlerStartScreenUI;

    public Image opponentTeamLogo;
    /// <summary>
    /// getTeamLogo reads fixed positions from 11 up to 20 in one branch and from 0 up to 12 in the
    /// other, so the array must hold at least 21 sprites in that order.
    /// </summary>
    public Sprite[] teamLogos;

    //Save Me
    public SaveMe_UI saveMePanel;

    //CutsceneElements
    public GameObject cutsceneUI;
    public CutsceneManager cutsceneManager;

    public CanvasGroup screenTransitionPanel;

    /// <summary>
    /// Read by Update and OnApplicationPause to choose an action, and written by showCutsceneUI,
    /// OnPause, OnResume and the resume path of OnApplicationPause.
    /// </summary>
    public PossibleGameSceneScreens currentGameScreen = PossibleGameSceneScreens.GAME_START;

    public Text[] objectiveMsg;

    public GameOver_UI gameOverScreenUI;
    public Text gameResultText;

    [Header("PowerupNotifier")] public Image powerupNotifierHolder;
    public CanvasGroup powerupNotifierCG;
    public Sprite superShot_Sprite;
    public Sprite bounceAssist_Sprite;
    public Sprite swingAssist_Sprite;
    /// <summary>
    /// Built once in Start with auto-kill off, so showPowerupActivatedNotification can replay the
    /// same tween with Restart instead of building a new one on each call.
    /// </summary>
    Sequence powerupNotifierSequence;
    public void Awake()
    {
        instance = this;
    }

    public void Start()
    {
        // Previous settings are restored before anything else in Start runs.
        pauseMenu_UI.checkPreviousSettings();

        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
            _3DText.gameObject.SetActive(false);

        // Timeline: from 0 to 0.2s the badge fades in and scales to 1, while it slides to (0, -30)
        // over 1.5s with OutExpo; both Inserts start at 1.2s and take 0.3s, so it shrinks to 0.8
        // and fades out by 1.5s, when OnComplete hides the holder.
        powerupNotifierSequence = DOTween.Sequence().SetAutoKill(false).Pause()
            .OnComplete(() => powerupNotifierHolder.gameObject.SetActive(false));
        powerupNotifierSequence.Append(powerupNotifierCG.DOFade(1f, 0.2f))
            .Join(powerupNotifierHolder.rectTransform.DOScale(1f, 0.2f))
            .Join(powerupNotifierHolder.rectTransform.DOAnchorPos(new Vector2(0, -30), 1.5f).SetEase(Ease.OutExpo))
            .Insert(1.2f, powerupNotifierHolder.rectTransform.DOScale(0.8f, 0.3f))
            .Insert(1.2f, powerupNotifierCG.DOFade(0f, 0.3f));

        // Opens the match-start flow as soon as the scene starts, before the first-screen refresh.
        matchStart_UI.onClickContinue();
        updateOC_FirstScreen();
    }

    /// <summary>
    /// Fills both scoreboards before the first ball, then shows panel 3, the match-start panel,
    /// through showOverChangeScoreBoard.
    /// </summary>
    public void initialScoreboardSetup()
    {
        updateScoreBoard();
        updateOverChangeScoreBoard();
        showOverChangeScoreBoard(3);
    }

    public void updateScoreBoard()
    {
        updateScore();
        updateRunsPerBall();

        if (FullGameManager.instance.ballNumber == 2 || FullGameManager.instance.ballNumber == 4)
        {
            showPlayerScores();
        }

        else
            showPlayerScores();

        // The 3D target text is refreshed last, after the score and the per-ball slots.
        update3DText();
    }

    /// <summary>
    /// A right-handed batsman gets scale (1, 1, 1); any other batsman gets an x scale of -1, which
    /// mirrors the TextMesh horizontally.
    /// </summary>
    public void invert3DText(bool isBatsmanRightHanded)
    {
        if (isBatsmanRightHanded)
        {
            _3DText.transform.localScale = new Vector3(1, 1, 1);
        }

        else
            _3DText.transform.localScale = new Vector3(-1, 1, 1);
    }

    private void updateScore()
    {
        // The team short name is written only while no ball has been faced, so after the first
        // ball the label keeps whatever it already shows.
        if (FullGameManager.instance.teamBallsFaced < 1)
        {
            leftTopLabel.text = FullGameManager.instance.playerTeam.shortName;
        }


        // With 45 runs, 2 wickets, 3 overs completed and ballNumber 4, the label reads "45/2
        // (3.4)".
        score_UI.text = FullGameManager.instance.teamRuns + "/" + FullGameManager.instance.teamWickets + " (" +
                        FullGameManager.instance.oversCompleted + "." + FullGameManager.instance.ballNumber + ")";
    }

    private void update3DText()
    {
        // Shows runs still needed over balls left; a target of 120 with 95 runs scored and 18
        // balls left gives "25" and, on the next line, " in 18".
        _3DText.text = (FullGameManager.instance.targetToChase - FullGameManager.instance.teamRuns) + "\n in " +
                       FullGameManager.instance.getBallsLeftInMatch();
    }

    private void showTarget_ReqdRR()
    {
        rightTopLabel.text = "TARGET";
        rightTopData.text = FullGameManager.instance.targetToChase.ToString();

        rightBotLabel.text = "REQD RR";
        // F1 keeps one decimal place, so a rate of 8.333 shows as "8.3".
        rightBotData.text = FullGameManager.instance.teamRequiredRunRate.ToString("F1");
    }

    public void showPlayerScores()
    {
        // Both names are shortened to 12 characters by CommonMethods and upper-cased; the star
        // added below marks whichever batsman isPlayer_1_OnStrike points to.
        rightTopLabel.text = CommonMethods.playerNameShorten(FullGameManager.instance.player1.PlayerName, 12).ToUpper();
        rightTopData.text = FullGameManager.instance.player1.Game_Runs.ToString();

        rightBotLabel.text = CommonMethods.playerNameShorten(FullGameManager.instance.player2.PlayerName, 12).ToUpper();
        rightBotData.text = FullGameManager.instance.player2.Game_Runs.ToString();

        if (FullGameManager.instance.isPlayer_1_OnStrike)
            rightTopLabel.text += "*";

        else
            rightBotLabel.text += "*";
    }

    private void updateRunsPerBall()
    {
        Debug.LogWarning("Updating runs per ball");

        updateRunsPerBallCommon();
    }

    private void updateRunsPerBallCommon()
    {
        // ballNumber counts balls within the over, so ballNumber 3 writes slot 2; ballNumber 0
        // gives -1, which is redirected to slot 5, the last ball of the previous over.
        int ballNumber = FullGameManager.instance.ballNumber - 1;
        // A lastBallRuns of -1 stands for a wicket and is shown as "W"; any other value is shown
        // as a number.
        if (FullGameManager.instance.lastBallRuns != -1)
            runsPerBall_UI[ballNumber != -1 ? ballNumber : 5].text = FullGameManager.instance.lastBallRuns.ToString();

        else
            runsPerBall_UI[ballNumber != -1 ? ballNumber : 5].text = "W";
    }

    public void updateOverTypeAndResetRunsPerBall()
    {
        // Every per-ball slot is blanked before the over's bowler type is written, so the runs of
        // the previous over do not carry over.
        foreach (var runsText in runsPerBall_UI)
            runsText.text = string.Empty;

        bowlerType.text = FullGameManager.instance.currentBowler;
    }

    public void updateOverChangeScoreBoard()
    {
        updateOC_Header();
        updateOC_OpponentLogo();
        updateOC_Footer();
        updateOC_TeamSheet();
        updateOC_BowlerBatsmanDetails();
    }

    /// <summary>
    /// Must be started with StartCoroutine; the label drops from (93, 40) to (93, -25) in 0.5s with
    /// an OutBack overshoot and hides 2.5s after it appears. WaitForSeconds follows Time.timeScale,
    /// so a time scale of 0 keeps the message on screen.
    /// </summary>
    public IEnumerator textNotificationAnim(string s)
    {
        RectTransform rt = wrongOneNotification.GetComponent<RectTransform>();
        wrongOneNotification.text = s;
        rt.anchoredPosition = new Vector2(93f, 40f);
        wrongOneNotification.gameObject.SetActive(true);
        rt.DOAnchorPos(new Vector3(93f, -25f, 0f), 0.5f).SetEase(Ease.OutBack);

        yield return new WaitForSeconds(2.5f);

        wrongOneNotification.gameObject.SetActive(false);
    }

    private void updateOC_FirstScreen()
    {
        int i = 0;
        foreach (var bowlerScreen in bowlerStartScreenUI)
        {
            i++;
        }
    }

    private void updateOC_Header()
    {
        playerTeamName_OCUI.text = FullGameManager.instance.playerTeam.fullName.ToUpper();
        opponentTeamName_OCUI.text = FullGameManager.instance.opponentTeam.fullName.ToUpper();
    }

    private void updateOC_Footer()
    {
        // After a wicket or the sixth ball the over counts as finished: 4 overs completed with
        // ballNumber 6 and a maximum of 10 shows "5.0 (10)", while ballNumber 3 would show "4.3
        // (10)".
        if (FullGameManager.instance.outFlag || FullGameManager.instance.ballNumber == 6)
            overs_OCUI.text = (FullGameManager.instance.oversCompleted + 1) + ".0 (" +
                              FullGameManager.instance.maximumOvers + ")";
        else
            overs_OCUI.text = FullGameManager.instance.oversCompleted + "." + FullGameManager.instance.ballNumber +
                              " (" + FullGameManager.instance.maximumOvers + ")";

        target_OCUI.text = FullGameManager.instance.targetToChase.ToString();


        // Unlike the in-game bar, this score omits the overs figure.
        score_OCUI.text = FullGameManager.instance.teamRuns + "/" + FullGameManager.instance.teamWickets;
    }

    private void updateOC_OpponentLogo()
    {
        // One lookup feeds both the in-game logo and the over-change logo, so the two always
        // match.
        opponentTeamLogo.sprite = getTeamLogo(FullGameManager.instance.opponentTeam.ShortName);
        opponentTeamLogo_OCUI.sprite = opponentTeamLogo.sprite;
    }

    /// <summary>
    /// When the level's match category is MatchCategory.IPL, listed short names map to fixed
    /// indices and "RR" or any unlisted name falls through to index 11; in other categories "ENG"
    /// or any unlisted name reaches the final return of index 19. "RCB" appears in both branches
    /// and maps to a different index in each.
    /// </summary>
    private Sprite getTeamLogo(string shortName)
    {
        if (FullGameManager.instance.gameLevel.matchCategory == MatchCategory.IPL)
        {
            switch (shortName)
            {
                case "DEL":
                    return teamLogos[0];
                case "PUN":
                    return teamLogos[1];
                case "KOL":
                    return teamLogos[2];
                case "MUM":
                    return teamLogos[3];
                case "SRH":
                    return teamLogos[4];
                case "PUNE":
                    return teamLogos[5];
                case "GUJ":
                    return teamLogos[6];
                case "KER":
                    return teamLogos[7];
                case "DC":
                    return teamLogos[8];
                case "PW":
                    return teamLogos[9];
                case "CSK":
                    return teamLogos[10];
                case "RCB":
                    return teamLogos[12];
                case "RR":
                    break;
            }

            return teamLogos[11];
        }
        else
        {
            switch (shortName)
            {
                case "ENG":
                    break;
                case "AUS":
                    return teamLogos[13];
                case "SA":
                    return teamLogos[14];
                case "BAN":
                    return teamLogos[15];
                case "NZ":
                    return teamLogos[16];
                case "PAK":
                    return teamLogos[17];
                case "SL":
                    return teamLogos[18];
                case "RCB":
                    return teamLogos[20];
            }
        }

        return teamLogos[19];
    }

    private void updateOC_BowlerBatsmanDetails()
    {
        bowlerName_OCUI.text = FullGameManager.instance.bowler1.bowlerName;
        // The bowler description is upper-cased, and each batsman's hand is shown as "RHB" when
        // IsBattingRightHanded is true and "LHB" otherwise.
        bowlerType_OCUI.text = FullGameManager.instance.bowlerDescription.ToUpper();
        player1Name_OCUI.text = FullGameManager.instance.player1.PlayerName;
        player1Type_OCUI.text =
            !FullGameManager.instance.player1.IsBattingRightHanded ? "LHB" : "RHB";
        // Each batsman's score reads runs with balls faced in brackets, for example "34 (22)".
        player1Score_OCUI.text = FullGameManager.instance.player1.Game_Runs + " (" +
                                 FullGameManager.instance.player1.Game_BallsFaced + ")";
        player2Name_OCUI.text = FullGameManager.instance.player2.PlayerName;
        player2Type_OCUI.text =
            !FullGameManager.instance.player2.IsBattingRightHanded ? "LHB" : "RHB";
        player2Score_OCUI.text = FullGameManager.instance.player2.Game_Runs + " (" +
                                 FullGameManager.instance.player2.Game_BallsFaced + ")";
    }

    public void updateBatsmanImage(bool updatePlayer1, int squadPosition)
    {
    }

    /// <summary>
    /// Positions 0 to 4 take batsman snapshots, position 5 takes the first wicketkeeper snapshot,
    /// and higher positions take bowler snapshots offset by 6, so position 8 returns
    /// bowlerSnapshots[2].
    /// </summary>
    private Sprite getBatsmanImage(int batsmanNumber)
    {
        if (batsmanNumber <= 4)
            return IconsManager.batsmanSnapshots[batsmanNumber];

        else if (batsmanNumber == 5)
            return IconsManager.wicketkeeperSnapshots[0];

        else
            return IconsManager.bowlerSnapshots[batsmanNumber - 6];
    }

    private void updateOC_TeamSheet()
    {
        int i = 0;
    }

    private TeamPlayer getBatsman_Bowler_Wicketkeeper(int position)
    {
        // The position indexes playerTeam.teamPlayers directly, so it must lie inside that list.
        return FullGameManager.instance.playerTeam.teamPlayers[position];
    }

    public void showOverChangeScoreBoard(int panelNumber)
    {
        // Resets the main camera's field of view to 60 and hides the in-game bar; panel 2 shows
        // the over-change screen, panel 3 the match-start screen, and any other number only hides
        // the bar.
        Camera.main.fieldOfView = 60f;
        inGameDisplay.SetActive(false);
            if(panelNumber == 2)
            overChangeParent.SetActive(true);

            else if(panelNumber == 3)
       {
           matchStartParent.SetActive(true);
           // The objectives block matches the mode: rewards mode shows the challenger objectives
           // and every other mode shows the career objectives.
           if(SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
           {
             objectivesChallenger.SetActive(true);
               objectivesCareer.SetActive(false); 
           }
           else
           {
               objectivesChallenger.SetActive(false);
               objectivesCareer.SetActive(true);
           }
       }
    }

    /// <summary>
    /// Shows exactly one of three centre panels: 1 is the team sheet, 2 the bowler and batsman
    /// details, 3 the first screen; any other number changes nothing.
    /// </summary>
    private void switchCenterPanel(int panelNumber)
    {
        if (panelNumber == 1)
        {
            teamSheetParent.SetActive(true);
            bowlerBatsmanDetailsParent.SetActive(false);
            firstScreenParent.SetActive(false);
        }

        if (panelNumber == 2)
        {
            teamSheetParent.SetActive(false);
            bowlerBatsmanDetailsParent.SetActive(true);
            firstScreenParent.SetActive(false);
        }

        if (panelNumber == 3)
        {
            teamSheetParent.SetActive(false);
            bowlerBatsmanDetailsParent.SetActive(false);
            firstScreenParent.SetActive(true);
        }
    }

    public void overChangeContinueButton()
    {
        // The screen is closed first; without a wicket on the last ball the next over starts, and
        // after a wicket the team sheet is updated instead.
        closeOverChangeScoreBoard();
        if (!FullGameManager.instance.outFlag)
        {
            FullGameManager.instance.startNextOver();
        }
        else
        {
            FullGameManager.instance.updateTeamSheet();
        }
    }

    public void overChangeSwitchDisplay()
    {
        // Toggles between the team sheet and the bowler and batsman details; if the first screen
        // was showing, the details panel comes up.
        if (bowlerBatsmanDetailsParent.activeSelf)
        {
            switchCenterPanel(1);
        }
        else
        {
            switchCenterPanel(2);
        }
    }

    public void closeOverChangeScoreBoard()
    {
        // Both parents are hidden whichever one was opened, so this suits the match-start screen
        // as well as the over-change screen.
        overChangeParent.SetActive(false);
        matchStartParent.SetActive(false);
        inGameDisplay.SetActive(true);
    }

    public void updateBowlerDescription(bool rightArmBowler, string currentBowler)
    {
        if (rightArmBowler)
        {
        }
        else
        {
            string opponentFielder;
            if (currentBowler == "OS")
            {
                opponentFielder = "LS";
            }
            else if (currentBowler == "LS")
            {
                opponentFielder = "OS";
            }
            else
            {
                opponentFielder = "F";
            }
        }
    }

    public void onClickSimulateMatch()
    {
        // The simulated result is stored, points and the remaining fixtures are settled, and the
        // game-over screen opens with a fixed rating of 3.
        var didPlayerTeamWon = MatchSimulator.instance.simulateBattingForPlayerTeam();
        FullGameManager.instance.currentGameResult =
            didPlayerTeamWon ? FullGameManager.GameResult.WIN : FullGameManager.GameResult.LOSS;

        FullGameManager.instance.addPointsAndSimulateOtherGames(didPlayerTeamWon);
        showGameOverScreen(3);
    }

    public void showGameOverScreen(int starRatingOfMatch)
    {
        // The footer is refreshed first so the overs and score behind the game-over screen match
        // the final state.
        updateOC_Footer();
        inGameDisplay.SetActive(false);
        gameOverScreenUI.gameObject.SetActive(true);
    }

    private void setGameResultInUI(int starRatingOfMatch)
    {
    }

    public string getObjectivesInStatement(ObjectiveType requiredObjectType, int value)
    {
        return CommonMethods.getObjectivesInStatement(requiredObjectType, value);
    }

    public void showPowerupActivatedNotification(int powerupNumber)
    {
        // Powerup 0 shows the super shot badge, 1 the bounce assist badge, and any other value the
        // swing assist badge.
        switch (powerupNumber)
        {
            case 0:
                powerupNotifierHolder.sprite = superShot_Sprite;
                break;
            case 1:
                powerupNotifierHolder.sprite = bounceAssist_Sprite;
                break;
            default:
                powerupNotifierHolder.sprite = swingAssist_Sprite;
                break;
        }

        // The start position and alpha are reset before Restart, so every showing slides up from
        // (0, -200) and fades in from zero even if the previous run was cut short.
        powerupNotifierHolder.rectTransform.anchoredPosition = new Vector2(0, -200);
        powerupNotifierCG.alpha = 0f;
        powerupNotifierHolder.gameObject.SetActive(true);
        powerupNotifierSequence.Restart();
    }
    /// <summary>
    /// On going to the background an abandon event goes out for the current screen, with VIDEO_AD
    /// logging "Video_abandon"; OVER_CHANGE, CUTSCENE and OUT_OF_RESOURCE log nothing.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        Debug.Log("GameScene Pause Status - " + pauseStatus);
        if (pauseStatus)
        {
            switch (currentGameScreen)
            {
                case PossibleGameSceneScreens.GAME_START:
                    matchStart_UI.event_LevelObjective("App_abandon");
                    break;
                case PossibleGameSceneScreens.MAIN_GAME:
                    event_GameStart("App_abandon");
                    break;
                case PossibleGameSceneScreens.OVER_CHANGE:
                    break;
                case PossibleGameSceneScreens.PAUSE:
                    pauseMenu_UI.event_GamePause("App_abandon");
                    break;
                case PossibleGameSceneScreens.SAVE_ME:
                    FullGameManager.instance.event_GameAcceptDefeat("App_abandon");
                    break;
                case PossibleGameSceneScreens.GAME_OVER:
                    gameOverScreenUI.event_GameOver("App_abandon");
                    break;
                case PossibleGameSceneScreens.GAME_OVER_ANIMATION:
                    gameOverScreenUI.event_GameOver("App_abandon");
                    break;
                case PossibleGameSceneScreens.VIDEO_AD:
                    FullGameManager.instance.event_GameAcceptDefeat("Video_abandon");
                    break;
                case PossibleGameSceneScreens.CUTSCENE:
                    break;
            }
        }
        else
        {
            // On return, a finished revive video moves the state to SAVE_ME, logs "Video_Revive"
            // and starts granting the extra life, while a return to the main game opens the pause
            // menu.
            switch (currentGameScreen)
            {
                case PossibleGameSceneScreens.VIDEO_AD:
                    if (SaveMe_UI.instance.wasVideoCompleted)
                    {
                        currentGameScreen = PossibleGameSceneScreens.SAVE_ME;
                        FullGameManager.instance.event_GameAcceptDefeat("Video_Revive");
                        StartCoroutine(SaveMe_UI.instance.changeUmpireAndGrantLife());
                    }
                    break;
                case PossibleGameSceneScreens.MAIN_GAME:
                    OnPause();
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Escape runs the back action of the current screen; GAME_OVER_ANIMATION and VIDEO_AD ignore
    /// it, and on SAVE_ME it accepts defeat only once noButtonInteracted is set.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            switch (currentGameScreen)
            {
                case PossibleGameSceneScreens.MAIN_GAME:
                    OnPause();
                    break;
                case PossibleGameSceneScreens.PAUSE:
                    pauseMenu_UI.onResume();
                    break;
                case PossibleGameSceneScreens.GAME_OVER:
                    gameOver_UI.onClickBackHome();
                    break;
                case PossibleGameSceneScreens.GAME_OVER_ANIMATION:
                    break;
                case PossibleGameSceneScreens.GAME_START:
                    matchStart_UI.onCLickBack();
                    break;
                case PossibleGameSceneScreens.CUTSCENE:
                    cutsceneManager.skipCutscene();
                    break;
                case PossibleGameSceneScreens.OVER_CHANGE:
                    overChange_UI.OnClickContinue();
                    break;
                case PossibleGameSceneScreens.SAVE_ME:
                    if(saveMePanel.noButtonInteracted)
                        saveMePanel.extraLifeAcceptDefeat();
                    break;
                case PossibleGameSceneScreens.OUT_OF_RESOURCE:
                    outOfResource_UI.closeOutOfResource();
                    break;
            }
        }
    }
    public void showExtraLifePanel()
    {
        // The in-game bar is hidden while the extra-life panel is up.
        inGameDisplay.SetActive(false);
        saveMePanel.showExtraLifePanel();
    }

    public void closeExtraLifePanel()
    {
        inGameDisplay.SetActive(true);
        updateScoreBoard();
        // Expects a BoxBlur component on the main camera; the blur is switched off as the panel
        // closes, after the scoreboard refresh.
        Camera.main.gameObject.GetComponent<BoxBlur>().deactivateBoxBlur();
        saveMePanel.gameObject.SetActive(false);
    }

    public void showCutsceneUI(bool status)
    {
        // Passing true enters CUTSCENE and false returns to MAIN_GAME; the in-game bar and the
        // cutscene UI are always set to opposite visibility.
        if (status)
            currentGameScreen = PossibleGameSceneScreens.CUTSCENE;

        else
            currentGameScreen = PossibleGameSceneScreens.MAIN_GAME;


        inGameDisplay.SetActive(!status);
        cutsceneUI.SetActive(status);
    }

    public void smoothFadeScreens()
    {
        screenTransitionPanel.gameObject.SetActive(true);
        screenTransitionPanel.alpha = 0;
        // Gameplay is frozen by a time scale of 0, so SetUpdate(true) runs the fade on unscaled
        // time. The panel fades in for 0.2s and back out for 0.2s; OnStepComplete fires at the end
        // of each loop, the first time when the screen is fully covered, and OnComplete restores
        // time and hides the panel.
        Time.timeScale = 0;
        screenTransitionPanel.DOFade(1, .2f).SetLoops(2, LoopType.Yoyo).SetUpdate(true).SetEase(Ease.OutCubic)
            .OnStepComplete(() => { FullGameManager.instance.initializeAllObjects(); }).OnComplete(() =>
            {
                Time.timeScale = 1;
                screenTransitionPanel.gameObject.SetActive(false);
            });
    }

    public void OnPause()
    {
        // Sets the PAUSE state before opening the menu, so Escape in Update then resumes instead
        // of pausing again.
        currentGameScreen = PossibleGameSceneScreens.PAUSE;
        pauseMenu_UI.gameObject.SetActive(true);
        inGameDisplay.SetActive(false);
        pauseMenu_UI.onPause();
    }

    public void OnResume()
    {
        // Returns to MAIN_GAME and puts the in-game bar back.
        currentGameScreen = PossibleGameSceneScreens.MAIN_GAME;
        pauseMenu_UI.gameObject.SetActive(false);
        inGameDisplay.SetActive(true);
    }

    public void event_GameStart(string action)
    {
        // One dictionary carries the date, time, version, user, action, level, mode, session and
        // day counters and the coin balance; every key is distinct, as Dictionary.Add throws on a
        // repeated key. The same dictionary is then sent to both analytics calls under
        // "Game_Start".
        Dictionary<string, string> campaignParams = new Dictionary<string, string>();
        campaignParams.Add("Game_Date", Util.getCurrentDate());
        campaignParams.Add("Game_Time", Util.getCurrentTime());
        campaignParams.Add("Game_Version", Util.getAppVersion());
        campaignParams.Add("User_id", Util.getUserId());
        campaignParams.Add("Action", action);
        campaignParams.Add("Level", FullGameManager.instance.gameLevel.levelNumber.ToString());
        campaignParams.Add("Mode", SuperGameManager.instance.currentGame.ToString());
        campaignParams.Add("Lifetime_Session_Number", Util.getLifeTimeSessionNumber().ToString());
        campaignParams.Add("Lifetime_Day", Util.getLifeTimeDay().ToString());
        campaignParams.Add("Currency", StoreManager.GetBalance(StoreManager.COINS_ITEM_ID).ToString());
        Analytics.TDLogEvent("Game_Start", campaignParams);
        Analytics.FlurryLogEvent("Game_Start", campaignParams);
    }
}
