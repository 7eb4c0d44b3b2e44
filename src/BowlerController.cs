/*
 * Drives the bowler character. setupBowler picks a player from the opponent team by bowler number,
 * reads that player's bowling arm, and stores a random pair of run-up trigger hashes plus a
 * mirrored pair for the opposite arm. invertBowlerMethod decides, from the batsman's hand, whether
 * the mirrored triggers and the other hand's ball are used. Both it and setupBowler must run
 * before startRunup, which shows the object and the held ball, sets animator speed and fires one
 * of the four triggers chosen by delivery number. Animation events then call playBowlerSound and
 * ballReleaseMthd, and clipEnded hides the bowler again.
 */
using UnityEngine;
public class BowlerController : MonoBehaviour {

	public Deliveries1 deliveries1;
	public BatsmanController batsman1;
	public PowerupManager_UI powerupManager_UI;
	public GameObject leftHandBall ;
	public GameObject rightHandBall;

	/// <summary>
	/// The ball shown in the bowling hand and the one in the other hand; setupBowler assigns them
	/// and both are null until it runs, so startRunup and ballReleaseMthd need setupBowler to run
	/// first.
	/// </summary>
	private GameObject currentBall;
	private GameObject currentBall_Mirror;

	public KitColor kitColor;

	public Animator anim;

	/// <summary>
	/// invertBowler is set by invertBowlerMethod; spinBowler is copied from each startRunup call
	/// and picks the sound in playBowlerSound.
	/// </summary>
	private bool invertBowler;
	private bool spinBowler;

	public InAudioNode bowlerFast;
	public InAudioNode bowlerSpin;

	public string bowlerName;

	/// <summary>
	/// Set by pause and cleared by resume; this class only writes it.
	/// </summary>
	public bool pauseBool;

	//Animation Hashes


