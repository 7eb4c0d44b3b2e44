/*
 * Drives the end-of-match screen. On enable it picks the verdict sprites, grants and saves the
 * coin and energy rewards, and fills the stats and reward texts. It then plays a DOTween sequence
 * that drops in the notification, shakes the camera and fades in the rewards panel. When that fade
 * completes, career mode runs a chain of coroutines that turns each objective's tick or cross into
 * a golden or empty star, and champions trophy mode fills stars from the runs-to-target ratio.
 * Rewards mode loads leaderboards instead and shows a spinner until the daily load event arrives.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using SydaTec.NAZARASDK;
using System.Collections.Generic;

public class GameOver_UI : MonoBehaviour {

	public OutOfResource_UI outOfResource_UI;
	public LivesManager lm;
	public GameObject gameOverNotification;
	public CanvasGroup rewardsScreen;
	public CanvasGroup screenTransitionPanel;

	[Header("Notification elements")]
	public RectTransform stripes;
	public RectTransform gameOverImage;
	[Tooltip("0-YouWin, 1-YouLost, 2-GameOver")]
	public Sprite[] gameOverMessages;

	[Header("RewardsElements")]
	public Image backgroundImage;
	public Sprite winSprite;
	public Sprite lossSprite;
	public Sprite wellPlayedSprite;
	public Image verdictTextImage;
	[Header("Resources")]
	public Text coinValue;
	public Text energyValue;
	/// <summary>
	/// Set by calculateRewards and then read by updateRewards, so the grant and the displayed text
	/// always come from the same value.
	/// </summary>
	public int cointCountWon;
	public int energyCountWon;
	public RectTransform rewardsRT;
	public RectTransform statsRT;
	[Header("Stats")]
	public Text runsValue;
	public Text strikeRateValue;
	[Header("Objectives")]
	public GameObject[] objectives;
	[Header("Center Panels")]
	public GameObject objectivesGO;
	public GameObject leaderboardGO;
	public GameObject championsTrophyGO;
	[Header("Leaderboard Toggle BUttons")]
	public LeaderboardGetter leaderboardGetter;
	public Toggle[] leaderboardType_Toggles;
	public Image[] leaderboardType_Image;
	public Sprite[] leaderboardType_Selected;
	public Sprite[] leaderboardType_Unselected;

	public Button replayButton;

	/// <summary>
	/// Rebuilt on every OnEnable, so each showing of the screen gets a fresh sequence.
	/// </summary>
	public Sequence gameOverSequence;

	public Text leaderboardWaitingText;

	/// <summary>
	/// Created in Start, which Unity runs after the first OnEnable, so OnEnable must not touch it.
	/// </summary>
	private Tweener spinTweener;
	public GameObject fetchScoresGO;
	public RectTransform loadingAnimationImage;

	/// <summary>
	/// Flipped to true by the daily leaderboard event; it stops Update from restarting the spinner.
	/// </summary>
	private bool gotUpdatedLeaderboards;

	public float camDelay = 0.2f;

	public Image[] starHolders_CT;

	/// <summary>
	/// gutterHolderBG, dummyCrossTick and startPositions_Ticks are indexed by objective (0 to 2),
	/// while endPositions_Ticks is indexed by the star slot a mark flies to.
	/// </summary>
	public GameObject[] gutterHolderBG;
	public Image[] dummyCrossTick;
	public Vector3[] startPositions_Ticks;
	public Vector3[] endPositions_Ticks;

	public Image[] starHolders;
	public Sprite tickMarkSprite;
	public Sprite crossMarkSprite;
	public Sprite goldenStar;
	public Sprite noStar;
	public Sprite questionStar;

	/// <summary>
	/// Set by moveTicksToStars and read later by moveCrossesToStars and
	/// deactivateCrossesAndShowStars, so it must be final before those coroutines start.
	/// </summary>
	private int objectivesCompletedCount;

	[Header("VIbration Test")]
	public float durationTest = 0.5f;
	public float strengthTest = 10f;
	public int vibratoTest = 15;
	public float randomnessTest = 10;
	public bool snapping_test = false;
	public bool fadeOut_test = false;

	/// <summary>
	/// These four, with fadeOut_test, feed the cross shake in moveCrossesToStars; duration_test
	/// also sets how long that coroutine waits before splitting the crosses.
	/// </summary>
	public float duration_test;
	public Vector3 strength_test;
	public int vibrato_test;
	public float randomness_test;
	// Use this for initialization
	void Start () {
		// A linear full turn each second, looping with incremental rotation, created paused so
		// that Update can start it only when needed.
		spinTweener = loadingAnimationImage.DORotate(new Vector3(0,0,-360), 1f,RotateMode.FastBeyond360).SetEase(Ease.Linear).
		SetLoops(-1,LoopType.Incremental).Pause();
		gotUpdatedLeaderboards = false;
		fetchScoresGO.SetActive(false);
	}

	private void OnDisable(){
		// Unsubscribing here matches the subscription in OnEnable, so repeated enables never stack
		// handlers.
		SocialFeatures.onLeaderboardDataLoad_Daily -= SocialFeatures_onLeaderboardDataLoad_Daily;
	}

	private void OnEnable(){
		FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.GAME_OVER;
		SocialFeatures.onLeaderboardDataLoad_Daily += SocialFeatures_onLeaderboardDataLoad_Daily;
		// Sprites are chosen before the sequence is built, so the notification never shows a stale
		// verdict.
		updateNotificationElements ();
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE){
			// Hides the tick marks and resets their positions before the rewards panel fades in,
			// so they appear only when the tick animation reveals them.
			prepareForStarTickAnimation ();
		}
		screenTransitionPanel.gameObject.SetActive (false);
		screenTransitionPanel.alpha = 0f;
		gameOverSequence = DOTween.Sequence ().Pause();
		rewardsScreen.alpha = 0f;
		rewardsScreen.gameObject.SetActive (true);
		// updating the values of the UI
		gameOverNotification.SetActive (true);
		// From() makes the image start 341 units up at scale 3 and bounce into its scene position;
		// the camera shake is inserted at camDelay and the rewards fade at 1.5 seconds, all on one
		// timeline.
		gameOverSequence.Append(gameOverImage.DOLocalMoveY (341, 0.5f).SetEase(Ease.OutBounce).From()).
			Join(gameOverImage.DOScale(3,0.5f).SetEase(Ease.OutBounce).From()).
			Insert(camDelay,Camera.main.DOShakeRotation(durationTest,strengthTest,vibratoTest,randomnessTest,true)).
			Insert(1.5f,
				rewardsScreen.DOFade(1f,0.5f)
				.OnComplete(
					delegate{ 
						// Runs only after the rewards panel is fully visible, so the star
						// animations start on a visible panel.
						gameOverNotification.SetActive(false);
						if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE){
							startStarTickAnimation ();
							}
						if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY){
							playStarAnimationCT();
						}
					}
				)
		);
		// The sequence was created paused so it could be fully built first; toggling it here
		// starts playback.
		gameOverSequence.TogglePause();
		// Must run before updateUIElements, because updateRewards shows cointCountWon and
		// energyCountWon, which are set here.
		calculateRewards();// done only once when the result screen is appeared.
		updateUIElements();
		if(SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE){
			leaderboardGetter.loadAllLeaderboardData();
			event_Leaderboard("Leaderboard_load");
			// Selects the daily tab by default; this also logs a Tap_Daily event.
			onValueChanged_Daily(true);
		}
	}

	private void SocialFeatures_onLeaderboardDataLoad_Daily(){
		gotUpdatedLeaderboards = true;
		fetchScoresGO.SetActive(false);
	}
	void Update(){
		// Shows the spinner only while the leaderboard body is visible and no data has arrived;
		// the IsPlaying check stops the tween from restarting on every frame.
		if(SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE && leaderboardGetter.leaderboardBody.activeSelf &&
			!gotUpdatedLeaderboards && !spinTweener.IsPlaying() ){
			fetchScoresGO.SetActive(true);
			leaderboardWaitingText.text = "Updating";
			spinTweener.Restart();
		}
	}

	public void checkAchievementCompletion(){
		// Only levels 1, 5, 10, 15 and 20 report an achievement, and only when the user is logged
		// in; every other level falls through to default.
		switch (FullGameManager.instance.gameLevel.levelNumber) {
		case 1:
			if (SocialFeatures.isUserLoggedInPlayGameServices) {
				SocialFeatures.ReportAchievement("ACHIEVEMENT_ID_LEVEL_1", 100);
			}
			break;
		case 5:
			if (SocialFeatures.isUserLoggedInPlayGameServices) {
				SocialFeatures.ReportAchievement("ACHIEVEMENT_ID_LEVEL_5", 100);
			}
			break;
		case 10:
			if (SocialFeatures.isUserLoggedInPlayGameServices) {
				SocialFeatures.ReportAchievement("ACHIEVEMENT_ID_LEVEL_10", 100);
			}
			break;
		case 15:
			if (SocialFeatures.isUserLoggedInPlayGameServices) {
				SocialFeatures.ReportAchievement("ACHIEVEMENT_ID_LEVEL_15", 100);
			}
			break;
		case 20:
			if (SocialFeatures.isUserLoggedInPlayGameServices) {
				SocialFeatures.ReportAchievement("ACHIEVEMENT_ID_LEVEL_20", 100);
			}
			break;
		default:
			break;
		}
	}
	public void updateNotificationElements(){
		// Slot 2 is used in rewards mode whatever the result; in other modes a WIN uses slot 0 and
		// any other result uses slot 1.
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE) {
			gameOverImage.GetComponent<Image> ().sprite = gameOverMessages [2];
			verdictTextImage.sprite = gameOverMessages [2];
		} else {
			if (FullGameManager.instance.currentGameResult == FullGameManager.GameResult.WIN) {
				gameOverImage.GetComponent<Image> ().sprite = gameOverMessages [0];
				verdictTextImage.sprite = gameOverMessages [0];
			} else {
				gameOverImage.GetComponent<Image> ().sprite = gameOverMessages [1];
				verdictTextImage.sprite = gameOverMessages [1];
			} 
		}

	}

	public void updateUIElements(){
		// Champions trophy shows its star panel, rewards mode shows the leaderboard, and every
		// other mode shows the objectives with a win or loss background.
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY) {
			backgroundImage.sprite = wellPlayedSprite;
			championsTrophyGO.SetActive (true);
			objectivesGO.SetActive (false);
			leaderboardGO.SetActive (false);
			if (FullGameManager.instance.currentGameResult == FullGameManager.GameResult.WIN ) {
				event_GameOver ("Gamewin");
			} else {
				event_GameOver ("Gamelost");
			}
		} else if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE) {
			backgroundImage.sprite = wellPlayedSprite;
			championsTrophyGO.SetActive (false);
			objectivesGO.SetActive (false);
			leaderboardGO.SetActive (true);
		} else {
			if (FullGameManager.instance.currentGameResult == FullGameManager.GameResult.WIN) {
				event_GameOver ("Gamewin");
				backgroundImage.sprite = winSprite;
				// Achievements are checked only on a career win.
				checkAchievementCompletion ();
			} else {
				event_GameOver ("Gamelost");
				backgroundImage.sprite = lossSprite;
			}
			championsTrophyGO.SetActive (false);
			objectivesGO.SetActive (true);
			leaderboardGO.SetActive (false);
		}
		updateStats ();
		updateRewards ();
		// The champions trophy layout puts both panels 100 units higher (y 250 instead of 150).
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY) {
			rewardsRT.anchoredPosition = new Vector2 (-182, 250);
			statsRT.anchoredPosition = new Vector2 (182, 250);
		} else {
			rewardsRT.anchoredPosition = new Vector2 (-182, 150);
			statsRT.anchoredPosition = new Vector2 (182, 150);
		}
	}

	public void showFetchingAnimation(){
	}

	// updates the state and run count based on the scene type
	private void updateStats(){
		// Team totals are shown in these two modes; otherwise the first team player's figures are
		// shown. In both cases the strike rate is cast to int, so 137.8 is shown as "137".
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE || 
			SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY) {
			runsValue.text = FullGameManager.instance.teamRuns.ToString ();
			strikeRateValue.text = ((int)FullGameManager.instance.teamCurrentRunRate).ToString();
		}else {
			TeamPlayer firstPlayer = FullGameManager.instance.playerTeam.teamPlayers [0];
			runsValue.text = firstPlayer.Game_Runs.ToString ();
			strikeRateValue.text = ((int)firstPlayer.Game_StrikeRate).ToString ();
		}
	}


	// GIVES THE REWARDS AS PER THE TYPE OF SCENE
	private void calculateRewards(){
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY) {
			// maxOvers and difficulty choose a base amount, which is then scaled by stars; the
			// clamp keeps the result between 0 and 1600, the highest value in the table.
			this.cointCountWon = Mathf.Clamp (getCoinCountsToBeGivenCtMode (FullGameManager.instance.gameLevel.maxOvers, FullGameManager.instance.gameLevel.difficulty), 0, 1600);
			this.energyCountWon = 0;
		}else if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE) {
			// 40 or more runs gives 250 coins and fewer gives 20, both inside the 10 to 300 clamp.
			this.cointCountWon = Mathf.Clamp (getCoinCountsToBeGivenRewardMode(FullGameManager.instance.teamRuns), 10, 300);
			this.energyCountWon = 0;
		} else {
			if (FullGameManager.instance.currentGameResult == FullGameManager.GameResult.WIN) {
				this.cointCountWon = getCoinsCountToBeGivenCareerMode (FullGameManager.instance.gameLevel.starsAchieved_Temp);
				// The energy reward and the coin tiers come from levelCompResourceDict, keyed by
				// level number, so every career level needs an entry there.
				this.energyCountWon = PlayerManager.instance.levelCompResourceDict [FullGameManager.instance.gameLevel.levelNumber].energy;
			} else {
				this.cointCountWon = 0;
				this.energyCountWon = 0;
			}
		}

		// Coins go to the store, the won energy refills lives, and progress is saved; energy is 0
		// outside a career win.
		StoreManager.Give (StoreManager.COINS_ITEM_ID, cointCountWon);
		lm.refillMutipleLives (energyCountWon);
		//update changes
		PlayerManager.instance.saveProgress ();
	}

	private int getCoinCountsToBeGivenCtMode(int maxOvers,int difficulty){
		int retVal = 0;
		// checking which category the game was played with
		if (maxOvers == 10) {
			if (difficulty == 1) {
				retVal = 300;
			} else if (difficulty == 2) {
				retVal = 500;
			} else {
				retVal = 1000;
			}
		} else if (maxOvers == 15) {
			if (difficulty == 1) {
				retVal = 500;
			} else if (difficulty == 2) {
				retVal = 700;
			} else {
				retVal = 1200;
			}
		} else {
			if (difficulty == 1) {
				retVal = 800;
			} else if (difficulty == 2) {
				retVal = 1200;
			} else {
				retVal = 1600;
			}
		}

		// Stars come from the same runs-to-target ratio that playStarAnimationCT displays, so the
		// coins always match the stars shown.
		int starsAchieved = getStarsAchievedCT ();

		// checking performance in the game
		if (starsAchieved == 3) {
			return retVal;
		} else if (starsAchieved == 2) {
			// Example: a base of 700 with 2 stars passes (int)(700 * 0.7) = 490 to
			// CommonMethods.roundToUpwardsHundered.
			return CommonMethods.roundToUpwardsHundered((int)(retVal*0.7f));
		} else if (starsAchieved == 1) {
			return CommonMethods.roundToUpwardsHundered((int)(retVal*0.4f));
		} else {
			// With no stars, a flat 250 is given if at least five overs were completed.
			if (FullGameManager.instance.oversCompleted >= 5)
				return 250;
			return 0;
		}
	}

	private int getCoinCountsToBeGivenRewardMode(int runs){
		if (runs >= 40) {
			return 250;
		} else {
			return 20;
		}
	}
	// coins count to be given based on the star achieved in the level
	private int getCoinsCountToBeGivenCareerMode(int starsAchieved){
		// Three or more stars take the 3-star tier; fewer than one star gives nothing.
		if (starsAchieved >= 3) {
			return PlayerManager.instance.levelCompResourceDict [FullGameManager.instance.gameLevel.levelNumber].tokens_3_Star;
		} else if (starsAchieved == 2) {
			return PlayerManager.instance.levelCompResourceDict [FullGameManager.instance.gameLevel.levelNumber].tokens_2_Star;
		} else if (starsAchieved == 1) {
			return PlayerManager.instance.levelCompResourceDict [FullGameManager.instance.gameLevel.levelNumber].tokens_1_Star;
		} else {
			return 0;
		}
	}

	private void updateRewards(){
		coinValue.text = cointCountWon.ToString ();

		energyValue.text = energyCountWon.ToString ();
	}

	public void onClickBackHome(){
		event_GameOver ("Next");
		startScreenTransition ("MainMenu");
		showInterstitialAd ();

	}

	private void checkEnergyBalance(){
		if(StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID) >= 1){
			replayButton.interactable = true;
		}else {
			replayButton.interactable = false;
		}
	}

	/// <summary>
	/// A life is taken only when lm.canPlay() allows it; otherwise the energy out-of-resource popup
	/// is shown and the scene stays.
	/// </summary>
	public void onClickReplayLevel(){
		if(lm.canPlay()){
			lm.looseOneLife();
			event_GameOver ("Retry");
			startScreenTransition ("Arcade-V1");
			showInterstitialAd ();
		}else{
			outOfResource_UI.showOutOfResource (OutOfResource_UI.MessageType.ENERGY);
		}
	}

	public void startScreenTransition(string levelName){
		screenTransitionPanel.gameObject.SetActive (true);
		// The scene loads only once the panel is fully opaque. The fade uses scaled time by
		// default, so if showInterstitialAd sets timeScale to 0 the load waits until timeScale
		// rises again.
		screenTransitionPanel.DOFade (1f, 0.5f).
			OnComplete (delegate{
				SceneManager.LoadScene (levelName);
			});
	}

	private void showInterstitialAd(){
		// Nothing happens unless NSDK reports ready; when it does, time is frozen and the cutscene
		// flag is cleared before the ad is shown.
		if (NSDK.instance.IsReady ()) {
			CutsceneManager.instance.isInterstitalClosed = false;
			Time.timeScale = 0f;
			NSDK.instance.ShowInterstitial ();
		}
	}

	/// <summary>
	/// The daily toggle selects leaderboard 2, weekly selects 1 and monthly selects 0, while image
	/// slots run the other way (daily is slot 0). The event is logged on both select and deselect.
	/// </summary>
	public void onValueChanged_Daily(bool selected){
		changeImage (0, selected);
		if (selected) {
			leaderboardGetter.showLeaderboard(2);
		}
		event_Leaderboard("Tap_Daily");
	}
	public void onValueChanged_Weekly(bool selected){
		changeImage (1, selected);
		if (selected) {
			leaderboardGetter.showLeaderboard(1);
		}
		event_Leaderboard("Tap_Weekly");
	}
	public void onValueChanged_Monthly(bool selected){
		changeImage (2, selected);
		if (selected) {
			leaderboardGetter.showLeaderboard(0);
		}
		event_Leaderboard("Tap_Monthly");
	}

	/// <summary>
	/// pos indexes leaderboardType_Image, leaderboardType_Selected and leaderboardType_Unselected
	/// together, so the three arrays must line up.
	/// </summary>
	private void changeImage(int pos,bool selected){
		if (selected) {
			leaderboardType_Image [pos].sprite = leaderboardType_Selected [pos];
		} else {
			leaderboardType_Image [pos].sprite = leaderboardType_Unselected [pos];
		}
	}

	private void playStarAnimationCT(){
		StartCoroutine (actualStarAnimationCT (getStarsAchievedCT ()));
	}

	private IEnumerator actualStarAnimationCT(int starsAchieved){
		// One star is shown every 0.3 seconds; star i is golden when starsAchieved is at least
		// i+1. Example: 2 stars gives golden, golden, empty.
		for (int i = 0; i < 3; i++) {
			yield return new WaitForSeconds (0.3f);
			starHolders_CT [i].sprite = (starsAchieved < (i+1)) ? noStar : goldenStar;
		}
	}



	private int getStarsAchievedCT(){
		// Runs divided by target as a float. Example: 84 runs against 120 gives 0.7, which is 2
		// stars. A target of 0 gives infinity (3 stars) when there are runs, and NaN (0 stars)
		// when there are none.
		float performance = (float)FullGameManager.instance.teamRuns / FullGameManager.instance.targetToChase;
		if (performance >= 1f) {
			return 3;
		} else if (performance >= 0.7f) {
			return 2;
		} else if (performance >= 0.4f) {
			return 1;
		} else {
			return 0;
		}
	}
	/////// star tick animation
	public bool[] tickStatus = new bool[3];
	public void prepareForStarTickAnimation(){
		// A fresh array on each preparation, so results from an earlier match cannot leak into
		// this one.
		tickStatus = new bool[3];
		resetAllPositions ();
		changeImagesToCorrectSprites ();
	}

	private void resetAllPositions(){
		for (int i = 0; i < 3; i++) {
			dummyCrossTick [i].rectTransform.anchoredPosition = startPositions_Ticks [i];
			dummyCrossTick [i].gameObject.SetActive (false);
			gutterHolderBG [i].SetActive (true);
		}
	}

	private void changeImagesToCorrectSprites(){
		// Each objective gets a tick or cross sprite, and every star holder starts as a question
		// star until the animation settles it.
		if (FullGameManager.instance.objectiveChecker (FullGameManager.instance.gameLevel.star1_matchObjective,FullGameManager.instance.gameLevel.star1_matchObjectiveValue)) {
			dummyCrossTick [0].sprite = tickMarkSprite;
			tickStatus [0] = true;
		} else {
			dummyCrossTick [0].sprite = crossMarkSprite;
			tickStatus [0] = false;
		}

		if (FullGameManager.instance.objectiveChecker (FullGameManager.instance.gameLevel.star2_matchObjective,FullGameManager.instance.gameLevel.star2_matchObjectiveValue)) {
			dummyCrossTick [1].sprite = tickMarkSprite;
			tickStatus [1] = true;
		} else {
			dummyCrossTick [1].sprite = crossMarkSprite;
			tickStatus [1] = false;
		}

		if (FullGameManager.instance.objectiveChecker (FullGameManager.instance.gameLevel.star3_matchObjective,FullGameManager.instance.gameLevel.star3_matchObjectiveValue)) {
			dummyCrossTick [2].sprite = tickMarkSprite;
			tickStatus [2] = true;
		} else {
			dummyCrossTick [2].sprite = crossMarkSprite;
			tickStatus [2] = false;
		}

		foreach (Image star in starHolders) {
			star.sprite = questionStar;
		}
	}

	private void startStarTickAnimation(){
		StartCoroutine (actualStarTickAnimation ());
	}
	// do the whole animation stuff
	private IEnumerator actualStarTickAnimation(){
		// Timeline from the start: marks appear at 0, 0.2 and 0.4 s. Ticks move at 1.1 s, turn
		// into stars at 1.5 s, crosses move at 1.9 s and are settled at 2.3 s. Each step relies on
		// the earlier one having set its state.
		for (int i = 0; i < 3; i++) {
			dummyCrossTick [i].gameObject.SetActive (true);
			gutterHolderBG [i].SetActive (false);
			yield return new WaitForSeconds (0.2f);
		}
		yield return new WaitForSeconds (0.5f);
		StartCoroutine (moveTicksToStars ());
		yield return new WaitForSeconds (0.4f);
		StartCoroutine (deactivateTicksAndShowStars ());
		yield return new WaitForSeconds (0.4f);
		StartCoroutine (moveCrossesToStars ());
		yield return new WaitForSeconds (0.4f);
		StartCoroutine (deactivateCrossesAndShowStars ());
	}

	private IEnumerator moveTicksToStars(){
		objectivesCompletedCount = 0;
		for (int i = 0; i < 3; i++) {
			if (tickStatus [i]) {
				// Passed ticks fill star slots from the left in order. Example: with results
				// {false, true, true}, tick 1 goes to slot 0 and tick 2 to slot 1, leaving the
				// count at 2.
				dummyCrossTick [i].rectTransform.DOAnchorPos (endPositions_Ticks [objectivesCompletedCount], 0.5f);
				objectivesCompletedCount++; 
				yield return new WaitForSeconds (0.2f);
			}
		}
	}

	private IEnumerator deactivateTicksAndShowStars(){
		int starNumber = 0;
		// Golden stars are placed left to right in the same order moveTicksToStars used, so each
		// tick lands on the slot it flew to.
		if (tickStatus [0]) {
			dummyCrossTick [0].gameObject.SetActive (false);
			starHolders [starNumber].sprite = goldenStar;
			starNumber++;
			yield return new WaitForSeconds (0.2f);
		}
		if (tickStatus [1]) {
			dummyCrossTick [1].gameObject.SetActive (false);
			starHolders [starNumber].sprite = goldenStar;
			starNumber++;
			yield return new WaitForSeconds (0.2f);
		}
		if (tickStatus [2]) {
			dummyCrossTick [2].gameObject.SetActive (false);
			starHolders [starNumber].sprite = goldenStar;
			starNumber++;
		}
	}

	private IEnumerator moveCrossesToStars(){
		// The gathering point sits 105 units below the middle star slot.
		Vector2 centerPosition = new Vector2 (0, endPositions_Ticks [1].y - 105);
		// When nothing passed, each cross returns to its own slot i, matching the slot
		// deactivateCrossesAndShowStars then empties.
		if (objectivesCompletedCount == 0) {
			for (int i = 0; i < 3; i++) {
				if (!tickStatus [i]) {
					dummyCrossTick [i].rectTransform.DOAnchorPos (endPositions_Ticks [i], 0.5f);
					yield return new WaitForSeconds (0.2f);
				}
			}
		} else {
			// If the first objective failed but another passed, all the crosses gather at a point
			// 105 units below slot 1, shake, then split toward slots 0 and 2 while cross 0 drops
			// into slot 1. Crosses 1 and 2 are forced to the cross sprite and hidden first, so they
			// can be reused for the split even if their objective passed. A slot that already
			// holds a golden star keeps it.
			if (!tickStatus [0]) {
				dummyCrossTick [0].rectTransform.DOAnchorPos (centerPosition, 0.3f);
				dummyCrossTick [1].gameObject.SetActive (false);
				dummyCrossTick [1].sprite = crossMarkSprite;
				dummyCrossTick [1].rectTransform.anchoredPosition = centerPosition;
				dummyCrossTick [2].gameObject.SetActive (false);
				dummyCrossTick [2].sprite = crossMarkSprite;
				dummyCrossTick [2].rectTransform.anchoredPosition = centerPosition;
				yield return new WaitForSeconds (0.3f);
				dummyCrossTick [0].rectTransform.DOShakeScale (duration_test, strength_test,vibrato_test,randomness_test,fadeOut_test);
				yield return new WaitForSeconds (duration_test - 0.2f);
				dummyCrossTick [1].gameObject.SetActive (true);
				dummyCrossTick [1].rectTransform.DOLocalMoveX (endPositions_Ticks[0].x, 0.5f).SetEase(Ease.OutElastic);
				dummyCrossTick [2].gameObject.SetActive (true);
				dummyCrossTick [2].rectTransform.DOLocalMoveX (endPositions_Ticks[2].x, 0.5f).SetEase(Ease.OutElastic);
				yield return new WaitForSeconds (0.9f);
				// With at least one objective passed here, slot 0 already holds a golden star, so
				// this check leaves it alone.
				dummyCrossTick [1].rectTransform.DOAnchorPos (endPositions_Ticks[0],0.1f).OnComplete (delegate {
					dummyCrossTick [1].gameObject.SetActive (false);
					if (objectivesCompletedCount <= 0)
						starHolders[0].sprite = noStar;
				});
				yield return new WaitForSeconds (0.2f);
				// Slot 1 is emptied only when just one objective passed, as slot 1 then has no
				// golden star.
				dummyCrossTick [0].rectTransform.DOAnchorPos (endPositions_Ticks[1], 0.1f).OnComplete (delegate {
					dummyCrossTick [0].gameObject.SetActive (false);
					if (objectivesCompletedCount <= 1)
						starHolders [1].sprite = noStar;
				});
				yield return new WaitForSeconds (0.2f);
				// At most two objectives can pass when objective 0 failed, so slot 2 never holds a
				// golden star and is always emptied.
				dummyCrossTick [2].rectTransform.DOAnchorPos (endPositions_Ticks[2], 0.1f).OnComplete (delegate {
					dummyCrossTick [2].gameObject.SetActive (false);
					starHolders [2].sprite = noStar;
				});
				yield return new WaitForSeconds (0.9f);
			} else {
				// Objective 0 passed, so failed crosses take the slots right after the golden
				// ones. Example: {true, false, true} leaves the count at 2, and cross 1 goes to
				// slot 2.
				int tempStarPosition = objectivesCompletedCount;
				for (int i = 1; i < 3; i++) {
					if (!tickStatus [i]) {
						dummyCrossTick [i].rectTransform.DOAnchorPos (endPositions_Ticks [tempStarPosition],0.5f);
						tempStarPosition++;
						yield return new WaitForSeconds (0.2f);
					}
				}
			}

		}
	}

	private IEnumerator deactivateCrossesAndShowStars(){
		// This starts only 0.4 s after moveCrossesToStars, so it handles only the cases where that
		// coroutine just moved crosses into place; when objective 0 failed but another passed, the
		// callbacks in moveCrossesToStars set the stars themselves.
		if (objectivesCompletedCount == 0) {
			for (int i = 0; i < 3; i++) {
				if (!tickStatus [i]) {
					starHolders [i].sprite = noStar;
					dummyCrossTick [i].gameObject.SetActive (false);
					yield return new WaitForSeconds (0.2f);
				}
			}
		} else {
			// Empty stars continue from the first slot after the golden ones, in the same order
			// moveCrossesToStars used.
			int tempStarPosition = objectivesCompletedCount;
			if (tickStatus [0]) {
				if (!tickStatus [1]) {
					starHolders [tempStarPosition].sprite = noStar;
					tempStarPosition++;
					dummyCrossTick [1].gameObject.SetActive (false);
					yield return new WaitForSeconds (0.2f);
				}
				if (!tickStatus [2]) {
					starHolders [tempStarPosition].sprite = noStar;
					dummyCrossTick [2].gameObject.SetActive (false);
				}
			}
		}
	}
		

	public void event_GameOver(string action){
		// Each key is added once, since Dictionary.Add throws on a duplicate key; champions trophy
		// mode adds four extra fields before the shared tail.
		Dictionary<string,string> eventParams = new Dictionary<string, string>();
		eventParams.Add ("Game_Date", SydaTec.NAZARASDK.Util.getCurrentDate ());
		eventParams.Add ("Game_Time", SydaTec.NAZARASDK.Util.getCurrentTime ());
		eventParams.Add ("Game_Version", SydaTec.NAZARASDK.Util.getAppVersion ());
		eventParams.Add ("User_id", SydaTec.NAZARASDK.Util.getUserId ());
		eventParams.Add ("Action", action);
		eventParams.Add ("Level", FullGameManager.instance.gameLevel.levelNumber.ToString());
		eventParams.Add ("Mode", SuperGameManager.instance.currentGame.ToString());
		if(SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY){
			eventParams.Add ("Difficulty_Level", FullGameManager.instance.gameLevel.difficulty.ToString());
			eventParams.Add ("OversSelected", FullGameManager.instance.gameLevel.maxOvers.ToString());
			eventParams.Add ("Runs_Scored", FullGameManager.instance.teamRuns.ToString());
			eventParams.Add ("OversPlayed", FullGameManager.instance.oversCompleted.ToString());
		}
		eventParams.Add ("Lifetime_Session_Number", SydaTec.NAZARASDK.Util.getLifeTimeSessionNumber ().ToString ());
		eventParams.Add ("Lifetime_Day", SydaTec.NAZARASDK.Util.getLifeTimeDay ().ToString ());
		eventParams.Add ( "Currency", StoreManager.GetBalance (StoreManager.COINS_ITEM_ID).ToString());
		// The same parameter set goes to both analytics calls under the name Game_Over.
		Analytics.TDLogEvent ("Game_Over", eventParams);
		Analytics.FlurryLogEvent ("Game_Over", eventParams);
	}

	public void event_Leaderboard(string action){
		Dictionary<string,string> eventParams = new Dictionary<string, string>();
		eventParams.Add ("Game_Date", SydaTec.NAZARASDK.Util.getCurrentDate ());
		eventParams.Add ("Game_Time", SydaTec.NAZARASDK.Util.getCurrentTime ());
		eventParams.Add ("Game_Version", SydaTec.NAZARASDK.Util.getAppVersion ());
		eventParams.Add ("User_id", SydaTec.NAZARASDK.Util.getUserId ());
		eventParams.Add ("Action", action);
		// Scene is fixed to GameScene, since this screen is only shown there; the rest mirrors the
		// fields of event_GameOver.
		eventParams.Add ("Scene", "GameScene");
		eventParams.Add ("Lifetime_Session_Number", SydaTec.NAZARASDK.Util.getLifeTimeSessionNumber ().ToString ());
		eventParams.Add ("Lifetime_Day", SydaTec.NAZARASDK.Util.getLifeTimeDay ().ToString ());
		eventParams.Add ( "Currency", StoreManager.GetBalance (StoreManager.COINS_ITEM_ID).ToString());
		Analytics.TDLogEvent ("Leaderboard", eventParams);
		Analytics.FlurryLogEvent ("Leaderboard", eventParams);
	}
}
