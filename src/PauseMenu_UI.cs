/*
 * Handles the in-match pause menu. Pausing freezes game time by setting Time.timeScale to 0,
 * resuming tells FullGameUI and sets it back to 1, and quitting restores time, loads the MainMenu
 * scene and requests an interstitial. The sound and music toggles set an audio folder to full
 * volume or silent and store the choice in PlayerPrefs, which checkPreviousSettings reads back. On
 * enable the menu shows the objective panel for the current game mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseMenu_UI : MonoBehaviour
{
	public InAudioNode soundEffectsNode;
	public InAudioNode musicNode;

	[Header ("Center Panels")]
	public GameObject objectivesCareerGO;
	public GameObject objectivesRewardModeGO;
	public GameObject objectives_CT_ModeGO;
	public Text championsTrophyObjective;


	//MAIN FUNCTIONS (CALLED FROM INSPECTOR AND SCRIPTS)

    public void onPause()
    {
        // Scaled time stops while the menu is open; onResume and onQuitMatch both set it back to
        // 1.
        Time.timeScale = 0;

        event_GamePause ("pause_loaded");
    }

	public void onResume ()
	{
        event_GamePause("resume");

        FullGameUI.instance.OnResume();

		 Time.timeScale = 1;



    }

	public void onQuitMatch ()
	{
        // Time is restored before the scene load so the main menu does not start with time frozen.
        Time.timeScale = 1f;



        SceneManager.LoadScene("MainMenu");

        event_GamePause ("quit_match");

        NSDK.instance.ShowInterstitial();

	}

	/// <summary>
	/// Re-applies the saved audio choices. A key that is missing, or that holds any value other
	/// than 1, counts as off, and volumeToggle then writes 0 for it, so a first run with no saved
	/// settings starts muted.
	/// </summary>
	public void checkPreviousSettings(){
		
		if (PlayerPrefs.HasKey ("SoundStatus")) {

			if (PlayerPrefs.GetInt ("SoundStatus") == 1) {
				volumeToggle (true, soundEffectsNode, "SoundStatus");
			} else {
				volumeToggle (false, soundEffectsNode, "SoundStatus");
			}

		} else {
			volumeToggle (false, soundEffectsNode, "SoundStatus");
		}

		if (PlayerPrefs.HasKey ("MusicStatus")) {

			if (PlayerPrefs.GetInt ("MusicStatus") == 1){
				volumeToggle (true, musicNode, "MusicStatus");
			} else {
				volumeToggle (false, musicNode, "MusicStatus");
			}

		} else {
			volumeToggle (false, musicNode, "MusicStatus");
		}

	}

	public void onToggleSound (bool isOn)
	{
		volumeToggle (isOn, soundEffectsNode, "SoundStatus");
		
		event_GamePause (!isOn ? 
                         	"sound_off" : 
                         	"sound_on");
	}

	public void onToggleMusic (bool isOn)
	{
		volumeToggle (isOn, musicNode, "MusicStatus");

		event_GamePause (!isOn ? 
                         	"music_off" : 
                         	"music_on");
	}

	/// <summary>
	/// On sets the folder volume to 1 and off sets it to 0. The choice is stored as 1 or 0 under
	/// the given key and saved to disk at once.
	/// </summary>
	void volumeToggle (bool isOn, InAudioNode node, string playerPrefsKey)
	{
		if (isOn)
        {
			InAudio.SetVolumeForAudioFolder (node, 1f);

			PlayerPrefs.SetInt (playerPrefsKey, 1);
		}
        else
        {
			InAudio.SetVolumeForAudioFolder (node, 0f);

			PlayerPrefs.SetInt (playerPrefsKey, 0);
		}

		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Uses the same mode-to-panel choice and chase text as the over-change panel.
	/// </summary>
	void updateCenter ()
	{
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY) {
			objectives_CT_ModeGO.SetActive (true);
			objectivesCareerGO.SetActive (false);
			objectivesRewardModeGO.SetActive (false);
		} else if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE) {
			objectives_CT_ModeGO.SetActive (false);
			objectivesCareerGO.SetActive (false);
			objectivesRewardModeGO.SetActive (true);
		} else {
			objectives_CT_ModeGO.SetActive (false);
			objectivesCareerGO.SetActive (true);
			objectivesRewardModeGO.SetActive (false);
		}

		if (objectives_CT_ModeGO.activeSelf) {
			championsTrophyObjective.text = ("Chase " + (FullGameManager.instance.targetToChase - FullGameManager.instance.teamRuns).ToString () + "\n in " + FullGameManager.instance.getBallsLeftInMatch ().ToString () + " balls");
		}

	}

	void OnEnable ()
	{
		updateCenter();
	}

	void updateUI ()
	{

	}


	// EVENT LOG FUNCTIONS (CALLED FROM INSPECTOR AND SCRIPTS)

	public void event_GamePause (string action)
	{

	}
}