	int hash1_RA_F_30_80_RTW = Animator.StringToHash("1_RA_F_30_80_RTW");
	int hash2_RA_F_130_180_OTW = Animator.StringToHash("2_RA_F_130_180_OTW");
	int hash3_RA_LS_230_280_OTW = Animator.StringToHash("3_RA_LS_230_280_OTW");
	int hash4_RA_LS_330_380_RTW = Animator.StringToHash("4_RA_LS_330_380_RTW");
	int hash5_RA_F_1030_1080_RTW = Animator.StringToHash("5_RA_F_1030_1080_RTW");
	int hash6_RA_F_1130_1180_OTW = Animator.StringToHash("6_RA_F_1130_1180_OTW");
	int hash7_RA_F_1230_1280_RTW = Animator.StringToHash("7_RA_F_1230_1280_RTW");
	int hash8_RA_F_1330_1380_OTW = Animator.StringToHash("8_RA_F_1330_1380_OTW");
	int hash9_RA_F_1430_1480_RTW = Animator.StringToHash("9_RA_F_1430_1480_RTW");
	int hash10_RA_F_1530_1580_OTW = Animator.StringToHash("10_RA_F_1530_1580_OTW");
	int hash11_RA_OS_1630_1680_RTW = Animator.StringToHash("11_RA_OS_1630_1680_RTW");
	int hash12_RA_OS_1730_1780_OTW = Animator.StringToHash("12_RA_OS_1730_1780_OTW");
	int hash13_RA_LS_OS_1830_1880_RTW = Animator.StringToHash("13_RA_LS_OS_1830_1880_RTW");
	int hash14_RA_LS_OS_1930_1980_OTW = Animator.StringToHash("14_RA_LS_OS_1930_1980_OTW");
	int hash15_LA_LS_2030_2080_RTW = Animator.StringToHash("15_LA_LS_2030_2080_RTW");
	int hash16_LA_LS_2130_2180_OTW = Animator.StringToHash("16_LA_LS_2130_2180_OTW");
	int hash17_LA_OS_2230_2280_RTW = Animator.StringToHash("17_LA_OS_2230_2280_RTW");
	int hash18_LA_OS_2330_2380_OTW = Animator.StringToHash("18_LA_OS_2330_2380_OTW");
	int hash19_LA_OS_2430_2480_RTW = Animator.StringToHash("19_LA_OS_2430_2480_RTW");
	int hash20_LA_OS_2530_2580_OTW = Animator.StringToHash("20_LA_OS_2530_2580_OTW");
	int hash21_LA_F_2630_2680_RTW = Animator.StringToHash("21_LA_F_2630_2680_RTW");
	int hash22_LA_F_2730_2780_OTW = Animator.StringToHash("22_LA_F_2730_2780_OTW");
	int hash23_LA_F_2830_2880_RTW = Animator.StringToHash("23_LA_F_2830_2880_RTW");
	int hash24_LA_F_2930_2980_OTW = Animator.StringToHash("24_LA_F_2930_2980_OTW");
	int hash25_LA_F_3030_3080_RTW = Animator.StringToHash("25_LA_F_3030_3080_RTW");
	int hash26_LA_F_3130_3180_OTW = Animator.StringToHash("26_LA_F_3130_3180_OTW");
	int hash27_LA_F_3230_3280_RTW = Animator.StringToHash("27_LA_F_3230_3280_RTW");
	int hash28_LA_F_3330_3380_OTW = Animator.StringToHash("28_LA_F_3330_3380_OTW");
	int hash29_LA_F_3430_3480_RTW = Animator.StringToHash("29_LA_F_3430_3480_RTW");
	int hash30_LA_F_3530_3580_OTW = Animator.StringToHash("30_LA_F_3530_3580_OTW");
	int hash31_LA_OS_3630_3680_RTW = Animator.StringToHash("31_LA_OS_3630_3680_RTW");
	int hash32_LA_OS_3730_3780_OTW = Animator.StringToHash("32_LA_OS_3730_3780_OTW");
	int hash33_LA_LS_OS_3830_3880_RTW = Animator.StringToHash("33_LA_LS_OS_3830_3880_RTW");
	int hash34_LA_LS_OS_3930_3980_OTW = Animator.StringToHash("34_LA_LS_OS_3930_3980_OTW");
	int hash35_RA_OS_4030_4080_RTW = Animator.StringToHash("35_RA_OS_4030_4080_RTW");
	int hash36_RA_OS_4130_4180_OTW = Animator.StringToHash("36_RA_OS_4130_4180_OTW");
	int hash37_RA_OS_4230_4280_RTW = Animator.StringToHash("37_RA_OS_4230_4280_RTW");
	int hash38_RA_OS_4330_4380_OTW = Animator.StringToHash("38_RA_OS_4330_4380_OTW");
	int hash39_RA_F_4430_4480_RTW = Animator.StringToHash("39_RA_F_4430_4480_RTW");
	int hash40_RA_F_4530_4580_OTW = Animator.StringToHash("40_RA_F_4530_4580_OTW");

	//Celebration Animations
	int hashCelebration1 = Animator.StringToHash("Celebration1");
	int hashCelebration2 = Animator.StringToHash("Celebration2");
	int hashCelebration3 = Animator.StringToHash("Celebration3");

	//Fail Animations
	int hashsadOffSide1 = Animator.StringToHash("sadOffSide1");
	int hashsadOnSide1 = Animator.StringToHash("sadOnSide1");
	int hashsadOffSide2 = Animator.StringToHash("sadOffSide2");
	int hashsadOnSide2 = Animator.StringToHash("sadOnSide2");

	//	Animation includes the following variables

	//	1. Hand position - LA or RA
//	2. Position of Umpire - FU, LS, OS
//	3. Normal or Outswinger - N or OS
//	4. Runup angle, front angle, blind3 angle, left hand legspin angle, Right hand Legspin angle, Left Hand Offspin or Right Hand Offspin - F or Blind Angle or LS or OS
//	5. On The Way or Round the Way - OTW or RTW



	int hashOTW;
	/// <summary>
	/// The run-up triggers chosen by setupBowler for the picked player; startRunup fires one of
	/// them.
	/// </summary>
	int hashRTW;

