/*
 * Runs a single-batsman cricket innings. startIdle (or startTutorialIdle in the tutorial) sets up
 * each ball, and the result arrives through ballConnected and ballConnectedDelayed. instanceEnd
 * then scores the ball, ticks powerups and missions, and either calls gameNotEnded for the next
 * ball or opens the extra-life panel on a wicket. ballNumber wraps every six balls; at zero,
 * gameNotEnded picks a bowler through setupBowler and shows the break panel, which playNextBall
 * leaves. The game type in StaticStates decides whether the innings ends in endGame,
 * endChallengeSendGame or endChallengeAcceptGame, and runs, balls, streaks and powerup flags are
 * shared fields that these calls read and reset in turn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ArcadeGameManager : MonoBehaviour
{
	/// <summary>
	/// Kind of dismissal kept in currentOutType. Numbering starts at 1, so a field still at its
	/// default 0 matches no member.
	/// </summary>
	public enum OutType
	{
		CATCH = 1,
		STUMP,
		LBW,
		NOT_OUT
	}

	/// <summary>
	/// Outcome of an accepted challenge, set by checkChallengeAcceptResult and instanceEnd.
	/// Numbering starts at 1, so myGameResult holds 0, matching no member, until it is first set;
	/// endChallengeAcceptGame's final branch treats such a value like NO_RSULT and shows a draw.
	/// </summary>
	public enum GameResult
	{
		LOSS = 1,
		DRAW,
		WIN,
		NO_RSULT
	}

	/// <summary>
	/// A new powerup is offered once ballsSincePowerup exceeds this. startIdle rerolls it to 3..7
	/// after each offer, and activatePowerup sets it from the length of the powerup just taken.
	/// </summary>
	public int gapBetweenPowerups = 3;

	public CameraScript2 camera2;

	public BatsmanController batsman1;

	public Deliveries1 spinDelivery1;

	public BallColliderDetect ballColliderDetect;

	public BowlerController bowler1;

	public Stump1 stump1;

	public Ball3 ball3;

	public BodyHit1 bodyHit1;

	public Fielders3Controller fielders3Controller;

	public WicketkeeperController wicketkeepr1;

	public NonStriker1 nonStriker1;

	public BowlerDeliveriesV2 bowlerDeliveries;

	public FormControl formControl;

	public FlashText flashTextScript;

	public BounceIndicator1 bouceIndicator;

	public Button pauseButton;

	public GameObject breakPanel;

	public GameObject inGameControlsPanel;

	public GameObject rewardsPanel;

	public GameObject extraLifePanel;

	public GameObject tutorialPanel;

	public Text playerNameHeaderBP;

	public Text opponentNameBP;

	public Text playerNameBP;

	public Text playerRunsInBallsBP;

	public Text battingStyleBP;

	public Text bowlerNameBP;

	public Text bowlingStyleBP;

	public Image userProfilePictureBP;

	public Image bowlingDirectionBP;

	public Text playerNameUI;

	public Image userProfilePicture;

	public Text playerRunsUI;

	public Text bowlingStyle;

	public Text strikeRateUI;

	public Text[] UIBallRunsUI;

	public Text currentScoreUI;

	public Text highScoreUI;

	public Text rhsTopLabel;

	public Text rhsBottomLabel;

	/// <summary>
	/// Innings totals. myBallsFaced is raised when a ball is set up, before its outcome, so during
	/// a ball it already counts that ball.
	/// </summary>
	public int myRuns;

	public int myBallsFaced;

	public float myStrikeRate;

	public int arcadeHighScore;

	public int currentScore;

	/// <summary>
	/// Runs from the current ball: 0 to 6, or -1 for a wicket. updateScoreBoard prints -1 as "W",
	/// instanceEnd treats any positive value as picking up an offered powerup, and the tutorial
	/// repeats its first ball when this is 0 or below.
	/// </summary>
	public int eachBallRunAdd;

	public float formFillAmount;

	/// <summary>
	/// True when formFillAmount is 0.2 or below at ball setup. A body hit then counts as LBW, and
	/// the flag is passed to the batsman and fielders for that ball.
	/// </summary>
	public bool lowForm;

	public bool outFlag;

	/// <summary>
	/// Arms the milestone celebration. instanceEnd sets it when myRuns % 50 is above 5, then fires
	/// and clears it on the first later ball where myRuns % 50 is 0..5. Example: 48 runs arms it,
	/// and a six to 54 gives 4 and celebrates.
	/// </summary>
	public bool centuryAnimationCheck;

	public OutType currentOutType;

	/// <summary>
	/// Code from bowlerDeliveries, or from the tutorial table, that every on-field component
	/// receives. startIdle maps its numeric range to speed, spin and inverse-timing flags, and
	/// setSwingDirectionImage maps single values to an arrow.
	/// </summary>
	public int deliveryNumber;

	public float deliverySpeed;

	private bool spinBowler;

	private bool inverseTiming;

	/// <summary>
	/// Position in the current six-ball over, wrapped to 0 after the sixth ball, so 0 means either
	/// no ball yet or the over's last ball. updateScoreBoard and getExtraLife use myBallsFaced to
	/// tell these two cases apart.
	/// </summary>
	public int ballNumber;

	/// <summary>
	/// Runs added this over. setupBowler reads it, with 10 or more changing the bowler, and then
	/// zeroes it.
	/// </summary>
	public int runsScoredInOver;

	public bool OTW;

	/// <summary>
	/// setupBowler pairs number 1 and 3 with type "F", 2 with "OS" and 4 with "LS".
	/// </summary>
	private int currentBowlerNumber;

	private string currentBowler;

	/// <summary>
	/// Six-entry speed table filled in Start according to the game number; startIdle reads only
	/// indexes 2, 3 and 5.
	/// </summary>
	private float[] speeds;

	/// <summary>
	/// Streak state for consecutive boundaries. A six extends or starts the six streak and ends the
	/// four streak, and a four does the reverse; boundaryMultiplierCount counts back-to-back
	/// boundaries of either kind. Example: 6, 6, 4 gives sixMultiplierCount 2, fourMultiplierCount
	/// 1 and boundaryMultiplierCount 3.
	/// </summary>
	public bool sixMultiplierOn;

	public int sixMultiplierCount;

	public bool fourMultiplierOn;

	public int fourMultiplierCount;

	public bool boundaryMultiplierOn;

	public int boundaryMultiplierCount;

	public float currentRunRate;

	public float requiredRunRate;

	public int targetLeft;

	private int lastOverRuns;

	private int lastOverRunsTemp;

	/// <summary>
	/// Effect flags, one per powerupNumber 1, 2 and 3, set in activatePowerup and all cleared in
	/// deactivatePowerup. timingActivated is passed to the batsman each ball, freeHitActivated
	/// raises form in startIdle, and biActivted marks the tutorial powerup as taken.
	/// </summary>
	public bool timingActivated;

	public bool biActivted;

	public bool freeHitActivated;

	public InAudioNode gameMusic;

	public InAudioNode shot6;

	public InAudioNode shot4;

	public InAudioNode shot3;

	public InAudioNode shot2;

	public InAudioNode shot1;

	public InAudioNode shotLateCut;

	public InAudioNode howazzat;

	public InAudioNode crowdBoundary;

	public InAudioNode randomCrowdChatter;

	public InAudioNode crowdMissOoh;

	public InAudioNode crowdCenturyClapping;

	public InAudioNode buttonPress;

	public bool vibrationOff;

	public ParticleSystem playerPowerParticle;

	public bool rightArmBowler;

	public string bowlerDescription;

	private bool newHighScore;

	private bool centuryScored;

	public Text rewardPanelHeading;

	public Text runsScoredRP;

	public Text strikeRateRP;

	public Text multiplierRP;

	public Text currentScoreRP;

	public Text hiScoreRP;

	public Text coinsCurrencyEarnedRP;

	public Text medalCurrencyEarnedRP;

	public Text boundaryCashRP;

	public Text bonusRP;

	public GameObject misisonNotifierRP;

	public Text missionNameRP;

	public CanvasGroup misisonNameRPCG;

	public InAudioNode moneyCounter;

	public List<string> lifetimeMissionsCompletedList = new List<string>();

	public GameObject challengeRP;

	public Text endGameMessageCRP;

	public Text headingCRP;

	public Image headingBgCRP;

	public Text matchFeeCRPText;

	public Text challengeFeeCRPText;

	public Text totalFeeCRPText;

	public Text medalCurrencyEarnedCRP;

	public int matchFeeCRP;

	public int challengeFeeCRP;

	public int totalFeeCRP;

	public GameObject tbdCRP;

	public GameObject totalFeeCRP_GO;

	public GameObject missionStarsCRP_GO;

	public GameObject misisonNotifierCRP;

	public Text missionNameCRP;

	public CanvasGroup misisonNameCRP_CG;

	/// <summary>
	/// Times the extra-life panel has opened this innings. The medal price doubles with each
	/// opening, and the video option is offered only on the first.
	/// </summary>
	private int extraLifePanelCount;

	private int totalMedalCount;

	private int requiredMedalCount;

	/// <summary>
	/// Rewarded videos started this innings; once one is counted, the video option stays disabled
	/// on later panels.
	/// </summary>
	private int videoSeenCount;

	public Text totalMedalCountText;

	public Button watchVideoButton;

	public Button watchVideoBgButton;

	public Button consumeMedalButton;

	public Button consumeMedalBgButton;

	public Text requiredMedalCountText;

	public GameObject extraLifeInsufficientFunds;

	public Image umpireImage;

	public Sprite umpireNormal;

	public Sprite umpireDecisionCancel;

	public Sprite umpireDecisionContinue;

	public Text playerMessageSaveMe;

	public PowerObject powerupScript;

	/// <summary>
	/// Balls since the last offer or pickup. addMyBallsFaced counts it up, and startIdle compares
	/// it with gapBetweenPowerups.
	/// </summary>
	public int ballsSincePowerup;

	public int powerupNumber;

	public bool powerupActivated;

	/// <summary>
	/// Balls left on the active powerup. It starts at ballFills.Length, and each instanceEnd hides
	/// the fill at the new count, so the fills empty from the highest index down.
	/// </summary>
	public int powerupActivatedCount;

	/// <summary>
	/// An offered powerup lasts one ball: instanceEnd activates it if that ball scored runs and
	/// hides it otherwise.
	/// </summary>
	public bool powerupAvailable;

	public GameObject[] ballFills;

	public Sprite timingIcon;

	public Sprite freeHitIcon;

	public Sprite bounceIcon;

	public Image currentPowerupImage;

	public RectTransform currentPowerupSun;

	public GameObject currentPowerupHolder;

	public GameObject powerupCountBg;

	private Tweener bgTween;

	public InAudioNode crowdCheering;

	public InAudioNode powerupAppear;

	public InAudioNode powerupPickedUp;

	public GameObject textNotificationGO;

	public Text textNotification;

	public RectTransform powerupNotificationRT;

	public Text powerupNotification;

	private Tweener powerupNotificationTween;

	public Text swingAssistCount;

	public Button swingAssistBtn;

	public GameObject swingAssistIcon;

	public GameObject directionImageGO;

	public Image directionImage;

	public Sprite left;

	public Sprite straight;

	public Sprite right;

	public bool swingActivated;

	/// <summary>
	/// Counted down once per ball in instanceEnd while swing is active; at zero,
	/// deactivateSwingPowerup hides the arrow.
	/// </summary>
	private int swingBallCount;

	public GameObject missionCompletionPanel;

	public Text achievementName;

	public InAudioNode missionComplete;

	private Sequence missionCompletionSequence;

	private RectTransform missionPanelRt;

	private CanvasGroup missionPanelCg;

	public GameObject runsMission3dText;

	public TextMesh runMission3DTextMesh;

	/// <summary>
	/// Set once the runs target is met this innings, which stops further run-mission checks in
	/// checkEveryBallMissionCompletionStatus.
	/// </summary>
	private bool runMissionCompleted;

	public Text runMissionBP;

	public GameObject runMissionStarsGO;

	public Text runMissionStarsBP;

	public GameObject checkMark;

	public GameObject crossMark;

	public GameObject runMissionCompletionShine;

	private Tweener runMissionShineTween;

	/// <summary>
	/// Runs and balls of the current target, overwritten by setupRunsMission. Accepting a challenge
	/// gives the opponent's score and 30 balls, sending one gives 0 runs and 30 balls, and arcade
	/// takes the entry from the player's mission list.
	/// </summary>
	public int runsMissionRunTarget = 200;

	public int runsMissionBallsTarget = 1;

	/// <summary>
	/// Countdown copies shown on the 3D text. updateRunMission3DText removes each ball's runs and
	/// one ball, and updateHighScoreTarget replaces both with the figures for chasing the high
	/// score.
	/// </summary>
	private int tempRunTarget;

	private int tempBallsTarget;

	/// <summary>
	/// Working values for updateHighScoreTarget's search. Every pass of its loop rewrites them
	/// before they are read.
	/// </summary>
	private int newCalcHighScore;

	private int whileLoopTime;

	private float assumedStrikeRate = 100f;

	private int effectiveRuns = 100;

	private int effectiveBalls = 100;

	private int effectiveStrikeRate = 100;

	private int totalRuns = 100;

	private int totalBalls = 100;

	/// <summary>
	/// True when the last search found a reachable chase. It switches the 3D text to "for hi-score"
	/// wording and keeps per-ball updates going in checkEveryBallMissionCompletionStatus; a skipped
	/// search leaves it as it was.
	/// </summary>
	private bool highScoreReqdRateShown;

	private int newRunsForHighScore;

	private int newBallsForHighScore;

	public Text tutorialMessage;

	public RectTransform tutorialMsgRT;

	/// <summary>
	/// Tutorial form pinning: while controlForm is set, startTutorialIdle moves form to
	/// currentFormAmount before each ball.
	/// </summary>
	private bool controlForm;

	private float currentFormAmount = 0.8f;

	private bool powerupTaken;

	/// <summary>
	/// Ball count at the tutorial's latest powerup offer. The later popups are keyed to one, two,
	/// three and four balls after it.
	/// </summary>
	public int currentMyBallFaced = 10;

	private bool lowFormWarning;

	public GameObject gotItButton;

	public GameObject gotItBtnSwingAssist;

	public GameObject gotItBtnSuperShot;

	public GameObject buttonFrames;

	public GameObject powerupPointer;

	public GameObject powerupBalancePointer;

	public GameObject formBarPointer;

	public GameObject swingAssistPointer;

	public GameObject superShotPointer;

	public Selectable offSideButton;

	public Selectable onSideButton;

	public GameResult myGameResult;

	private bool superShotNotPlayed = true;

	/// <summary>
	/// One-shot tutorial flags; each popup clears its flag so it appears only once.
	/// </summary>
	private bool showNotHitting = true;

	private bool showLowForm = true;

	public float ratingScoreThreshold = 100f;

	/// <summary>
	/// Sets up only in the CLRC game mode: bowler, HUD and missions, the first break panel, and
	/// crowd noise. Play begins when the player leaves the break panel through playNextBall.
	/// </summary>
	private void Start()
	{
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CLRC)
		{
			setupGame();
			updateOverChangeScoreBoard();
			updateScoreBoard();
			wicketkeepr1.startIdle(1, true);
			StartCoroutine(flashTextScript.breakPanelAnim(breakPanel, inGameControlsPanel));
			initializeTweens();
			InAudio.Play(gameObject, randomCrowdChatter);
			// Flags a rating prompt on every fifth game after the first (games 5, 10, 15 and so
			// on) unless the player opted out.
			if (StaticStates.instance.gameNumber % 5 == 0 && !StaticStates.instance.player.ratingNever && StaticStates.instance.gameNumber > 1)
			{
				StaticStates.instance.player.timeToShowRating = true;
			}
			// The two tables differ only at indexes 2 and 5. Games numbered below 6 use 1 and 1.6
			// there, and later games use 1.1 and 1.8, so the deliveries that read those slots get
			// quicker.
			if (StaticStates.instance.gameNumber < 6)
			{
				speeds = new float[6] { 0.8f, 0.9f, 1f, 1.5f, 1.6f, 1.6f };
			}
			else
			{
				speeds = new float[6] { 0.8f, 0.9f, 1.1f, 1.5f, 1.6f, 1.8f };
			}
		}
	}

	/// <summary>
	/// Builds reusable tweens once. The mission sequence is paused and not auto-killed so it can be
	/// restarted for every completion: a short slide to y -3, a fade out starting at 1.2 s, then
	/// the panel is deactivated. The notification tween uses From, so it slides in from x 200 to
	/// the panel's own position.
	/// </summary>
	private void initializeTweens()
	{
		missionPanelRt = missionCompletionPanel.GetComponent<RectTransform>();
		missionPanelCg = missionCompletionPanel.GetComponent<CanvasGroup>();
		missionCompletionSequence = DOTween.Sequence().Pause().SetAutoKill(false)
			.Append(missionPanelRt.DOAnchorPos(new Vector2(0f, -3f), 0.1f).SetEase(Ease.Linear))
			.Insert(1.2f, missionPanelCg.DOFade(0f, 0.2f))
			.OnComplete(delegate
			{
				missionCompletionPanel.SetActive(false);
			});
		powerupNotificationTween = powerupNotificationRT.DOAnchorPosX(200f, 0.3f).From().SetEase(Ease.OutBack)
			.SetAutoKill(false)
			.Pause();
	}

	/// <summary>
	/// Resets the innings counters and fills the break panel and HUD. setupBowler runs first so
	/// bowlingStyle can show currentBowler. Tutorial mode gets fixed names and text, no missions
	/// and no pause button.
	/// </summary>
	private void setupGame()
	{
		setupBowler();
		// formChange takes a change and returns the resulting level, which is stored in
		// formFillAmount.
		formFillAmount = formControl.formChange(0.5f);
		vibrationOff = PlayerPrefs.GetInt("VibrationOff") == 1;
		myRuns = 0;
		myBallsFaced = 0;
		myStrikeRate = 0f;
		eachBallRunAdd = -1;
		if (!StaticStates.instance.player.tutorialMode)
		{
			setupRunsMission();
			if (StaticStates.instance.player.playerName != null)
			{
				playerNameHeaderBP.text = CommonMethods.playerNameShorten(StaticStates.instance.player.playerName, 10);
				playerNameBP.text = CommonMethods.playerNameShorten(StaticStates.instance.player.playerName, 10);
				playerNameUI.text = CommonMethods.playerNameShorten(StaticStates.instance.player.playerName, 7).ToUpper();
			}
			else
			{
				playerNameHeaderBP.text = "Andy";
				playerNameBP.text = "Andy";
				playerNameUI.text = "Andy";
			}
			opponentNameBP.text = StaticStates.instance.opponentTeam.fullName;
			playerRunsInBallsBP.text = "0* (0)";
			battingStyleBP.text = "RHB";
			// The 128x128 crop is taken only when the loaded texture is taller than 127 pixels;
			// otherwise the profile sprites are left as they were.
			Texture2D profileTexture = new Texture2D(128, 128);
			profileTexture.LoadImage(StaticStates.instance.player.userProfilePicture);
			if (profileTexture.height > 127)
			{
				userProfilePicture.sprite = Sprite.Create(profileTexture, new Rect(0f, 0f, 128f, 128f), new Vector2(57f, 57f));
				userProfilePictureBP.sprite = Sprite.Create(profileTexture, new Rect(0f, 0f, 128f, 128f), new Vector2(77f, 77f));
			}
			// When accepting a challenge, the right-hand label shows the target (the opponent's
			// score plus one), and the result starts as NO_RSULT.
			if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_ACCEPT)
			{
				rhsBottomLabel.text = "Target ";
				highScoreUI.text = (StaticStates.instance.player.challengeOpponentScore + 1).ToString();
				myGameResult = GameResult.NO_RSULT;
			}
			else
			{
				highScoreUI.text = StaticStates.instance.player.arcadeHighScore.ToString();
			}
		}
		else
		{
			playerNameHeaderBP.text = "Andy";
			opponentNameBP.text = "World XI";
			playerNameBP.text = "Andy";
			playerRunsInBallsBP.text = "0* (0)";
			battingStyleBP.text = "RHB";
			playerNameUI.text = "Andy";
			highScoreUI.text = "0";
			runsMission3dText.SetActive(false);
			runMissionBP.text = "No Missions Available";
			runMissionStarsGO.SetActive(false);
			checkMark.SetActive(false);
			crossMark.SetActive(false);
			runMissionCompletionShine.SetActive(false);
			pauseButton.gameObject.SetActive(false);
		}
		flashTextScript.setMatchDisplay();
		updateSwingAssistCount();
		currentScoreUI.text = "0";
		bowlingStyle.text = currentBowler;
		playerRunsUI.text = "0* (0)";
		strikeRateUI.text = "0";
		// Empties the six per-ball result slots for the new innings.
		for (int i = 0; i < UIBallRunsUI.Length; i++)
		{
			UIBallRunsUI[i].text = string.Empty;
		}
	}

	private void setupBowler()
	{
		// coinToss is 1 or 2. It decides the arm (1 = right), the new fast bowler's number, and,
		// outside the tutorial and first ball, around the wicket (2 = OTW).
		int coinToss = UnityEngine.Random.Range(1, 3);
		// First ball of the innings. Outside the tutorial a random bowler 1..4 is picked (Range's
		// upper bound is exclusive), with OTW set and the easy delivery set in both modes.
		if (myBallsFaced == 0)
		{
			if (!StaticStates.instance.player.tutorialMode)
			{
				currentBowlerNumber = UnityEngine.Random.Range(1, 5);
				if (currentBowlerNumber == 1 || currentBowlerNumber == 3)
				{
					currentBowler = "F";
				}
				else if (currentBowlerNumber == 2)
				{
					currentBowler = "OS";
				}
				else
				{
					currentBowler = "LS";
				}
				OTW = true;
				bowlerDeliveries.easy = true;
			}
			else
			{
				// The tutorial always opens with bowler 1.
				currentBowlerNumber = 1;
				currentBowler = "F";
				OTW = true;
				bowlerDeliveries.easy = true;
			}
		}
		else if (!StaticStates.instance.player.tutorialMode)
		{
			// An over of 10 runs or more swaps the bowler: fast bowler 1 goes to 2, fast bowler 3
			// goes to 4, and either spinner is replaced by fast bowler 1 or 3 on the coin toss. A
			// cheaper over keeps the same bowler.
			if (runsScoredInOver >= 10)
			{
				if (currentBowlerNumber == 1)
				{
					currentBowlerNumber = 2;
					currentBowler = "OS";
				}
				else if (currentBowlerNumber == 3)
				{
					currentBowlerNumber = 4;
					currentBowler = "LS";
				}
				else
				{
					if (coinToss == 1)
					{
						currentBowlerNumber = 1;
					}
					else
					{
						currentBowlerNumber = 3;
					}
					currentBowler = "F";
				}
			}
			if (coinToss % 2 == 0)
			{
				OTW = true;
			}
			else
			{
				OTW = false;
			}
		}
		else if (currentBowler == "F")
		{
			// Tutorial overs alternate between bowler 4 ("LS") and bowler 1 ("F").
			currentBowlerNumber = 4;
			currentBowler = "LS";
		}
		else
		{
			currentBowlerNumber = 1;
			currentBowler = "F";
		}
		if (coinToss == 1)
		{
			rightArmBowler = true;
		}
		else
		{
			rightArmBowler = false;
		}
		bowlerDeliveries.setDeliveryType(currentBowler, OTW, myRuns);
		bowlerDescription = bowler1.setupBowler(currentBowlerNumber, rightArmBowler);
		Debug.Log("Manager Script - Current Bowler - " + currentBowlerNumber + "  " + currentBowler);
		// For a left-arm bowler the shown type swaps "OS" and "LS", and any other type shows "F".
		if (rightArmBowler)
		{
			bowlingStyle.text = currentBowler;
		}
		else
		{
			bowlingStyle.text = currentBowler == "OS" ? "LS" : (currentBowler == "LS" ? "OS" : "F");
		}
		// The break-panel arrow follows the unswapped type, whichever arm the bowler uses.
		if (currentBowler == "OS")
		{
			bowlingDirectionBP.sprite = right;
		}
		else if (currentBowler == "LS")
		{
			bowlingDirectionBP.sprite = left;
		}
		else
		{
			bowlingDirectionBP.sprite = straight;
		}
		bowlingStyleBP.text = bowlerDescription;
		bowlerNameBP.text = bowler1.bowlerName;
		// Zeroed after the bowler choice so the next over's count starts fresh.
		runsScoredInOver = 0;
	}

	/// <summary>
	/// Starts one ball outside the tutorial. It pulls the next delivery, derives speed and flags
	/// from it, hands them to every on-field component, counts the ball and may offer a powerup.
	/// Counting before the outcome means the strike rate computed in ballConnected already includes
	/// this ball.
	/// </summary>
	public void startIdle()
	{
		Debug.Log("Start Idle was CALLED");
		deliveryNumber = bowlerDeliveries.getNextDelivery(ballNumber);
		// Ranges are open at both ends. 60 gives speeds[5] with no spin; 120 gives speeds[2] with
		// spin; 460 gives speeds[2] with inverse timing; 320 gives speeds[3] with spin and inverse
		// timing; 520 gives speeds[2], spin and a notification. A code on a boundary, such as 80
		// or 100, matches none, logs a warning and keeps the previous ball's speed and flags.
		if ((deliveryNumber > 50 && deliveryNumber < 80) || (deliveryNumber > 150 && deliveryNumber < 180) || (deliveryNumber > 250 && deliveryNumber < 280) || (deliveryNumber > 350 && deliveryNumber < 380))
		{
			deliverySpeed = speeds[5];
			spinBowler = false;
			inverseTiming = false;
		}
		else if ((deliveryNumber > 0 && deliveryNumber < 40) || (deliveryNumber > 100 && deliveryNumber < 140) || (deliveryNumber > 200 && deliveryNumber < 240) || (deliveryNumber > 600 && deliveryNumber < 605))
		{
			deliverySpeed = speeds[2];
			spinBowler = true;
			inverseTiming = false;
		}
		else if ((deliveryNumber > 450 && deliveryNumber < 480) || (deliveryNumber > 550 && deliveryNumber < 555))
		{
			deliverySpeed = speeds[2];
			spinBowler = false;
			inverseTiming = true;
		}
		else if (deliveryNumber > 300 && deliveryNumber < 350)
		{
			deliverySpeed = speeds[3];
			spinBowler = true;
			inverseTiming = true;
		}
		else if (deliveryNumber > 500 && deliveryNumber < 540)
		{
			StartCoroutine(textNotificationAnim("Wrong 'Un"));
			deliverySpeed = speeds[2];
			spinBowler = true;
			inverseTiming = false;
		}
		else
		{
			Debug.LogWarning("Unspecified delivery window");
		}
		// Free hit applies a +1 form change before lowForm is worked out from the 0.2 threshold.
		if (freeHitActivated)
		{
			formFillAmount = formControl.formChange(1f);
		}
		lowForm = formFillAmount <= 0.2f;
		camera2.startIdle(deliveryNumber, deliverySpeed, spinBowler, myBallsFaced);
		bowler1.startRunup(deliveryNumber, deliverySpeed, spinBowler);
		spinDelivery1.setDelivery(deliveryNumber, deliverySpeed);
		batsman1.startIdle(deliveryNumber, deliverySpeed, spinBowler, inverseTiming, lowForm, timingActivated);
		ballColliderDetect.startIdle();
		ball3.startIdle(deliveryNumber);
		bodyHit1.startIdle();
		wicketkeepr1.startIdle(deliveryNumber, spinBowler);
		fielders3Controller.startIdle(deliveryNumber, ballNumber, lowForm);
		nonStriker1.startIdle(deliveryNumber);
		stump1.startIdle(spinBowler);
		eachBallRunAdd = 0;
		// On the innings' first ball everything is frozen right after setup and the camera takes
		// its first-ball view. resumeFirstBallPause releases them and re-enables the pause button.
		if (myBallsFaced == 0)
		{
			bowler1.pause();
			batsman1.pause();
			spinDelivery1.pause();
			fielders3Controller.pause();
			nonStriker1.pause();
			stump1.pause();
			wicketkeepr1.pause();
			camera2.firstBall();
			pauseButton.interactable = false;
		}
		// Counted now, before the result, so ballNumber and myBallsFaced already describe this
		// ball when the scoreboard updates run.
		addMyBallsFaced(1);
		// Offers a powerup only when none is active and the gap is exceeded. With a gap of 3,
		// ballsSincePowerup reaches 4 on the fourth counted ball and the offer appears then; the
		// new gap is 3..7.
		if (!powerupActivated && ballsSincePowerup > gapBetweenPowerups)
		{
			ballsSincePowerup = 0;
			gapBetweenPowerups = UnityEngine.Random.Range(3, 8);
			showAvailablePowerup();
		}
		if (swingActivated)
		{
			setSwingDirectionImage();
		}
	}

	/// <summary>
	/// Handles the contact reported for a ball by its tag: "Bat", "Stumps", "ShotMiss" or "Body";
	/// any other tag does nothing. The bat branch only sets runs and sound and leaves scoring to
	/// ballConnectedDelayed 0.3 s later. The other branches record a dot or a wicket at once and
	/// schedule instanceEnd themselves.
	/// </summary>
	public void ballConnected(string hitTag)
	{
		if (hitTag.Equals("Bat"))
		{
			// Very late contact scores nothing, and ballConnectedDelayed returns at once for this
			// timing.
			if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE)
			{
				eachBallRunAdd = 0;
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT || StaticStates.myShotTime == StaticStates.ShotTime.OFFENSIVE_WRONG_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT_RIGHT_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.DEFENSIVE_WRONG_SIDE)
			{
				// Late or wrong-side shots are caught: the ball records -1 and outFlag, which
				// instanceEnd turns into the extra-life panel.
				InAudio.Play(gameObject, shotLateCut);
				eachBallRunAdd = -1;
				outFlag = true;
				currentOutType = OutType.CATCH;
				InAudio.Play(gameObject, crowdMissOoh);
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.SIX || StaticStates.myShotTime == StaticStates.ShotTime.SUPER_SHOT)
			{
				InAudio.Play(gameObject, shot6);
				eachBallRunAdd = 6;
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.FOUR)
			{
				InAudio.Play(gameObject, shot4);
				eachBallRunAdd = 4;
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.THREE)
			{
				InAudio.Play(gameObject, shot3);
				eachBallRunAdd = 3;
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.TWO)
			{
				InAudio.Play(gameObject, shot2);
				eachBallRunAdd = 2;
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.ONE)
			{
				InAudio.Play(gameObject, shot1);
				eachBallRunAdd = 1;
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.NOT_ATTEMPTED)
			{
				eachBallRunAdd = 0;
				Debug.Break();
			}
			Invoke("ballConnectedDelayed", 0.3f);
		}
		else if (hitTag.Equals("Stumps"))
		{
			// Bowled. The wicket is recorded, streaks are cleared, and instanceEnd follows after 1
			// s.
			eachBallRunAdd = -1;
			flashTextScript.flashTextAndGo("OUT");
			outFlag = true;
			currentOutType = OutType.STUMP;
			strikeRate();
			updateScoreBoard();
			Invoke("instanceEnd", 1f);
			resetMultiplierFlags();
		}
		else if (hitTag.Equals("ShotMiss"))
		{
			// A miss is a dot ball, not a wicket. It costs 0.4 form and waits 2 s before
			// instanceEnd, longer than the wicket branches.
			if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_EARLY_MISS)
			{
				flashTextScript.flashTextAndGo("Early");
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE)
			{
				flashTextScript.flashTextAndGo("Late");
			}
			InAudio.Play(gameObject, crowdMissOoh);
			flashTextScript.showMissRemark();
			strikeRate();
			updateScoreBoard();
			Invoke("instanceEnd", 2f);
			resetMultiplierFlags();
			formFillAmount = formControl.formChange(-0.4f);
		}
		else if (hitTag.Equals("Body"))
		{
			// A body hit is out LBW only in low form; otherwise it is a dot ball with the same 0.4
			// form loss.
			if (lowForm)
			{
				flashTextScript.flashTextAndGo("LBW");
				InAudio.Play(gameObject, howazzat);
				outFlag = true;
				currentOutType = OutType.LBW;
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_EARLY_MISS)
			{
				flashTextScript.flashTextAndGo("Early");
				flashTextScript.showMissRemark();
			}
			else if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE)
			{
				flashTextScript.flashTextAndGo("Late");
				flashTextScript.showMissRemark();
			}
			else
			{
				flashTextScript.showMissRemark();
			}
			InAudio.Play(gameObject, crowdMissOoh);
			strikeRate();
			updateScoreBoard();
			resetMultiplierFlags();
			formFillAmount = formControl.formChange(-0.4f);
			Invoke("instanceEnd", 1f);
		}
	}

	/// <summary>
	/// Second half of a bat contact: adds runs, updates boundary streaks and form, and flashes the
	/// result. Form changes scale with the shot: +0.3 for a six, +0.15 for a four, 0 for three,
	/// -0.1 for two, -0.2 for one and -0.3 when no shot was attempted. The caught case only shows
	/// OUT and refreshes the board.
	/// </summary>
	public void ballConnectedDelayed()
	{
		if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE)
		{
			return;
		}
		if (StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT || StaticStates.myShotTime == StaticStates.ShotTime.OFFENSIVE_WRONG_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT_RIGHT_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.DEFENSIVE_WRONG_SIDE)
		{
			flashTextScript.flashTextAndGo("OUT");
			strikeRate();
			updateScoreBoard();
			resetMultiplierFlags();
		}
		else if (StaticStates.myShotTime == StaticStates.ShotTime.SIX || StaticStates.myShotTime == StaticStates.ShotTime.SUPER_SHOT)
		{
			InAudio.Play(gameObject, crowdBoundary);
			addMyRuns(6);
			if (sixMultiplierOn)
			{
				sixMultiplierCount++;
				boundaryMultiplierCount++;
			}
			else
			{
				sixMultiplierOn = true;
				sixMultiplierCount = 1;
				boundaryMultiplierCount++;
			}
			flashTextScript.flashTextAndAdd(6, 50, sixMultiplierCount);
			flashTextScript.showSixRemark();
			fourMultiplierOn = false;
			formFillAmount = formControl.formChange(0.3f);
		}
		else if (StaticStates.myShotTime == StaticStates.ShotTime.FOUR)
		{
			InAudio.Play(gameObject, crowdBoundary);
			addMyRuns(4);
			if (fourMultiplierOn)
			{
				fourMultiplierCount++;
				boundaryMultiplierCount++;
			}
			else
			{
				fourMultiplierOn = true;
				fourMultiplierCount = 1;
				boundaryMultiplierCount++;
			}
			flashTextScript.flashTextAndAdd(4, 25, fourMultiplierCount);
			flashTextScript.showFourRemark();
			sixMultiplierOn = false;
			formFillAmount = formControl.formChange(0.15f);
		}
		else if (StaticStates.myShotTime == StaticStates.ShotTime.THREE)
		{
			addMyRuns(3);
			flashTextScript.flashTextAndGo("3");
			resetMultiplierFlags();
			formFillAmount = formControl.formChange(0f);
		}
		else if (StaticStates.myShotTime == StaticStates.ShotTime.TWO)
		{
			addMyRuns(2);
			flashTextScript.flashTextAndGo("2");
			resetMultiplierFlags();
			formFillAmount = formControl.formChange(-0.1f);
		}
		else if (StaticStates.myShotTime == StaticStates.ShotTime.ONE)
		{
			addMyRuns(1);
			flashTextScript.flashTextAndGo("1");
			resetMultiplierFlags();
			formFillAmount = formControl.formChange(-0.2f);
		}
		else if (StaticStates.myShotTime == StaticStates.ShotTime.NOT_ATTEMPTED)
		{
			resetMultiplierFlags();
			formFillAmount = formControl.formChange(-0.3f);
		}
		currentRunRateFunc();
		strikeRate();
	}

	/// <summary>
	/// Breaks every boundary streak. sixMultiplierCount and fourMultiplierCount keep their last
	/// values and are reset only when a new streak of that kind starts.
	/// </summary>
	private void resetMultiplierFlags()
	{
		sixMultiplierOn = false;
		fourMultiplierOn = false;
		boundaryMultiplierCount = 0;
	}

	/// <summary>
	/// Closes a ball: per-ball missions, then powerup and swing counters, then routing by game
	/// type. Each route ends in one of four ways: the extra-life panel on a wicket, a 3 s milestone
	/// celebration, a challenge ending, or gameNotEnded for the next ball.
	/// </summary>
	public void instanceEnd()
	{
		// Missions are checked first, while this ball's runs and streak counts are still current.
		checkEveryBallMissionCompletionStatus();
		// An active powerup loses one ball. With 3 fills they hide at indexes 2, 1 and 0, and the
		// powerup ends on the third ball.
		if (powerupActivated)
		{
			powerupActivatedCount--;
			ballFills[powerupActivatedCount].SetActive(false);
			if (powerupActivatedCount == 0)
			{
				deactivatePowerup();
			}
		}
		else if (powerupAvailable)
		{
			// An offered powerup is picked up by scoring on that ball; a dot or a wicket makes it
			// vanish.
			if (eachBallRunAdd > 0)
			{
				activatePowerup();
			}
			else
			{
				hideAvailablePowerup();
			}
		}
		// Swing assist counts down one ball per instance and switches off at zero.
		if (swingActivated)
		{
			swingBallCount--;
			if (swingBallCount == 0)
			{
				deactivateSwingPowerup();
			}
		}
		// Sending a challenge: a wicket opens the extra-life panel, reaching the ball target ends
		// the challenge, and otherwise play goes on under the same milestone rule as arcade.
		if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_SEND)
		{
			if (outFlag)
			{
				// Re-armed on a wicket so that, if an extra life is used, the next ball that lands
				// myRuns % 50 in 0..5 still celebrates.
				if (myRuns % 50 > 5)
				{
					centuryAnimationCheck = true;
				}
				InAudio.Play(gameObject, crowdMissOoh);
				inGameControlsPanel.SetActive(false);
				Invoke("showExtraLifePanel", 1f);
				recordOutEvent();
			}
			else if (myBallsFaced >= runsMissionBallsTarget)
			{
				endChallengeSendGame();
			}
			else if (myRuns % 50 >= 0 && myRuns % 50 <= 5 && centuryAnimationCheck)
			{
				// Milestone: the first armed ball whose total lands 0..5 past a multiple of 50
				// plays clapping and a celebration.
				centuryAnimationCheck = false;
				InAudio.Play(gameObject, crowdCenturyClapping);
				flashTextScript.flashTextAndAdd(myRuns, 200, 1);
				updateScoreBoard();
				StartCoroutine(batsmanCenturyCelebration(UnityEngine.Random.Range(0, 2)));
				// The next ball waits 3 s so the celebration can play.
				Invoke("gameNotEnded", 3f);
			}
			else
			{
				if (myRuns % 50 > 5)
				{
					centuryAnimationCheck = true;
				}
				gameNotEnded();
			}
		}
		else if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_ACCEPT)
		{
			// Accepting a challenge: the result is decided first, and a WIN, LOSS or DRAW ends the
			// game at once, before any wicket or milestone handling.
			checkChallengeAcceptResult();
			if (myGameResult == GameResult.WIN)
			{
				endChallengeAcceptGame();
			}
			else if (myGameResult == GameResult.LOSS || myGameResult == GameResult.DRAW)
			{
				endChallengeAcceptGame();
			}
			else if (outFlag)
			{
				// A wicket with the result still open is a draw if the runs equal the opponent's
				// score (one short of the target) and a loss otherwise; the extra-life panel then
				// reads myGameResult for its message.
				if (myRuns % 50 > 5)
				{
					centuryAnimationCheck = true;
				}
				InAudio.Play(gameObject, crowdMissOoh);
				inGameControlsPanel.SetActive(false);
				if (outFlag)
				{
					if (myRuns == runsMissionRunTarget)
					{
						myGameResult = GameResult.DRAW;
					}
					else
					{
						myGameResult = GameResult.LOSS;
					}
				}
				Invoke("showExtraLifePanel", 1f);
				recordOutEvent();
			}
			else if (myRuns % 50 >= 0 && myRuns % 50 <= 5 && centuryAnimationCheck)
			{
				centuryAnimationCheck = false;
				InAudio.Play(gameObject, crowdCenturyClapping);
				flashTextScript.flashTextAndAdd(myRuns, 200, 1);
				updateScoreBoard();
				StartCoroutine(batsmanCenturyCelebration(UnityEngine.Random.Range(0, 2)));
				Invoke("gameNotEnded", 3f);
			}
			else if (myGameResult == GameResult.NO_RSULT)
			{
				if (myRuns % 50 > 5)
				{
					centuryAnimationCheck = true;
				}
				gameNotEnded();
			}
		}
		else if (outFlag)
		{
			// Arcade and any other game type: a wicket opens the extra-life panel; otherwise the
			// milestone check runs before the next ball.
			if (myRuns % 50 > 5)
			{
				centuryAnimationCheck = true;
			}
			InAudio.Play(gameObject, crowdMissOoh);
			inGameControlsPanel.SetActive(false);
			Invoke("showExtraLifePanel", 1f);
			recordOutEvent();
		}
		else if (myRuns % 50 >= 0 && myRuns % 50 <= 5 && centuryAnimationCheck)
		{
			centuryAnimationCheck = false;
			InAudio.Play(gameObject, crowdCenturyClapping);
			flashTextScript.flashTextAndAdd(myRuns, 200, 1);
			updateScoreBoard();
			StartCoroutine(batsmanCenturyCelebration(UnityEngine.Random.Range(0, 2)));
			Invoke("gameNotEnded", 3f);
		}
		else
		{
			if (myRuns % 50 > 5)
			{
				centuryAnimationCheck = true;
			}
			gameNotEnded();
		}
	}

	/// <summary>
	/// Sets myGameResult by comparing runs with runsMissionRunTarget, the opponent's score. Before
	/// the last allowed ball, only passing it wins; on that ball the comparison decides win, draw
	/// or loss; after it, the result is always a loss. Example with 120 and 30 balls: 121 after 25
	/// balls wins, 120 after 30 draws, and 119 after 30 loses.
	/// </summary>
	public void checkChallengeAcceptResult()
	{
		if (myBallsFaced < runsMissionBallsTarget)
		{
			if (myRuns > runsMissionRunTarget)
			{
				myGameResult = GameResult.WIN;
			}
			else
			{
				myGameResult = GameResult.NO_RSULT;
			}
		}
		else if (myBallsFaced == runsMissionBallsTarget)
		{
			if (myRuns > runsMissionRunTarget)
			{
				myGameResult = GameResult.WIN;
			}
			else if (myRuns == runsMissionRunTarget)
			{
				myGameResult = GameResult.DRAW;
			}
			else
			{
				myGameResult = GameResult.LOSS;
			}
		}
		else
		{
			myGameResult = GameResult.LOSS;
		}
	}

	/// <summary>
	/// Arcade ending. A new high score is saved before stats and missions so the lifetime checks
	/// see the updated count. The rewards panel is then filled with 2 s count-up tweens and a
	/// celebration is picked; a high score in an innings flagged centuryScored gets the tournament
	/// animation.
	/// </summary>
	public void endGame()
	{
		// Strictly greater, so matching the stored high score does not count as a new one.
		newHighScore = currentScore > StaticStates.instance.player.arcadeHighScore;
		if (newHighScore)
		{
			StaticStates.instance.player.arcadeHighScore = currentScore;
			StaticStates.instance.player.arcadeHighScoreSetCount++;
		}
		// Runs build up across games toward the 60-run threshold checked before an interstitial is
		// shown.
		StaticStates.instance.runsSinceAd += myRuns;
		updatePlayerStats();
		checkEndGameMissionCompletionStatus();
		checkEndGameLifetimeMissionCompletionStatus();
		saveGame();
		runsScoredRP.text = myRuns.ToString();
		strikeRateRP.text = ((int)myStrikeRate).ToString();
		multiplierRP.text = "x" + StaticStates.instance.player.arcadeMultiplier;
		hiScoreRP.text = StaticStates.instance.player.arcadeHighScore.ToString();
		InAudio.Play(gameObject, moneyCounter);
		// Each counter tweens a local from 0 to its final value over 2 s and writes it to its
		// label on every update.
		int tempCurrScore = 0;
		DOTween.To(() => tempCurrScore, delegate(int value)
		{
			tempCurrScore = value;
		}, currentScore, 2f).OnUpdate(delegate
		{
			currentScoreRP.text = tempCurrScore.ToString();
		});
		int tempCoinCurrency = 0;
		DOTween.To(() => tempCoinCurrency, delegate(int value)
		{
			tempCoinCurrency = value;
		}, flashTextScript.coinCurrencyEarned, 2f).OnUpdate(delegate
		{
			coinsCurrencyEarnedRP.text = tempCoinCurrency.ToString();
		});
		int tempMedalCurrency = 0;
		DOTween.To(() => tempMedalCurrency, delegate(int value)
		{
			tempMedalCurrency = value;
		}, flashTextScript.medalCurrencyEarned, 2f).OnUpdate(delegate
		{
			medalCurrencyEarnedRP.text = tempMedalCurrency.ToString();
		});
		if (lifetimeMissionsCompletedList.Count != 0)
		{
			misisonNotifierRP.SetActive(true);
			misisonNameRPCG.alpha = 0f;
			missionNameRP.text = lifetimeMissionsCompletedList[0];
			int missionCount = lifetimeMissionsCompletedList.Count;
			int nextMission = 1;
			// One fade per completed mission. After each loop the next name is swapped in, so the
			// names show in turn. nextMission starts at 1 because entry 0 is set above.
			misisonNameRPCG.DOFade(1f, 1.2f).SetLoops(missionCount).OnStepComplete(delegate
			{
				if (nextMission < missionCount)
				{
					missionNameRP.text = lifetimeMissionsCompletedList[nextMission];
					nextMission++;
				}
			});
		}
		else
		{
			misisonNotifierRP.SetActive(false);
		}
		extraLifePanel.SetActive(false);
		// Removes the blur that showExtraLifePanel turned on.
		camera2.gameObject.GetComponent<BoxBlur>().deactivateBoxBlur();
		runsMission3dText.SetActive(false);
		rewardsPanel.SetActive(true);
		checkForRating();
		if (newHighScore && centuryScored)
		{
			StartCoroutine(tournamentVictoryAnimation());
			rewardPanelHeading.text = "High Score";
		}
		else if (newHighScore)
		{
			StartCoroutine(normalVictoryAnimation());
			rewardPanelHeading.text = "High Score";
		}
		else
		{
			rewardPanelHeading.text = "Game Over";
			StartCoroutine(defeatBowlerCelebration());
		}
		flashTextScript.victoryPanelHeaderFlash();
	}

	/// <summary>
	/// Ends a sent challenge. The challenge fee is unknown at this point, so it shows "TBD" and
	/// counts as 0 toward the total.
	/// </summary>
	public void endChallengeSendGame()
	{
		StartCoroutine(normalVictoryAnimation());
		headingCRP.text = "challenged";
		challengeFeeCRP = 0;
		challengeFeeCRPText.text = "TBD";
		endGameMessageCRP.text = "Challenge sent to " + CommonMethods.playerFirstName(StaticStates.instance.opponentTeam.fullName);
		endChallengeGame();
	}

	/// <summary>
	/// Fees are 300 for a win and 50 for anything else, including a result that is still open. The
	/// fee is tweened into its label, and endChallengeGame adds it to the match fee.
	/// </summary>
	public void endChallengeAcceptGame()
	{
		if (myGameResult == GameResult.WIN)
		{
			StartCoroutine(normalVictoryAnimation());
			endGameMessageCRP.text = "You have defeated " + CommonMethods.playerFirstName(StaticStates.instance.opponentTeam.fullName);
			headingCRP.text = "Victory";
			challengeFeeCRP = 300;
		}
		else if (myGameResult == GameResult.DRAW)
		{
			StartCoroutine(defeatBowlerCelebration());
			endGameMessageCRP.text = "It is a draw";
			headingCRP.text = "Draw";
			challengeFeeCRP = 50;
		}
		else if (myGameResult == GameResult.LOSS)
		{
			StartCoroutine(defeatBowlerCelebration());
			endGameMessageCRP.text = CommonMethods.playerFirstName(StaticStates.instance.opponentTeam.fullName) + " has defeated you";
			headingCRP.text = "Defeat";
			challengeFeeCRP = 50;
		}
		else
		{
			StartCoroutine(defeatBowlerCelebration());
			endGameMessageCRP.text = "It is a draw";
			headingCRP.text = "Draw";
			challengeFeeCRP = 50;
		}
		tbdCRP.SetActive(false);
		int tempChallengeFee = 0;
		DOTween.To(() => tempChallengeFee, delegate(int value)
		{
			tempChallengeFee = value;
		}, challengeFeeCRP, 2f).OnUpdate(delegate
		{
			challengeFeeCRPText.text = tempChallengeFee.ToString();
		});
		endChallengeGame();
	}

	/// <summary>
	/// Shared challenge ending: records stats and missions, saves, and shows the challenge panel.
	/// When missions were completed, the panel shows their names and medals instead of the total
	/// fee. Example: a match fee of 120 and a challenge fee of 300 give 420, shown only when no
	/// mission was completed.
	/// </summary>
	public void endChallengeGame()
	{
		StaticStates.instance.runsSinceAd += myRuns;
		updatePlayerStats();
		checkEndGameMissionCompletionStatus();
		checkEndGameLifetimeMissionCompletionStatus();
		saveGame();
		matchFeeCRP = flashTextScript.coinCurrencyEarned;
		totalFeeCRP = matchFeeCRP + challengeFeeCRP;
		InAudio.Play(gameObject, moneyCounter);
		int tempMatchFee = 0;
		DOTween.To(() => tempMatchFee, delegate(int value)
		{
			tempMatchFee = value;
		}, matchFeeCRP, 2f).OnUpdate(delegate
		{
			matchFeeCRPText.text = tempMatchFee.ToString();
		});
		if (lifetimeMissionsCompletedList.Count != 0)
		{
			totalFeeCRP_GO.SetActive(false);
			missionStarsCRP_GO.SetActive(true);
			misisonNotifierCRP.SetActive(true);
			misisonNotifierCRP.SetActive(true);
			misisonNameCRP_CG.alpha = 0f;
			missionNameCRP.text = lifetimeMissionsCompletedList[0];
			int missionCount = lifetimeMissionsCompletedList.Count;
			int nextMission = 1;
			misisonNameCRP_CG.DOFade(1f, 1.2f).SetLoops(missionCount).OnStepComplete(delegate
			{
				if (nextMission < missionCount)
				{
					missionNameCRP.text = lifetimeMissionsCompletedList[nextMission];
					nextMission++;
				}
			});
			int tempMedalCurrency = 0;
			DOTween.To(() => tempMedalCurrency, delegate(int value)
			{
				tempMedalCurrency = value;
			}, flashTextScript.medalCurrencyEarned, 2f).OnUpdate(delegate
			{
				medalCurrencyEarnedCRP.text = tempMedalCurrency.ToString();
			});
		}
		else
		{
			totalFeeCRP_GO.SetActive(true);
			missionStarsCRP_GO.SetActive(false);
			misisonNotifierCRP.SetActive(false);
			int tempTotalFee = 0;
			DOTween.To(() => tempTotalFee, delegate(int value)
			{
				tempTotalFee = value;
			}, totalFeeCRP, 2f).OnUpdate(delegate
			{
				totalFeeCRPText.text = tempTotalFee.ToString();
			});
		}
		inGameControlsPanel.SetActive(false);
		extraLifePanel.SetActive(false);
		camera2.gameObject.GetComponent<BoxBlur>().deactivateBoxBlur();
		runsMission3dText.SetActive(false);
		challengeRP.SetActive(true);
		checkForRating();
		flashTextScript.victoryPanelHeaderFlash(headingCRP, headingBgCRP);
	}

	public void shareScreenshot()
	{
	}

	/// <summary>
	/// Shows an interstitial only when one is loaded and at least 60 runs have built up; the
	/// counter resets when it is shown. The scene loads either way.
	/// </summary>
	public void gameEndRewardPanelContinue()
	{
		InAudio.Play(gameObject, buttonPress);
		if (GenericAdManager.instance.isInterstitialAdLoaded() && StaticStates.instance.runsSinceAd >= 60)
		{
			StaticStates.instance.runsSinceAd = 0;
			GenericAdManager.instance.showInterstitialAd();
		}
		rewardsPanel.SetActive(false);
		SceneManager.LoadScene("MainMenu");
	}

	public void playArcadeAgain()
	{
		InAudio.Play(gameObject, buttonPress);
		if (GenericAdManager.instance.isInterstitialAdLoaded() && StaticStates.instance.runsSinceAd >= 60)
		{
			StaticStates.instance.runsSinceAd = 0;
			GenericAdManager.instance.showInterstitialAd();
		}
		rewardsPanel.SetActive(false);
		// The game number is raised and stored so Start's speed table and rating prompt see the
		// new value next game.
		StaticStates.instance.gameNumber++;
		PlayerPrefs.SetInt("GameNumber", StaticStates.instance.gameNumber);
		SceneManager.LoadScene("Arcade-V1");
	}

	/// <summary>
	/// Hides the batsman, fielders and keeper, snaps batsman and camera to a fixed pose, waits 1 s,
	/// then shows the batsman again through celebration 87.
	/// </summary>
	private IEnumerator tournamentVictoryAnimation()
	{
		batsman1.gameObject.SetActive(false);
		batsman1.batsmanSnapTo(new Vector3(5.6f, 0f, 8.66f), new Vector3(0f, 8.61f, 0f));
		camera2.cameraSnapTo(new Vector3(5.5f, 0.17f, 8.4f), new Vector3(350f, 8.1f, 0f), 60f);
		fielders3Controller.deactivateAllFielders();
		wicketkeepr1.gameObject.SetActive(false);
		yield return new WaitForSeconds(1f);
		batsman1.batsmanCelebration(87);
	}

	private IEnumerator normalVictoryAnimation()
	{
		batsman1.gameObject.SetActive(false);
		camera2.cameraSnapTo(new Vector3(-0.07f, 0.15f, -1.77f), new Vector3(357.2f, 1f, 0f), 11f);
		fielders3Controller.deactivateAllFielders();
		wicketkeepr1.gameObject.SetActive(false);
		yield return new WaitForSeconds(1f);
		batsman1.batsmanCelebration(90);
	}

	/// <summary>
	/// Snaps the camera, then after 0.2 s plays batsman celebration 89 and a bowler celebration
	/// chosen at random from 5, 6 and 7 (Range's upper bound is exclusive).
	/// </summary>
	private IEnumerator defeatBowlerCelebration()
	{
		camera2.cameraSnapTo(new Vector3(0.8f, 0.14f, -1.38f), new Vector3(359f, 287f, 0f), 20f);
		yield return new WaitForSeconds(0.2f);
		batsman1.batsmanCelebration(89);
		int[] bowlerCelebrations = new int[3] { 5, 6, 7 };
		bowler1.bowlerCelebration(bowlerCelebrations[UnityEngine.Random.Range(0, bowlerCelebrations.Length)]);
	}

	/// <summary>
	/// cameraSide 1 uses the first camera pose and any other value the mirrored one; instanceEnd
	/// passes 0 or 1.
	/// </summary>
	private IEnumerator batsmanCenturyCelebration(int cameraSide)
	{
		flashTextScript.showCenturyRemark();
		if (cameraSide == 1)
		{
			camera2.cameraSnapTo(new Vector3(0.44f, 0.12f, -0.96f), new Vector3(350f, 279f, 0f), 60f);
		}
		else
		{
			camera2.cameraSnapTo(new Vector3(-0.44f, 0.12f, -0.96f), new Vector3(350f, 77f, 0f), 60f);
		}
		yield return new WaitForSeconds(0.2f);
		batsman1.batsmanCelebration(85);
	}

	/// <summary>
	/// Waits a further 2 s after the celebrations, then continues with gameNotEnded.
	/// </summary>
	private IEnumerator batsmanHappyCelebration()
	{
		camera2.cameraSnapTo(new Vector3(0.63f, 0.12f, -1.9f), new Vector3(-3f, -25f, 0f), 20f);
		yield return new WaitForSeconds(0.2f);
		batsman1.batsmanCelebration(86);
		int[] bowlerCelebrations = new int[4] { 8, 9, 10, 11 };
		bowler1.bowlerCelebration(bowlerCelebrations[UnityEngine.Random.Range(0, bowlerCelebrations.Length)]);
		yield return new WaitForSeconds(2f);
		gameNotEnded();
	}

	/// <summary>
	/// Offers a second chance after a wicket; a tutorial innings ends here instead and is marked
	/// complete. The medal price is 2^(count - 1): 1, 2, 4 and so on. Against the 100 set here, the
	/// medal button stays usable through the seventh opening (64) but not the eighth (128). The
	/// video option needs a loaded ad, no video yet this innings, and the first opening.
	/// </summary>
	public void showExtraLifePanel()
	{
		extraLifePanelCount++;
		if (StaticStates.instance.player.tutorialMode)
		{
			StaticStates.instance.player.tutorialModeCompleted = true;
			SceneManager.LoadScene("MainMenu");
			return;
		}
		if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_ACCEPT)
		{
			if (myGameResult == GameResult.LOSS)
			{
				playerMessageSaveMe.text = "Looks like " + CommonMethods.playerFirstName(StaticStates.instance.opponentTeam.fullName) + " has defeated you. Unless..";
			}
			else if (myGameResult == GameResult.DRAW)
			{
				// The draw message fits because a draw here means the runs equal the opponent's
				// score, one short of the target.
				playerMessageSaveMe.text = "Just 1 run to go, are you giving up?";
			}
			else
			{
				playerMessageSaveMe.gameObject.SetActive(false);
			}
		}
		else if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_SEND)
		{
			// Below 100 runs the player is nudged to keep going; from 100 runs the message is
			// hidden.
			if (myRuns < 100)
			{
				playerMessageSaveMe.text = "Only " + myRuns + "!! Gonna\nneed a higher target!";
			}
			else
			{
				playerMessageSaveMe.gameObject.SetActive(false);
			}
		}
		else
		{
			playerMessageSaveMe.gameObject.SetActive(false);
		}
		camera2.gameObject.GetComponent<BoxBlur>().activateBoxBlur(2, 4);
		totalMedalCount = 100;
		totalMedalCountText.text = totalMedalCount.ToString();
		requiredMedalCount = (int)Mathf.Pow(2f, extraLifePanelCount - 1);
		requiredMedalCountText.text = requiredMedalCount.ToString();
		if (totalMedalCount >= requiredMedalCount)
		{
			consumeMedalButton.interactable = true;
			consumeMedalBgButton.interactable = true;
		}
		else
		{
			consumeMedalButton.interactable = false;
			consumeMedalBgButton.interactable = false;
		}
		umpireImage.sprite = umpireNormal;
		if (GenericAdManager.instance.isRewardedVideoAdLoaded())
		{
			if (videoSeenCount >= 1 || extraLifePanelCount >= 2)
			{
				watchVideoButton.interactable = false;
				watchVideoBgButton.interactable = false;
			}
			else
			{
				watchVideoButton.interactable = true;
				watchVideoBgButton.interactable = true;
			}
		}
		else
		{
			watchVideoButton.interactable = false;
			watchVideoBgButton.interactable = false;
		}
		extraLifePanel.SetActive(true);
		extraLifePanel.GetComponent<CanvasGroup>().alpha = 0f;
		extraLifePanel.GetComponent<CanvasGroup>().DOFade(1f, 1f).SetEase(Ease.InQuad);
	}

	/// <summary>
	/// Proceeds only when the current price is covered; getExtraLife grants the life 1 s later.
	/// </summary>
	public void extraLifeConsumeMedal()
	{
		if (requiredMedalCount <= totalMedalCount)
		{
			Debug.Log("Required - " + requiredMedalCount + " total - " + totalMedalCount);
			umpireImage.sprite = umpireDecisionCancel;
			InAudio.Play(gameObject, crowdBoundary);
			Invoke("getExtraLife", 1f);
		}
	}

	public void closeExtraLifeInsufficientFunds()
	{
		extraLifeInsufficientFunds.GetComponent<CanvasGroup>().alpha = 0f;
		extraLifeInsufficientFunds.SetActive(false);
	}

	/// <summary>
	/// The completion flag is cleared after the ad is requested, so Update grants the life only on
	/// a completion reported after this call.
	/// </summary>
	public void extraLifeConsumeRewardedAd()
	{
		videoSeenCount++;
		GenericAdManager.instance.showRewardedAd();
		GenericAdManager.instance.videoAdCompleted = false;
	}

	/// <summary>
	/// Undoes the wicket: clears outFlag and shows the wicket ball as 0 in its slot (slot 5 when
	/// ballNumber has wrapped to 0). It then restores form by +1, fades the panel out, and
	/// continues with gameNotEnded when the fade ends.
	/// </summary>
	public void getExtraLife()
	{
		outFlag = false;
		eachBallRunAdd = 0;
		if (ballNumber == 0)
		{
			if (myBallsFaced != 0)
			{
				UIBallRunsUI[5].text = "0";
			}
		}
		else
		{
			UIBallRunsUI[ballNumber - 1].text = "0";
		}
		formFillAmount = formControl.formChange(1f);
		inGameControlsPanel.SetActive(true);
		extraLifePanel.GetComponent<CanvasGroup>().DOFade(0f, 0.5f).SetEase(Ease.OutQuad)
			.OnComplete(delegate
			{
				extraLifePanel.SetActive(false);
				camera2.gameObject.GetComponent<BoxBlur>().deactivateBoxBlur();
				gameNotEnded();
			});
	}

	/// <summary>
	/// Shows the continue sprite and, 1 s later, runs the ending for the current game type.
	/// </summary>
	public void extraLifeAcceptDefeat()
	{
		InAudio.Play(gameObject, buttonPress);
		umpireImage.sprite = umpireDecisionContinue;
		if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_SEND)
		{
			Invoke("endChallengeSendGame", 1f);
		}
		else if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_ACCEPT)
		{
			Invoke("endChallengeAcceptGame", 1f);
		}
		else
		{
			Invoke("endGame", 1f);
		}
	}

	/// <summary>
	/// Next step after a ball. ballNumber 0 means an over has just finished, so a bowler is chosen
	/// and the break panel shown, and playNextBall leaves it. Mid-over, the next ball starts
	/// straight away.
	/// </summary>
	public void gameNotEnded()
	{
		updateScoreBoard();
		if (ballNumber == 0)
		{
			setupBowler();
			updateOverChangeScoreBoard();
			StartCoroutine(flashTextScript.breakPanelAnim(breakPanel, inGameControlsPanel));
		}
		else if (!StaticStates.instance.player.tutorialMode)
		{
			startIdle();
		}
		else
		{
			startTutorialIdle();
		}
	}

	/// <summary>
	/// Releases the first-ball freeze applied in startIdle and startTutorialIdle.
	/// </summary>
	public void resumeFirstBallPause()
	{
		bowler1.resume();
		batsman1.resume();
		spinDelivery1.resume();
		fielders3Controller.resume();
		nonStriker1.resume();
		stump1.resume();
		wicketkeepr1.resume();
		camera2.camera1();
		pauseButton.interactable = true;
	}

	private void addMyRuns(int run)
	{
		myRuns += run;
		runsScoredInOver += run;
	}

	/// <summary>
	/// Advances both counts, and ballNumber wraps from 6 to 0. Callers pass 1, so the count can
	/// only reach 6 exactly.
	/// </summary>
	private void addMyBallsFaced(int ball)
	{
		myBallsFaced += ball;
		ballNumber += ball;
		if (ballNumber == 6)
		{
			ballNumber -= 6;
		}
		ballsSincePowerup++;
	}

	/// <summary>
	/// Runs per 100 balls: 45 off 30 gives 150. The division is in float, so a ball count of 0
	/// gives infinity or NaN rather than an exception.
	/// </summary>
	private void strikeRate()
	{
		myStrikeRate = 100f * ((float)myRuns / myBallsFaced);
	}

	private void currentRunRateFunc()
	{
	}

	/// <summary>
	/// Writes the ball result into its slot: ballNumber 1..5 uses slot ballNumber - 1, and 0 after
	/// at least one ball means the sixth ball, which uses slot 5; -1 shows as "W". The right-hand
	/// labels depend on game type: strike rate and target when accepting, strike rate and balls
	/// left when sending, otherwise the score.
	/// </summary>
	private void updateScoreBoard()
	{
		playerRunsUI.text = myRuns.ToString() + "* (" + myBallsFaced + ")";
		if (ballNumber == 0)
		{
			if (myBallsFaced != 0)
			{
				if (eachBallRunAdd != -1)
				{
					UIBallRunsUI[5].text = eachBallRunAdd.ToString();
				}
				else
				{
					UIBallRunsUI[5].text = "W";
				}
			}
		}
		else if (eachBallRunAdd != -1)
		{
			UIBallRunsUI[ballNumber - 1].text = eachBallRunAdd.ToString();
		}
		else
		{
			UIBallRunsUI[ballNumber - 1].text = "W";
		}
		if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_ACCEPT)
		{
			rhsTopLabel.text = "S.R. ";
			currentScoreUI.text = myStrikeRate.ToString("F1");
			rhsBottomLabel.text = "Target ";
			highScoreUI.text = (StaticStates.instance.player.challengeOpponentScore + 1).ToString();
		}
		else if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_SEND)
		{
			rhsTopLabel.text = "S.R. ";
			currentScoreUI.text = myStrikeRate.ToString("F1");
			rhsBottomLabel.text = "Balls left ";
			highScoreUI.text = tempBallsTarget.ToString();
		}
		else
		{
			currentScoreUI.text = currentScore.ToString();
		}
	}

	/// <summary>
	/// Runs at each over break: re-arms the super-shot button and shows runs and balls on the break
	/// panel.
	/// </summary>
	private void updateOverChangeScoreBoard()
	{
		batsman1.resetSuperShotButton();
		playerRunsInBallsBP.text = myRuns.ToString() + "* (" + myBallsFaced + ")";
	}

	/// <summary>
	/// Leaves the over break: clears the ball slots, flips the shine tween's pause state, and fades
	/// out the break panel. The next ball starts when the fade completes.
	/// </summary>
	public void playNextBall()
	{
		for (int i = 0; i < UIBallRunsUI.Length; i++)
		{
			UIBallRunsUI[i].text = string.Empty;
		}
		InAudio.Play(gameObject, buttonPress);
		if (runMissionCompletionShine.activeSelf)
		{
			runMissionShineTween.TogglePause();
		}
		breakPanel.GetComponent<CanvasGroup>().DOFade(0f, 0.5f).OnComplete(UIBreakPanelDeactivate);
		flashTextScript.mainMenuButtonsHideSequence.Restart();
	}

	private void UIBreakPanelDeactivate()
	{
		inGameControlsPanel.SetActive(true);
		breakPanel.SetActive(false);
		if (!StaticStates.instance.player.tutorialMode)
		{
			startIdle();
		}
		else
		{
			startTutorialIdle();
		}
	}

	private void updatePlayerStats()
	{
		postDailyScore(currentScore);
		postChallengeRuns(myRuns);
		recordGameOverEvent();
		saveGame();
	}

	public void saveGame()
	{
		StaticStates.instance.savePlayerData();
	}

	/// <summary>
	/// Drops the notification from y 40 to y -10 and hides it after 2.5 s.
	/// </summary>
	public IEnumerator textNotificationAnim(string s)
	{
		RectTransform rt = textNotificationGO.GetComponent<RectTransform>();
		textNotification.text = s;
		rt.anchoredPosition = new Vector2(0f, 40f);
		textNotificationGO.SetActive(true);
		rt.DOAnchorPos(new Vector3(0f, -10f, 0f), 0.5f).SetEase(Ease.OutBack);
		yield return new WaitForSeconds(2.5f);
		textNotificationGO.SetActive(false);
	}

	/// <summary>
	/// Replays the prebuilt slide-in and hides the notification after 3 s.
	/// </summary>
	public IEnumerator powerupNotificatonAnim(string s)
	{
		powerupNotification.text = s;
		powerupNotificationRT.gameObject.SetActive(true);
		powerupNotificationTween.Restart();
		yield return new WaitForSeconds(3f);
		powerupNotificationRT.gameObject.SetActive(false);
	}

	/// <summary>
	/// Fixed-type offer used by the tutorial: 1 and 2 pick those types, and any other value picks
	/// the third. The icon background spins 400 degrees over 3 s, three times, each loop building
	/// on the last.
	/// </summary>
	private void showAvailablePowerup(int powerupType)
	{
		powerupAvailable = true;
		string powerupName;
		if (powerupType == 1)
		{
			powerupNumber = 1;
			powerupName = "Bounce Assist";
			currentPowerupImage.sprite = bounceIcon;
		}
		else if (powerupType == 2)
		{
			powerupNumber = 2;
			powerupName = "Timing";
			currentPowerupImage.sprite = timingIcon;
		}
		else
		{
			powerupNumber = 3;
			powerupName = "Free Hit";
			currentPowerupImage.sprite = freeHitIcon;
		}
		bgTween = currentPowerupSun.DOLocalRotate(new Vector3(0f, 0f, 400f), 3f, RotateMode.FastBeyond360).SetLoops(3, LoopType.Incremental).SetEase(Ease.Linear);
		currentPowerupHolder.SetActive(true);
		powerupScript.showPowerup(powerupNumber);
		StartCoroutine(powerupNotificatonAnim(powerupName));
		InAudio.Play(gameObject, powerupAppear);
	}

	/// <summary>
	/// Random offer. Range(1, 100) gives 1..99, so 45 of 99 rolls (1..45) give type 1, 35 (46..80)
	/// give type 2, and 19 (81..99) give type 3.
	/// </summary>
	private void showAvailablePowerup()
	{
		powerupAvailable = true;
		string powerupName;
		int roll = UnityEngine.Random.Range(1, 100);
		if (roll <= 45)
		{
			powerupNumber = 1;
			powerupName = "Bounce Assist";
			currentPowerupImage.sprite = bounceIcon;
		}
		else if (roll <= 80)
		{
			powerupNumber = 2;
			powerupName = "Timing";
			currentPowerupImage.sprite = timingIcon;
		}
		else
		{
			powerupNumber = 3;
			powerupName = "Free Hit";
			currentPowerupImage.sprite = freeHitIcon;
		}
		bgTween = currentPowerupSun.DOLocalRotate(new Vector3(0f, 0f, 400f), 3f, RotateMode.FastBeyond360).SetLoops(3, LoopType.Incremental).SetEase(Ease.Linear);
		currentPowerupHolder.SetActive(true);
		powerupScript.showPowerup(powerupNumber);
		StartCoroutine(powerupNotificatonAnim(powerupName));
		InAudio.Play(gameObject, powerupAppear);
	}

	/// <summary>
	/// Runs when an offered powerup is not picked up: stops the background spin and hides the
	/// offer.
	/// </summary>
	private void hideAvailablePowerup()
	{
		powerupAvailable = false;
		bgTween.Kill();
		powerupScript.hidePowerup();
		currentPowerupHolder.SetActive(false);
	}

	/// <summary>
	/// Turns the offer into an active powerup: lights every ballFill, sets the type's flag and
	/// resets the gap counter. Every type lasts ballFills.Length balls. The next gap is that length
	/// plus 3 or 4, counted from pickup, so with 3 fills the next offer comes on the seventh or
	/// eighth ball after pickup.
	/// </summary>
	private void activatePowerup()
	{
		powerupActivated = true;
		powerupScript.hidePowerup();
		InAudio.Play(gameObject, powerupPickedUp);
		InAudio.Play(gameObject, crowdCheering);
		powerupAvailable = false;
		if (!playerPowerParticle.isPlaying)
		{
			playerPowerParticle.Play();
		}
		RectTransform rectTransform = powerupCountBg.GetComponent<RectTransform>();
		rectTransform.anchoredPosition = new Vector2(200f, -60f);
		rectTransform.DOAnchorPosX(0f, 0.3f).SetEase(Ease.OutBack);
		powerupCountBg.SetActive(true);
		ballsSincePowerup = 0;
		if (powerupNumber == 1)
		{
			biActivted = true;
			powerupActivatedCount = ballFills.Length;
		}
		else if (powerupNumber == 2)
		{
			timingActivated = true;
			powerupActivatedCount = ballFills.Length;
		}
		else
		{
			freeHitActivated = true;
			powerupActivatedCount = ballFills.Length;
		}
		gapBetweenPowerups = UnityEngine.Random.Range(powerupActivatedCount + 3, powerupActivatedCount + 5);
		powerupCountBg.SetActive(true);
		for (int i = 0; i < powerupActivatedCount; i++)
		{
			ballFills[i].SetActive(true);
		}
	}

	/// <summary>
	/// Ends any active powerup: clears all three effect flags and availability, stops the effects,
	/// fades the cheering out over 1 s, and hides every fill.
	/// </summary>
	private void deactivatePowerup()
	{
		InAudio.Stop(gameObject, crowdCheering, 1f);
		biActivted = false;
		bgTween.Kill();
		powerupCountBg.SetActive(false);
		currentPowerupHolder.SetActive(false);
		bouceIndicator.resetBounceIndicator();
		playerPowerParticle.Stop();
		timingActivated = false;
		freeHitActivated = false;
		powerupActivated = false;
		powerupAvailable = false;
		powerupCountBg.SetActive(false);
		foreach (GameObject ballFill in ballFills)
		{
			ballFill.SetActive(false);
		}
	}

	public void activateSwingAssist()
	{
	}

	/// <summary>
	/// Shows the swing button icon again and hides the arrow.
	/// </summary>
	private void deactivateSwingPowerup()
	{
		swingActivated = false;
		swingAssistIcon.SetActive(true);
		directionImageGO.SetActive(false);
	}

	public void updateSwingAssistCount()
	{
		swingAssistCount.text = string.Empty;
	}

	/// <summary>
	/// Grey 62,62,62 marks the disabled button and white the enabled one.
	/// </summary>
	private void activateDeactivateSwingButton(bool status)
	{
		swingAssistBtn.interactable = status;
		if (status)
		{
			swingAssistIcon.GetComponent<Image>().color = CommonMethods.colorRGB(255f, 255f, 255f);
		}
		else
		{
			swingAssistIcon.GetComponent<Image>().color = CommonMethods.colorRGB(62f, 62f, 62f);
		}
	}

	private void disableSwingAssistButton()
	{
		swingAssistCount.text = "0";
		activateDeactivateSwingButton(false);
	}

	/// <summary>
	/// Maps the delivery code to an arrow: codes in the first list show right, codes in the second
	/// list show left, and any other code shows straight.
	/// </summary>
	private void setSwingDirectionImage()
	{
		switch (deliveryNumber)
		{
		case 2:
		case 8:
		case 13:
		case 15:
		case 19:
		case 20:
		case 24:
		case 25:
		case 27:
		case 28:
		case 31:
		case 32:
		case 33:
		case 102:
		case 107:
		case 108:
		case 113:
		case 115:
		case 120:
		case 124:
		case 125:
		case 127:
		case 131:
		case 132:
		case 133:
		case 201:
		case 203:
		case 204:
		case 211:
		case 218:
		case 222:
		case 251:
		case 252:
		case 253:
		case 254:
		case 255:
		case 256:
		case 257:
		case 258:
		case 262:
		case 263:
		case 264:
		case 265:
		case 266:
		case 267:
		case 268:
		case 269:
		case 270:
		case 271:
		case 275:
		case 276:
		case 304:
		case 320:
		case 321:
		case 322:
		case 323:
		case 324:
		case 325:
		case 364:
		case 365:
		case 366:
		case 501:
		case 504:
		case 506:
		case 509:
		case 511:
		case 519:
		case 522:
		case 529:
		case 530:
		case 551:
		case 553:
		case 601:
		case 603:
			directionImage.sprite = right;
			break;
		case 4:
		case 6:
		case 9:
		case 11:
		case 12:
		case 14:
		case 17:
		case 18:
		case 22:
		case 29:
		case 30:
		case 101:
		case 104:
		case 106:
		case 109:
		case 111:
		case 112:
		case 114:
		case 117:
		case 118:
		case 119:
		case 122:
		case 129:
		case 130:
		case 151:
		case 152:
		case 153:
		case 154:
		case 155:
		case 156:
		case 157:
		case 158:
		case 160:
		case 162:
		case 163:
		case 164:
		case 165:
		case 166:
		case 167:
		case 168:
		case 169:
		case 170:
		case 171:
		case 173:
		case 175:
		case 176:
		case 202:
		case 207:
		case 208:
		case 209:
		case 215:
		case 216:
		case 217:
		case 310:
		case 311:
		case 330:
		case 331:
		case 332:
		case 333:
		case 334:
		case 335:
		case 340:
		case 352:
		case 353:
		case 363:
		case 502:
		case 508:
		case 513:
		case 515:
		case 520:
		case 524:
		case 527:
		case 531:
		case 532:
		case 533:
		case 552:
		case 554:
		case 602:
		case 604:
			directionImage.sprite = left;
			break;
		default:
			directionImage.sprite = straight;
			break;
		}
	}

	/// <summary>
	/// Per-ball mission checks, skipped in the tutorial. Streak missions compare exact counts, and
	/// the runs ladder tries only the highest band reached; for example, 160 runs tries only the
	/// 150 mission on that ball. The runs target or challenge countdown is then advanced, and in
	/// arcade the high-score chase text is updated.
	/// </summary>
	public void checkEveryBallMissionCompletionStatus()
	{
		if (!StaticStates.instance.player.tutorialMode)
		{
			if (sixMultiplierCount == 3)
			{
				missionCompleted("Pinch-Hitter");
			}
			if (boundaryMultiplierCount == 4)
			{
				missionCompleted("Cameo");
			}
			if (boundaryMultiplierCount == 6)
			{
				missionCompleted("Swashbuckler");
			}
			if (boundaryMultiplierCount == 10)
			{
				missionCompleted("Mayor Of Manhattan");
			}
			if (sixMultiplierCount == 6)
			{
				missionCompleted("Singh Is King");
			}
			if (myRuns >= 300)
			{
				missionCompleted("Run Machine");
			}
			else if (myRuns >= 200)
			{
				missionCompleted("Ton-Dulkar");
			}
			else if (myRuns >= 150)
			{
				missionCompleted("Captain's Innnings");
			}
			else if (myRuns >= 100)
			{
				missionCompleted("Centurion");
			}
			else if (myRuns >= 50)
			{
				missionCompleted("Apprentice");
			}
			// All three read the same counter; updateCurrentValue decides each of them separately.
			lifetimeMissionValue("Crowd Pleaser", StaticStates.instance.player.arcadeSuperShotsUsed);
			lifetimeMissionValue("Entertainer", StaticStates.instance.player.arcadeSuperShotsUsed);
			lifetimeMissionValue("Slogger", StaticStates.instance.player.arcadeSuperShotsUsed);
			// Accepting counts down until the target is met or the ball limit passes; sending
			// counts balls left on every ball.
			if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_ACCEPT)
			{
				if (!runMissionCompleted && myBallsFaced <= runsMissionBallsTarget)
				{
					updateRunMission3DText();
				}
			}
			else if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_SEND)
			{
				updateRunMission3DText();
			}
			else
			{
				// Arcade target. Meeting it on or before the last allowed ball completes it, and
				// reaching the last ball short of it shows the cross; either way the search for a
				// high-score chase starts. Example with 50 in 30: 52 on ball 24 completes it, and
				// 45 after ball 30 fails it.
				if (!runMissionCompleted && myBallsFaced <= runsMissionBallsTarget)
				{
					if (myBallsFaced < runsMissionBallsTarget)
					{
						if (myRuns >= runsMissionRunTarget)
						{
							runMissionCompleted = true;
							recordRunMissionCompletion();
							updateHighScoreTarget();
						}
						else
						{
							updateRunMission3DText();
						}
					}
					else if (myRuns >= runsMissionRunTarget)
					{
						runMissionCompleted = true;
						recordRunMissionCompletion();
						updateHighScoreTarget();
					}
					else
					{
						crossMark.SetActive(true);
						updateHighScoreTarget();
					}
				}
				// Once the score reaches the stored high score the chase text is hidden. While a
				// chase is shown it counts down, and it is searched again when one ball or fewer
				// remains.
				if (currentScore >= StaticStates.instance.player.arcadeHighScore)
				{
					runsMission3dText.SetActive(false);
				}
				else if (highScoreReqdRateShown && tempBallsTarget > 1)
				{
					updateRunMission3DText();
				}
				else if (highScoreReqdRateShown && tempBallsTarget <= 1)
				{
					updateHighScoreTarget();
				}
				else if (highScoreReqdRateShown)
				{
					updateHighScoreTarget();
				}
			}
		}
	}

	/// <summary>
	/// End-of-innings missions, skipped in the tutorial. Run totals of exactly 13, 40..49, 90..99
	/// or exactly 111 each earn one mission. From 40 runs, strike-rate tiers are cumulative, so 350
	/// earns the 300 and 200 missions; below 100 earns its own, and 100..199 earns none. Arcade
	/// score tiers from 10000 to 100000 stack the same way.
	/// </summary>
	public void checkEndGameMissionCompletionStatus()
	{
		if (!StaticStates.instance.player.tutorialMode)
		{
			if (myRuns == 13)
			{
				missionCompletedEnd("Superstitious");
			}
			else if (myRuns >= 40 && myRuns <= 49)
			{
				missionCompletedEnd("Trembling Tom");
			}
			else if (myRuns >= 90 && myRuns <= 99)
			{
				missionCompletedEnd("Nervous Nineties");
			}
			else if (myRuns == 111)
			{
				missionCompletedEnd("Half Nelson");
			}
			if (myRuns >= 40)
			{
				if (myStrikeRate >= 500f)
				{
					missionCompletedEnd("Godspeed");
					missionCompletedEnd("Brakes Failed");
					missionCompletedEnd("Gully Cricket");
					missionCompletedEnd("Express Train");
				}
				else if (myStrikeRate >= 400f)
				{
					missionCompletedEnd("Brakes Failed");
					missionCompletedEnd("Gully Cricket");
					missionCompletedEnd("Express Train");
				}
				else if (myStrikeRate >= 300f)
				{
					missionCompletedEnd("Gully Cricket");
					missionCompletedEnd("Express Train");
				}
				else if (myStrikeRate >= 200f)
				{
					missionCompletedEnd("Express Train");
				}
				else if (myStrikeRate < 100f)
				{
					missionCompletedEnd("Sticky Wicket");
				}
			}
			if (StaticStates.myGameType == StaticStates.GameType.ARCADE)
			{
				if (currentScore >= 100000)
				{
					missionCompletedEnd("Cricket Star");
					missionCompletedEnd("Master");
					missionCompletedEnd("Next Big Thing");
					missionCompletedEnd("Pro");
				}
				else if (currentScore >= 50000)
				{
					missionCompletedEnd("Master");
					missionCompletedEnd("Next Big Thing");
					missionCompletedEnd("Pro");
				}
				else if (currentScore >= 20000)
				{
					missionCompletedEnd("Next Big Thing");
					missionCompletedEnd("Pro");
				}
				else if (currentScore >= 10000)
				{
					missionCompletedEnd("Pro");
				}
			}
		}
	}

	/// <summary>
	/// Lifetime counters are pushed to their missions, and a true return from updateCurrentValue
	/// marks a completion. The high-score missions are fed only in arcade.
	/// </summary>
	public void checkEndGameLifetimeMissionCompletionStatus()
	{
		if (!StaticStates.instance.player.tutorialMode)
		{
			lifetimeMissionValue("Movie Buff", StaticStates.instance.player.arcadeVideoAdSeen);
			lifetimeMissionValue("Just Not Cricket!", StaticStates.instance.player.arcadeVideoAdSeen);
			if (StaticStates.myGameType == StaticStates.GameType.ARCADE)
			{
				lifetimeMissionValue("Stronger Everyday", StaticStates.instance.player.arcadeHighScoreSetCount);
				lifetimeMissionValue("Purple Patch", StaticStates.instance.player.arcadeHighScoreSetCount);
			}
			lifetimeMissionValue("Veteran", StaticStates.instance.gameNumber);
			lifetimeMissionValue("Record Setter", StaticStates.instance.player.arcadeLifetimeRuns);
			lifetimeMissionValue("Catching Practice", StaticStates.instance.player.arcadeCatchCount);
			lifetimeMissionValue("Phantom", StaticStates.instance.player.arcadeBowledCount);
			lifetimeMissionValue("Footballer", StaticStates.instance.player.arcadeLBWCount);
			lifetimeMissionValue("Nickin' A Living", StaticStates.instance.player.arcadeCatchCount);
			lifetimeMissionValue("Clumsy", StaticStates.instance.player.arcadeBowledCount);
			lifetimeMissionValue("Bunny", StaticStates.instance.player.arcadeLBWCount);
			lifetimeMissionValue("Night Watchman", StaticStates.instance.player.arcadeDuckCounts);
		}
	}

	/// <summary>
	/// Mid-game completion. Only when recordCompletion returns true is the name listed, the reward
	/// added to the medal total, and the banner shown. missionCompletedEnd does the same without
	/// the banner and lists the name stored in the mission data rather than the key.
	/// </summary>
	public void missionCompleted(string missionName)
	{
		if (StaticStates.instance.player.missionData[missionName].recordCompletion())
		{
			achievementName.text = missionName;
			lifetimeMissionsCompletedList.Add(missionName);
			flashTextScript.medalCurrencyEarned += StaticStates.instance.player.missionData[missionName].RewardAmount;
			missionCompleteAnimation();
		}
	}

	public void missionCompletedEnd(string missionName)
	{
		if (StaticStates.instance.player.missionData[missionName].recordCompletion())
		{
			flashTextScript.medalCurrencyEarned += StaticStates.instance.player.missionData[missionName].RewardAmount;
			lifetimeMissionsCompletedList.Add(StaticStates.instance.player.missionData[missionName].missionName);
		}
	}

	/// <summary>
	/// Feeds a running total to a lifetime mission; a true return means it has just completed, so
	/// its reward is paid and its name listed.
	/// </summary>
	public void lifetimeMissionValue(string missionName, int currentValue)
	{
		if (StaticStates.instance.player.missionData[missionName].updateCurrentValue(currentValue))
		{
			flashTextScript.medalCurrencyEarned += StaticStates.instance.player.missionData[missionName].RewardAmount;
			lifetimeMissionsCompletedList.Add(StaticStates.instance.player.missionData[missionName].missionName);
		}
	}

	/// <summary>
	/// Resets the panel to full alpha at y 150 before restarting, because the sequence leaves it
	/// faded and moved.
	/// </summary>
	private void missionCompleteAnimation()
	{
		missionPanelCg.alpha = 1f;
		missionPanelRt.anchoredPosition = new Vector2(0f, 150f);
		missionCompletionPanel.SetActive(true);
		InAudio.Play(gameObject, missionComplete);
		missionCompletionSequence.Restart();
	}

	/// <summary>
	/// Chooses the innings target. Accepting a challenge sets the opponent's score plus one in 30
	/// balls, and sending one sets 30 balls with no run target. Arcade uses the mission at index
	/// arcadeMultiplier - 1, so multiplier 1 takes the first entry; an index past the list shows
	/// that all missions are complete and hides the 3D text.
	/// </summary>
	private void setupRunsMission()
	{
		if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_ACCEPT)
		{
			runsMissionRunTarget = StaticStates.instance.player.challengeOpponentScore;
			runsMissionBallsTarget = 30;
			tempRunTarget = runsMissionRunTarget + 1;
			tempBallsTarget = runsMissionBallsTarget;
			runMission3DTextMesh.text = "target\n" + tempRunTarget + "\n in " + runsMissionBallsTarget;
			runsMission3dText.SetActive(true);
			runMissionBP.text = "Score " + tempRunTarget + " in " + runsMissionBallsTarget + " balls";
			runMissionStarsGO.SetActive(false);
			checkMark.SetActive(false);
			crossMark.SetActive(false);
			runMissionCompletionShine.SetActive(false);
			runMissionShineTween = runMissionCompletionShine.GetComponent<RectTransform>().DORotate(new Vector3(0f, 0f, 359f), 5f, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental)
				.SetAutoKill(false)
				.SetEase(Ease.Linear)
				.Pause();
			return;
		}
		if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_SEND)
		{
			runsMissionRunTarget = 0;
			runsMissionBallsTarget = 30;
			tempBallsTarget = runsMissionBallsTarget;
			runMission3DTextMesh.text = "balls left\n" + runsMissionBallsTarget;
			runsMission3dText.SetActive(true);
			runMissionBP.text = "Hit maximum runs in " + runsMissionBallsTarget + " balls";
			runMissionStarsGO.SetActive(false);
			checkMark.SetActive(false);
			crossMark.SetActive(false);
			runMissionCompletionShine.SetActive(false);
			return;
		}
		int missionIndex = StaticStates.instance.player.arcadeMultiplier - 1;
		if (missionIndex >= 0 && missionIndex < StaticStates.instance.player.runMissionsList.Count)
		{
			runsMissionRunTarget = StaticStates.instance.player.runMissionsList[missionIndex].Runs;
			runsMissionBallsTarget = StaticStates.instance.player.runMissionsList[missionIndex].Balls;
			tempRunTarget = runsMissionRunTarget;
			tempBallsTarget = runsMissionBallsTarget;
			runMission3DTextMesh.text = "target\n" + runsMissionRunTarget + "\n in " + runsMissionBallsTarget;
			runsMission3dText.SetActive(true);
			runMissionBP.text = "Score " + runsMissionRunTarget + " in " + runsMissionBallsTarget + " balls";
			runMissionStarsBP.text = StaticStates.instance.player.runMissionsList[missionIndex].RewardAmount.ToString();
			runMissionStarsGO.SetActive(true);
			checkMark.SetActive(false);
			crossMark.SetActive(false);
			runMissionCompletionShine.SetActive(false);
			runMissionShineTween = runMissionCompletionShine.GetComponent<RectTransform>().DORotate(new Vector3(0f, 0f, 359f), 5f, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental)
				.SetAutoKill(false)
				.SetEase(Ease.Linear)
				.Pause();
			return;
		}
		runMissionBP.text = "All Missions Completed";
		runMissionStarsGO.SetActive(false);
		checkMark.SetActive(false);
		crossMark.SetActive(false);
		runMissionCompletionShine.SetActive(false);
		runsMission3dText.SetActive(false);
	}

	/// <summary>
	/// Takes one ball off the countdown and, outside send mode, the runs this ball scored. Example:
	/// with a target of 50 in 30, a four on the first ball shows 46 in 29.
	/// </summary>
	private void updateRunMission3DText()
	{
		if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_SEND)
		{
			tempBallsTarget--;
			runMission3DTextMesh.text = "balls left\n" + tempBallsTarget;
		}
		else
		{
			tempRunTarget -= eachBallRunAdd;
			tempBallsTarget--;
			if (highScoreReqdRateShown)
			{
				runMission3DTextMesh.text = "for hi-score\n" + tempRunTarget + "\n in " + tempBallsTarget;
			}
			else
			{
				runMission3DTextMesh.text = "target\n" + tempRunTarget + "\n in " + tempBallsTarget;
			}
		}
	}

	/// <summary>
	/// Pays the current mission's reward, then raises arcadeMultiplier, so the reward comes from
	/// the finished mission and the next innings gets the next one. "Target Complete" goes to the
	/// front of the completed list so the end panel shows it first.
	/// </summary>
	private void recordRunMissionCompletion()
	{
		StaticStates.instance.player.runMissionsList[StaticStates.instance.player.arcadeMultiplier - 1].recordCompletion();
		flashTextScript.medalCurrencyEarned += StaticStates.instance.player.runMissionsList[StaticStates.instance.player.arcadeMultiplier - 1].RewardAmount;
		checkMark.SetActive(true);
		runMissionCompletionShine.SetActive(true);
		if (runMissionCompletionShine.activeSelf)
		{
			runMissionShineTween.TogglePause();
		}
		StaticStates.instance.player.arcadeMultiplier++;
		runsMissionCompleteAnimation();
		lifetimeMissionsCompletedList.Insert(0, "Target Complete");
	}

	/// <summary>
	/// Shows the completion check and shine without touching arcade mission data.
	/// </summary>
	private void recordChallengeCompletionVictory()
	{
		runsMission3dText.SetActive(false);
		checkMark.SetActive(true);
		runMissionCompletionShine.SetActive(true);
		if (runMissionCompletionShine.activeSelf)
		{
			runMissionShineTween.TogglePause();
		}
		runsMissionCompleteAnimation();
	}

	/// <summary>
	/// Works like missionCompleteAnimation but starts the panel at y 100 with a fixed heading.
	/// </summary>
	private void runsMissionCompleteAnimation()
	{
		achievementName.text = "Target Complete";
		RectTransform panelRt = missionCompletionPanel.GetComponent<RectTransform>();
		CanvasGroup panelCg = missionCompletionPanel.GetComponent<CanvasGroup>();
		panelCg.alpha = 1f;
		panelRt.anchoredPosition = new Vector2(0f, 100f);
		missionCompletionPanel.SetActive(true);
		InAudio.Play(gameObject, missionComplete);
		missionCompletionSequence.Restart();
	}

	/// <summary>
	/// Searches for a chase that beats the stored high score by 50. From an assumed strike rate of
	/// 400, falling 20 a pass, it finds total runs and balls for that score, subtracts what is
	/// already made, and stops once the rest needs under 400 in 4..60 balls; after 20 passes it
	/// gives up and hides the text. Example: high score 950, multiplier 1, 100 off 20 balls: 251
	/// runs in 61 balls leaves 151 in 41 at 368, which is accepted.
	/// </summary>
	private void updateHighScoreTarget()
	{
		if (currentScore < StaticStates.instance.player.arcadeHighScore)
		{
			assumedStrikeRate = 400f;
			whileLoopTime = 0;
			newCalcHighScore = StaticStates.instance.player.arcadeHighScore + 50;
			do
			{
				// Runs are sized so that runs times rate/100 times multiplier reaches the goal,
				// plus one; balls are those runs at this rate, minus one.
				totalRuns = 1 + (int)((float)(newCalcHighScore * 100) / (assumedStrikeRate * StaticStates.instance.player.arcadeMultiplier));
				totalBalls = -1 + (int)((float)(totalRuns * 100) / assumedStrikeRate);
				effectiveRuns = totalRuns - myRuns;
				effectiveBalls = totalBalls - myBallsFaced;
				effectiveStrikeRate = (int)((float)(effectiveRuns * 100) / effectiveBalls);
				assumedStrikeRate -= 20f;
				whileLoopTime++;
				if (whileLoopTime >= 20)
				{
					Debug.Log("Breaking Thread");
					highScoreReqdRateShown = false;
					break;
				}
				highScoreReqdRateShown = true;
			}
			while (effectiveStrikeRate >= 400 || effectiveBalls < 4 || effectiveBalls > 60);
		}
		if (highScoreReqdRateShown)
		{
			// This ball's runs are added back because updateRunMission3DText subtracts them and
			// takes one ball off straight away, so the ball is added back too.
			tempRunTarget = effectiveRuns + eachBallRunAdd;
			tempBallsTarget = ++effectiveBalls;
			float projectedScore = totalRuns * ((float)totalRuns / totalBalls) * StaticStates.instance.player.arcadeMultiplier;
			Debug.Log("Runs " + effectiveRuns + " Balls " + effectiveBalls + " Score " + projectedScore + " SR Const " + assumedStrikeRate);
			runsMission3dText.SetActive(true);
			updateRunMission3DText();
		}
		else
		{
			runsMission3dText.SetActive(false);
		}
	}

	/// <summary>
	/// Slides the message in from y -500 and freezes the game with timeScale 0 once it arrives;
	/// gotIt restores normal time.
	/// </summary>
	private void showTutorialPopup(string msg)
	{
		tutorialPanel.SetActive(true);
		tutorialMessage.text = msg;
		tutorialMsgRT.anchoredPosition = new Vector2(0f, -500f);
		tutorialMsgRT.DOAnchorPos(new Vector2(0f, 6f), 0.2f).SetEase(Ease.OutCubic).OnComplete(delegate
		{
			Time.timeScale = 0f;
		});
	}

	private void showTutorialPopupForSuperShot()
	{
		tutorialPanel.SetActive(true);
		tutorialMessage.text = "press here to activate supershot (3 per over)";
		tutorialMsgRT.anchoredPosition = new Vector2(0f, -500f);
		tutorialMsgRT.DOAnchorPos(new Vector2(0f, 6f), 0.2f).SetEase(Ease.OutCubic).OnComplete(delegate
		{
			Time.timeScale = 0f;
		});
	}

	public void gotIt()
	{
		tutorialPanel.SetActive(false);
		Time.timeScale = 1f;
		InAudio.Play(gameObject, buttonPress);
	}

	/// <summary>
	/// Swaps in the seam explanation and brings back the plain got-it button.
	/// </summary>
	public void gotItSwingAssist()
	{
		activateSwingAssist();
		tutorialMessage.text = "ball seam shows swing direction";
		gotItButton.SetActive(true);
		gotItBtnSwingAssist.SetActive(false);
	}

	/// <summary>
	/// Plays the super shot for the player, re-enables the side buttons turned off for this step,
	/// then closes the popup.
	/// </summary>
	public void gotItSuperShot()
	{
		batsman1.UISuperShot();
		offSideButton.interactable = true;
		onSideButton.interactable = true;
		superShotNotPlayed = false;
		gotItButton.SetActive(true);
		gotItBtnSuperShot.SetActive(false);
		gotIt();
	}

	/// <summary>
	/// Tutorial counterpart of startIdle. It shows scripted popups by ball count, can pin form,
	/// takes the delivery from a fixed table, and uses fixed speeds instead of the speeds table. No
	/// powerup is offered by gap here; the tutorial makes its own offer from ball 9.
	/// </summary>
	public void startTutorialIdle()
	{
		Debug.Log("Start Tutorial Idle was CALLED");
		if (biActivted)
		{
			powerupTaken = true;
		}
		// A first ball that scores nothing is uncounted, so the opening popup and delivery repeat
		// until the player scores.
		if (myBallsFaced == 1 && eachBallRunAdd <= 0)
		{
			myBallsFaced--;
			ballNumber--;
		}
		if (myBallsFaced == 0)
		{
			showTutorialPopup("tap left / right after the ball is released");
			controlForm = true;
			currentFormAmount = 0.8f;
			buttonFrames.SetActive(true);
		}
		else if (myBallsFaced == 3)
		{
			buttonFrames.SetActive(false);
			showTutorialPopup("press early to hit a fast ball for big runs");
		}
		else if (myBallsFaced == 6)
		{
			showTutorialPopup("press here to activate Swing Assist");
			swingAssistPointer.SetActive(true);
			gotItBtnSwingAssist.SetActive(true);
			gotItButton.SetActive(false);
		}
		else if (myBallsFaced >= 9 && !powerupTaken)
		{
			// Repeats on every ball from 9 until the offered powerup is taken, updating
			// currentMyBallFaced each time so the later steps key off the last offer.
			showTutorialPopup("when this icon pops up, score more than 0 to pick up the powerup");
			swingAssistPointer.SetActive(false);
			powerupPointer.SetActive(true);
			showAvailablePowerup(1);
			currentMyBallFaced = myBallsFaced;
		}
		else if (myBallsFaced == currentMyBallFaced + 1)
		{
			showTutorialPopup("this bar shows validity of powerup");
			powerupPointer.SetActive(false);
			powerupBalancePointer.SetActive(true);
		}
		else if (myBallsFaced == currentMyBallFaced + 2)
		{
			powerupBalancePointer.SetActive(false);
			superShotPointer.SetActive(true);
			offSideButton.interactable = false;
			onSideButton.interactable = false;
			Invoke("showTutorialPopupForSuperShot", 1.7f);
			controlForm = true;
			currentFormAmount = 1f;
			gotItBtnSuperShot.SetActive(true);
			gotItButton.SetActive(false);
		}
		else if (myBallsFaced == currentMyBallFaced + 3)
		{
			superShotPointer.SetActive(false);
			gotItButton.SetActive(true);
			formBarPointer.SetActive(true);
			controlForm = false;
			showTutorialPopup("hitting boundaries increases your form");
		}
		else if (myBallsFaced >= currentMyBallFaced + 4 && eachBallRunAdd != 6 && eachBallRunAdd != 4 && showNotHitting)
		{
			showNotHitting = false;
			controlForm = false;
			showTutorialPopup("not hitting boundaries lowers your form");
		}
		else if (myBallsFaced >= 15 && formFillAmount <= 0.2f && showLowForm)
		{
			showLowForm = false;
			controlForm = false;
			showTutorialPopup("your form is low. if you miss now, you might get out");
		}
		// formChange is given the gap to currentFormAmount, so form lands on that amount when the
		// change is applied as passed.
		if (controlForm)
		{
			formFillAmount = formControl.formChange(currentFormAmount - formFillAmount);
		}
		lowForm = formFillAmount <= 0.2f;
		// Delivery codes per tutorial ball, indexed by myBallsFaced, with entries for balls 0..95.
		int[] tutorialDeliveries = new int[96]
		{
			70, 69, 55, 170, 354, 59, 27, 13, 23, 29,
			29, 29, 70, 69, 55, 170, 354, 59, 27, 13,
			23, 29, 219, 222, 476, 358, 476, 475, 357, 473,
			602, 602, 601, 601, 216, 309, 476, 358, 476, 475,
			357, 473, 602, 602, 601, 601, 216, 309, 476, 358,
			476, 475, 357, 473, 602, 602, 601, 601, 216, 309,
			476, 358, 476, 475, 357, 473, 602, 602, 601, 601,
			216, 309, 476, 358, 476, 475, 357, 473, 602, 602,
			601, 601, 216, 309, 476, 358, 476, 475, 357, 473,
			602, 602, 601, 601, 216, 309
		};
		deliveryNumber = tutorialDeliveries[myBallsFaced];
		if ((deliveryNumber > 50 && deliveryNumber < 80) || (deliveryNumber > 150 && deliveryNumber < 180) || (deliveryNumber > 250 && deliveryNumber < 280) || (deliveryNumber > 350 && deliveryNumber < 380))
		{
			spinBowler = false;
			inverseTiming = false;
		}
		else if ((deliveryNumber > 0 && deliveryNumber < 40) || (deliveryNumber > 100 && deliveryNumber < 140) || (deliveryNumber > 200 && deliveryNumber < 240) || (deliveryNumber > 600 && deliveryNumber < 605))
		{
			spinBowler = true;
			inverseTiming = false;
		}
		else if ((deliveryNumber > 450 && deliveryNumber < 480) || (deliveryNumber > 550 && deliveryNumber < 555))
		{
			spinBowler = false;
			inverseTiming = true;
		}
		else if (deliveryNumber > 300 && deliveryNumber < 350)
		{
			spinBowler = true;
			inverseTiming = true;
		}
		else if (deliveryNumber > 500 && deliveryNumber < 540)
		{
			StartCoroutine(textNotificationAnim("Wrong 'Un"));
			spinBowler = true;
			inverseTiming = false;
		}
		// Fixed speeds of 0.9 for spin and 1.5 otherwise. A code matching no range keeps the
		// previous ball's spin and timing flags.
		if (spinBowler)
		{
			deliverySpeed = 0.9f;
		}
		else
		{
			deliverySpeed = 1.5f;
		}
		camera2.startIdle(deliveryNumber, deliverySpeed, spinBowler, myBallsFaced);
		bowler1.startRunup(deliveryNumber, deliverySpeed, spinBowler);
		spinDelivery1.setDelivery(deliveryNumber, deliverySpeed);
		batsman1.startIdle(deliveryNumber, deliverySpeed, spinBowler, inverseTiming, lowForm, timingActivated);
		ballColliderDetect.startIdle();
		ball3.startIdle(deliveryNumber);
		bodyHit1.startIdle();
		wicketkeepr1.startIdle(deliveryNumber, spinBowler);
		fielders3Controller.startIdle(deliveryNumber, ballNumber, lowForm);
		nonStriker1.startIdle(deliveryNumber);
		stump1.startIdle(spinBowler);
		eachBallRunAdd = 0;
		if (myBallsFaced == 0)
		{
			bowler1.pause();
			batsman1.pause();
			spinDelivery1.pause();
			fielders3Controller.pause();
			nonStriker1.pause();
			stump1.pause();
			wicketkeepr1.pause();
			camera2.firstBall();
		}
		addMyBallsFaced(1);
		if (swingActivated)
		{
			setSwingDirectionImage();
		}
	}

	/// <summary>
	/// Only a sent challenge is posted, using the player's stored id and name lists.
	/// </summary>
	public void postChallengeRuns(int myRuns)
	{
		if (StaticStates.myGameType == StaticStates.GameType.CHALLENGE_MODE_SEND)
		{
			ChallengeUser(StaticStates.instance.player.gsId, StaticStates.instance.player.gsName);
		}
	}

	public void ChallengeUser(List<string> userIds, List<string> userNames)
	{
	}

	public void logScoreToChallenge()
	{
	}

	public void postDailyScore(int gameScore)
	{
	}

	public void postHighScore(int score)
	{
	}

	private void checkForRating()
	{
	}

	private void recordOutEvent()
	{
	}

	private void recordGameOverEvent()
	{
	}

	/// <summary>
	/// Polls the ad manager every frame. A rewarded video that has started and completed grants the
	/// extra life once, and both flags are cleared first so the grant doesn't repeat.
	/// </summary>
	private void Update()
	{
		if (GenericAdManager.instance.videoAdStarted)
		{
			if (GenericAdManager.instance.videoAdCompleted)
			{
				GenericAdManager.instance.videoAdStarted = false;
				GenericAdManager.instance.videoAdCompleted = false;
				getExtraLife();
			}
		}
	}
}
