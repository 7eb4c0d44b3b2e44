/*
 * Shows the pre-match panel for the level picked on the level map. LevelObjectUI.startLevel passes
 * in the LevelMaker and itself through showMatchDetails, which stores both before activating the
 * GameObject. OnEnable then fills overs, target, score, team names and opponent logo from that
 * level. While the panel is open it sets MainMenu's current screen to MATCH_DETAILS, and it
 * restores LEVEL_MAP on close. Starting the match is handed back to the stored LevelObjectUI.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Coffee.UIExtensions;
using UnityEngine.SceneManagement;
using SydaTec;

public class MatchDetails_UI : MonoBehaviour
{

    /*Goals*/
    public Text targetText;


    /* Stats */
    public Text oversValue;
    public Text targetValue;
    public Text teamScoreValue;


    [Header("Team Details")] public Text playerTeamName;
    [Header("Team Details")] public Text opponentTeamName;
    public Image opponentTeamLogo;
    public Sprite[] teamLogos;


    /// <summary>
    /// Also read by Objective_UI in the main menu scene to learn which level's objectives to show.
    /// </summary>
    public LevelMaker gameLevel;
    private LevelObjectUI selectedLevelScript;



    public void showMatchDetails(LevelMaker gameLevel, LevelObjectUI selectedLevelScript)
    {

        // Both fields must be set before the SetActive below, because activating the panel runs
        // OnEnable, which reads gameLevel at once.
        this.gameLevel = gameLevel;
        this.selectedLevelScript = selectedLevelScript;


        gameObject.SetActive(true);

    }
    public void onClickStartMatch()
    {
        // Relies on showMatchDetails having run first, since selectedLevelScript is only set
        // there.
        selectedLevelScript.consumeEnergyAndStartLevel();

    }
    public void onClickClose()
    {
        gameObject.SetActive(false);

        if(MainMenu.instance != null)
        {
            MainMenu.instance.currentGameScreen = MainMenu.PossibleMainMenuGameScreen.LEVEL_MAP;
        }

    }
    private void OnEnable()
    {
        
        if (MainMenu.instance != null)
        {
            MainMenu.instance.currentGameScreen = MainMenu.PossibleMainMenuGameScreen.MATCH_DETAILS;
        }
        event_LevelObjective("Objectivescreenopened");
        updateMatchStats();
        updateTeamNames();
        updateTeamLogos();
    }

    public void updateMatchStats()
    {
        // Formats progress as overs.balls with the limit in brackets; 3 overs and 2 balls of a
        // 20-over game shows "3.2 (20)".
        oversValue.text = gameLevel.oversComplete.ToString() + "." + gameLevel.ballsComplete.ToString()+" (" + gameLevel.maxOvers+ ")";
        // The target shown is the first star's objective value.
        targetValue.text = gameLevel.star1_matchObjectiveValue.ToString();
        // The score reads as runs/wickets, for example 45/2.
        teamScoreValue.text = gameLevel.currentScore.ToString() + "/" + gameLevel.wicketsLost.ToString();

        // Tournament games hide both the target label and its value.
        if(PlayerManager.instance.isGameTournament)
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

    private void updateTeamNames()
    {
        // Both team keys index PlayerManager.instance.iplTeams, and the full names are shown in
        // upper case.
        playerTeamName.text = PlayerManager.instance.iplTeams[gameLevel.playerTeamKey].FullName.ToUpper();
        opponentTeamName.text = PlayerManager.instance.iplTeams[gameLevel.opponentTeamKey].FullName.ToUpper();

    }

    private void updateTeamLogos()
    {
        updateOC_OpponentLogo();
    }
    private void updateOC_OpponentLogo()
    {
        opponentTeamLogo.sprite = getTeamLogo(PlayerManager.instance.iplTeams[gameLevel.opponentTeamKey].ShortName);
    }

    private Sprite getTeamLogo(string shortName)
    {
        // A null short name, an unknown one and "RR" all fall to teamLogos[11], so the array needs
        // at least 12 sprites.
        if (shortName == null)
            return teamLogos[11];
        switch (shortName)
        {
            case "DEL": return teamLogos[0];
            case "PUN": return teamLogos[1];
            case "KOL": return teamLogos[2];
            case "MUM": return teamLogos[3];
            case "SRH": return teamLogos[4];
            case "PUNE": return teamLogos[5];
            case "GUJ": return teamLogos[6];
            case "KER": return teamLogos[7];
            case "DC": return teamLogos[8];
            case "PW": return teamLogos[9];
            case "CSK": return teamLogos[10];
            case "RR": return teamLogos[11];
            default: return teamLogos[11];
        }
    }



    public void event_LevelObjective(string action)
    {
        
    }
}