	/// <summary>
	/// Counterparts for the opposite bowling arm, fired instead when invertBowler is true.
	/// </summary>
	int hashOTW_Mirror;
	int hashRTW_Mirror;
	//Animation Hashes Ends

	public int currentBowlerNumber;

	public bool rightArmBowler;

	// Use this for initialization
	void Start () {

		

	}
	
	public void playBowlerSound()
	{
		// spinBowler holds the value from the latest startRunup, so before the first run-up it is
		// false and the fast sound plays.
		if (spinBowler) {
			InAudio.Play (gameObject, bowlerSpin);
		} else {
			InAudio.Play (gameObject, bowlerFast);
		}

	}

	public void ballReleaseMthd( )
	{
		// The delivery coroutine is started on this component, so Unity stops it if this object is
		// deactivated while it runs.
		StartCoroutine(deliveries1.startDelivery ());	
		batsman1.setFirstPress ();
		// Both held balls are hidden whichever one was shown, since startRunup shows only one of
		// them depending on invertBowler.
		currentBall.SetActive (false);
		currentBall_Mirror.SetActive (false);

		// The powerup UI is told of the release only while it is active and enabled.
		if (powerupManager_UI.isActiveAndEnabled) {
			powerupManager_UI.bowlerBallReleased ();
		}
	}
	public void clipEnded()
	{
		// Hides the whole bowler; startRunup and bowlerCelebration are the calls here that show it
		// again.
		gameObject.SetActive (false);
	}

