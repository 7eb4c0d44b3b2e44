/*
 * Runs the match-start screen in the game scene. On enable it updates the footer and marks
 * FullGameUI's current screen as GAME_START. Continue switches the screen to MAIN_GAME, sends a
 * game-start analytics event and hands over to FullGameUI.overChangeContinueButton. Back fades a
 * transition panel in and then loads the MainMenu scene.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Coffee.UIExtensions;
using UnityEngine.SceneManagement;
using SydaTec;
using SydaTec.NAZARASDK;

public class MatchStart_UI : MonoBehaviour
{
    public CanvasGroup screenTransitionPanel;

    /*Goals*/
    public Text targetText;
    public Text targetValue;


    void OnEnable()
    {
        event_LevelObjective("Objectivescreenopened");
        updateFooter();
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.GAME_START;
        
    }
    public void updateFooter()
    {
        // Only EVENTS mode hides the target row; every other mode shows it.
        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.EVENTS)
        {
            targetText.gameObject.SetActive(false);
            targetValue.gameObject.SetActive(false);
        }
        else
        {
            targetText.gameObject.SetActive(true);
            targetValue.gameObject.SetActive(true);
        }

    }
    public void onClickContinue()
    {
        // The screen state changes before the analytics event and before control passes to
        // FullGameUI.
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.MAIN_GAME;

        event_LevelObjective("Continue");
        event_GameStart();

        FullGameUI.instance.overChangeContinueButton();
    }
    public void onCLickBack()
    {
        event_LevelObjective("Back");
        startScreenTransition("MainMenu");
    }

    public void startScreenTransition(string levelName)
    {
        screenTransitionPanel.gameObject.SetActive(true);
        // The panel is activated first so the fade is visible, and the scene loads only in the
        // fade's completion callback, after 0.5 seconds bring the panel to full opacity.
        screenTransitionPanel.DOFade(1, 0.5f).OnComplete(() => { SceneManager.LoadScene(levelName); });
    }

    public void event_GameStart()
    {
        Dictionary<string, string> props = new Dictionary<string, string>();
        props.Add("Game_Date", Util.getCurrentDate());
        props.Add("Game_Time", Util.getCurrentTime());
        props.Add("Game_Version", Util.getAppVersion());
        props.Add("User_id", Util.getUserId());
        props.Add("Action", "game_start");
        props.Add("Level", FullGameManager.instance.gameLevel.levelNumber.ToString());
        props.Add("Mode", SuperGameManager.instance.currentGame.ToString());
        // Difficulty and selected overs are added only in CHAMPIONS_TROPHY mode, so the other
        // modes send fewer keys.
        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY)
        {
            props.Add("Difficulty_Level", FullGameManager.instance.gameLevel.difficulty.ToString());
            props.Add("OversSelected", FullGameManager.instance.gameLevel.maxOvers.ToString());
        }
            
        props.Add("Lifetime_Session_Number", Util.getLifeTimeSessionNumber().ToString());
        props.Add("Lifetime_Day", Util.getLifeTimeDay().ToString());
        props.Add("Currency", StoreManager.GetBalance(StoreManager.COINS_ITEM_ID).ToString());
        // The same property set goes to both analytics calls under the name "Game_Start".
        Analytics.TDLogEvent("Game_Start" , props);
        Analytics.FlurryLogEvent("Game_Start" , props);
    }

    public void event_LevelObjective(string action)
    {
       
    }
}
