using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The main menu scene: which screen is on top, opening and closing the level map and the
/// challenger screen, and starting a career or tournament match for one energy.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public static MainMenu instance;

    public enum PossibleMainMenuGameScreen
    {
        MAIN_MENU,
        LEVEL_MAP,
        MATCH_DETAILS,
        CHALLENGER_MODE_SCREEN,
        TIME_LEFT_POPUP,
        OUT_OF_RESOURCE
    }

    public PossibleMainMenuGameScreen currentGameScreen;

    public LivesManager lm;
    public OutOfResource_UI outOfResource_UI;
    public GameObject levelMap_UI;
    public GameObject challengerMode_UI;
    [Header("Minus One Energy Animations")]
    public GameObject minusOneEnergy_Career;
    public GameObject minusOneEnergy_Reward;

    private void Awake()
    {
        instance = this;
        currentGameScreen = PossibleMainMenuGameScreen.MAIN_MENU;
    }

    public void openLevelMap_UI()
    {
        levelMap_UI.SetActive(true);
        currentGameScreen = PossibleMainMenuGameScreen.LEVEL_MAP;
    }

    public void closeLevelMap_UI()
    {
        levelMap_UI.SetActive(false);
        currentGameScreen = PossibleMainMenuGameScreen.MAIN_MENU;
    }

    public void openChallengerMode_UI()
    {
        challengerMode_UI.SetActive(true);
        currentGameScreen = PossibleMainMenuGameScreen.CHALLENGER_MODE_SCREEN;
    }

    public void closeChallengerMode_UI()
    {
        challengerMode_UI.SetActive(false);
        currentGameScreen = PossibleMainMenuGameScreen.MAIN_MENU;
    }

    // The "-1" animation plays when its object is switched on, so it is switched off first to
    // replay it.
    public void playMinusOneEnergyAnimation_Reward()
    {
        minusOneEnergy_Reward.SetActive(false);
        minusOneEnergy_Reward.SetActive(true);
    }

    void playMinusOneEnergyAnimation_Career()
    {
        minusOneEnergy_Career.SetActive(false);
        minusOneEnergy_Career.SetActive(true);
    }

    /// <summary>
    /// Spends one energy and plays the career level (1-based, as on the level map) after the energy
    /// animation. With no energy left the out-of-energy popup opens and nothing is spent.
    /// </summary>
    public IEnumerator loadGameLevel(int levelNumber)
    {
        if (!spendOneEnergy())
        {
            yield break;
        }
        playMinusOneEnergyAnimation_Career();

        PlayerManager.instance.currentLevel = levelNumber - 1;
        PlayerManager.instance.currentGame = PlayerManager.GameModes.CAREER_MODE;
        PlayerManager.instance.isGameTournament = false;

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Arcade-V1");
    }

    /// <summary>
    /// Spends one energy and plays PlayerManager.tournamentLevel in the rewards mode. With no energy
    /// left the out-of-energy popup opens and nothing is spent.
    /// </summary>
    public void loadTournamentLevel()
    {
        if (!spendOneEnergy())
        {
            return;
        }

        // The rewards mode level (unlimited overs, one wicket in hand), built here since the
        // Champions Trophy shares tournamentLevel.
        PlayerManager.instance.tournamentLevel = new LevelMaker(0, MatchCategory.IPL, "Challenger Mode", PlayerManager.PLAYER_TEAM_KEY, "CSK");
        PlayerManager.instance.currentGame = PlayerManager.GameModes.REWARDS_MODE;
        PlayerManager.instance.isGameTournament = true;

        SceneManager.LoadScene("Arcade-V1");
    }

    /// <summary>
    /// Spends one energy and plays a Champions Trophy match of maxOvers (10, 15 or 20) at difficulty
    /// 1 to 3 against a team drawn from PlayerManager.championsTrophyTeams; the level rolls its
    /// target from the overs. With no energy left the out-of-energy popup opens and nothing is spent.
    /// </summary>
    public void loadChampionsTrophyLevel(int maxOvers, int difficulty)
    {
        if (!spendOneEnergy())
        {
            return;
        }

        List<string> opponents = new List<string>(PlayerManager.instance.championsTrophyTeams.Keys);
        PlayerManager.instance.tournamentLevel = new LevelMaker(0, MatchCategory.CHAMPIONS_TROPHY, "Champions Trophy",
            PlayerManager.PLAYER_TEAM_KEY, opponents[Random.Range(0, opponents.Count)], maxOvers, difficulty);
        PlayerManager.instance.currentGame = PlayerManager.GameModes.CHAMPIONS_TROPHY;
        PlayerManager.instance.isGameTournament = true;

        SceneManager.LoadScene("Arcade-V1");
    }

    // One energy spent; with none left the out-of-energy popup opens and nothing is spent.
    bool spendOneEnergy()
    {
        if (!lm.canPlay())
        {
            outOfResource_UI.showOutOfResource(OutOfResource_UI.MessageType.ENERGY);
            return false;
        }
        lm.looseOneLife();
        return true;
    }
}