	public void bowlerCelebration(int clipNumber)
	{
		// The bowler is activated before the trigger so an object hidden by clipEnded runs its
		// Animator again. clipNumber follows getHash: 5 to 7 celebrate, 8 to 11 are sad reactions.
		gameObject.SetActive (true);
		anim.SetTrigger (getHash (clipNumber));
	}
	public string setupBowler(int currentBowlerNumber, bool rightArmBowler)
	{

		// The argument is stored here, and the field and the argument are then replaced below by
		// the picked player's bowling arm.
		this.currentBowlerNumber = currentBowlerNumber;
		this.rightArmBowler = rightArmBowler;

		// Both held balls start hidden; startRunup shows the chosen one.
		leftHandBall.SetActive (false);
		rightHandBall.SetActive (false);

		Debug.Log ("Bowler Script - Current Bowler - " + currentBowlerNumber);

		string bowlerInfo = "";
		int playerNum;

		// Bowler numbers 1 and 3 draw from opponent players 0 and 1, number 4 from players 4 and
		// 5, and any other number from players 2 and 3; Random.value above 0.5 picks the first of
		// each pair, so both are about equally likely.
		if (currentBowlerNumber == 1 || currentBowlerNumber == 3) //Fast Bowlers
		{
			if(UnityEngine.Random.value >0.5f)
			{
				playerNum = 0;
			}
			else 
			{
				playerNum = 1;
			}
			rightArmBowler = this.rightArmBowler = FullGameManager.instance.opponentTeam.teamPlayers [playerNum].IsBowlingRightHanded;

			if (rightArmBowler) {
				bowlerInfo = "Right Arm Fast";
				// Random.Range with int arguments excludes the upper bound, so this yields 1 to 4;
				// the default label shares the last case's values, and each case stores a trigger
				// pair plus a mirror pair from the opposite arm.
				switch (UnityEngine.Random.Range (1, 5)) {
				case 1:
						
					hashOTW = hash2_RA_F_130_180_OTW;
					hashRTW = hash1_RA_F_30_80_RTW;
					hashOTW_Mirror = hash28_LA_F_3330_3380_OTW;
					hashRTW_Mirror = hash27_LA_F_3230_3280_RTW;
					break;
				case 2:
					hashOTW = hash6_RA_F_1130_1180_OTW;
					hashRTW = hash5_RA_F_1030_1080_RTW;
					hashOTW_Mirror = hash22_LA_F_2730_2780_OTW;
					hashRTW_Mirror = hash21_LA_F_2630_2680_RTW;
					bowlerName = "Tom Hedley";
					break;
				case 3:
					hashOTW = hash8_RA_F_1330_1380_OTW;
					hashRTW = hash7_RA_F_1230_1280_RTW;
					hashOTW_Mirror = hash30_LA_F_3530_3580_OTW;
					hashRTW_Mirror = hash29_LA_F_3430_3480_RTW;
					break;
				case 4:
				default:
					hashOTW = hash10_RA_F_1530_1580_OTW;
					hashRTW = hash9_RA_F_1430_1480_RTW;
					hashOTW_Mirror = hash26_LA_F_3130_3180_OTW;
					hashRTW_Mirror = hash25_LA_F_3030_3080_RTW;
					break;
				}
			} else {
				bowlerInfo = "Left Arm Fast";
				// Range(1, 4) yields 1, 2 or 3.
				switch (UnityEngine.Random.Range (1, 4)) {
				case 1:
					hashOTW = hash22_LA_F_2730_2780_OTW;
					hashRTW = hash21_LA_F_2630_2680_RTW;
					hashOTW_Mirror = hash6_RA_F_1130_1180_OTW;
					hashRTW_Mirror = hash5_RA_F_1030_1080_RTW;
					break;
				case 2:
					hashOTW = hash24_LA_F_2930_2980_OTW;
					hashRTW = hash23_LA_F_2830_2880_RTW;
					hashOTW_Mirror = hash40_RA_F_4530_4580_OTW;
					hashRTW_Mirror = hash39_RA_F_4430_4480_RTW;
					break;
				case 3:
				default:
					hashOTW = hash26_LA_F_3130_3180_OTW;
					hashRTW = hash25_LA_F_3030_3080_RTW;
					hashOTW_Mirror = hash10_RA_F_1530_1580_OTW;
					hashRTW_Mirror = hash9_RA_F_1430_1480_RTW;
					break;
				}
			}
		} else if(currentBowlerNumber == 4)
		{
			if (UnityEngine.Random.value > 0.5f) {
				playerNum = 4;
			} else {
				playerNum = 5;
			}
			rightArmBowler = this.rightArmBowler = FullGameManager.instance.opponentTeam.teamPlayers [playerNum].IsBowlingRightHanded;

			if (rightArmBowler) {
				bowlerInfo = "Right Arm Leg Spin";
				// Range(1, 3) yields 1 or 2, so this and the other spin branches offer two run-up
				// variants.
				switch (UnityEngine.Random.Range (1, 3)) {
				case 1:

					hashOTW = hash3_RA_LS_230_280_OTW;
					hashRTW = hash4_RA_LS_330_380_RTW;
					hashOTW_Mirror = hash16_LA_LS_2130_2180_OTW;
					hashRTW_Mirror = hash15_LA_LS_2030_2080_RTW;
					break;
				case 2:
				default:
					hashOTW = hash14_RA_LS_OS_1930_1980_OTW;
					hashRTW = hash13_RA_LS_OS_1830_1880_RTW;
					hashOTW_Mirror = hash34_LA_LS_OS_3930_3980_OTW;
					hashRTW_Mirror = hash33_LA_LS_OS_3830_3880_RTW;
					break;
				}
			} else {
				bowlerInfo = "Left Arm Off Spin";
				switch (UnityEngine.Random.Range (1, 3)) {
				case 1:

					hashOTW = hash18_LA_OS_2330_2380_OTW;
					hashRTW = hash17_LA_OS_2230_2280_RTW;
					hashOTW_Mirror = hash36_RA_OS_4130_4180_OTW;
					hashRTW_Mirror = hash35_RA_OS_4030_4080_RTW;
					break;
				case 2:
				default:
					hashOTW = hash20_LA_OS_2530_2580_OTW;
					hashRTW = hash19_LA_OS_2430_2480_RTW;
					hashOTW_Mirror = hash38_RA_OS_4330_4380_OTW;
					hashRTW_Mirror = hash37_RA_OS_4230_4280_RTW;
					break;
				}
			}



		} else {
			if (UnityEngine.Random.value > 0.5f) {
				playerNum = 2;
			} else {
				playerNum = 3;
			}
			rightArmBowler = this.rightArmBowler = FullGameManager.instance.opponentTeam.teamPlayers [playerNum].IsBowlingRightHanded;

			if (rightArmBowler) {
				bowlerInfo = "Right Arm Off Spin";
				switch (UnityEngine.Random.Range (1, 3)) {
				case 1:
					hashOTW = hash12_RA_OS_1730_1780_OTW;
					hashRTW = hash11_RA_OS_1630_1680_RTW;
					hashOTW_Mirror = hash32_LA_OS_3730_3780_OTW;
					hashRTW_Mirror = hash31_LA_OS_3630_3680_RTW;

					break;
				case 2:
				default:
					hashOTW = hash14_RA_LS_OS_1930_1980_OTW;
					hashRTW = hash13_RA_LS_OS_1830_1880_RTW;
					hashOTW_Mirror = hash34_LA_LS_OS_3930_3980_OTW;
					hashRTW_Mirror = hash33_LA_LS_OS_3830_3880_RTW;
					break;
				}
			} else {
				// Only one variant exists for this arm, so no random draw is made.
				bowlerInfo = "Left Arm Leg Spin";
				hashOTW = hash16_LA_LS_2130_2180_OTW;
				hashRTW = hash15_LA_LS_2030_2080_RTW;
				hashOTW_Mirror = hash3_RA_LS_230_280_OTW;
				hashRTW_Mirror = hash4_RA_LS_330_380_RTW;
			}

		}
		// playerNum is set on every branch above, so the ball hand, name and kit always come from
		// the picked player.
		if (rightArmBowler) {
			// The ball in the bowling hand follows the arm read from the player data, not the
			// method argument.
			currentBall = rightHandBall;
			currentBall_Mirror = leftHandBall;
		} else {
			currentBall = leftHandBall;
			currentBall_Mirror = rightHandBall;
		}
		// The name and kit features come from the same picked player as the arm.
		bowlerName = FullGameManager.instance.opponentTeam.teamPlayers [playerNum].PlayerName;
		KitColor.instance.setBowlerFeatures (FullGameManager.instance.opponentTeam.teamPlayers [playerNum]);
		// Returns the label chosen by the branch taken, such as "Right Arm Fast".
		return bowlerInfo;

	}

