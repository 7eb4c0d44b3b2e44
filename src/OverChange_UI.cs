/*
 * Drives the panel shown between overs or after a wicket. Each time it is enabled it marks the
 * game screen as the over-change screen, copies the team names from the shared game UI, picks a
 * heading, shows the objective panel for the current game mode and tints the two batsman
 * portraits. All match data is read from the FullGameManager and SuperGameManager singletons at
 * that moment, so the panel shows state only as of its last enable. Pressing continue records one
 * analytics event, chosen by game mode, and then hands control back to FullGameUI. Disabling the
 * panel sets the screen marker back to the main game.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OverChange_UI : MonoBehaviour
{
    public Text panelHeading;

    public Text playerTeamName;
    public Text opponentTeamName;

    public Image player1Image;
    public Image player2Image;

    [Header ("Center Panels")]
    public GameObject objectivesCareerGO;
    public GameObject objectivesRewardModeGO;
    public GameObject objectives_CT_ModeGO;
    public Text championsTrophyObjective;


    /// <summary>
    /// Portraits read by getBatsmanImage, which uses slots 0 through 10, so the array needs at
    /// least eleven entries.
    /// </summary>
    public Sprite[] playerSnapshots;

    // MAIN FUNCTIONS (CALLED FROM INSPECTOR AND SCRIPTS)

   
    public void OnClickContinue()
    {
        // Rewards mode logs the reward-objective event and every other mode logs the game-start
        // event. Both are built before overChangeContinueButton runs, so their fields hold the
        // match state as it was when continue was pressed.
        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
        {
            event_Reward_Objective_Play();
        }
        else
        {
            event_GameStart();
        }

        FullGameUI.instance.overChangeContinueButton();
    }

    void OnEnable()
    {
        // The over-change screen stays current for as long as the panel is enabled; OnDisable sets
        // the marker back to MAIN_GAME.
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.OVER_CHANGE;
        updateUI();
    }

    void collectGarbage()
    {
        Debug.Log("Garbage Collect");
        System.GC.Collect();
    }

    void OnDisable()
    {
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.MAIN_GAME;
    }

    /// <summary>
    /// Runs on every enable, so nothing shown is carried over from an earlier showing of the panel.
    /// </summary>
    void updateUI()
    {
        updateHeader();
        updateCenter();
        updatePlayerImages();
    }

    void updateHeader()
    {
        playerTeamName.text = FullGameUI.instance.playerTeamName_OCUI.text;
        opponentTeamName.text = FullGameUI.instance.opponentTeamName_OCUI.text;

        // The heading reads SCORECARD when either batsman is out and OVER CHANGE otherwise, so a
        // wicket on the last ball of an over shows SCORECARD.
        if (FullGameManager.instance.player1.IsOut || FullGameManager.instance.player2.IsOut)
            panelHeading.text = "SCORECARD";
        else
            panelHeading.text = "OVER CHANGE";
    }

    void updateCenter()
    {
        // Exactly one of the three objective panels is left active: champions trophy, rewards, or
        // career for any other mode.
        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY)
        {
            objectives_CT_ModeGO.SetActive(true);
            objectivesCareerGO.SetActive(false);
            objectivesRewardModeGO.SetActive(false);
        }
        else if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
        {
            objectives_CT_ModeGO.SetActive(false);
            objectivesCareerGO.SetActive(false);
            objectivesRewardModeGO.SetActive(true);
        }
        else
        {
            objectivesCareerGO.SetActive(true);
            objectivesRewardModeGO.SetActive(false);
            objectives_CT_ModeGO.SetActive(false);
        }

        // The chase text is rebuilt only while the champions trophy panel is active. For example,
        // a target of 150 with 120 runs scored and 18 balls left gives "Chase 30" on one line and
        // "in 18 balls" on the next.
        if (objectives_CT_ModeGO.activeSelf)
        {
            championsTrophyObjective.text = ("Chase " + (FullGameManager.instance.targetToChase - FullGameManager.instance.teamRuns).ToString() + "\n in " + FullGameManager.instance.getBallsLeftInMatch().ToString() + " balls");
        }
    }

    void updatePlayerImages()
    {
        player1Image.sprite = getBatsmanImage(FullGameManager.instance.player1.FirstName);
        player2Image.sprite = getBatsmanImage(FullGameManager.instance.player2.FirstName);

        // An out batsman is drawn in dark grey (70, 70, 70 at full alpha), and a batsman not out
        // gets plain white, which leaves the sprite untinted. Both branches set the colour, so a
        // grey tint from an earlier showing is cleared.
        if (FullGameManager.instance.player1.IsOut)
        {
            player1Image.color = CommonMethods.colorRGBA(70, 70, 70, 255);
        }
        else
        {
            player1Image.color = CommonMethods.colorRGBA(255, 255, 255, 255);
        }

        if (FullGameManager.instance.player2.IsOut)
        {
            player2Image.color = CommonMethods.colorRGBA(70, 70, 70, 255);
        }
        else
        {
            player2Image.color = CommonMethods.colorRGBA(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Maps a batsman's first name to a fixed slot in playerSnapshots, slots 0 to 10. The match is
    /// exact and case-sensitive, and any name not listed falls back to slot 0.
    /// </summary>
    Sprite getBatsmanImage(string firstName)
    {

        switch (firstName)
        {
            case "Virat":
                return (playerSnapshots[0]);

            case "Travis":
                return (playerSnapshots[1]);

            case "Pawan":
                return (playerSnapshots[2]);

            case "KL":
                return (playerSnapshots[3]);

            case "Shane":
            return (playerSnapshots[4]);

            case "Billy":
                return (playerSnapshots[5]);


            case "Kedar":
                return (playerSnapshots[6]);

            case "Stuart":
                return (playerSnapshots[7]);

            case "Tymal":
                return (playerSnapshots[8]);

            case "Iqbal":
                return (playerSnapshots[9]);

            case "Yuzvendra":
                return (playerSnapshots[10]);

            default:
                return (playerSnapshots[0]);

        }

    }

    // EVENT LOG FUNCTIONS (CALLED FROM INSPECTOR AND SCRIPTS)

    public void event_GameStart()
    {

        string actionString;

        // Action records whether play resumes after a wicket or after an ordinary over change,
        // using the same test as the heading.
        if (FullGameManager.instance.player1.IsOut || FullGameManager.instance.player2.IsOut)
        {
            actionString = "Out_Play";
        }
        else
        {
            actionString = "Overchange_Play";
        }


        // Each key is added only once, so Dictionary.Add does not throw on a duplicate. The
        // finished map is sent as Game_Start through two analytics calls.
        Dictionary<string, string> gameStartMap = new Dictionary<string, string>();
        gameStartMap.Add("Game_Date", SydaTec.NAZARASDK.Util.getCurrentDate());
        gameStartMap.Add("Game_Time", SydaTec.NAZARASDK.Util.getCurrentTime());
        gameStartMap.Add("Game_Version", SydaTec.NAZARASDK.Util.getAppVersion());
        gameStartMap.Add("User_id", SydaTec.NAZARASDK.Util.getUserId());
        gameStartMap.Add("Action", actionString);
        gameStartMap.Add("Level", FullGameManager.instance.gameLevel.levelNumber.ToString());
        gameStartMap.Add("Mode", SuperGameManager.instance.currentGame.ToString());
        gameStartMap.Add("Lifetime_Session_Number", SydaTec.NAZARASDK.Util.getLifeTimeSessionNumber().ToString());
        gameStartMap.Add("Lifetime_Day", SydaTec.NAZARASDK.Util.getLifeTimeDay().ToString());
        gameStartMap.Add("Currency", StoreManager.GetBalance(StoreManager.COINS_ITEM_ID).ToString());

        SydaTec.NAZARASDK.Analytics.TDLogEvent("Game_Start", gameStartMap);
        SydaTec.NAZARASDK.Analytics.FlurryLogEvent("Game_Start", gameStartMap);

    }

    /// <summary>
    /// Sends the same fields as event_GameStart plus the current team runs and wickets, under the
    /// name Reward_Objective_Play.
    /// </summary>
    public void event_Reward_Objective_Play()
    {
        string actionString;

        if (FullGameManager.instance.player1.IsOut || FullGameManager.instance.player2.IsOut)
        {
            actionString = "Out_Play";
        }
        else
        {
            actionString = "Overchange_Play";
        }



        Dictionary<string, string> rewardObjectivePlayMap = new Dictionary<string, string>();
        rewardObjectivePlayMap.Add("Game_Date", SydaTec.NAZARASDK.Util.getCurrentDate());
        rewardObjectivePlayMap.Add("Game_Time", SydaTec.NAZARASDK.Util.getCurrentTime());
        rewardObjectivePlayMap.Add("Game_Version", SydaTec.NAZARASDK.Util.getAppVersion());
        rewardObjectivePlayMap.Add("User_id", SydaTec.NAZARASDK.Util.getUserId());
        rewardObjectivePlayMap.Add("Action", actionString);
        rewardObjectivePlayMap.Add("Level", FullGameManager.instance.gameLevel.levelNumber.ToString());
        rewardObjectivePlayMap.Add("Mode", SuperGameManager.instance.currentGame.ToString());
        rewardObjectivePlayMap.Add("Runs", FullGameManager.instance.teamRuns.ToString());
        rewardObjectivePlayMap.Add("Wickets", FullGameManager.instance.teamWickets.ToString());
        rewardObjectivePlayMap.Add("Lifetime_Session_Number", SydaTec.NAZARASDK.Util.getLifeTimeSessionNumber().ToString());
        rewardObjectivePlayMap.Add("Lifetime_Day", SydaTec.NAZARASDK.Util.getLifeTimeDay().ToString());
        rewardObjectivePlayMap.Add("Currency", StoreManager.GetBalance(StoreManager.COINS_ITEM_ID).ToString());

        SydaTec.NAZARASDK.Analytics.TDLogEvent("Reward_Objective_Play", rewardObjectivePlayMap);
        SydaTec.NAZARASDK.Analytics.FlurryLogEvent("Reward_Objective_Play", rewardObjectivePlayMap);
    }
}
