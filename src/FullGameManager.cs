/*
 * Runs one batting chase in a cricket match. It loads the level's starting score, picks a bowler
 * for each over and a delivery number for each ball, and passes that number and its speed to the
 * animated scene objects. It then turns the reported contact into runs, wickets, batsman form and
 * streak counters. getNextDelivery either closes the over through endOfOver and setupNextOver or
 * starts startNextDelivery. Ball contact arrives in ballConnected, which calls endOfDelivery right
 * away to update the totals and test for the end of the match, and later Invokes follow-up steps
 * such as endOf_NPC_Anims to continue, show the out board or end the game. Awake must set the
 * static instance and the delivery table before Start loads the level, and the counters built up
 * during play are read only at the end by getStarRatingOfMatch and the analytics events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cinemachine;
using SydaTec.NAZARASDK;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;

public class FullGameManager : MonoBehaviour
{
    /// <summary>
    /// Results used at the end of the match. hasGameEndedCheck sets WIN, checkDrawOrLoss chooses
    /// DRAW or LOSS, and getExtraLife puts the value back to NO_RSULT. getStarRatingOfMatch awards
    /// a star only when the value is WIN.
    /// </summary>
    public enum GameResult{LOSS = 1,DRAW = 2, WIN = 3, NO_RSULT = 4};
    /// <summary>
    /// Chosen in the inspector. NO_TESTING leaves the delivery choice to bowlerDeliveries, while
    /// the other values change how setupBowler, startNextDelivery and Update choose the bowler and
    /// the delivery number.
    /// </summary>
    public enum GameTestingMode
    {
        FIXED_DELIVERY_TESTING,
        VIRAT_MODE,
        NO_TESTING,
        TUTORIAL_MODE
    };

    /// <summary>
    /// Chosen by setupGame. It supplies the starting overs, balls, score and wickets, and the three
    /// star objectives. Several statistics subtract its starting values so that they count only
    /// what was made in this session.
    /// </summary>
    public LevelMaker gameLevel;

    /// <summary>
    /// When true, startNextDelivery skips the lowForm calculation, so lowForm keeps whatever value
    /// it had before.
    /// </summary>
    public bool testingMode;
    public GameTestingMode gameTestingMode;
    /// <summary>
    /// Rewritten every frame by Update, but only in FIXED_DELIVERY_TESTING mode.
    /// </summary>
    public Text deliveryNumberText;

    /// <summary>
    /// Assigned in Awake. setupGame writes targetToChase through it, and other scene scripts reach
    /// this manager the same way.
    /// </summary>
    public static FullGameManager instance;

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
    public SwingIndicator swingIndicator;
    public Button pauseButton;
    public InvertCamera invertCameraScript;
    public TutorialManager tutorialManager;
    public PowerupManager_UI powerupManager_UI;

    /// <summary>
    /// Wicket limit compared with teamWickets by hasGameEndedCheck and gameHasEnded. setupGame
    /// never assigns it, and the WIN_WITH_WICKETS_LEFT objective reads gameLevel.maxWickets
    /// instead.
    /// </summary>
    public int maximumWickets;
    public int maximumOvers;
    /// <summary>
    /// setupGame sets this from the level's first-star objective value, but only for the
    /// MatchCategory.IPL and CHAMPIONS_TROPHY levels. hasGameEndedCheck tests it before any loss
    /// condition.
    /// </summary>
    public int targetToChase;
    /// <summary>
    /// Recomputed after every delivery by hasGameEndedCheck. endOf_NPC_Anims reads it to choose
    /// between ending the game and carrying on.
    /// </summary>
    public bool hasGameEnded;
    /// <summary>
    /// Starts at the level's currentScore instead of zero. Values meant to cover this session only,
    /// such as the effective run rate and the analytics "Runs" field, subtract that starting score
    /// again.
    /// </summary>
    public int teamRuns;
    /// <summary>
    /// Starts at the level's wicketsLost. incrementWicket raises it and getExtraLife lowers it.
    /// callNextBatsman uses it plus one as the squad index of the incoming batsman.
    /// </summary>
    public int teamWickets;

    /// <summary>
    /// Runs per six balls over the whole innings, resumed score included. updateAllStats refreshes
    /// it after each delivery.
    /// </summary>
    public float teamCurrentRunRate;
    /// <summary>
    /// Runs still needed per remaining over. updateAllStats refreshes it after each delivery.
    /// </summary>
    public float teamRequiredRunRate;
    /// <summary>
    /// hasOverEnded increments this when the sixth ball of an over has been bowled. setupGame seeds
    /// it from the level.
    /// </summary>
    public int oversCompleted;
	/// <summary>
	/// Counts every ball, including those already bowled before the level starts. For example, a
	/// level that begins at 3 overs and 2 balls starts this at 3 * 6 + 2 = 20.
	/// </summary>
	public int teamBallsFaced;

	public float currentRunRate;
	public float requiredRunRate;
    public int targetLeft;
    /// <summary>
    /// The outcome of the last ball. A value of -1 marks a dismissal and 0 to 6 are runs. The
    /// starting -2 matches neither the even-run case nor the dismissal case in
    /// checkBatsmanOnStrike, and startNextDelivery resets the value to 0 before each ball.
    /// </summary>
    public int lastBallRuns = -2;
    int lastOverRuns;
    int lastOverRunsTemp;

    /// <summary>
    /// Starts at its default value. It is written only by hasGameEndedCheck, checkDrawOrLoss and
    /// getExtraLife.
    /// </summary>
    public GameResult currentGameResult;
    public int arcadeHighScore;
    public int currentScore;
    /// <summary>
    /// Set from formControl.formChange(1) when a free hit is active at the start of a delivery.
    /// </summary>
    public float formFillAmount;
    /// <summary>
    /// Recomputed for each delivery in startNextDelivery. When it is true, a ball striking the body
    /// is an LBW dismissal. It is also passed to the batsman and the fielders in
    /// initializeAllObjects.
    /// </summary>
    public bool lowForm;
    /// <summary>
    /// Raised by any dismissal branch in ballConnected. It makes updateAllStats record a wicket
    /// instead of runs, and it sends endOf_NPC_Anims down the out-board path. callNextBatsman and
    /// getExtraLife lower it again.
    /// </summary>
    public bool outFlag;
    public bool centuryAnimationCheck;
    public OutType currentOutType;
    /// <summary>
    /// Set by a late-cut catch in ballConnected. endOf_NPC_Anims clears it after showing "OUT"
    /// once, so the flash does not repeat on later balls.
    /// </summary>
    bool showCatchOutNotification;

    [HideInInspector]
    public int deliveryNumber;
    [HideInInspector]
    public float deliverySpeed;
    /// <summary>
    /// spinBowler and inverseTiming are derived together in startNextDelivery from the range that
    /// deliveryNumber falls in. A number outside every range leaves both flags as they were.
    /// </summary>
    bool spinBowler;
    bool inverseTiming;
    [HideInInspector]
    public int ballNumber;
    /// <summary>
    /// Bowlers 1 and 3 are bowled as "F", 2 as "OS" and 4 as "LS". updateRunsScoredInOverCount
    /// counts 1 and 3 as pace and any other number as spin.
    /// </summary>
    int currentBowlerNumber = 2;
    [HideInInspector]
    public string currentBowler = "F";
    [HideInInspector]
    public bool OTW;
    [HideInInspector]
    public bool rightArmBowler;
    [HideInInspector]
    public int runsScoredInOver;
    [HideInInspector]
    public string bowlerDescription;
    /// <summary>
    /// Delivery speed factors. startNextDelivery reads only index 2 (1.0) and index 5 (1.4).
    /// </summary>
    float[] speeds = new float[] { 0.8f, 0.9f, 1.0f, 1.4f, 1.4f, 1.4f };

    public bool sixMultiplierOn;
    public int sixMultiplierCount;
    public bool fourMultiplierOn;
    public int fourMultiplierCount;
    public bool boundaryMultiplierOn;
    public int boundaryMultiplierCount;
    /// <summary>
    /// Passed to batsman1.startIdle with every delivery.
    /// </summary>
    public bool timingActivated;
    public bool biActivted;
    /// <summary>
    /// When true, startNextDelivery fills the form bar through formControl.formChange(1) before the
    /// ball.
    /// </summary>
    public bool freeHitActivated;
    /// <summary>
    /// Tells which of player1 and player2 is facing. Runs, balls faced, form, the striker's power
    /// level and dismissals are all credited to whichever player this points at.
    /// </summary>
    public bool isPlayer_1_OnStrike = true;
    /// <summary>
    /// Records the handedness the camera was last set for, so that checkBatsmanSide can skip
    /// re-inverting when a right-hander follows a right-hander.
    /// </summary>
    public bool isCameraForRightHanded = true;
    public InAudioNode buttonPress;
    public bool vibrationOff;
    public ParticleSystem playerPowerParticle;

    public TeamDef playerTeam;
    public TeamDef opponentTeam;
    /// <summary>
    /// Set to squad index 0 by callOpeningBatsmanPair, and replaced by callNextBatsman only when it
    /// is out. The career-mode end check, gameHasEnded and the player1-based objectives all read
    /// this slot.
    /// </summary>
    public TeamPlayer player1;
    public TeamPlayer player2;
    /// <summary>
    /// Set by checkBatsmanOnStrike. updateScoreBoard animates the form bar only when the striker
    /// did not change.
    /// </summary>
    public bool strikeChanged;
    public Team_SquadList teamSquadList;

    /// <summary>
    /// Revive totals supplied by acceptDefeatCoroutineCaller. They are read only by the two
    /// analytics events.
    /// </summary>
    int coinsReviveCount;
    int videoReviveCount;
    /// <summary>
    /// Written only as a side effect of getBallsLeftInMatch.
    /// </summary>
    int ballsLeftInMatch;
    /// <summary>
    /// Counts fours and sixes, because updateSixCount also calls updateBoundaryCount.
    /// </summary>
    int boundaryCount;
    bool wasLastBallBoundary;
    /// <summary>
    /// Length of the boundary run in progress. It jumps straight to 2 on the second boundary in a
    /// row and then grows by 1 for each further one. The run closes when
    /// updateWasLastBallBoundary(false) is called.
    /// </summary>
    int consecutiveBoundaryCount;
    /// <summary>
    /// Longest closed boundary run. acceptDefeat closes the run still in progress so that this
    /// value includes it.
    /// </summary>
    int consecutiveBoundaryCountMax;
    bool consecutiveBoundaryStreakGoingOn;
    int sixCount;
    bool wasLastBallSix;
    int consecutiveSixCount;
    int consecutiveSixCountMax;
    bool consecutiveSixStreakGoingOn;
    /// <summary>
    /// Counts stumps, misses, body contacts and unattempted balls. Bat contacts that score nothing
    /// are not counted.
    /// </summary>
    int dotBallCount;
    /// <summary>
    /// Both lists get one entry per finished over, holding that over's runs. The current over is
    /// added only when it closes, so totals read in mid-over leave it out.
    /// </summary>
    List<int> runsScoreAgainstSpinner = new List<int>();
    List<int> runsScoreAgainstPacer = new List<int>();
    int runsScoredByLefties;
    int runsScoredByRighties;

    /// <summary>
    /// lbwCount and hitWicketCount are raised by updateOutTypeCount after each wicket. getExtraLife
    /// does not lower them.
    /// </summary>
    int lbwCount;
    int hitWicketCount;
    /// <summary>
    /// The career-mode starting stock for each of the three powerups.
    /// </summary>
    int powerupsAtStartOfGame = 5;

    /// <summary>
    /// Change in form indexed by runs, read by getChangeInForm. A miss or body contact passes 0
    /// (-0.4), a single 1 (-0.2), a four 4 (+0.15) and a six 5 (+0.3). An index of 6 would be out
    /// of range.
    /// </summary>
    float[] formVariables_M_C = new float[] { -0.4f, -0.2f, -0.1f, 0f, 0.15f, 0.3f };

    /// <summary>
    /// Filled once in Awake. Dictionary.Add throws on a duplicate key, so the fill must not run
    /// twice on the same instance.
    /// </summary>
    public Dictionary<int, DeliveryStruct> deliveryStruct = new Dictionary<int, DeliveryStruct>();

    /// <summary>
    /// Runs before Start, so the static instance and the delivery table exist before setupGame and
    /// before other scripts' Start methods use this manager.
    /// </summary>
    void Awake()
    {
        instance = this;
        addAllDeliveriesToDict();

        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE)
        {
            giveTemporaryPowerups();
        }
    }

    /// <summary>
    /// Brings each of the three powerup balances to exactly powerupsAtStartOfGame. A balance of 8
    /// loses 3 through Take and a balance of 2 gains 3 through Give. A balance of exactly 5 takes
    /// the Give branch with an amount of 0.
    /// </summary>
    void giveTemporaryPowerups()
    {
        if (StoreManager.GetBalance(StoreManager.SUPER_SHOT_ITEM_ID) > powerupsAtStartOfGame)
        {
            StoreManager.Take(StoreManager.SUPER_SHOT_ITEM_ID, StoreManager.GetBalance(StoreManager.SUPER_SHOT_ITEM_ID) - powerupsAtStartOfGame);
        }
        else
        {
            StoreManager.Give(StoreManager.SUPER_SHOT_ITEM_ID, powerupsAtStartOfGame - StoreManager.GetBalance(StoreManager.SUPER_SHOT_ITEM_ID));
        }

        if (StoreManager.GetBalance(StoreManager.SWING_ASSIST_ITEM_ID) > powerupsAtStartOfGame)
        {
            StoreManager.Take(StoreManager.SWING_ASSIST_ITEM_ID, StoreManager.GetBalance(StoreManager.SWING_ASSIST_ITEM_ID) - powerupsAtStartOfGame);
        }
        else
        {
            StoreManager.Give(StoreManager.SWING_ASSIST_ITEM_ID, powerupsAtStartOfGame - StoreManager.GetBalance(StoreManager.SWING_ASSIST_ITEM_ID));
        }

        if (StoreManager.GetBalance(StoreManager.BOUNCE_ASSIST_ITEM_ID) > powerupsAtStartOfGame)
        {
            StoreManager.Take(StoreManager.BOUNCE_ASSIST_ITEM_ID, StoreManager.GetBalance(StoreManager.BOUNCE_ASSIST_ITEM_ID) - powerupsAtStartOfGame);
        }
        else
        {
            StoreManager.Give(StoreManager.BOUNCE_ASSIST_ITEM_ID, powerupsAtStartOfGame - StoreManager.GetBalance(StoreManager.BOUNCE_ASSIST_ITEM_ID));
        }
    }

    /// <summary>
    /// setupGame has to run before initialScoreboardSetup so that the scoreboard shows the loaded
    /// score, overs and batsmen.
    /// </summary>
    void Start()
    {
        setupGame();
        FullGameUI.instance.initialScoreboardSetup();
        MatchSounds.instance.crowdChatter();
    }

    /// <summary>
    /// Debug stepping for fixed-delivery testing. W and Q move the delivery number up or down by
    /// one with no bounds. The new number is used at the next startNextDelivery, which leaves it
    /// unchanged in this mode.
    /// </summary>
    void Update()
    {
        if (gameTestingMode == GameTestingMode.FIXED_DELIVERY_TESTING)
        {
            if (Input.GetKeyDown(KeyCode.W))
            {
                deliveryNumber++;
            }
            if (Input.GetKeyDown(KeyCode.Q))
            {
                deliveryNumber--;
            }
            deliveryNumberText.text = "Delivery:" + deliveryNumber;
        }
    }

    /// <summary>
    /// Loads the level and restores its part-played state, prepares the delivery sets, then chooses
    /// the first bowler and sends out the opening pair.
    /// </summary>
    public void setupGame()
    {
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

        // Rewards and champions-trophy modes always play the single tournamentLevel, while the
        // other modes index the level list by currentLevel.
        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE || SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY)
        {
            gameLevel = PlayerManager.instance.tournamentLevel;
        }
        else
        {
			gameLevel = PlayerManager.instance.gameLevel[PlayerManager.instance.currentLevel];
        }

		// Must come before setupNextOver, because setupBowler calls setDeliveryType on the same
		// BowlerDeliveriesV2 instance.
		BowlerDeliveriesV2.instance.setupAllDeliveries();

		// The two target-setting branches copy the same resume state and differ only in which team
		// table supplies the opponent.
		if (gameLevel.matchCategory == MatchCategory.IPL)
		{			
			instance.targetToChase = gameLevel.star1_matchObjectiveValue;
			playerTeam = PlayerManager.instance.iplTeams[gameLevel.playerTeamKey];
			opponentTeam = PlayerManager.instance.iplTeams[gameLevel.opponentTeamKey];
			maximumOvers = gameLevel.maxOvers;
			oversCompleted = gameLevel.oversComplete;
			ballNumber = gameLevel.ballsComplete;
			teamRuns = gameLevel.currentScore;
			teamWickets = gameLevel.wicketsLost;
			// Rebuilds the ball count from the level, for example 4 overs and 5 balls gives 29,
			// and setupNextOver compares against this value.
			teamBallsFaced = (oversCompleted * 6) + ballNumber;
		}
		else if (gameLevel.matchCategory == MatchCategory.CHAMPIONS_TROPHY)
		{
			instance.targetToChase = gameLevel.star1_matchObjectiveValue;
			playerTeam = PlayerManager.instance.iplTeams[gameLevel.playerTeamKey];
			opponentTeam = PlayerManager.instance.championsTrophyTeams[gameLevel.opponentTeamKey];
			maximumOvers = gameLevel.maxOvers;
			oversCompleted = gameLevel.oversComplete;
			ballNumber = gameLevel.ballsComplete;
			teamRuns = gameLevel.currentScore;
			teamWickets = gameLevel.wicketsLost;
			teamBallsFaced = (oversCompleted * 6) + ballNumber;
		}
		else
		{
			// No target is set in this branch, so targetToChase keeps its earlier value.
			playerTeam = PlayerManager.instance.iplTeams[gameLevel.playerTeamKey];
			opponentTeam = PlayerManager.instance.iplTeams[gameLevel.playerTeamKey];
			maximumOvers = gameLevel.maxOvers;
			oversCompleted = gameLevel.oversComplete;
			ballNumber = gameLevel.ballsComplete;
			teamRuns = gameLevel.currentScore;
			teamWickets = gameLevel.wicketsLost;
			teamBallsFaced = (oversCompleted * 6) + ballNumber;
		}

        // Runs after the resume state is loaded, because setupNextOver's guard and setupBowler's
        // first-ball branch both read teamBallsFaced.
        setupNextOver();
        callOpeningBatsmanPair();
    }

    /// <summary>
    /// Refreshes the scoreboard UI and shows the striker's form. The third argument is true only
    /// when the striker did not just change.
    /// </summary>
    public void updateScoreBoard()
    {
        FullGameUI.instance.updateScoreBoard();

        if (isPlayer_1_OnStrike)
        {
            formControl.updateFormValue(player1.CurrentForm, player1.MaxForm, !strikeChanged);
        }
        else
        {
            formControl.updateFormValue(player2.CurrentForm, player2.MaxForm, !strikeChanged);
        }
    }

	public void showOverChangeScoreBoard()
	{
		Debug.Log (GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

		FullGameUI.instance.updateOverChangeScoreBoard();
        FullGameUI.instance.showOverChangeScoreBoard(2);
	}

    /// <summary>
    /// The half-second pause lets the score update settle before setupNextOver chooses the new
    /// bowler and the over-change board appears. The next delivery is not requested from here.
    /// </summary>
    IEnumerator endOfOver()
    {
        updateScoreBoard();

        yield return new WaitForSeconds(0.5f);

        setupNextOver();

        if (AdController.instance != null)
        {
            AdController.instance.registerEndOfOver();
        }

        showOverChangeScoreBoard();
    }
    /// <summary>
    /// Files the finished over under pace or spin, chooses the next bowler, resets the super-shot
    /// button and rotates the stadium, then clears the over's run tally.
    /// </summary>
    public void setupNextOver()
    {
        // The first call, from setupGame, finds teamBallsFaced still equal to the level's starting
        // count, so no empty over is filed. For example, a level starting at 2 overs gives 12 on
        // both sides. The record has to be made before setupBowler replaces currentBowlerNumber.
        if (teamBallsFaced != gameLevel.oversComplete * 6 + gameLevel.ballsComplete)
        {
            updateRunsScoredInOverCount(runsScoredInOver, currentBowlerNumber);
        }

        setupBowler();
        batsman1.resetSuperShotButton();
        rotateStadium();

        // Only a match that starts from zero balls skips the over-type refresh on its first over.
        if (teamBallsFaced != 0)
        {
            FullGameUI.instance.updateOverTypeAndResetRunsPerBall();
        }

        // Cleared last, after setupBowler has read the finished over's total.
        runsScoredInOver = 0;
    }

    /// <summary>
    /// Starts the new over's first ball through getNextDelivery. Because ballNumber is already 0 at
    /// this point, checkBatsmanOnStrike applies the end-of-over strike rule to the last ball of the
    /// previous over.
    /// </summary>
    public void startNextOver()
    {
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

        FullGameUI.instance.updateOverTypeAndResetRunsPerBall();
        continueGettingNextDelivery();
        rotateStadium();
    }

    /// <summary>
    /// Chooses the bowler type, arm and side for the coming over, then passes them to the delivery
    /// picker, the bowler model and the UI.
    /// </summary>
    public void setupBowler()
    {
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
        // Random.Range with integer bounds excludes the upper bound, so this is 1 or 2. The same
        // roll decides the arm below and which pacer follows a spinner.
        int randomInt = Random.Range(1, 3);

        // The first ball of the innings is chosen at random, except in the tutorial and in the
        // first rewards session.
        if (teamBallsFaced == 0)
        {
            if (gameTestingMode != GameTestingMode.TUTORIAL_MODE)
            {
                if ((SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE) && PlayerManager.instance.saveObject.rewardModeSessionNumber == 1)
                {
                    currentBowlerNumber = 1;
                }
                else
                {
                    // Gives 1 to 4. Both 1 and 3 map to "F", so a pacer opens about half the time.
                    currentBowlerNumber = Random.Range(1, 5);
                }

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

                OTW = Random.value > 0.5f;
				// The easy flag is set only here, when no ball has been faced. Later overs do not
				// change it in this method.
				BowlerDeliveriesV2.instance.easy = true;
            }
            else
            {
                currentBowlerNumber = 1;
                currentBowler = "F";
                OTW = true;
                bowlerDeliveries.easy = true;
            }
        }
        else // (teamBallsFaced > 0)
        {
            if (gameTestingMode != GameTestingMode.TUTORIAL_MODE)
            {
                // Pacers 1 and 3 hand over to spinners 2 and 4 respectively. After an over from
                // either spinner, the roll chooses pacer 1 (randomInt 1) or pacer 3 (randomInt 2).
                if (runsScoredInOver >= 0)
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
                        if (randomInt == 1)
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

                OTW = Random.value > 0.5f;
            }
            else
            {
                // In the tutorial, bowler 1 and bowler 4 alternate and OTW keeps the value set for
                // the first over.
                if (currentBowler == "F")
                {
                    currentBowlerNumber = 4;
                    currentBowler = "LS";
                }
                else
                {
                    currentBowlerNumber = 1;
                    currentBowler = "F";
                }
            }
        }

        // When a pacer follows a spinner, the same roll that chose the pacer decides the arm, so
        // bowler 1 is then right-arm and bowler 3 left-arm.
        if (randomInt == 1)
        {
            rightArmBowler = true;
        }
        else
        {
            rightArmBowler = false;
        }

        // Overrides the choice in testing mode using blocks of 50 delivery numbers. For example, 0
        // to 49 gives "OS" (bowler 2), 50 to 99 gives "F" (bowler 3), and 100 to 149 gives "OS"
        // again.
        if (gameTestingMode == GameTestingMode.FIXED_DELIVERY_TESTING)
        {
            if ((deliveryNumber / 50) % 2 == 0)
            {
                currentBowlerNumber = 2;
                currentBowler = "OS";
            }
            else
            {
                currentBowlerNumber = 3;
                currentBowler = "F";
            }
        }

		// setDeliveryType receives the bowler code, the side and the current total before the
		// bowler model is built, and bowler1.setupBowler returns the description kept in
		// bowlerDescription.
		BowlerDeliveriesV2.instance.setDeliveryType(currentBowler, OTW, teamRuns);
        bowlerDescription = bowler1.setupBowler(currentBowlerNumber, rightArmBowler);
        FullGameUI.instance.updateBowlerDescription(rightArmBowler, currentBowler);
    }

    public void inverseBowler(bool isBatsmanRightHanded)
    {
        bowler1.invertBowlerMethod(isBatsmanRightHanded);
    }

    public void handleChangeOfOver()
    {
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
    }

    public void rotateStadium()
    {
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
        StadiumManager.instance.rotateStadium();
    }

    public void updateTeamSheet()
    {
        callNextBatsman();
    }

    /// <summary>
    /// Sends out the two starting batsmen, puts player1 on strike, and sets the camera for
    /// player1's hand.
    /// </summary>
    public void callOpeningBatsmanPair()
    {
        // A fresh innings takes squad positions 0 and 1. A resumed one keeps position 0 and takes
        // the position equal to the wickets lost, so 3 wickets gives index 3, which the first
        // rewards session forces as well.
        if (teamWickets == 0)
        {
            player1 = getBatsman_Bowler_Wicketkeeper(teamWickets);
			player1.intializeGameStatsToZero();
			player1.IsBatting = true;
            FullGameUI.instance.updateBatsmanImage(true, teamWickets);

            player2 = getBatsman_Bowler_Wicketkeeper(teamWickets + 1);
			player2.intializeGameStatsToZero();
			player2.IsBatting = true;
            FullGameUI.instance.updateBatsmanImage(false, teamWickets + 1);
        }
        else
        {
			player1 = getBatsman_Bowler_Wicketkeeper(0);
			player1.intializeGameStatsToZero();
			player1.IsBatting = true;

			if ((SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE) && PlayerManager.instance.saveObject.rewardModeSessionNumber == 1)
			{
				player2 = getBatsman_Bowler_Wicketkeeper(3);
			}
			else
			{
				player2 = getBatsman_Bowler_Wicketkeeper(teamWickets);
			}

			player2.intializeGameStatsToZero();
			player2.IsBatting = true;
        }

        isPlayer_1_OnStrike = true;
        strikeChanged = false;

        // Set before invertCamera, which overwrites it with player1's hand, so the recorded state
        // and the camera agree.
        isCameraForRightHanded = true;
        updateBatsmanAppearance();
        invertCamera(player1.IsBattingRightHanded);
    }

    /// <summary>
    /// Replaces whichever batsman is out with squad index teamWickets + 1, then plays the
    /// new-batsman cutscene. incrementWicket has already raised teamWickets, so after the first
    /// wicket of a fresh innings the newcomer is index 2. With teamWickets at 0 nobody is replaced,
    /// but the cutscene still plays.
    /// </summary>
    public void callNextBatsman()
    {
        outFlag = false;

        if (teamWickets != 0)
        {
            if (player1.IsOut)
            {
                // The cutscene first gets the dismissed batsman's look, then the incoming player's
                // look for the non-striker.
                CutsceneManager.instance.changeBatsmanAppearance(player1);
                player1 = getBatsman_Bowler_Wicketkeeper(teamWickets + 1);
                CutsceneManager.instance.changeNonStrikerAppearance(player1);
                player1.intializeGameStatsToZero();
                player1.IsBatting = true;
                FullGameUI.instance.updateBatsmanImage(true, teamWickets + 1);
            }
            else
            {
                CutsceneManager.instance.changeBatsmanAppearance(player2);
                player2 = getBatsman_Bowler_Wicketkeeper(teamWickets + 1);
                CutsceneManager.instance.changeNonStrikerAppearance(player2);
                player2.intializeGameStatsToZero();
                player2.IsBatting = true;
                FullGameUI.instance.updateBatsmanImage(false, teamWickets + 1);
            }
        }

        playNewBatsmanCutscene();
    }

    public void playNewBatsmanCutscene()
    {
        CutsceneManager.instance.playBatsmanOutCutscene();
    }

    /// <summary>
    /// Refreshes the scoreboard for the new batsman and asks for the next ball.
    /// </summary>
    public void resumeFromNewBatsmanCutscene()
    {
        updateScoreBoard();
        continueGettingNextDelivery();
    }

    /// <summary>
    /// Indexes the squad directly, so a position past the end of teamPlayers throws.
    /// </summary>
    TeamPlayer getBatsman_Bowler_Wicketkeeper(int position)
    {
        return playerTeam.teamPlayers[position];
    }

    /// <summary>
    /// Applies the strike rotation after the previous ball. ballNumber is 0 only just after
    /// hasOverEnded reset it, so at that point lastBallRuns holds the last ball of the previous
    /// over.
    /// </summary>
    public void checkBatsmanOnStrike()
    {
        // At an over change the ends swap. An even score or a wicket therefore changes the
        // striker, while 1 or 3 leaves the same batsman facing. At the start of a match,
        // lastBallRuns of -2 falls into the no-change branch.
        if (ballNumber == 0)
        {
            if (lastBallRuns == 0 || lastBallRuns == 2 || lastBallRuns == 4 || lastBallRuns == 6)
            {
                isPlayer_1_OnStrike = !isPlayer_1_OnStrike;
                strikeChanged = true;
            }
            else if (lastBallRuns == -1)
            {
                isPlayer_1_OnStrike = !isPlayer_1_OnStrike;
                strikeChanged = true;
            }
            else
            {
                strikeChanged = false;
            }
        }
        else
        {
            // Within an over only 1 or 3 runs change the striker. For example, a single off ball 3
            // swaps the batsmen, while a four, a dot or a wicket leaves them as they are.
            if (lastBallRuns == 0 || lastBallRuns == 2 || lastBallRuns == 4 || lastBallRuns == 6)
            {
                strikeChanged = false;
            }
            else if (lastBallRuns == -1)
            {
                strikeChanged = false;
            }
            else
            {
                isPlayer_1_OnStrike = !isPlayer_1_OnStrike;
                strikeChanged = true;
            }
        }

        // The kit is re-applied after every check. The form bar is redrawn without animation only
        // when the striker actually changed.
        updateBatsmanAppearance();

        if(strikeChanged)
        {
            updateFormWithoutAnimation();
        }

    }

    void updateBatsmanAppearance()
    {
        if (isPlayer_1_OnStrike)
        {
            KitColor.instance.setBatsmanFeatures(player1);
            KitColor.instance.setNonStrikerFeatures(player2);
        }
        else
        {
            KitColor.instance.setNonStrikerFeatures(player1);
            KitColor.instance.setBatsmanFeatures(player2);
        }
    }

    /// <summary>
    /// Redraws the form bar for whoever is now on strike, without the fill animation.
    /// </summary>
    void updateFormWithoutAnimation()
    {
        if (isPlayer_1_OnStrike)
        {
            formControl.updateFormValue(player1.CurrentForm, player1.MaxForm, false);
        }
        else
        {
            formControl.updateFormValue(player2.CurrentForm, player2.MaxForm, false);
        }
    }

    /// <summary>
    /// Sets the swing indicator for the striker's hand and mirrors the view when needed.
    /// initializeAllObjects calls this before any scene object starts.
    /// </summary>
    public void checkBatsmanSide()
    {
        bool isBatRightHanded;
        if (isPlayer_1_OnStrike)
        {
            isBatRightHanded = player1.IsBattingRightHanded;
        }
        else
        {
            isBatRightHanded = player2.IsBattingRightHanded;
        }

        swingIndicator.setBatsmanSide(isBatRightHanded);
        // The camera is left alone only when it is already set for a right-hander and the striker
        // bats right-handed. Every other case, including two left-handers in a row, calls
        // invertCamera again.
        if (isCameraForRightHanded == true && isBatRightHanded != false)
        {

        }
        else
        {
            invertCamera(isBatRightHanded);
        }
    }

    /// <summary>
    /// Records the handedness and passes it to the batsman, the camera, the bowler, the 3D text and
    /// the stadium banners, so that all of them mirror together.
    /// </summary>
    public void invertCamera(bool isBatsmanRightHanded)
    {
        isCameraForRightHanded = isBatsmanRightHanded;
        batsman1.isBatsmanRightHanded = isBatsmanRightHanded;
        invertCameraScript.switchCamera(isBatsmanRightHanded);
        inverseBowler(isBatsmanRightHanded);
        FullGameUI.instance.invert3DText(isBatsmanRightHanded);
        StadiumManager.instance.invertBanners(isBatsmanRightHanded);
    }

    /// <summary>
    /// The single entry point for moving on. A finished over goes through endOfOver. Otherwise
    /// strike, level and player scores are updated before the next ball starts.
    /// </summary>
    public void getNextDelivery()
    {
        if (hasOverEnded())
        {
            StartCoroutine(endOfOver());
        }
        else
        {
            checkBatsmanOnStrike();
            updateBatsmanLevelAndComposure();
            FullGameUI.instance.showPlayerScores();
            StartCoroutine(startNextDelivery());
        }
    }

    /// <summary>
    /// This check changes state. When it returns true it has already reset ballNumber to 0 and
    /// counted the over, so calling it a second time returns false.
    /// </summary>
    public bool hasOverEnded()
    {
        if (ballNumber == 6)
        {
            ballNumber -= 6;
            oversCompleted++;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Chooses the delivery number for the ball, derives its speed and flags, decides lowForm,
    /// resets the indicators, and after a short fade moves ballNumber on.
    /// </summary>
    IEnumerator startNextDelivery()
    {
        if (gameTestingMode == GameTestingMode.VIRAT_MODE)
        {
            if (currentBowlerNumber == 1 || currentBowlerNumber == 3)
            {
                // In VIRAT_MODE the delivery is a fixed entry per ball of the over, indexed by
                // ballNumber, which is 0 to 5 here because hasOverEnded has already reset 6.
                int[] fastVirDeliveries = new int[] { 255, 170, 169, 59, 154, 253 };
                deliveryNumber = fastVirDeliveries[ballNumber];
            }
            else
            {
                int[] spinnerVirDeliveries = new int[] { 120, 211, 305, 119, 107, 209 };
                deliveryNumber = spinnerVirDeliveries[ballNumber];
            }

        }
        else if (gameTestingMode == GameTestingMode.FIXED_DELIVERY_TESTING)
        {
            if (currentBowlerNumber == 1 || currentBowlerNumber == 3)
            {
            }
        }
        else
        {
			// The normal path asks bowlerDeliveries for a number, passing the ball within the
			// over.
			deliveryNumber = bowlerDeliveries.getNextDelivery(ballNumber);
        }

        // The bounds are exclusive. For example, 60 gives speed 1.4 without spin, 120 gives 1.0
        // with spin, 460 gives 1.0 with inverse timing, 320 gives 1.4 with spin and inverse
        // timing, and 510 gives 1.0 with spin plus a notification. A number such as 50 or 100
        // matches nothing and keeps the previous ball's speed and flags.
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
            deliverySpeed = speeds[5];
            spinBowler = true;
            inverseTiming = true;
        }
        else if (deliveryNumber > 500 && deliveryNumber < 540)
        {
            StartCoroutine(FullGameUI.instance.textNotificationAnim("Wrong 'Un"));
            deliverySpeed = speeds[2];
            spinBowler = true;
            inverseTiming = false;
        }
        else
        {
            Debug.LogWarning("Unspecified delivery window");
        }

        if (freeHitActivated)
        {
            formFillAmount = formControl.formChange(1);
        }

        // The form test uses a threshold of 0.2 inclusive, so a striker on exactly 0.2 counts as
        // low. Champions-trophy matches are always low, and in other non-rewards modes levels
        // numbered 1 or below are never low.
        if (!testingMode)
        {
            if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
            {
                if (isPlayer_1_OnStrike)
                {
                    if (player1.CurrentForm <= 0.2f)
                    {
                        lowForm = true;
                    }
                    else
                    {
                        lowForm = false;
                    }
                }
                else
                {
                    if (player2.CurrentForm <= 0.2f)
                    {
                        lowForm = true;
                    }
                    else
                    {
                        lowForm = false;
                    }
                }
            }
            else if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY)
            {
                lowForm = true;
            }
            else
            {
                if (gameLevel.levelNumber <= 1)
                {
                    lowForm = false;
                }
                else
                {
                    if (isPlayer_1_OnStrike)
                    {
                        if (player1.CurrentForm <= 0.2f)
                        {
                            lowForm = true;
                        }
                        else
                        {
                            lowForm = false;
                        }
                    }
                    else
                    {
                        if (player2.CurrentForm <= 0.2f)
                        {
                            lowForm = true;
                        }
                        else
                        {
                            lowForm = false;
                        }
                    }
                }
            }
        }

        // The indicators are reset before the fade. Then, after 0.4 s, lastBallRuns starts at 0 so
        // that any outcome that leaves it untouched counts as no runs.
        swingIndicator.resetSwingAssist();
        bouceIndicator.resetBounceIndicator();
        FullGameUI.instance.smoothFadeScreens();
        yield return new WaitForSeconds(0.4f);
        lastBallRuns = 0;
        // Raised only after the wait, so anything that reads ballNumber during the fade still sees
        // the previous ball's number.
        ballNumber++;
        if (teamBallsFaced == gameLevel.oversComplete * 6 + gameLevel.ballsComplete)
        {
        }

    }

    /// <summary>
    /// Starts every scene object for the chosen delivery. checkBatsmanSide runs first so that the
    /// camera and the bowler are mirrored before their idle states begin.
    /// </summary>
    public void initializeAllObjects()
    {
        checkBatsmanSide();
        camera2.startIdle(deliveryNumber, deliverySpeed, spinBowler, teamBallsFaced);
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
        tutorialManager.startIdle(gameLevel.levelNumber, ballNumber, oversCompleted);

        // The powerup UI is started only while it is active, so a disabled panel stays idle.
        if (powerupManager_UI.isActiveAndEnabled)
        {
            powerupManager_UI.startIdle();
        }
    }

    /// <summary>
    /// Freezes the players, the delivery and the stumps while the camera plays its first-ball shot.
    /// resumeFirstBallPause undoes each pause and re-enables the pause button.
    /// </summary>
    public void startFirstBallCutscene()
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
        tutorialManager.startIdle(gameLevel.levelNumber, ballNumber, oversCompleted);
    }

    /// <summary>
    /// Handles the collider tag the ball reports. Every branch sets lastBallRuns and outFlag before
    /// endOfDelivery runs at the end of this call, so totals update immediately, while sounds, text
    /// and form follow through Invoke.
    /// </summary>
    public void ballConnected(string hitTag)
    {
        if (hitTag.Equals("Bat"))
        {
            // Bat contact is graded by the shot timing stored in StaticStates. The same field is
            // read again one second later by ballConnectedDelayed.
            if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE)
            {
                ///If the ball is very late, it's caught by the body
                lastBallRuns = 0;
            }
            else if (StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT || StaticStates.myShotTime == StaticStates.ShotTime.OFFENSIVE_WRONG_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT_RIGHT_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.DEFENSIVE_WRONG_SIDE)
            {
                ///If the ball is playeda late cut
                ///
                showCatchOutNotification = true;
                batsman1.lateCut();
                lastBallRuns = -1;
                // A late or wrong-side shot is treated as a catch. Setting lastBallRuns to -1 and
                // outFlag makes updateAllStats count a wicket, and the "OUT" flash waits for
                // endOf_NPC_Anims.
                outFlag = true;
                currentOutType = OutType.CATCH;
                updateWasLastBallBoundary(false);
                MatchSounds.instance.crowdOooh();
            }
            else if (StaticStates.myShotTime == StaticStates.ShotTime.SIX || StaticStates.myShotTime == StaticStates.ShotTime.SUPER_SHOT)
            {
                ///If there's a six
                batsman1.sixRuns();
                lastBallRuns = 6;
            }
            else if (StaticStates.myShotTime == StaticStates.ShotTime.FOUR)
            {
                ///If there's a 4
                batsman1.fourRuns();
                lastBallRuns = 4;
            }
            else if (StaticStates.myShotTime == StaticStates.ShotTime.THREE)
            {
                ///If there's a 3
                batsman1.threeRuns();
                lastBallRuns = 3;
            }
            else if (StaticStates.myShotTime == StaticStates.ShotTime.TWO)
            {
                ///If there's a 2
                batsman1.twoRuns();
                lastBallRuns = 2;
            }
            else if (StaticStates.myShotTime == StaticStates.ShotTime.ONE)
            {
                ///If there's a 1
                batsman1.oneRun();
                lastBallRuns = 1;
            }
            else if (StaticStates.myShotTime == StaticStates.ShotTime.NOT_ATTEMPTED)
            {
                ///If a wide was played
                lastBallRuns = 0;
                Debug.Break();
            }
            // Invoke finds the method by its name string, so renaming ballConnectedDelayed would
            // break this call without a compile error.
            Invoke("ballConnectedDelayed", 1f);
        }
        else if (hitTag.Equals("Stumps"))
        {
            // The ball hit the stumps, so the batter is bowled, unless this is the hit-wicket
            // SuperGameManager has just reported.
            if (!batsman1.handleHitWicketException) currentOutType = OutType.BOWLED;
            // A stumps hit is always a dismissal and a dot ball. Any open boundary streak closes,
            // and the follow-up runs one second later.
            lastBallRuns = -1;
            outFlag = true;
            Invoke("endOf_NPC_Anims", 1);
			updateWasLastBallBoundary(false);
			updateDotBallCount();
			MatchSounds.instance.crowdOooh();
        }
        else if (hitTag.Equals("ShotMiss"))
        {
            // A miss is a dot ball that also costs form at index 0 (-0.4), with an Early or Late
            // flash only for the two extreme timings.
            if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_EARLY_MISS)
            {
                flashTextScript.flashTextAndGo("Early");
            }
            else if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE)
            {
                flashTextScript.flashTextAndGo("Late");
            }
            MatchSounds.instance.crowdOooh();
            Invoke("endOf_NPC_Anims", 1);
			updateWasLastBallBoundary(false);
			updateDotBallCount();
			updatePlayerForm(0);
        }
        else if (hitTag.Equals("Body"))
        {
            // A body hit is an LBW only when the striker was judged low on form before the ball.
            // Otherwise it is a dot ball. Either way it closes any boundary streak and costs form
            // at index 0.
            if (lowForm)
            {
                flashTextScript.flashTextAndGo("LBW");
                MatchSounds.instance.howazzatSound();
                lastBallRuns = -1;
                outFlag = true;
                currentOutType = OutType.LBW;
            }
            else
            {
                if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_EARLY_MISS || StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE)
                {

                }
            }
            MatchSounds.instance.crowdOooh();
			updateWasLastBallBoundary(false);
			updateDotBallCount();
			updatePlayerForm(0);
            Invoke("endOf_NPC_Anims", 1);
        }
        // Runs for every tag, including unknown ones, and in that case the ball counts as a dot.
        endOfDelivery();
    }

    /// <summary>
    /// Runs one second after a bat contact to play the cheer, the runs flash and the streak and
    /// form updates. The runs themselves were already added by endOfDelivery.
    /// </summary>
    void ballConnectedDelayed()
    {
		if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE)
		{
		}
		else if (StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT || StaticStates.myShotTime == StaticStates.ShotTime.OFFENSIVE_WRONG_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT_RIGHT_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.DEFENSIVE_WRONG_SIDE)
		{

		}
        else if (StaticStates.myShotTime == StaticStates.ShotTime.SIX || StaticStates.myShotTime == StaticStates.ShotTime.SUPER_SHOT)
        {
            // A six counts as a six and as a boundary, and raises form by index 5 (+0.3).
            // updatePlayerForm(6) would be out of range.
            MatchSounds.instance.crowdBoundaryCheer();
            flashTextScript.flashTextAndGo("6");
            updateSixCount();
            updatePlayerForm(5);
        }
        else if (StaticStates.myShotTime == StaticStates.ShotTime.FOUR)
        {
            ///If there's a 4
            MatchSounds.instance.crowdBoundaryCheer();
            flashTextScript.flashTextAndGo("4");
            // A four extends the boundary streak but ends any six streak.
            updateBoundaryCount();
            updateWasLastBallSix(false);
            updatePlayerForm(4);
        }
        else if (StaticStates.myShotTime == StaticStates.ShotTime.THREE)
        {
            ///If there's a 3
            flashTextScript.flashTextAndGo("3");
            // Any running score of 1 to 3 closes both streaks, because
            // updateWasLastBallBoundary(false) also closes the six streak.
            updateWasLastBallBoundary(false);
            updatePlayerForm(3);
        }
        else if (StaticStates.myShotTime == StaticStates.ShotTime.TWO)
        {
            ///If there's a 2
            flashTextScript.flashTextAndGo("2");
            updateWasLastBallBoundary(false);
            updatePlayerForm(2);
        }
        else if (StaticStates.myShotTime == StaticStates.ShotTime.ONE)
        {
            ///If there's a 1
            flashTextScript.flashTextAndGo("1");
            updateWasLastBallBoundary(false);
            updatePlayerForm(1);
        }
        else if (StaticStates.myShotTime == StaticStates.ShotTime.NOT_ATTEMPTED)
        {
            ///If a wide was played
            updateWasLastBallBoundary(false);
            updateDotBallCount();
        }
    }
    /// <summary>
    /// The statistics are updated first because hasGameEndedCheck reads the new runs, balls and
    /// wickets.
    /// </summary>
    public void endOfDelivery()
    {
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

        updateAllStats();
        hasGameEndedCheck();
    }

    /// <summary>
    /// The follow-up after each ball. It flashes a pending catch once, refreshes the board, and
    /// then ends the game, shows the out board, or bowls the next ball.
    /// </summary>
    public void endOf_NPC_Anims()
    {
        if (showCatchOutNotification)
        {
            showCatchOutNotification = false;
            flashTextScript.flashTextAndGo("OUT");
        }

        updateScoreBoard();
        
        if (hasGameEnded)
        {
            StartCoroutine(gameHasEnded());
        }
        else if (outFlag)
        {
            FullGameUI.instance.updateOverChangeScoreBoard();
            StartCoroutine(endOf_NPC_AnimsOutCase());
        }
        else
        {
            continueGettingNextDelivery();
        }
        
    }

    /// <summary>
    /// The two-second wait lets the dismissal play out before the over-change board appears.
    /// </summary>
    IEnumerator endOf_NPC_AnimsOutCase()
    {
        yield return new WaitForSeconds(2f);
        FullGameUI.instance.showOverChangeScoreBoard(2);
    }

    /// <summary>
    /// Chooses between offering an extra life and finishing. Champions-trophy games finish at once,
    /// rewards games always offer the panel, and other modes offer it only when player1 is out or
    /// every wicket has fallen, so a win or running out of overs goes straight to acceptDefeat.
    /// </summary>
    IEnumerator gameHasEnded()
    {
        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY)
        {
            StartCoroutine(acceptDefeat());
            yield break;
        }
        else if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
        {
            yield return new WaitForSeconds(2f);
            FullGameUI.instance.showExtraLifePanel();
        }
        else
        {
            if (player1.IsOut || teamWickets == maximumWickets)
            {
                yield return new WaitForSeconds(2f);
                FullGameUI.instance.showExtraLifePanel();
            }
            else
            {
                StartCoroutine(acceptDefeat());
                yield break;
            }
        }
    }

    /// <summary>
    /// Stores the revive counts for the analytics events, then runs the same finishing sequence.
    /// </summary>
    public void acceptDefeatCoroutineCaller(int coinsReviveCount, int videoReviveCount)
    {
        this.coinsReviveCount = coinsReviveCount;
        this.videoReviveCount = videoReviveCount;

        StartCoroutine(acceptDefeat());
    }

    /// <summary>
    /// Closes the match: it files the partial over and the open streak, computes stars, plays the
    /// win or loss animation, saves, and after three seconds shows the game-over screen.
    /// </summary>
    public IEnumerator acceptDefeat()
    {
        updateRunsScoredInOverCount(runsScoredInOver, currentBowlerNumber);
        // A boundary or six streak still running is closed too, so the consecutive objectives count it.
        updateWasLastBallBoundary(false);
		FullGameUI.instance.inGameDisplay.SetActive(false);
		FullGameUI.instance._3DText.gameObject.SetActive(false);
        // The stars are computed before saveProgress so that the objective flags written into
        // gameLevel are saved with it.
        int starsWon = getStarRatingOfMatch();

        if (currentGameResult == GameResult.WIN)
        {
            StartCoroutine(tournamentVictoryAnimation());

        }
        else
        {
            StartCoroutine(defeatBowlerCelebration());
        }

        gameLevel.hasPlayedLevelBefore = true;
        PlayerManager.instance.saveProgress();

		// The wait gives the celebration started above time to play before the game-over screen
		// covers it.
		yield return new WaitForSeconds (3f);
		FullGameUI.instance.showGameOverScreen(starsWon);

		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
		{
            ReportLeaderboard(teamRuns, "LEADERBOARD_ID_PLACEHOLDER");
        }
    }

    /// <summary>
    /// Reports the score only when a user is signed in. On success the daily, weekly and all-time
    /// views are reloaded and the score-post analytics event is sent, while a failure is only
    /// logged.
    /// </summary>
    public void ReportLeaderboard(long score, string leaderboard)
    {
        if (SocialFeatures.isUserAuthenticated())
        {
            Social.ReportScore(score, leaderboard, (bool success) => {
                if (success)
                {
                    Debug.Log("Score successfully submitted to the leaderboard");
                    SocialFeatures.loadLeaderboardData_Daily();
                    SocialFeatures.loadLeaderboardData_Weekly();
                    SocialFeatures.loadLeaderboardData_AllTime();
                    event_Score_Post(score.ToString(), leaderboard);
                }
                else
                {
                    Debug.Log("Score not submitted to the leaderboard");
                }
            });
        }
    }

    /// <summary>
    /// The camera shot and the celebration number depend on which batsman is on strike. Fielders
    /// and the keeper are hidden first so they do not block the view.
    /// </summary>
    IEnumerator tournamentVictoryAnimation()
    {
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.GAME_OVER_ANIMATION;

        if (isPlayer_1_OnStrike)
        {
            camera2.cameraSnapTo(new Vector3(0, 0.16f, -0.6f), new Vector3(-2.5f, 0, 0), 60);
            fielders3Controller.deactivateAllFielders();
            wicketkeepr1.gameObject.SetActive(false);

            yield return new WaitForSeconds(0.5f);

            batsman1.batsmanCelebration(91);
            // Forces the right-handed view for the celebration, whatever the striker's hand.
            invertCamera(true);
        }
        else
        {
            camera2.cameraSnapTo(new Vector3(0.03f, 0.20f, -1.10f), new Vector3(-2.5f, 0, 0), 36);
            fielders3Controller.deactivateAllFielders();
            wicketkeepr1.gameObject.SetActive(false);

            yield return new WaitForSeconds(0.5f);

            batsman1.batsmanCelebration(90);
            invertCamera(true);
        }

        MatchSounds.instance.crowdBoundaryCheer();
        MatchSounds.instance.crowdClapping();
    }

    /// <summary>
    /// Shows the loss scene: a fixed camera shot, the batsman's reaction, then one of three bowler
    /// celebrations chosen at random.
    /// </summary>
    IEnumerator defeatBowlerCelebration()
    {
        FullGameUI.instance.currentGameScreen = FullGameUI.PossibleGameSceneScreens.GAME_OVER_ANIMATION;
        invertCamera(true);

        camera2.cameraSnapTo(new Vector3(0.8f, 0.14f, -1.38f), new Vector3(359, 287, 0), 40);
        fielders3Controller.deactivateAllFielders();

        yield return new WaitForSeconds(0.5f);

        batsman1.batsmanCelebration(89);

        int[] bowlerHappyCelebration = new int[] { 5, 6, 7 };
        // Random.Range with integer bounds excludes the upper bound, so the index is 0, 1 or 2.
        bowler1.bowlerCelebration(bowlerHappyCelebration[Random.Range(0, bowlerHappyCelebration.Length)]);
    }


    /// <summary>
    /// Each star needs its objective met and the result to be WIN. All three stored flags are
    /// overwritten on every call, so a loss writes false for all three before the level recomputes
    /// its stars.
    /// </summary>
    int getStarRatingOfMatch()
    {
        if (objectiveChecker(gameLevel.star1_matchObjective, gameLevel.star1_matchObjectiveValue) && currentGameResult == GameResult.WIN)
        {
            gameLevel.achievedObjectives[0] = true;
        }
        else
        {
            gameLevel.achievedObjectives[0] = false;
        }

        if (objectiveChecker(gameLevel.star2_matchObjective, gameLevel.star2_matchObjectiveValue) && currentGameResult == GameResult.WIN)
        {
            gameLevel.achievedObjectives[1] = true;
        }
        else
        {
            gameLevel.achievedObjectives[1] = false;
        }

        if (objectiveChecker(gameLevel.star3_matchObjective, gameLevel.star3_matchObjectiveValue) && currentGameResult == GameResult.WIN)
        {
            gameLevel.achievedObjectives[2] = true;
        }
        else
        {
            gameLevel.achievedObjectives[2] = false;
        }

        gameLevel.setStarsAchievedInLevel();
        return gameLevel.getStarsAchievedInLevel();
    }

    /// <summary>
    /// Maps each objective type to its check, and any type not listed returns false. Some checks
    /// ignore the result by themselves, so only callers that also require WIN, such as
    /// getStarRatingOfMatch, tie them to a victory.
    /// </summary>
    public bool objectiveChecker(ObjectiveType requiredObjectType, int value)
    {
        if (requiredObjectType == ObjectiveType.RUN_TARGET)
        {
            return wasRunTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.RUN_RATE_TARGET)
        {
            return wasRunRateTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.BOUNDARY_COUNT)
        {
            return wasBoundaryCountTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT)
        {
            return wasConsecutiveBoundaryCountTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.SIX_COUNT)
        {
            return wasSixCountTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.CONSECUTIVE_SIX_COUNT)
        {
            return wasConsecutiveSixCountTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.MAX_DOTS)
        {
            return wasMaxDotTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.WIN_WITH_WICKETS_LEFT)
        {
            return wasWinWithWicketsLeftTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.SCORE_WITH_VIRAT)
        {
            return wasScoreWithViratTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.SCORE_WITH_OTHERS)
        {
            return wasScoreWithOthersTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.WIN_ON_LAST_BALL)
        {
            return wasWinOnLastBallTargetAchieved();
        }
        else if (requiredObjectType == ObjectiveType.SCORE_AGAINST_SPINNERS)
        {
            return wasScoreAgainSpinnerTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.SCORE_AGAINST_PACERS)
        {
            return wasScoreAgainPacerTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER)
        {
            return wasScoreOver_X_InOverTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER)
        {
            return wasScoreOver_X_InOverSpinnerTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_PACER)
        {
            return wasScoreOver_X_InOverPacerTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.SCORE_WITH_LEFTIES)
        {
            return wasScoreWithLeftiesTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.WIN_WITHOUT_BOUNDARY)
        {
            return wasWinWithoutBoundaryTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.WIN_WITH_BALLS_LEFT)
        {
            return wasWinWithBallsLeftTargetAchieved(value);
        }
        else if (requiredObjectType == ObjectiveType.NO_LBWS)
        {
            return wasWinWithout_LBW_Achieved(value);
        }
        else if (requiredObjectType == ObjectiveType.NO_HIT_WICKETS)
        {
            return wasWinWithoutHitwicketsAchieved(value);
        }
        else
        {
            return false;
        }
    }

    public void addPointsAndSimulateOtherGames(bool playerMatchVictory)
    {
        StaticStates.instance.currentSeason.currentTournament.endOfRound(playerMatchVictory);
    }

    void continueGettingNextDelivery()
    {
        getNextDelivery();
    }

    /// <summary>
    /// Copies the striker's power level into the batsman controller before each ball.
    /// </summary>
    void updateBatsmanLevelAndComposure()
    {
        if (isPlayer_1_OnStrike)
        {
            batsman1.StrikePlayerLevel = player1.power.CurrentLevel;
        }
        else
        {
            batsman1.StrikePlayerLevel = player2.power.CurrentLevel;
        }
    }

    /// <summary>
    /// Sets hasGameEnded and, outside rewards mode, the result. Rewards mode ends only on wickets
    /// and sets no result.
    /// </summary>
    public void hasGameEndedCheck()
    {
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);

        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
        {
            ///Arcade Mode
            if (teamWickets >= maximumWickets)
            {
                hasGameEnded = true;
            }
            else
            {
                hasGameEnded = false;
            }
        }
        else
        {
            // The target is checked first, so reaching it off the last ball, or with the last
            // wicket, counts as a win. For example, with a target of 150, a total of 150 is a WIN.
            if (teamRuns >= targetToChase)
            {
                ///Win
                hasGameEnded = true;
                currentGameResult = GameResult.WIN;

            }
            else if (teamBallsFaced >= maximumOvers * 6 || teamWickets >= maximumWickets)
            {
                ///loss
                hasGameEnded = true;
                checkDrawOrLoss();

            }
            else
            {
                hasGameEnded = false;
            }

            // In career mode, player1 being out ends the game even when neither limit is reached.
            // The result field is not changed on this path.
            if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE && player1.IsOut)
            {
                hasGameEnded = true;
            }
        }
    }

    /// <summary>
    /// Revives after a dismissal. The out batsman's form is set through updateForm(1), both out
    /// flags are cleared, one wicket is taken back, and play continues with the same pair.
    /// </summary>
    public void getExtraLife()
    {
        outFlag = false;

        if (player1.IsOut)
        {
            player1.updateForm(1);
            formControl.updateFormValue(player1.CurrentForm, player1.MaxForm, false);
        }

        if (player2.IsOut)
        {
            player2.updateForm(1);
            formControl.updateFormValue(player2.CurrentForm, player2.MaxForm, false);
        }

        player1.IsOut = false;
        player2.IsOut = false;
        lastBallRuns = 0;
        currentGameResult = GameResult.NO_RSULT;
        teamWickets--;

        FullGameUI.instance.closeExtraLifePanel();
        continueGettingNextDelivery();
    }

    /// <summary>
    /// Finishing exactly one run short is a draw. For example, a target of 150 and a total of 149
    /// give DRAW, while 148 gives LOSS.
    /// </summary>
    void checkDrawOrLoss()
    {
        if (teamRuns == targetToChase - 1)
        {
            currentGameResult = GameResult.DRAW;
        }
        else
        {
            currentGameResult = GameResult.LOSS;
        }
    }

    /// <summary>
    /// Every delivery counts as a ball faced, whether it produced runs or a wicket. The run rates
    /// are then recomputed from the new totals.
    /// </summary>
    public void updateAllStats()
    {
        if (outFlag)
        {
            incrementWicket();
        }
        else
        {
            incrementRuns(lastBallRuns);
        }

        incrementBallsFaced();
        updateCurrentRunRate();
        updateRequiredRunRate();
    }

    /// <summary>
    /// Credits the runs to the team, the striker, the striker's hand and the current over's tally.
    /// Zero runs pass through harmlessly.
    /// </summary>
    void incrementRuns(int runs)
    {
        teamRuns += runs;

        if (isPlayer_1_OnStrike)
        {
            player1.Game_Runs += runs;

            if (player1.IsBattingRightHanded)
            {
                updateRunsScoredByRighty(runs);
            }
            else
            {
                updateRunsScoredByLefty(runs);
            }
        }
        else
        {
            player2.Game_Runs += runs;

            if (player2.IsBattingRightHanded)
            {
                updateRunsScoredByRighty(runs);
            }
            else
            {
                updateRunsScoredByLefty(runs);
            }
        }

        runsScoredInOver += runs;
    }

    /// <summary>
    /// Adds the ball to both the team and the striker, whoever is facing.
    /// </summary>
    void incrementBallsFaced()
    {
        teamBallsFaced++;
        if (isPlayer_1_OnStrike)
        {
            player1.Game_BallsFaced += 1;
        }
        else
        {
            player2.Game_BallsFaced += 1;
        }
    }

    /// <summary>
    /// The 6f keeps the division in floating point. For example, 45 runs off 30 balls gives 45 / 5
    /// = 9.
    /// </summary>
    void updateCurrentRunRate()
    {
        if (teamBallsFaced != 0)
        {
            teamCurrentRunRate = teamRuns / (teamBallsFaced / 6f);
        }
    }

    float getCurrentRunRate()
    {
        updateCurrentRunRate();
        return teamCurrentRunRate;
    }

    /// <summary>
    /// Counts only what was scored after the level's starting position. For example, a level
    /// starting at 50 runs after 60 balls, now at 80 runs after 72 balls, gives 30 / (12 / 6) = 15.
    /// </summary>
    float getEffectiveCurrentRunRate()
    {
        if (teamBallsFaced != 0)
        {
            return (teamRuns - gameLevel.currentScore) / ((teamBallsFaced - (gameLevel.oversComplete * 6 + gameLevel.ballsComplete)) / 6f);
        }
        else
        {
            return 0;
        }
    }

    void updateRequiredRunRate()
    {
        if (teamBallsFaced != maximumOvers * 6)
        {
            // This is runs still needed divided by overs left. For example, needing 60 runs with 30
            // of 120 balls bowled gives 60 / (90 / 6) = 4. The guard skips the update when no balls
            // are left, so the value from the previous ball stays.
            teamRequiredRunRate = (targetToChase - teamRuns) / ((maximumOvers * 6 - teamBallsFaced) / 6f);
        }
    }

    /// <summary>
    /// Marks the striker out with the current out type, then updates the LBW and hit-wicket
    /// tallies.
    /// </summary>
    void incrementWicket()
    {
        teamWickets++;
        if (isPlayer_1_OnStrike)
        {
            player1.IsOut = true;
            player1.outType = currentOutType;
        }
        else
        {
            player2.IsOut = true;
            player2.outType = currentOutType;
        }
        updateOutTypeCount();
    }

    void updateOutTypeCount()
    {
        if (currentOutType == OutType.LBW)
        {
            lbwCount++;
        }
        else if (currentOutType == OutType.HITWICKET)
        {
            hitWicketCount++;
        }
    }

    /// <summary>
    /// Balls left in the whole match, counted from teamBallsFaced. For example, 20 overs with 100
    /// balls faced leaves 20.
    /// </summary>
    public int getBallsLeftInMatch()
    {
        ballsLeftInMatch = maximumOvers * 6 - teamBallsFaced;
        return maximumOvers * 6 - teamBallsFaced;
    }

    /// <summary>
    /// Applies the change in form for the runs scored to the striker and animates the bar.
    /// </summary>
    void updatePlayerForm(int runsScored)
    {
        if (isPlayer_1_OnStrike)
        {
            player1.updateForm(getChangeInForm(player1, runsScored));
            formControl.updateFormValue(player1.CurrentForm, player1.MaxForm,true);
        }
        else
        {
            player2.updateForm(getChangeInForm(player2, runsScored));
            formControl.updateFormValue(player2.CurrentForm, player2.MaxForm,true);
        }
    }

    /// <summary>
    /// Looks up the change by runs alone, so runsScored must be between 0 and 5.
    /// </summary>
    float getChangeInForm(TeamPlayer player, int runsScored)
    {
        return formVariables_M_C[runsScored];
    }

    /// <summary>
    /// Example for three fours in a row: the first sets the flag; the second finds it set and
    /// starts a run of 2; the third makes it 3. A following single closes the run and stores 3 as
    /// the maximum.
    /// </summary>
    public void updateBoundaryCount()
    {
        boundaryCount++;

        if (wasLastBallBoundary == true)
        {
            updateConsecutiveBoundaryCount();
        }

        updateWasLastBallBoundary(true);
    }

    /// <summary>
    /// Passing false closes both the boundary run and the six run and keeps the longer maximum.
    /// Passing true changes only the flag.
    /// </summary>
    public void updateWasLastBallBoundary(bool status)
    {
        wasLastBallBoundary = status;

        if (status == false)
        {
            updateWasLastBallSix(false);
            consecutiveBoundaryStreakGoingOn = false;

            if (consecutiveBoundaryCount > consecutiveBoundaryCountMax)
            {
                consecutiveBoundaryCountMax = consecutiveBoundaryCount;
            }

            consecutiveBoundaryCount = 0;
        }
    }

    public void updateConsecutiveBoundaryCount()
    {
        if (consecutiveBoundaryStreakGoingOn == true)
        {
            consecutiveBoundaryCount++;
        }
        else
        {
            consecutiveBoundaryCount += 2;
            consecutiveBoundaryStreakGoingOn = true;
        }
    }

    /// <summary>
    /// The six check comes before updateBoundaryCount, and the six flag is set last, so
    /// back-to-back sixes count 2 on the second one. Each six also extends the boundary run.
    /// </summary>
    public void updateSixCount()
    {
        sixCount++;
        if (wasLastBallSix == true)
        {
            updateConsecutiveSixCount();
        }

        updateBoundaryCount();
        updateWasLastBallSix(true);
    }

    public void updateWasLastBallSix(bool status)
    {
        wasLastBallSix = status;
        if (status == false)
        {
            consecutiveSixStreakGoingOn = false;
            if (consecutiveSixCount > consecutiveSixCountMax)
            {
                consecutiveSixCountMax = consecutiveSixCount;
            }
            consecutiveSixCount = 0;
        }
    }

    public void updateConsecutiveSixCount()
    {
        if (consecutiveSixStreakGoingOn == true)
        {
            consecutiveSixCount++;
        }
        else
        {
            consecutiveSixCount += 2;
            consecutiveSixStreakGoingOn = true;
        }
    }

    public void updateDotBallCount()
    {
        dotBallCount++;
    }

    /// <summary>
    /// The parameters share the fields' names and hide them, so the caller's values are the ones
    /// filed. Bowlers 1 and 3 count as pace, and any other number as spin.
    /// </summary>
    public void updateRunsScoredInOverCount(int runsScoredInOver, int currentBowlerNumber)
    {
        if (currentBowlerNumber == 1 || currentBowlerNumber == 3)
        {
            runsScoreAgainstPacer.Add(runsScoredInOver);
        }
        else
        {
            runsScoreAgainstSpinner.Add(runsScoredInOver);
        }
    }

    void updateRunsScoredByLefty(int runs)
    {
        runsScoredByLefties += runs;
    }

    void updateRunsScoredByRighty(int runs)
    {
        runsScoredByRighties += runs;
    }

    public bool wasRunTargetAchieved(int value)
    {
        if (teamRuns >= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Uses the session-only effective rate rather than the whole-innings rate, and it also
    /// requires a win by itself.
    /// </summary>
    public bool wasRunRateTargetAchieved(int value)
    {
        if (getEffectiveCurrentRunRate() >= value && currentGameResult == GameResult.WIN)
        {
            return true;
        }
        return false;
    }

    public bool wasBoundaryCountTargetAchieved(int value)
    {
        if (boundaryCount >= value)
        {
            return true;
        }
        return false;
    }

    public bool wasConsecutiveBoundaryCountTargetAchieved(int value)
    {
        if (consecutiveBoundaryCountMax >= value)
        {
            return true;
        }
        return false;
    }

    public bool wasSixCountTargetAchieved(int value)
    {
        if (sixCount >= value)
        {
            return true;
        }
        return false;
    }

    public bool wasConsecutiveSixCountTargetAchieved(int value)
    {
        if (consecutiveSixCountMax >= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// This is a ceiling: the objective holds while the dot balls stay at or below the value.
    /// </summary>
    public bool wasMaxDotTargetAchieved(int value)
    {
        if (dotBallCount <= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reads the level's own wicket limit. For example, with 10 allowed and 7 lost, a value of 3 is
    /// met.
    /// </summary>
    public bool wasWinWithWicketsLeftTargetAchieved(int value)
    {
        if ((gameLevel.maxWickets - teamWickets) >= value)
        {
            return true;
        }
        return false;
    }

    public bool wasWinWithBallsLeftTargetAchieved(int value)
    {
        if (getBallsLeftInMatch() >= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Also a ceiling, so a value of 0 means no LBW dismissals.
    /// </summary>
    public bool wasWinWithout_LBW_Achieved(int value)
    {
        if (lbwCount <= value)
        {
            return true;
        }
        return false;
    }

    public bool wasWinWithoutHitwicketsAchieved(int value)
    {
        if (hitWicketCount <= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Holds when the match ends on the final over's sixth ball, before hasOverEnded has advanced
    /// the over. For example, 20 overs needs 19 completed and ballNumber 6.
    /// </summary>
    public bool wasWinOnLastBallTargetAchieved()
    {
        if (oversCompleted == gameLevel.maxOvers - 1 && ballNumber == 6)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A ceiling on boundaries, and sixes count here as well.
    /// </summary>
    public bool wasWinWithoutBoundaryTargetAchieved(int value)
    {
        if (boundaryCount <= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Compares only the runs of whoever now occupies the player1 slot.
    /// </summary>
    public bool wasScoreWithViratTargetAchieved(int value)
    {
        if (player1.Game_Runs >= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The team's runs minus player1's runs minus the starting score. For example, 120 in total, 40
    /// at the start and 50 by player1 leaves 30.
    /// </summary>
    public bool wasScoreWithOthersTargetAchieved(int value)
    {
        if ((teamRuns - player1.Game_Runs - gameLevel.currentScore) >= value)
        {
            return true;
        }
        return false;
    }

    public bool wasScoreAgainSpinnerTargetAchieved(int value)
    {
        if (getsRunsScoredAgainstSpinner() >= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sums only the overs already filed, so runs in the over still being bowled are not included.
    /// </summary>
    int getsRunsScoredAgainstSpinner()
    {
        int runsScored = 0;

        foreach (int run in runsScoreAgainstSpinner)
        {
            runsScored += run;
        }

        return runsScored;
    }

    public bool wasScoreAgainPacerTargetAchieved(int value)
    {
        if (getsRunsScoredAgainstPacer() >= value)
        {
            return true;
        }
        return false;
    }

    int getsRunsScoredAgainstPacer()
    {
        int runsScored = 0;

        foreach (int run in runsScoreAgainstPacer)
        {
            runsScored += run;
        }

        return runsScored;
    }

    /// <summary>
    /// True when any single filed over, against either bowler type, reached the value. Empty lists
    /// give false.
    /// </summary>
    public bool wasScoreOver_X_InOverTargetAchieved(int value)
    {
        bool wasSpinnerTarget = false;
        bool wasPacerTarget = false;

        foreach (int run in runsScoreAgainstSpinner)
        {
            if (run >= value)
            {
                wasSpinnerTarget = true;
                break;
            }
        }

        foreach (int run in runsScoreAgainstPacer)
        {
            if (run >= value)
            {
                wasPacerTarget = true;
                break;
            }
        }

        if (wasPacerTarget || wasSpinnerTarget)
        {
            return true;
        }

        return false;
    }

    public bool wasScoreOver_X_InOverSpinnerTargetAchieved(int value)
    {
        bool wasSpinnerTarget = false;

        foreach (int run in runsScoreAgainstSpinner)
        {
            if (run >= value)
            {
                wasSpinnerTarget = true;
                break;
            }
        }

        if (wasSpinnerTarget)
        {
            return true;
        }

        return false;
    }

    public bool wasScoreOver_X_InOverPacerTargetAchieved(int value)
    {
        bool wasPacerTarget = false;

        foreach (int run in runsScoreAgainstPacer)
        {
            if (run >= value)
            {
                wasPacerTarget = true;
                break;
            }
        }

        if (wasPacerTarget)
        {
            return true;
        }

        return false;
    }

    public bool wasScoreWithLeftiesTargetAchieved(int value)
    {
        if (runsScoredByLefties >= value)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Builds the progress text for an objective. Differences are not clamped, so an objective
    /// already passed shows a negative count, for example a target of 10 boundaries after 12 shows
    /// -2. Types without a progress text return an empty string.
    /// </summary>
    public string getCurrentUpdateOnObjective(ObjectiveType requiredObjectType, int value)
    {
        if (requiredObjectType == ObjectiveType.RUN_TARGET)
        {
            return "(" + (value - teamRuns).ToString() + " runs left)";
        }
        else if (requiredObjectType == ObjectiveType.RUN_RATE_TARGET)
        {
            // The text shows the whole-innings rate, while wasRunRateTargetAchieved checks the
            // session-only effective rate.
            return "(Current Runrate - " + getCurrentRunRate().ToString("F1") + ")";
        }
        else if (requiredObjectType == ObjectiveType.BOUNDARY_COUNT)
        {
            return "(" + (value - boundaryCount).ToString() + " remaining)";
        }
        else if (requiredObjectType == ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.SIX_COUNT)
        {
            return "(" + (value - sixCount).ToString() + " remaining)";
        }
        else if (requiredObjectType == ObjectiveType.CONSECUTIVE_SIX_COUNT)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.MAX_DOTS)
        {
            return "(" + (value - dotBallCount).ToString() + " balls to spare)";
        }
        else if (requiredObjectType == ObjectiveType.WIN_WITH_WICKETS_LEFT)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.WIN_WITHOUT_BOUNDARY)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.WIN_ON_LAST_BALL)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.WIN_WITH_BALLS_LEFT)
        {
            // Balls left minus the objective's value. For example, 30 balls left and a value of 12
            // shows 18.
            return "(Win in next" + (getBallsLeftInMatch() - value).ToString() + " balls)";
        }
        else if (requiredObjectType == ObjectiveType.NO_LBWS)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.NO_HIT_WICKETS)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.SCORE_WITH_VIRAT)
        {
            return "(" + (value - player1.Game_Runs).ToString() + " runs left)";
        }
        else if (requiredObjectType == ObjectiveType.SCORE_WITH_OTHERS)
        {
            return "(" + (value - (teamRuns - player1.Game_Runs - gameLevel.currentScore)).ToString() + " runs left)";
        }
        else if (requiredObjectType == ObjectiveType.SCORE_AGAINST_SPINNERS)
        {
            return "(" + (value - getsRunsScoredAgainstSpinner()) + " runs left)";
        }
        else if (requiredObjectType == ObjectiveType.SCORE_AGAINST_PACERS)
        {
            return "(" + (value - getsRunsScoredAgainstPacer()) + " runs left)";
        }
        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_PACER)
        {
            return string.Empty;
        }
        else if (requiredObjectType == ObjectiveType.SCORE_WITH_LEFTIES)
        {
            return "(" + (value - runsScoredByLefties).ToString() + " runs left)";
        }
        else
        {
            return string.Empty;
        }
    }

	/// <summary>
	/// Every key equals the first constructor argument, and every key lies inside one of the ranges
	/// startNextDelivery uses to set speed and spin. Numbers between the blocks have no entry.
	/// </summary>
	void addAllDeliveriesToDict()
	{
		deliveryStruct.Add(1, new DeliveryStruct(1, true, 2, false, "left"));
		deliveryStruct.Add(2, new DeliveryStruct(2, true, 3, false, "right"));
		deliveryStruct.Add(3, new DeliveryStruct(3, true, 3, false, "straight"));
		deliveryStruct.Add(4, new DeliveryStruct(4, true, 2, false, "left"));
		deliveryStruct.Add(5, new DeliveryStruct(5, true, 3, false, "straight"));
		deliveryStruct.Add(6, new DeliveryStruct(6, true, 1, false, "left"));
		deliveryStruct.Add(7, new DeliveryStruct(7, true, 3, false, "straight"));
		deliveryStruct.Add(8, new DeliveryStruct(8, true, 2, false, "right"));
		deliveryStruct.Add(9, new DeliveryStruct(9, true, 2, true, "left"));
		deliveryStruct.Add(10, new DeliveryStruct(10, true, 3, true, "straight"));
		deliveryStruct.Add(11, new DeliveryStruct(11, true, 3, true, "left"));
		deliveryStruct.Add(12, new DeliveryStruct(12, true, 2, true, "left"));
		deliveryStruct.Add(13, new DeliveryStruct(13, true, 4, true, "right"));
		deliveryStruct.Add(14, new DeliveryStruct(14, true, 1, true, "left"));
		deliveryStruct.Add(15, new DeliveryStruct(15, true, 3, true, "right"));
		deliveryStruct.Add(16, new DeliveryStruct(16, true, 2, true, "straight"));
		deliveryStruct.Add(17, new DeliveryStruct(17, true, 1, true, "left"));
		deliveryStruct.Add(18, new DeliveryStruct(18, true, 3, true, "straight"));
		deliveryStruct.Add(19, new DeliveryStruct(19, true, 4, false, "left"));
		deliveryStruct.Add(20, new DeliveryStruct(20, true, 1, true, "right"));
		deliveryStruct.Add(21, new DeliveryStruct(21, true, 7, false, "straight"));
		deliveryStruct.Add(22, new DeliveryStruct(22, true, 6, false, "left"));
		deliveryStruct.Add(23, new DeliveryStruct(23, true, 6, false, "straight"));
		deliveryStruct.Add(24, new DeliveryStruct(24, true, 7, false, "right"));
		deliveryStruct.Add(25, new DeliveryStruct(25, true, 6, false, "right"));
		deliveryStruct.Add(26, new DeliveryStruct(26, true, 6, true, "straight"));
		deliveryStruct.Add(27, new DeliveryStruct(27, true, 7, true, "right"));
		deliveryStruct.Add(28, new DeliveryStruct(28, true, 7, true, "straight"));
		deliveryStruct.Add(29, new DeliveryStruct(29, true, 6, true, "left"));
		deliveryStruct.Add(30, new DeliveryStruct(30, true, 7, true, "left"));
		deliveryStruct.Add(31, new DeliveryStruct(31, true, 4, false, "right"));
		deliveryStruct.Add(32, new DeliveryStruct(32, true, 3, false, "right"));
		deliveryStruct.Add(33, new DeliveryStruct(33, true, 3, true, "right"));

		// Keys 51 to 76 fall in the range that startNextDelivery plays at speeds[5] without spin.
		deliveryStruct.Add(51, new DeliveryStruct(51, false, 2, false, "straight"));
		deliveryStruct.Add(52, new DeliveryStruct(52, false, 6, false, "straight"));
		deliveryStruct.Add(53, new DeliveryStruct(53, false, 7, false, "straight"));
		deliveryStruct.Add(54, new DeliveryStruct(54, false, 3, false, "straight"));
		deliveryStruct.Add(55, new DeliveryStruct(55, false, 4, false, "straight"));
		deliveryStruct.Add(56, new DeliveryStruct(56, false, 1, false, "straight"));
		deliveryStruct.Add(57, new DeliveryStruct(57, false, 5, false, "straight"));
		deliveryStruct.Add(58, new DeliveryStruct(58, false, 8, false, "straight"));
		deliveryStruct.Add(59, new DeliveryStruct(59, false, 12, false, "straight"));
		deliveryStruct.Add(60, new DeliveryStruct(60, false, 11, false, "straight"));
		deliveryStruct.Add(61, new DeliveryStruct(61, false, 9, false, "straight"));
		deliveryStruct.Add(62, new DeliveryStruct(62, false, 1, false, "straight"));
		deliveryStruct.Add(63, new DeliveryStruct(63, false, 3, false, "straight"));
		deliveryStruct.Add(64, new DeliveryStruct(64, false, 2, true, "straight"));
		deliveryStruct.Add(65, new DeliveryStruct(65, false, 6, true, "straight"));
		deliveryStruct.Add(66, new DeliveryStruct(66, false, 7, true, "straight"));
		deliveryStruct.Add(67, new DeliveryStruct(67, false, 3, true, "straight"));
		deliveryStruct.Add(68, new DeliveryStruct(68, false, 4, true, "straight"));
		deliveryStruct.Add(69, new DeliveryStruct(69, false, 1, true, "straight"));
		deliveryStruct.Add(70, new DeliveryStruct(70, false, 5, true, "straight"));
		deliveryStruct.Add(71, new DeliveryStruct(71, false, 8, true, "straight"));
		deliveryStruct.Add(72, new DeliveryStruct(72, false, 12, true, "straight"));
		deliveryStruct.Add(73, new DeliveryStruct(73, false, 11, true, "straight"));
		deliveryStruct.Add(74, new DeliveryStruct(74, false, 9, true, "straight"));
		deliveryStruct.Add(75, new DeliveryStruct(75, false, 1, true, "straight"));
		deliveryStruct.Add(76, new DeliveryStruct(76, false, 3, true, "straight"));	


		// Keys 101 to 133 fall in a spin range with speeds[2] and normal timing.
		deliveryStruct.Add(101, new DeliveryStruct(101, true, 2, false, "left"));
		deliveryStruct.Add(102, new DeliveryStruct(102, true, 3, false, "right"));
		deliveryStruct.Add(103, new DeliveryStruct(103, true, 3, false, "straight"));
		deliveryStruct.Add(104, new DeliveryStruct(104, true, 2, false, "left"));
		deliveryStruct.Add(105, new DeliveryStruct(105, true, 3, false, "straight"));
		deliveryStruct.Add(106, new DeliveryStruct(106, true, 1, false, "left"));
		deliveryStruct.Add(107, new DeliveryStruct(107, true, 3, false, "straight"));
		deliveryStruct.Add(108, new DeliveryStruct(108, true, 2, false, "right"));
		deliveryStruct.Add(109, new DeliveryStruct(109, true, 2, true, "left"));
		deliveryStruct.Add(110, new DeliveryStruct(110, true, 3, true, "straight"));
		deliveryStruct.Add(111, new DeliveryStruct(111, true, 3, true, "left"));
		deliveryStruct.Add(112, new DeliveryStruct(112, true, 2, true, "left"));
		deliveryStruct.Add(113, new DeliveryStruct(113, true, 4, true, "right"));
		deliveryStruct.Add(114, new DeliveryStruct(114, true, 1, true, "left"));
		deliveryStruct.Add(115, new DeliveryStruct(115, true, 3, true, "right"));
		deliveryStruct.Add(116, new DeliveryStruct(116, true, 2, true, "straight"));
		deliveryStruct.Add(117, new DeliveryStruct(117, true, 1, true, "left"));
		deliveryStruct.Add(118, new DeliveryStruct(118, true, 3, true, "straight"));
		deliveryStruct.Add(119, new DeliveryStruct(119, true, 4, false, "left"));
		deliveryStruct.Add(120, new DeliveryStruct(120, true, 1, true, "right"));
		deliveryStruct.Add(121, new DeliveryStruct(121, true, 7, false, "straight"));
		deliveryStruct.Add(122, new DeliveryStruct(122, true, 6, false, "left"));
		deliveryStruct.Add(123, new DeliveryStruct(123, true, 6, false, "straight"));
		deliveryStruct.Add(124, new DeliveryStruct(124, true, 7, false, "right"));
		deliveryStruct.Add(125, new DeliveryStruct(125, true, 6, false, "right"));
		deliveryStruct.Add(126, new DeliveryStruct(126, true, 6, true, "straight"));
		deliveryStruct.Add(127, new DeliveryStruct(127, true, 7, true, "right"));
		deliveryStruct.Add(128, new DeliveryStruct(128, true, 7, true, "straight"));
		deliveryStruct.Add(129, new DeliveryStruct(129, true, 6, true, "left"));
		deliveryStruct.Add(130, new DeliveryStruct(130, true, 7, true, "left"));
		deliveryStruct.Add(131, new DeliveryStruct(131, true, 4, false, "right"));
		deliveryStruct.Add(132, new DeliveryStruct(132, true, 3, false, "right"));
		deliveryStruct.Add(133, new DeliveryStruct(133, true, 3, true, "right"));

		// Keys 151 to 176 fall in a range played at speeds[5] without spin.
		deliveryStruct.Add(151, new DeliveryStruct(151, false, 2, false, "left"));
		deliveryStruct.Add(152, new DeliveryStruct(152, false, 6, false, "left"));
		deliveryStruct.Add(153, new DeliveryStruct(153, false, 7, false, "left"));
		deliveryStruct.Add(154, new DeliveryStruct(154, false, 3, false, "left"));
		deliveryStruct.Add(155, new DeliveryStruct(155, false, 4, false, "left"));
		deliveryStruct.Add(156, new DeliveryStruct(156, false, 1, false, "left"));
		deliveryStruct.Add(157, new DeliveryStruct(157, false, 5, false, "left"));
		deliveryStruct.Add(158, new DeliveryStruct(158, false, 8, false, "left"));
		deliveryStruct.Add(159, new DeliveryStruct(159, false, 12, false, "left"));
		deliveryStruct.Add(160, new DeliveryStruct(160, false, 11, false, "left"));
		deliveryStruct.Add(161, new DeliveryStruct(161, false, 9, false, "left"));
		deliveryStruct.Add(162, new DeliveryStruct(162, false, 1, false, "left"));
		deliveryStruct.Add(163, new DeliveryStruct(163, false, 3, false, "left"));
		deliveryStruct.Add(164, new DeliveryStruct(164, false, 2, true, "left"));
		deliveryStruct.Add(165, new DeliveryStruct(165, false, 6, true, "left"));
		deliveryStruct.Add(166, new DeliveryStruct(166, false, 7, true, "left"));
		deliveryStruct.Add(167, new DeliveryStruct(167, false, 3, true, "left"));
		deliveryStruct.Add(168, new DeliveryStruct(168, false, 4, true, "left"));
		deliveryStruct.Add(169, new DeliveryStruct(169, false, 1, true, "left"));
		deliveryStruct.Add(170, new DeliveryStruct(170, false, 5, true, "left"));
		deliveryStruct.Add(171, new DeliveryStruct(171, false, 8, true, "left"));
		deliveryStruct.Add(172, new DeliveryStruct(172, false, 12, true, "left"));
		deliveryStruct.Add(173, new DeliveryStruct(173, false, 11, true, "left"));
		deliveryStruct.Add(174, new DeliveryStruct(174, false, 9, true, "left"));
		deliveryStruct.Add(175, new DeliveryStruct(175, false, 1, true, "left"));
		deliveryStruct.Add(176, new DeliveryStruct(176, false, 3, true, "left"));


		// Keys 201 to 223 fall in a spin range with speeds[2] and normal timing.
		deliveryStruct.Add(201, new DeliveryStruct(201, true, 3, false, "right"));
		deliveryStruct.Add(202, new DeliveryStruct(202, true, 2, false, "left"));
		deliveryStruct.Add(203, new DeliveryStruct(203, true, 3, false, "right"));
		deliveryStruct.Add(204, new DeliveryStruct(204, true, 7, false, "straight"));
		deliveryStruct.Add(205, new DeliveryStruct(205, true, 1, false, "straight"));
		deliveryStruct.Add(206, new DeliveryStruct(206, true, 3, true, "straight"));
		deliveryStruct.Add(207, new DeliveryStruct(207, true, 2, true, "left"));
		deliveryStruct.Add(208, new DeliveryStruct(208, true, 3, true, "straight"));
		deliveryStruct.Add(209, new DeliveryStruct(209, true, 1, true, "left"));
		deliveryStruct.Add(210, new DeliveryStruct(210, true, 2, true, "straight"));
		deliveryStruct.Add(211, new DeliveryStruct(211, true, 2, true, "right"));
		deliveryStruct.Add(212, new DeliveryStruct(212, true, 6, true, "straight"));
		deliveryStruct.Add(213, new DeliveryStruct(213, true, 3, false, "straight"));
		deliveryStruct.Add(214, new DeliveryStruct(214, true, 5, true, "straight"));
		deliveryStruct.Add(215, new DeliveryStruct(215, true, 7, false, "left"));
		deliveryStruct.Add(216, new DeliveryStruct(216, true, 6, false, "left"));
		deliveryStruct.Add(217, new DeliveryStruct(217, true, 5, false, "left"));
		deliveryStruct.Add(218, new DeliveryStruct(218, true, 5, false, "right"));
		deliveryStruct.Add(219, new DeliveryStruct(219, true, 6, false, "straight"));
		deliveryStruct.Add(220, new DeliveryStruct(220, true, 6, true, "straight"));
		deliveryStruct.Add(221, new DeliveryStruct(221, true, 7, true, "straight"));
		deliveryStruct.Add(222, new DeliveryStruct(222, true, 5, true, "right"));
		deliveryStruct.Add(223, new DeliveryStruct(223, true, 2, true, "straight"));

		// Keys 251 to 276 fall in a range played at speeds[5] without spin.
		deliveryStruct.Add(251, new DeliveryStruct(251, false, 2, false, "right"));
		deliveryStruct.Add(252, new DeliveryStruct(252, false, 6, false, "right"));
		deliveryStruct.Add(253, new DeliveryStruct(253, false, 7, false, "right"));
		deliveryStruct.Add(254, new DeliveryStruct(254, false, 3, false, "right"));
		deliveryStruct.Add(255, new DeliveryStruct(255, false, 4, false, "right"));
		deliveryStruct.Add(256, new DeliveryStruct(256, false, 1, false, "right"));
		deliveryStruct.Add(257, new DeliveryStruct(257, false, 5, false, "right"));
		deliveryStruct.Add(258, new DeliveryStruct(258, false, 8, false, "right"));
		deliveryStruct.Add(259, new DeliveryStruct(259, false, 12, false, "right"));
		deliveryStruct.Add(260, new DeliveryStruct(260, false, 11, false, "right"));
		deliveryStruct.Add(261, new DeliveryStruct(261, false, 9, false, "right"));
		deliveryStruct.Add(262, new DeliveryStruct(262, false, 1, false, "right"));
		deliveryStruct.Add(263, new DeliveryStruct(263, false, 3, false, "right"));
		deliveryStruct.Add(264, new DeliveryStruct(264, false, 2, true, "right"));
		deliveryStruct.Add(265, new DeliveryStruct(265, false, 6, true, "right"));
		deliveryStruct.Add(266, new DeliveryStruct(266, false, 7, true, "right"));
		deliveryStruct.Add(267, new DeliveryStruct(267, false, 3, true, "right"));
		deliveryStruct.Add(268, new DeliveryStruct(268, false, 4, true, "right"));
		deliveryStruct.Add(269, new DeliveryStruct(269, false, 1, true, "right"));
		deliveryStruct.Add(270, new DeliveryStruct(270, false, 5, true, "right"));
		deliveryStruct.Add(271, new DeliveryStruct(271, false, 8, true, "right"));
		deliveryStruct.Add(272, new DeliveryStruct(272, false, 12, true, "right"));
		deliveryStruct.Add(273, new DeliveryStruct(273, false, 11, true, "right"));
		deliveryStruct.Add(274, new DeliveryStruct(274, false, 9, true, "right"));
		deliveryStruct.Add(275, new DeliveryStruct(275, false, 1, true, "right"));
		deliveryStruct.Add(276, new DeliveryStruct(276, false, 3, true, "right"));

		// Keys 301 to 340 fall in the range played at speeds[5] with both spin and inverse timing.
		deliveryStruct.Add(301, new DeliveryStruct(301, true, 2, false, "straight"));
		deliveryStruct.Add(302, new DeliveryStruct(302, true, 6, false, "straight"));
		deliveryStruct.Add(303, new DeliveryStruct(303, true, 7, false, "straight"));
		deliveryStruct.Add(304, new DeliveryStruct(304, true, 3, false, "straight"));
		deliveryStruct.Add(305, new DeliveryStruct(305, true, 4, false, "straight"));
		deliveryStruct.Add(306, new DeliveryStruct(306, true, 1, false, "straight"));
		deliveryStruct.Add(307, new DeliveryStruct(307, true, 5, false, "straight"));
		deliveryStruct.Add(308, new DeliveryStruct(308, true, 1, false, "straight"));
		deliveryStruct.Add(309, new DeliveryStruct(309, true, 3, false, "straight"));
		deliveryStruct.Add(310, new DeliveryStruct(310, true, 2, true, "straight"));
		deliveryStruct.Add(311, new DeliveryStruct(311, true, 6, true, "straight"));
		deliveryStruct.Add(312, new DeliveryStruct(312, true, 7, true, "straight"));
		deliveryStruct.Add(313, new DeliveryStruct(313, true, 3, true, "straight"));
		deliveryStruct.Add(314, new DeliveryStruct(314, true, 4, true, "straight"));
		deliveryStruct.Add(315, new DeliveryStruct(315, true, 1, true, "straight"));
		deliveryStruct.Add(316, new DeliveryStruct(316, true, 5, true, "straight"));
		deliveryStruct.Add(318, new DeliveryStruct(318, true, 1, true, "straight"));
		deliveryStruct.Add(319, new DeliveryStruct(319, true, 3, true, "straight"));
		deliveryStruct.Add(320, new DeliveryStruct(320, true, 2, false, "straight"));
		deliveryStruct.Add(321, new DeliveryStruct(321, true, 6, false, "straight"));
		deliveryStruct.Add(322, new DeliveryStruct(322, true, 7, false, "straight"));
		deliveryStruct.Add(323, new DeliveryStruct(323, true, 3, false, "straight"));
		deliveryStruct.Add(324, new DeliveryStruct(324, true, 4, false, "straight"));
		deliveryStruct.Add(325, new DeliveryStruct(325, true, 3, true, "straight"));
		deliveryStruct.Add(326, new DeliveryStruct(326, true, 5, true, "straight"));
		deliveryStruct.Add(327, new DeliveryStruct(327, true, 6, false, "straight"));
		deliveryStruct.Add(328, new DeliveryStruct(328, true, 6, true, "straight"));
		deliveryStruct.Add(329, new DeliveryStruct(329, true, 7, true, "straight"));
		deliveryStruct.Add(330, new DeliveryStruct(330, true, 3, false, "straight"));
		deliveryStruct.Add(331, new DeliveryStruct(331, true, 2, true, "straight"));
		deliveryStruct.Add(332, new DeliveryStruct(332, true, 3, true, "straight"));
		deliveryStruct.Add(333, new DeliveryStruct(333, true, 4, true, "straight"));
		deliveryStruct.Add(334, new DeliveryStruct(334, true, 1, true, "straight"));
		deliveryStruct.Add(335, new DeliveryStruct(335, true, 3, true, "straight"));
		deliveryStruct.Add(336, new DeliveryStruct(336, true, 7, false, "straight"));
		deliveryStruct.Add(337, new DeliveryStruct(337, true, 6, false, "straight"));
		deliveryStruct.Add(338, new DeliveryStruct(338, true, 6, true, "straight"));
		deliveryStruct.Add(339, new DeliveryStruct(339, true, 7, true, "straight"));
		deliveryStruct.Add(340, new DeliveryStruct(340, true, 6, true, "straight"));




		// Keys 351 to 366 fall in a range played at speeds[5] without spin.
		deliveryStruct.Add(351, new DeliveryStruct(351, false, 10, false, "straight"));
		deliveryStruct.Add(352, new DeliveryStruct(352, false, 10, false, "straight"));
		deliveryStruct.Add(353, new DeliveryStruct(353, false, 10, true, "left"));
		deliveryStruct.Add(354, new DeliveryStruct(354, false, 10, true, "straight"));
		deliveryStruct.Add(355, new DeliveryStruct(355, false, 6, true, "straight"));
		deliveryStruct.Add(356, new DeliveryStruct(356, false, 5, true, "straight"));
		deliveryStruct.Add(357, new DeliveryStruct(357, false, 6, true, "straight"));
		deliveryStruct.Add(358, new DeliveryStruct(358, false, 7, true, "straight"));
		deliveryStruct.Add(359, new DeliveryStruct(359, false, 5, false, "straight"));
		deliveryStruct.Add(360, new DeliveryStruct(360, false, 6, false, "straight"));
		deliveryStruct.Add(361, new DeliveryStruct(361, false, 7, false, "straight"));
		deliveryStruct.Add(362, new DeliveryStruct(362, false, 6, true, "left"));
		deliveryStruct.Add(363, new DeliveryStruct(363, false, 6, false, "left"));
		deliveryStruct.Add(364, new DeliveryStruct(364, false, 7, false, "right"));
		deliveryStruct.Add(365, new DeliveryStruct(365, false, 5, false, "right"));
		deliveryStruct.Add(366, new DeliveryStruct(366, false, 5, true, "right"));



		// Keys 451 to 476 fall in the range played at speeds[2] without spin but with inverse
		// timing.
		deliveryStruct.Add(451, new DeliveryStruct(451, false, 2, false, "straight"));
		deliveryStruct.Add(452, new DeliveryStruct(452, false, 6, false, "straight"));
		deliveryStruct.Add(453, new DeliveryStruct(453, false, 7, false, "straight"));
		deliveryStruct.Add(454, new DeliveryStruct(454, false, 3, false, "straight"));
		deliveryStruct.Add(455, new DeliveryStruct(455, false, 4, false, "straight"));
		deliveryStruct.Add(456, new DeliveryStruct(456, false, 1, false, "straight"));
		deliveryStruct.Add(457, new DeliveryStruct(457, false, 5, false, "straight"));
		deliveryStruct.Add(458, new DeliveryStruct(458, false, 8, false, "straight"));
		deliveryStruct.Add(459, new DeliveryStruct(459, false, 7, false, "straight"));
		deliveryStruct.Add(460, new DeliveryStruct(460, false, 6, false, "straight"));
		deliveryStruct.Add(461, new DeliveryStruct(461, false, 5, false, "straight"));
		deliveryStruct.Add(462, new DeliveryStruct(462, false, 1, false, "straight"));
		deliveryStruct.Add(463, new DeliveryStruct(463, false, 3, false, "straight"));
		deliveryStruct.Add(464, new DeliveryStruct(464, false, 2, true, "straight"));
		deliveryStruct.Add(465, new DeliveryStruct(465, false, 6, true, "straight"));
		deliveryStruct.Add(466, new DeliveryStruct(466, false, 7, true, "straight"));
		deliveryStruct.Add(467, new DeliveryStruct(467, false, 3, true, "straight"));
		deliveryStruct.Add(468, new DeliveryStruct(468, false, 4, true, "straight"));
		deliveryStruct.Add(469, new DeliveryStruct(469, false, 1, true, "straight"));
		deliveryStruct.Add(470, new DeliveryStruct(470, false, 5, true, "straight"));
		deliveryStruct.Add(471, new DeliveryStruct(471, false, 8, true, "straight"));
		deliveryStruct.Add(472, new DeliveryStruct(472, false, 7, true, "straight"));
		deliveryStruct.Add(473, new DeliveryStruct(473, false, 6, true, "straight"));
		deliveryStruct.Add(474, new DeliveryStruct(474, false, 5, true, "straight"));
		deliveryStruct.Add(475, new DeliveryStruct(475, false, 1, true, "straight"));
		deliveryStruct.Add(476, new DeliveryStruct(476, false, 3, true, "straight"));

		// Keys 501 to 533 fall in the spin range that also shows the "Wrong 'Un" notification.
		deliveryStruct.Add(501, new DeliveryStruct(501, true, 2, false, "left"));
		deliveryStruct.Add(502, new DeliveryStruct(502, true, 3, false, "right"));
		deliveryStruct.Add(504, new DeliveryStruct(504, true, 2, false, "left"));
		deliveryStruct.Add(506, new DeliveryStruct(506, true, 1, false, "left"));
		deliveryStruct.Add(508, new DeliveryStruct(508, true, 2, false, "right"));
		deliveryStruct.Add(509, new DeliveryStruct(509, true, 2, true, "left"));
		deliveryStruct.Add(511, new DeliveryStruct(511, true, 3, true, "left"));
		deliveryStruct.Add(513, new DeliveryStruct(513, true, 4, true, "right"));
		deliveryStruct.Add(515, new DeliveryStruct(515, true, 3, true, "right"));
		deliveryStruct.Add(519, new DeliveryStruct(519, true, 4, false, "left"));
		deliveryStruct.Add(520, new DeliveryStruct(520, true, 1, true, "right"));
		deliveryStruct.Add(522, new DeliveryStruct(522, true, 6, false, "left"));
		deliveryStruct.Add(524, new DeliveryStruct(524, true, 7, false, "right"));
		deliveryStruct.Add(527, new DeliveryStruct(527, true, 7, true, "right"));
		deliveryStruct.Add(529, new DeliveryStruct(529, true, 6, true, "left"));
		deliveryStruct.Add(530, new DeliveryStruct(530, true, 7, true, "left"));
		deliveryStruct.Add(531, new DeliveryStruct(531, true, 4, false, "right"));
		deliveryStruct.Add(532, new DeliveryStruct(532, true, 3, false, "right"));
		deliveryStruct.Add(533, new DeliveryStruct(533, true, 3, true, "right"));
		// Keys 551 to 554 share the inverse-timing range with the 451 block. Keys 601 to 604 fall
		// in a spin range with normal timing.
		deliveryStruct.Add(551, new DeliveryStruct(551, false, 7, false, "right"));
		deliveryStruct.Add(552, new DeliveryStruct(552, false, 6, false, "left"));
		deliveryStruct.Add(553, new DeliveryStruct(553, false, 3, false, "right"));
		deliveryStruct.Add(554, new DeliveryStruct(554, false, 2, false, "left"));
		deliveryStruct.Add(601, new DeliveryStruct(601, true, 7, false, "right"));
		deliveryStruct.Add(602, new DeliveryStruct(602, true, 6, false, "left"));
		deliveryStruct.Add(603, new DeliveryStruct(603, true, 3, false, "right"));
		deliveryStruct.Add(604, new DeliveryStruct(604, true, 2, false, "left"));
	}

	/// <summary>
	/// Sends one analytics record for a finished match to both logging backends. The objective
	/// flags come from objectiveChecker alone, without the win requirement that
	/// getStarRatingOfMatch adds, so they can be true after a loss.
	/// </summary>
	public void event_GameAcceptDefeat(string action)
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();
		dict.Add ("Game_Date", Util.getCurrentDate ());
		dict.Add ("Game_Time", Util.getCurrentTime ());
		dict.Add ("Game_Version", Util.getAppVersion ());
		dict.Add ("User_id", Util.getUserId ());
		dict.Add ("Action", action);
		dict.Add ("Level", gameLevel.levelNumber.ToString());
		dict.Add ("Total_Obj_Achieved", gameLevel.getStarsAchievedInLevel().ToString());

		dict.Add ("Obj_Name_1", gameLevel.star1_matchObjective.ToString());
		dict.Add ("Obj_Value_1", gameLevel.star1_matchObjectiveValue.ToString ());
		dict.Add ("Obj_Achieved_1", objectiveChecker(gameLevel.star1_matchObjective, gameLevel.star1_matchObjectiveValue).ToString ());
		dict.Add ("Obj_Name_2", gameLevel.star2_matchObjective.ToString());
		dict.Add ("Obj_Value_2", gameLevel.star2_matchObjectiveValue.ToString ());
		dict.Add ("Obj_Achieved_2", objectiveChecker(gameLevel.star2_matchObjective, gameLevel.star2_matchObjectiveValue).ToString ());
		dict.Add ("Obj_Name_3", gameLevel.star3_matchObjective.ToString());
		dict.Add ("Obj_Value_3", gameLevel.star3_matchObjectiveValue.ToString ());
		dict.Add ("Obj_Achieved_3", objectiveChecker(gameLevel.star3_matchObjective, gameLevel.star3_matchObjectiveValue).ToString ());

		dict.Add ("Out_DeliveryNumber", deliveryNumber.ToString ());
		// Runs and wickets subtract the level's starting values to report this session only.
		// "Runs_NonVirat" does not subtract the starting score.
		dict.Add ("Runs", (teamRuns - gameLevel.currentScore).ToString ());
		dict.Add ("Runs_Virat", player1.Game_Runs.ToString ());
		dict.Add ("Runs_NonVirat", (teamRuns - player1.Game_Runs).ToString ());
		dict.Add ("BallsLeftInGame", (gameLevel.maxOvers*6 - (oversCompleted*6 + ballNumber)).ToString ());
		dict.Add ("EffectiveRunRate", getEffectiveCurrentRunRate().ToString());
		dict.Add ("BoundaryCount", boundaryCount.ToString());
		// Both consecutive fields report the streak still open at the time of the call, not the
		// stored maximum.
		dict.Add ("ConsecutiveBoundaryCount", consecutiveBoundaryCount.ToString());
		dict.Add ("SixCount", sixCount.ToString());
		dict.Add ("ConsecutiveSixCount", consecutiveSixCount.ToString());
		dict.Add ("DotBallCont", dotBallCount.ToString());
		dict.Add ("WicketsLost", (teamWickets - gameLevel.wicketsLost).ToString ());
		dict.Add ("RunsAgainstSpinner", getsRunsScoredAgainstSpinner().ToString());
		dict.Add ("RunsAgainstPacer", getsRunsScoredAgainstPacer().ToString());

		dict.Add ("Revive_used_cumulative", (coinsReviveCount + videoReviveCount).ToString());
		dict.Add ("Revive_used_cash", coinsReviveCount.ToString());
		dict.Add ("Revive_used_video", videoReviveCount.ToString());
		dict.Add ("Mode", SuperGameManager.instance.currentGame.ToString());

		Analytics.TDLogEvent ("Game_Accept_Defeat", dict);
		Analytics.FlurryLogEvent ("Game_Accept_Defeat", dict);
	}

	/// <summary>
	/// Sends one analytics record for a leaderboard submission, with the revive counts, session and
	/// day counters, and the coin balance.
	/// </summary>
	public void event_Score_Post(string teamRunsString, string leaderboard_Id)
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();
		dict.Add ("Game_Date", Util.getCurrentDate ());
		dict.Add ("Game_Time", Util.getCurrentTime ());
		dict.Add ("Game_Version", Util.getAppVersion ());
		dict.Add ("User_id", Util.getUserId ());
		dict.Add ("Leaderboard_id", leaderboard_Id);
		dict.Add ("Total_Score", teamRunsString);
		dict.Add ("Revive_used_cumulative", (coinsReviveCount + videoReviveCount).ToString());
		dict.Add ("Revive_used_cash", coinsReviveCount.ToString());
		dict.Add ("Revive_used_video", videoReviveCount.ToString());

		dict.Add ("Lifetime_Session_Number", Util.getLifeTimeSessionNumber().ToString());
		dict.Add ("Lifetime_Day", Util.getLifeTimeDay().ToString());
		dict.Add ("Currency", StoreManager.GetBalance(StoreManager.COINS_ITEM_ID).ToString());

		Analytics.TDLogEvent ("Score_Post", dict);
		Analytics.FlurryLogEvent ("Score_Post", dict);
	}
}