	public void startRunup(int deliveryNumber, float deliverySpeed, bool spinBowler)
	{
		// The object is activated first because clipEnded may have hidden it after the previous
		// run-up.
		gameObject.SetActive (true);
		this.spinBowler = spinBowler;

		// Only one held ball is shown: the mirror-hand ball when invertBowler is true, matching
		// the mirror trigger fired below.
		if(invertBowler)
		{
			currentBall_Mirror.SetActive (true);
		}
		else
		{
			currentBall.SetActive (true);
		}

		// Non-spin run-ups play at 0.8 speed in rewards mode while oversCompleted is 3 or less,
		// and in career mode up to level 5; for example, oversCompleted 3 gives 0.8 and 4 gives 1.
		// The speed set here is what pause saves.
		if (SuperGameManager.instance.currentGame ==SuperGameManager.GameModes.REWARDS_MODE && FullGameManager.instance.oversCompleted <=3 && !spinBowler) {
			anim.speed = 0.80f;
		} else if (SuperGameManager.instance.currentGame ==SuperGameManager.GameModes.CAREER_MODE && FullGameManager.instance.gameLevel.levelNumber <=5 && !spinBowler) {
			anim.speed = 0.80f;
		} else {
			anim.speed = 1f;
		}

		// Delivery numbers listed here fire the RTW-named trigger and every other number fires the
		// OTW-named one, each swapped for its mirror when invertBowler is true; for example, 19
		// takes the listed branch and 20 takes the default.
		switch (deliveryNumber) {
		case 301:
		case 302:
		case 303:
		case 304:
		case 305:
		case 306:
		case 307:
		case 308:
		case 309:
		case 320:
		case 321:
		case 322:
		case 323:
		case 324:
		case 327:
		case 330:
		case 51:
		case 52:
		case 53:
		case 54:
		case 55:
		case 56:
		case 57:
		case 58:
		case 59:
		case 60:
		case 61:
		case 62:
		case 63:
		case 151:
		case 152:
		case 153:
		case 154:
		case 155:
		case 156:
		case 157:
		case 158:
		case 159:
		case 160:
		case 161:
		case 162:
		case 163:
		case 251:
		case 252:
		case 253:
		case 254:
		case 255:
		case 256:
		case 257:
		case 258:
		case 259:
		case 260:
		case 261:
		case 262:
		case 263:
		case 451:
		case 452:
		case 453:
		case 454:
		case 455:
		case 456:
		case 457:
		case 458:
		case 459:
		case 460:
		case 461:
		case 462:
		case 463:
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 19:
		case 21:
		case 22:
		case 23:
		case 24:
		case 25:
		case 31:
		case 32:
		case 101:
		case 102:
		case 103:
		case 104:
		case 105:
		case 106:
		case 107:
		case 108:
		case 119:
		case 121:
		case 122:
		case 123:
		case 124:
		case 125:
		case 131:
		case 132:
		case 213:
		case 215:
		case 216:
		case 217:
		case 218:
		case 219:
		case 359:
		case 360:
		case 361:
		case 363:
		case 364:
		case 365:
		case 201:
		case 202:
		case 203:
		case 204:
		case 205:
		case 501:
		case 502:
		case 504:
		case 506:
		case 508:
		case 551:
		case 552:
		case 553:
		case 554:
		case 601:
		case 602:
		case 603:
		case 604:
		case 519:
		case 522:
		case 524:
		case 336:
		case 337:
		case 351:
		case 352:
		case 531:
		case 532:
			if (invertBowler) {
				anim.SetTrigger (hashRTW_Mirror);

			} else {
				anim.SetTrigger (hashRTW);
			}
			break;
		default:
			if (invertBowler) {
				anim.SetTrigger (hashOTW_Mirror);
			} else {
				anim.SetTrigger (hashOTW);
			}
			break;
		}
	}

