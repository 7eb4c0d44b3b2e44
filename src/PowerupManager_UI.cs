/*
 * Manages the three powerup buttons for super shot, swing assist and bounce assist. Start caches
 * each button's RectTransform and builds one reusable hide tween per button. When the bowler
 * releases the ball, each powerup that is not active is disabled and slid down, and startIdle
 * snaps all three back to their resting position. In career mode the whole panel is hidden below
 * level 5. event_Powerup sends a Powerup analytics event with the given action and the current
 * score.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PowerupManager_UI : MonoBehaviour
{
	public BatsmanController batsmanController;
	public SwingIndicator swingAssist;
	public BounceIndicator1 bounceAssist;

	public Button superShotButton;
	public Button swingAssistButton;
	public Button bounceAssistButton;

	public RectTransform superShotRT;
	public RectTransform swingAssistRT;
	public RectTransform bounceAssistRT;

	/// <summary>
	/// Built once in Start and replayed with Restart on each delivery.
	/// </summary>
	Tweener hideTween_SuperShot;
	Tweener hideTween_SwingAssist;
	Tweener hideTween_BounceAssist;

	void Start()
	{
		// These replace any RectTransforms assigned in the inspector with the ones on the buttons,
		// so the tweens always move the buttons themselves.
		superShotRT = superShotButton.GetComponent<RectTransform>();
		swingAssistRT = swingAssistButton.GetComponent<RectTransform>();
		bounceAssistRT = bounceAssistButton.GetComponent<RectTransform>();

		// Each tween moves a button's anchored Y to -130 over 0.2 seconds. Pause stops it from
		// playing now, and SetAutoKill(false) keeps it alive after it completes, so Restart can
		// replay it on later deliveries.
		hideTween_SuperShot = superShotRT.DOAnchorPosY (-130, 0.2f).Pause().SetAutoKill (false);
		hideTween_SwingAssist = swingAssistRT.DOAnchorPosY (-130, 0.2f).Pause().SetAutoKill (false);
		hideTween_BounceAssist = bounceAssistRT.DOAnchorPosY (-130, 0.2f).Pause().SetAutoKill (false);

		// The null check lets the panel run in a scene without SuperGameManager; the level gate
		// applies only in career mode.
		if(SuperGameManager.instance != null && SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE){
			doNotShowBeforeLevel (5);
		}
	}

	public void startIdle()
	{
		// Puts every button back at anchored position zero, the resting spot that the hide tweens
		// move away from.
		superShotRT.anchoredPosition = Vector2.zero;
		swingAssistRT.anchoredPosition = Vector2.zero;
		bounceAssistRT.anchoredPosition = Vector2.zero;
	}

	public void bowlerBallReleased()
	{
		// An active powerup keeps its button usable and in place, while an inactive one is
		// disabled and hidden for that delivery.
		if (! batsmanController.isSuperShotActivated) {			
			superShotButton.interactable = false;
			hideTween_SuperShot.Restart (true);
		}

		if (! swingAssist.isSwingAssistActive) {
			swingAssistButton.interactable = false;
			hideTween_SwingAssist.Restart (true);
		}

		if (! bounceAssist.isBounceIndicatorActive) {
			bounceAssistButton.interactable = false;			
			hideTween_BounceAssist.Restart (true);
		}
	}

	void doNotShowBeforeLevel(int levelNumber){
	
		// Level numbers below the threshold hide this whole GameObject. With a threshold of 5,
		// level 4 hides it and level 5 shows it.
		if (FullGameManager.instance.gameLevel.levelNumber < levelNumber) {
			gameObject.SetActive (false);
		} else {
			gameObject.SetActive (true);
		}

	}

	// EVENT LOG FUNCTIONS (CALLED FROM INSPECTOR AND SCRIPTS)

	public void event_Powerup (string action)
	{


		// Carries BallsLeft on top of the fields of the other match events. The map is sent as
		// Powerup through two analytics calls.
		Dictionary<string, string> powerupMap = new Dictionary<string, string> ();
		powerupMap.Add ("Game_Date", SydaTec.NAZARASDK.Util.getCurrentDate ());
		powerupMap.Add ("Game_Time", SydaTec.NAZARASDK.Util.getCurrentTime ());
		powerupMap.Add ("Game_Version", SydaTec.NAZARASDK.Util.getAppVersion ());
		powerupMap.Add ("User_id", SydaTec.NAZARASDK.Util.getUserId ());
		powerupMap.Add ("Action", action);
		powerupMap.Add ("Level", FullGameManager.instance.gameLevel.levelNumber.ToString ());
		powerupMap.Add ("Mode", SuperGameManager.instance.currentGame.ToString ());
		powerupMap.Add ("Runs", FullGameManager.instance.teamRuns.ToString ());
		powerupMap.Add ("Wickets", FullGameManager.instance.teamWickets.ToString ());
		powerupMap.Add ("BallsLeft", FullGameManager.instance.getBallsLeftInMatch ().ToString ());
		powerupMap.Add ("Lifetime_Session_Number", SydaTec.NAZARASDK.Util.getLifeTimeSessionNumber ().ToString ());
		powerupMap.Add ("Lifetime_Day", SydaTec.NAZARASDK.Util.getLifeTimeDay ().ToString ());
		powerupMap.Add ("Currency", StoreManager.GetBalance (StoreManager.COINS_ITEM_ID).ToString ());

		SydaTec.NAZARASDK.Analytics.TDLogEvent ("Powerup", powerupMap);
		SydaTec.NAZARASDK.Analytics.FlurryLogEvent ("Powerup", powerupMap);

	}

}