	public void invertBowlerMethod(bool isBatsmanRightHanded)
	{
		// A right-handed batsman keeps the normal triggers and ball, and a left-handed one
		// switches to the mirror set; the flag only takes effect at the next startRunup, where it
		// is read.
		if (isBatsmanRightHanded) {
			invertBowler = false;
		} else {
			invertBowler = true;
		}
	}

	public int getHash(int clipNumber)
	{
		// Clip numbers 1 to 4 return run-up hashes, 5 to 7 celebrations and 8 to 11 sad reactions;
		// any other number, such as 0 or 12, falls back to sadOnSide1.
		switch (clipNumber) {
		case 1:
			return hash1_RA_F_30_80_RTW;
		case 2:
			return hash2_RA_F_130_180_OTW;
		case 3:
			return hash3_RA_LS_230_280_OTW;
		case 4:
			return hash4_RA_LS_330_380_RTW;
		case 5:
			return hashCelebration1;
		case 6:
			return hashCelebration2;
		case 7:
			return hashCelebration3;
		case 8:
			return hashsadOffSide1;
		case 9:
			return hashsadOnSide1;
		case 10:
			return hashsadOffSide2;
		case 11:
			return hashsadOnSide2;
		default:
			return hashsadOnSide1;
		}
	}

	/// <summary>
	/// Speed saved by pause and restored by resume; it keeps its default of 0 until pause runs
	/// while the animator speed is nonzero.
	/// </summary>
	public float animSpeed;
	public void pause()
	{
		pauseBool = true;
		// Saving only a nonzero speed means a second pause does not overwrite the saved value with
		// 0.
		if (anim.speed != 0) {
			animSpeed = anim.speed;
		}
		anim.speed = 0f;
	}
	public void resume()
	{
		pauseBool = false;
		// Restores the speed captured by pause, which may be the 0.8 or 1 set by startRunup.
		anim.speed = animSpeed;
	}


}
