/*
 * Drives a wicketkeeper's Animator and ball props through one delivery. startIdle picks an idle
 * state and detector position from the bowler type, maps the delivery number to a five-state clip
 * set (catch, clap, clutch head, throw, appeal), and decides which glove holds the ball.
 * buttonPressSide records whether and to which side a shot was played.
 * triggerWicketkeeperCatchAnimation later fires the catch trigger plus a random reaction chosen
 * from that record and the shared StaticStates shot timing. setClips turns a set index into a
 * cached Animator hash and leaves that index in clipSetIndex, which setGloveBallSide reads
 * afterwards, so the two must run in that order.
 */
using UnityEngine;

public class WicketkeeperController : MonoBehaviour 
{
	public Animator anim;
	/// <summary>
	/// Refreshed every frame in Update from layer 0; only the throw-ball check reads it.
	/// </summary>
	private AnimatorStateInfo stateWK;

	/// <summary>
	/// Ball props. leftBall and rightBall sit in the gloves, and throwBall replaces them near the
	/// end of a throw; Start and startIdle hide all three.
	/// </summary>
	public GameObject leftBall;
	public GameObject rightBall;
	public GameObject throwBall;

	/// <summary>
	/// Moved at each delivery start to spinPos_Detector or fastPos_Detector, depending on the
	/// bowler type passed to startIdle.
	/// </summary>
	public Transform shotMissDetector;

	public Vector3 spinPos_Detector;
	public Vector3 fastPos_Detector;

	// Wicketkeeper Animation Hashes

	#region
	private int hashIdleSpin = Animator.StringToHash("1_Spin_(10-85)_");
	/// <summary>
	/// Each hash is only passed to SetTrigger or ResetTrigger, so each string must match an
	/// Animator trigger parameter name exactly. A mismatch leaves that trigger with no parameter to
	/// set.
	/// </summary>
	private int hashIdleFast = Animator.StringToHash("2_Fast_(100-175)_");

	// 2
	private int hash3_2_200_220_Left = Animator.StringToHash ("3_2_200_220_Left");
	/// <summary>
	/// setClips addresses these by index. Five consecutive indices form one set, used in the order
	/// catch, clap, clutch head, throw ball, appeal. setGloveBallSide mirrors the Left or Right
	/// suffix of each set.
	/// </summary>
	private int hash4_2_220_250_Left = Animator.StringToHash ("4_2_220_250_Left");
	private int hash5_2_260_290_Left = Animator.StringToHash ("5_2_260_290_Left");
	private int hash6_2_300_320_Left = Animator.StringToHash ("6_2_300_320_Left");
	private int hash7_2_340_370_Left = Animator.StringToHash ("7_2_340_370_Left");

	// 3
	private int hash8_3_400_420_Right = Animator.StringToHash("8_3_400_420_Right");
	private int hash9_3_420_450_Right = Animator.StringToHash("9_3_420_450_Right");
	private int hash10_3_460_490_Right = Animator.StringToHash("10_3_460_490_Right");
	private int hash11_3_500_520_Right = Animator.StringToHash("11_3_500_520_Right");
	private int hash12_3_540_570_Right = Animator.StringToHash("12_3_540_570_Right");
	// 1
	private int hash13_1_600_620_Left = Animator.StringToHash("13_1_600_620_Left");
	private int hash14_1_620_650_Left = Animator.StringToHash("14_1_620_650_Left");
	private int hash15_1_660_690_Left = Animator.StringToHash("15_1_660_690_Left");
	private int hash16_1_700_720_Left = Animator.StringToHash("16_1_700_720_Left");
	private int hash17_1_740_770_Left = Animator.StringToHash("17_1_740_770_Left");

	// 4
	private int hash18_4_800_820_Right = Animator.StringToHash("18_4_800_820_Right");
	private int hash19_4_820_850_Right = Animator.StringToHash("19_4_820_850_Right");
	private int hash20_4_860_890_Right = Animator.StringToHash("20_4_860_890_Right");
	private int hash21_4_900_920_Right = Animator.StringToHash("21_4_900_920_Right");
	private int hash22_4_940_970_Right = Animator.StringToHash("22_4_940_970_Right");
	// 6
	private int hash23_6_1000_1020_Left = Animator.StringToHash("23_6_1000_1020_Left");
	private int hash24_6_1020_1050_Left = Animator.StringToHash("24_6_1020_1050_Left");
	private int hash25_6_1060_1090_Left = Animator.StringToHash("25_6_1060_1090_Left");
	private int hash26_6_1100_1120_Left = Animator.StringToHash("26_6_1100_1120_Left");
	private int hash27_6_1140_1170_Left = Animator.StringToHash("27_6_1140_1170_Left");

	// 7
	private int hash28_7_1200_1220_Right = Animator.StringToHash("28_7_1200_1220_Right");
	private int hash29_7_1220_1250_Right = Animator.StringToHash("29_7_1220_1250_Right");
	private int hash30_7_1260_1290_Right = Animator.StringToHash("30_7_1260_1290_Right");
	private int hash31_7_1300_1320_Right = Animator.StringToHash("31_7_1300_1320_Right");
	private int hash32_7_1340_1370_Right = Animator.StringToHash("32_7_1340_1370_Right");
	// 5
	private int hash33_5_1400_1420_Left = Animator.StringToHash("33_5_1400_1420_Left");
	private int hash34_5_1420_1450_Left = Animator.StringToHash("34_5_1420_1450_Left");
	private int hash35_5_1460_1490_Left = Animator.StringToHash("35_5_1460_1490_Left");
	private int hash36_5_1500_1520_Left = Animator.StringToHash("36_5_1500_1520_Left");
	private int hash37_5_1540_1570_Left = Animator.StringToHash("37_5_1540_1570_Left");

	// 8
	private int hash38_8_1600_1620_Right = Animator.StringToHash("38_8_1600_1620_Right");
	private int hash39_8_1620_1650_Right = Animator.StringToHash("39_8_1620_1650_Right");
	private int hash40_8_1660_1690_Right = Animator.StringToHash("40_8_1660_1690_Right");
	private int hash41_8_1700_1720_Right = Animator.StringToHash("41_8_1700_1720_Right");
	private int hash42_8_1740_1770_Right = Animator.StringToHash("42_8_1740_1770_Right");
	// 10
	private int hash43_10_1800_1820_Left = Animator.StringToHash("43_10_1800_1820_Left");
	private int hash44_10_1820_1850_Left = Animator.StringToHash("44_10_1820_1850_Left");
	private int hash45_10_1860_1890_Left = Animator.StringToHash("45_10_1860_1890_Left");
	private int hash46_10_1900_1920_Left = Animator.StringToHash("46_10_1900_1920_Left");
	private int hash47_10_1940_1970_Left = Animator.StringToHash("47_10_1940_1970_Left");

	// 11
	private int hash48_11_2000_2020_Right = Animator.StringToHash("48_11_2000_2020_Right");
	private int hash49_11_2020_2050_Right = Animator.StringToHash("49_11_2020_2050_Right");
	private int hash50_11_2060_2090_Right = Animator.StringToHash("50_11_2060_2090_Right");
	private int hash51_11_2100_2120_Right = Animator.StringToHash("51_11_2100_2120_Right");
	private int hash52_11_2140_2170_Right = Animator.StringToHash("52_11_2140_2170_Right");
	// 12
	private int hash53_12_2200_2220_Right = Animator.StringToHash("53_12_2200_2220_Right");
	private int hash54_12_2220_2250_Right = Animator.StringToHash("54_12_2220_2250_Right");
	private int hash55_12_2260_2290_Right = Animator.StringToHash("55_12_2260_2290_Right");
	private int hash56_12_2300_2320_Right = Animator.StringToHash("56_12_2300_2320_Right");
	private int hash57_12_2340_2370_Right = Animator.StringToHash("57_12_2340_2370_Right");

	// 9
	private int hash58_9_2400_2420_Left = Animator.StringToHash("58_9_2400_2420_Left");
	private int hash59_9_2420_2450_Left = Animator.StringToHash("59_9_2420_2450_Left");
	private int hash60_9_2460_2490_Left = Animator.StringToHash("60_9_2460_2490_Left");
	private int hash61_9_2500_2520_Left = Animator.StringToHash("61_9_2500_2520_Left");
	private int hash62_9_2540_2570_Left = Animator.StringToHash("62_9_2540_2570_Left");

	// Spin
	private int hash63_Spin_2600_2610_ = Animator.StringToHash("63_Spin_2600_2610_");
	private int hash64_Spin_2620_2630_ = Animator.StringToHash("64_Spin_2620_2630_");
	private int hash65_Spin_2640_2650_ = Animator.StringToHash("65_Spin_2640_2650_");

	// Fast
	private int hash66_Fast_2700_2710_ = Animator.StringToHash("66_Fast_2700_2710_");
	private int hash67_Fast_2720_2730_ = Animator.StringToHash("67_Fast_2720_2730_");
	private int hash68_Fast_2740_2750_ = Animator.StringToHash("68_Fast_2740_2750_");

	// 13
	private int hash69_13_2800_2820_ = Animator.StringToHash("69_13_2800_2820_");
	private int hash70_13_2820_2850_ = Animator.StringToHash("70_13_2820_2850_");
	private int hash71_13_2860_2890_ = Animator.StringToHash("71_13_2860_2890_");
	private int hash72_13_2900_2920_ = Animator.StringToHash("72_13_2900_2920_");
	private int hash73_13_2940_2970_ = Animator.StringToHash("73_13_2940_2970_");

	#endregion

	// Animtion Clips

	public int clipCatch;
	/// <summary>
	/// Public and zeroed at each delivery start; clipCatch is then filled with a real hash by
	/// setWicketkeeperAnimations in the same call.
	/// </summary>
	public int clipPostCatch;
	/// <summary>
	/// Reaction hashes for the current delivery, refilled together with clipCatch each time
	/// setWicketkeeperAnimations runs.
	/// </summary>
	private int clipClap;
	private int clipClutchHead;
	private int clipThrowBall;
	private int clipAppeal;

	/// <summary>
	/// Armed when the throw reaction is rolled and cleared by showThrowBallMethod, so Update swaps
	/// the balls once per throw.
	/// </summary>
	private bool showThrowBall = false;

	/// <summary>
	/// Set by setGloveBallSide from the last chosen set index; showGloveBall reads it to pick which
	/// glove ball appears.
	/// </summary>
	private bool leftHandGloveBall = false;

	// The set index of the clips setWicketkeeperAnimations chose last; setGloveBallSide reads it.
	private int clipSetIndex;

	public bool instanceEndCheck = false;

	private int deliveryNumber;
	/// <summary>
	/// startIdle's parameter of the same name hides this field, so the idle choice there comes from
	/// the argument.
	/// </summary>
	private bool spinBowler;

	/// <summary>
	/// Set by buttonPressSide and cleared by startIdle; triggerWicketkeeperCatchAnimation branches
	/// on it to decide between the no-shot and shot reactions.
	/// </summary>
	public bool shotAttempted;

	/// <summary>
	/// Side passed to buttonPressSide and false after startIdle. For the reaction roll, false
	/// counts the same as a miss-type shot timing.
	/// </summary>
	public bool rightSide=false;

	// Clap, Clutch Head, Throw Ball This situations.
	public int j;

	//InAudio clips
	public InAudioNode keeperOhh1;
	public InAudioNode keeperOhh2;
	public InAudioNode wellBowledBoy;

	private void Start()
	{
		// Hides all three balls before the first delivery, so none shows until showGloveBall or
		// the throw swap turns one on.
		deactivateAllBalls ();
	}

	#region
	//Support method for animation pause
	public float animPauseSpeed;
	
	/// <summary>
	/// Saves the speed only while the Animator is moving, so a second pause in a row keeps the
	/// earlier value instead of storing 0. For example, speed 1.5, then pause, pause and resume
	/// gives 1.5 again.
	/// </summary>
	public void pause()
	{
		if(anim.speed!=0)
		{
			animPauseSpeed = anim.speed;
		}	
		anim.speed = 0f;
	}
	
	public void resume()
	{
		// Restores the speed saved by the last pause that found the Animator moving.
		anim.speed = animPauseSpeed;
	}
	 #endregion
	
	void Update () 
	{ 
		// Read fresh each frame because triggers set elsewhere can change the current state
		// between frames.
		stateWK = anim.GetCurrentAnimatorStateInfo(0);

		// This condition checks if wk threw the ball, and if s/he threw, show the ball when its about
		// to return to training mode.
		if( stateWK.IsTag("ThrowBall") && stateWK.normalizedTime >= 0.7f && showThrowBall)
		{
			// normalizedTime 0.7 is 70 percent through the ThrowBall-tagged state. The
			// showThrowBall flag stops this call from repeating on every later frame while that
			// state keeps playing.
			showThrowBallMethod();
		}
		
	}

	public void showThrowBallMethod()
	{
		// Cleared first, so Update's check fails from the next frame on and the swap happens once.
		showThrowBall = false;

		// Both glove balls are hidden, because which one is showing depends on leftHandGloveBall.
		leftBall.SetActive (false);
		rightBall.SetActive (false);

		throwBall.SetActive (true);
	}


	#region
	
	/// <summary>
	/// Resets all per-delivery state; call it at the start of every delivery, before
	/// buttonPressSide or the catch trigger. The deliveryNumber field must be assigned first,
	/// because setWicketkeeperAnimations switches on it; setGloveBallSide then follows the clip set
	/// it chose.
	/// </summary>
	public void startIdle(int deliveryNumber, bool spinBowler)
	{
		// Stored for setWicketkeeperAnimations below, which switches on this field rather than
		// taking an argument.
		this.deliveryNumber = deliveryNumber;

		// Same hiding as deactivateAllBalls, so no ball from the previous delivery stays visible.
		leftBall.SetActive (false);
		rightBall.SetActive (false);
		throwBall.SetActive (false);

		// A new delivery starts as no shot; buttonPressSide must run again before the catch
		// trigger for a shot to count.
		rightSide = false;
		shotAttempted = false;

		instanceEndCheck = true;

		// Zeroed here and refilled by setWicketkeeperAnimations a few lines below; between the
		// two, clipCatch holds 0 rather than a real hash.
		clipCatch = 0;
		clipPostCatch = 0;

		// The parameter, not the field of the same name, selects the idle trigger and the detector
		// position.
		if (spinBowler) 
		{
			anim.SetTrigger (hashIdleSpin);
			shotMissDetector.position = spinPos_Detector;
		} 
		else 
		{
			anim.SetTrigger (hashIdleFast);
			shotMissDetector.position = fastPos_Detector;
		}

		// Must run before setGloveBallSide. Its last setClips call leaves the appeal index of the
		// chosen set in clipSetIndex, which setGloveBallSide reads.
		setWicketkeeperAnimations ();

		// Example: delivery 4 picks indices 13 to 17, and the last call leaves 17, so the left
		// glove gets the ball. Delivery 3 picks 8 to 12, leaves 12, and the right glove is used.
		setGloveBallSide ();
	}

	public void buttonPressSide(bool rightSide)
	{
		// Only records the input; nothing is triggered until triggerWicketkeeperCatchAnimation
		// reads these fields.
		this.rightSide = rightSide;

		shotAttempted = true;

	}

	public void triggerWicketkeeperCatchAnimation()
	{
		// The catch trigger fires on every call. Any reaction trigger below is set in the same
		// call and stays set until the Animator consumes it or it is reset.
		anim.SetTrigger (clipCatch);

		if (!shotAttempted) 
		{
			// The int Range upper bound is exclusive, so reaction is 1 or 2 and clap and clutch head are
			// equally likely.
			int reaction = UnityEngine.Random.Range(1,3);	 

			// Clap pairs with the wellBowledBoy audio, and clutch head with keeperOhh1.
			if(reaction==1)
			{
				anim.SetTrigger(clipClap);
				InAudio.Play(this.gameObject, wellBowledBoy);
			}	
			else
			{	
				anim.SetTrigger(clipClutchHead);
				InAudio.Play(this.gameObject, keeperOhh1);
			}	
		} 
		else 
		{

			// A reaction plays only when the shot was not to the right side, or when its
			// StaticStates timing is very early miss, very late or not attempted. A right-side
			// shot with any other timing gets the catch trigger alone.
			if(rightSide == false ||
			   StaticStates.myShotTime == StaticStates.ShotTime.VERY_EARLY_MISS ||
			   StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE ||
			   StaticStates.myShotTime == StaticStates.ShotTime.NOT_ATTEMPTED       )
			{	
				// Range's int upper bound is exclusive, so j is 1 to 6. A 1 gives a clap and a 2 a
				// clutch head, one chance in six each; 3 to 6 give a throw, four chances in six. j
				// is public and keeps this roll until the next one.
				j = UnityEngine.Random.Range(1,7);	 // current 7

				if(j==1)
				{
					anim.SetTrigger(clipClap);
					InAudio.Play( this.gameObject, wellBowledBoy);
				}	
				else if(j==2)
				{
					anim.SetTrigger(clipClutchHead);
					InAudio.Play( this.gameObject, keeperOhh2);
				}
				else
				{
					// Arms Update to swap the glove ball for throwBall once the ThrowBall-tagged
					// state passes 70 percent.
					showThrowBall = true;
					
					anim.SetTrigger(clipThrowBall);
				}
			}
		}

	}
		
	public void triggerWicketkeeperAppealAnimation()
	{
		// Clears a catch trigger the Animator has not yet consumed, so it cannot fire after the
		// appeal starts.
		anim.ResetTrigger(clipCatch);

		anim.SetTrigger (clipAppeal);
		

	}


	public void showGloveBall()
	{
		// Uses the side set by setGloveBallSide during this delivery's startIdle; without that
		// call, the side from the previous delivery applies.
		if (leftHandGloveBall)
			leftBall.SetActive (true);
		else
			rightBall.SetActive (true);
	}

	private void deactivateAllBalls()
	{
		// Private and called only from Start; startIdle repeats the same three calls itself.
		leftBall.SetActive (false);
		rightBall.SetActive (false);
		throwBall.SetActive (false);
	}



	// 2     = 3, 4, 5, 6, 7     == left
	// 3     = 8, 9,10,11,12     === right
	// 1     = 13,14,15,16,17    == left
	// 4     = 18,19,20,21,22    === right
	// 6     = 23,24,25,26,27    === left
	// 7     = 28,29,30,31,32    ==== right
	// 5     = 33,34,35,36,37    == left
	// 8     = 38,39,40,41,42    ==== right
	// 10    = 43,44,45,46,47    == left
	// 11    = 48,49,50,51,52    ===== right
	// 12    = 53,54,55,56,57    ===== right
	// 9     = 58,59,60,61,62    === left
	// Spin  = 63,64,65          = No gloves(so no need to worry)
	// Fast  = 66,67,68          = No gloves(so no need to worry)
	// 13    = 69,70,71,72,73


	public void setGloveBallSide()
	{
		// Left glove only for the clip sets listed below (their clips are the "_Left" ones); every
		// other set gives the right glove.
		switch (clipSetIndex) 
		{
		// Left sets are 3 to 7, 13 to 17, 23 to 27, 33 to 37, 43 to 47 and 58 to 62. Through
		// startIdle only the appeal indices 7, 17, 27, 37, 47 and 62 arrive, but every member is
		// listed, so any index of a set gives the same side.
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:

		case 13:
		case 14:
		case 15:
		case 16:
		case 17:

		case 23:
		case 24:
		case 25:
		case 26:
		case 27:

		case 33:
		case 34:
		case 35:
		case 36:
		case 37:
			
		case 43:
		case 44:
		case 45:
		case 46:
		case 47:
			
		case 58:
		case 59:
		case 60:
		case 61:
		case 62:
			leftHandGloveBall = true;
			break;
		default:
			// Covers the right-hand sets, the Spin and Fast groups, 69 to 73 and the default 65,
			// so every unmapped delivery uses the right glove.
			leftHandGloveBall = false;
			break;
		}
	}
	
	public void setWicketkeeperAnimations()
	{
		// Each group assigns five consecutive set indices to catch, clap, clutch head, throw and
		// appeal, in that order, so clipSetIndex ends on the appeal index. C# rejects duplicate
		// case labels, so each delivery number belongs to exactly one group.
		switch (deliveryNumber)
		{
			
			// Animation Set 3						       
			//  Off_SideFull  => 104, 106, 114
			//  OnSide_FullLegStump => 4, 6, 14 
			//  Off_Short     => 12,112
			//  OnSide_Short  => 104, 106, 114
		case 4:
		// Indices 13 to 17, the left-hand "_1" clips.
		case 6:
		case 12:
		case 14:
		case 104:
		case 106:
		case 112:
		case 114:
		case 205:
		case 207:
		case 209:
		case 217:
		case 504:
		case 506:
			
			clipCatch = setClips(13);
			clipClap = setClips(14);
			clipClutchHead = setClips(15);
			clipThrowBall = setClips(16);
			clipAppeal = setClips(17);
			
			break;
			
			// Animation Set 1 :
			// Onside_FullMiddle        => 1, 9, 17, 22
			// Onside_Good              => 1, 9, 17, 22
			// Onside_Yorker            => 1, 9, 17, 22
			// Onside_Pitched OR Bouncer(Leg spin)=> 1, 9, 17, 22
		case 1:
		// Indices 3 to 7, the left-hand "_2" clips.
		case 9:
		case 17:
		case 22:
		case 101:
		case 109:
		case 117:
		case 122:
		case 202:
		case 214:
		case 216:
		case 218:
		case 219:
		case 301:
		case 306:
		case 307:
		case 308:
		case 326:
		case 327:
		case 330:
		case 334:
		case 501:
		case 509:
		case 522:
		case 602:
		case 604:

			clipCatch = setClips(3);
			clipClap = setClips(4);
			clipClutchHead = setClips(5);
			clipThrowBall = setClips(6);
			clipAppeal = setClips(7);
			
			break;
			
			// Animation Set 4 :
			// Offside_FullMiddle       => 3, 5, 11, 18, 19, 23, 25, 26, 29       
			// Offside_Good             => 3, 5, 11, 18, 19, 23, 25, 26, 29
			// Offside_Yorker           => 3, 5, 11, 18, 19, 23, 25, 26, 29
			// Offside_Pitched OR Bouncer => 3, 5, 11, 18, 19, 23, 25, 26, 29 
			case 3:
			case 5:
			case 11:
			case 18:
			case 19:
			case 23:
			case 25:
			case 26:
			case 29:
				
			case 103:
			case 105:
			case 111:
			case 118:
			case 119:
			case 123:
			case 125:
			case 126:
			case 129:
				
			case 204:
			case 208:
			case 210:
			case 213:
			case 215:
			case 220:
			case 222:
				
			case 302:
			case 303:
			case 304:			       
			case 309:
			case 310:
			case 311:
			case 315:
			case 316:
			case 318:
			case 320:
			case 321:
			case 328:
			case 331:
			case 332:
			case 335:
			case 337:
			case 338:
			case 340:
				
			case 511:
			case 519:
			case 529:

				clipCatch = setClips(8);
				clipClap = setClips(9);
				clipClutchHead = setClips(10);
				clipThrowBall = setClips(11);
				clipAppeal = setClips(12);
				
				break;
			
			// Animation Set 2           
			// Onside_FullDownLeg        =>  2, 7, 8, 10, 13,
			// Onside_FullLegStump		 => 20, 21
			// Onside_Short           	 => 2, 7, 8, 10, 13
			// Onside_Bounce          	 => 2, 7, 8, 10, 13
			// OffSide_FullAway          =>  15, 16
			// OffSide_DeepAway          => 24, 27, 28
			// OffSide_Bent              => 30, 31, 32, 33
			// Spin_ShortBall            => 102, 107, 110, 113, 115
			// Spin_FullBall             => 120
			// Spin_Bouncer              => 124, 127, 128, 131, 132, 133
			case 2:
			// Indices 18 to 22, the right-hand "_4" clips.
			case 7:
			case 8:
			case 10:
			case 13:

			case 15:
			case 16:
			case 20:
			case 21:

			case 24:
			case 27:
			case 28:
			case 30:
			case 31:
			case 32:
			case 33:
				
			case 102: 
			case 107: 
			case 110: 
			case 113: 
			case 115: 
			case 120: 
			case 124: 
			case 127: 
			case 128: 
			case 131: 
			case 132: 
			case 133:
				
			case 203:
			case 211:
			case 221:
				
			case 305:
			case 312:
			case 313:
			case 314:
			case 319:
			case 322:
			case 323:
			case 324:
			case 325:
			case 329:
			case 333:
			case 336:
			case 339:

			case 502:
			case 508:
			case 513:
			case 515:
			case 520:
			case 524:
			case 527:
			case 530:
			case 531:
			case 532:
			case 533:
				
			case 601:
			case 603:

				clipCatch = setClips(18);
				clipClap = setClips(19);
				clipClutchHead = setClips(20);
				clipThrowBall = setClips(21);
				clipAppeal = setClips(22);
				
				break;
			
			// OffSide_QuickLeg            => 56, 156, 359, 456, 457
			// OffSide_Slog                => 162, 363, 461
			// OnSide_SlogSweep            => 162, 363, 461
			// OnSide_QuickLegSweep        => 56, 156, 359
			case 56:
			// Indices 33 to 37, the left-hand "_5" clips.
			case 156:
			case 162:
			case 359:
			case 363:
			case 456:
			case 457:
			case 461:
				
				clipCatch = setClips(33);
				clipClap = setClips(34);
				clipClutchHead = setClips(35);
				clipThrowBall = setClips(36);
				clipAppeal = setClips(37);

				break;
			
			
			// Animation Set 6
			// OnSide_SlogSweep            => 51, 151#, 154, 155#, 169, 175#, 365, 452, 460, 462, 552, 554#
			// OnSide_DownSweep(Big Ball)  => 62, 163#, 365, 462, 552, 154
			// OffSide_ReverseSweep        => 169#, 175#, 365, 460, 452, 154
			// OffSide_BitterlyFull(Big)   => 151, 155
			// OffSide_BackFootSlog(Big)   => 155#, 175
			case 51:
			// Indices 23 to 27, the left-hand "_6" clips.
			case 62:
			case 151:
			case 154:
			case 155:
			case 163:
			case 169:
			case 175:
			case 360:
			case 365:
			case 451:
			case 452:
			case 460:
			case 462:
			case 552:
			case 554:
				
				clipCatch = setClips(23);
				clipClap = setClips(24);
				clipClutchHead = setClips(25);
				clipThrowBall = setClips(26);
				clipAppeal = setClips(27);
				
				break;
			
			
			// Animation Set 7
			// OnSide_Scoop             => 54, 55, 63, 164, 256, 262, 356, 361, 362, 454, 455, 459, 463, 470, 474, 553
			// OnSide_Pull(Big)         => 164, 256, 262
			case 54:
			// Indices 28 to 32, the right-hand "_7" clips.
			case 55:
			case 63:
			case 164:
			case 256:
			case 262:
			case 356:
			case 361:
			case 362:
				
			case 454:
			case 455:
			case 459:
			case 463:

			case 470:
			case 474:
			
			case 553:
				
				clipCatch = setClips(28);
				clipClap = setClips(29);
				clipClutchHead = setClips(30);
				clipThrowBall = setClips(31);
				clipAppeal = setClips(32);
				
				break;

			// Indices 38 to 42, the right-hand "_8" clips; the 255 group further down gives the
			// same set.
			case 64:
			case 67:
			case 68:
			case 69:
			case 75:
			case 76:
			case 167:
			case 168:
			case 176:
			case 251:
			case 254:
			case 264:
			case 267:
			case 268:
			case 269:
			case 275:
			case 276:
			case 355:
			case 357:
			case 364:
			case 366:
			case 464:
			case 467:
			case 468:
			case 469:
			case 475:
			case 476:

				clipCatch = setClips(38);
				clipClap = setClips(39);
				clipClutchHead = setClips(40);
				clipThrowBall = setClips(41);
				clipAppeal = setClips(42);

				break;

			// Indices 58 to 62, the left-hand "_9" clips.
			case 57:
			case 61:
			case 157:
			case 161:
			case 261:
			case 351:
			case 352:

				clipCatch = setClips(58);
				clipClap = setClips(59);
				clipClutchHead = setClips(60);
				clipThrowBall = setClips(61);
				clipAppeal = setClips(62);

				break;

			// Indices 43 to 47, the left-hand "_10" clips.
			case 52:
			case 60:
			case 74:
			case 152:
			case 160:
			case 165:
			case 170:
			case 173:
			case 174:
			case 257:
			case 260:
			case 274:
			case 353:

				clipCatch = setClips(43);
				clipClap = setClips(44);
				clipClutchHead = setClips(45);
				clipThrowBall = setClips(46);
				clipAppeal = setClips(47);

				break;
			
			// Animation Set 11
			case 53:
			// Indices 48 to 52, the right-hand "_11" clips.
			case 58:
			case 59:
			case 65:
			case 70:
			case 73:
			case 153:
			case 158:
			case 159:
			case 166:
			case 252:
			case 259:
			case 273:
			case 354:
			case 453:
			case 551:
				
				clipCatch = setClips(48);
				clipClap = setClips(49);
				clipClutchHead = setClips(50);
				clipThrowBall = setClips(51);
				clipAppeal = setClips(52);
				
				break;
			
			// Animation Set 12
			case 66:
			// Indices 53 to 57, the right-hand "_12" clips.
			case 71:
			case 72:
				
			case 171:
			case 172:
				
			case 253:
			case 258:
			case 265:
			case 266:
			case 270:
			case 271:
			case 272:
			case 358:
			case 466:
			case 471:
			case 472:

				clipCatch = setClips(53);
				clipClap = setClips(54);
				clipClutchHead = setClips(55);
				clipThrowBall = setClips(56);
				clipAppeal = setClips(57);
				
				break;
		
			// Indices 69 to 73. These names carry no Left or Right suffix, and setGloveBallSide's
			// default gives them the right glove.
			case 108:
			case 116:
			case 121:
			case 130:
			case 201:
			case 206:
			case 212:
			case 223:
				
				clipCatch = setClips(69);
				clipClap = setClips(70);
				clipClutchHead = setClips(71);
				clipThrowBall = setClips(72);
				clipAppeal = setClips(73);
			
				break;

			// Same 38 to 42 set as the 64 group above, so these deliveries behave identically to
			// that group.
			case 255:
			case 263:
			
			case 458:
			case 465:
			case 473:
				
				clipCatch = setClips(38);
				clipClap = setClips(39);
				clipClutchHead = setClips(40);
				clipThrowBall = setClips(41);
				clipAppeal = setClips(42);
				
				break;
			

			// Any unlisted number, including 0 or a negative value, sends all five triggers to the
			// single index 65 state, and the right glove gets the ball. Delivery 100, for example,
			// takes this path.
			default:

				clipCatch = setClips(65);
				clipClap = setClips(65);
				clipClutchHead = setClips(65);
				clipThrowBall = setClips(65);
				clipAppeal = setClips(65);

				break;
		}
		
	}
	
	
	
	
	/// <summary>
	/// Turns a set index into its Animator hash and keeps the index for setGloveBallSide. Indices 3
	/// to 73 map one to one; any other value falls back to the index 65 hash, the same as the
	/// default delivery set.
	/// </summary>
	public int setClips(int index)
	{
		// Stored before the switch, so even an unknown index reaches setGloveBallSide unchanged
		// and lands in its right-glove default.
		clipSetIndex = index;
		switch(index)
		{
			// 2
		case 3:
			// Example: setClips(17) returns the hash of "17_1_740_770_Left" and leaves
			// clipSetIndex at 17.
			return hash3_2_200_220_Left;
		case 4:
			return hash4_2_220_250_Left;
		case 5:
			return hash5_2_260_290_Left;
		case 6:
			return hash6_2_300_320_Left;
		case 7:
			return hash7_2_340_370_Left;

			// 3
		case 8:
			return hash8_3_400_420_Right;
		case 9:
			return hash9_3_420_450_Right;
		case 10:
			return hash10_3_460_490_Right;
		case 11:
			return hash11_3_500_520_Right;
		case 12:
			return hash12_3_540_570_Right;

			// 1
		case 13:
			return hash13_1_600_620_Left;
		case 14:
			return hash14_1_620_650_Left;
		case 15:
			return hash15_1_660_690_Left;
		case 16:
			return hash16_1_700_720_Left;
		case 17:
			return hash17_1_740_770_Left;

			// 4
		case 18:
			return hash18_4_800_820_Right;
		case 19:
			return hash19_4_820_850_Right;
		case 20:
			return hash20_4_860_890_Right;
		case 21:
			return hash21_4_900_920_Right;
		case 22:
			return hash22_4_940_970_Right;

			// 6
		case 23:
			return hash23_6_1000_1020_Left;
		case 24:
			return hash24_6_1020_1050_Left;
		case 25:
			return hash25_6_1060_1090_Left;
		case 26:
			return hash26_6_1100_1120_Left;
		case 27:
			return hash27_6_1140_1170_Left;

			// 7
		case 28:
			return hash28_7_1200_1220_Right;
		case 29:
			return hash29_7_1220_1250_Right;
		case 30:
			return hash30_7_1260_1290_Right;
		case 31:
			return hash31_7_1300_1320_Right;
		case 32:
			return hash32_7_1340_1370_Right;

			// 5
		case 33:
			return hash33_5_1400_1420_Left;
		case 34:
			return hash34_5_1420_1450_Left;
		case 35:
			return hash35_5_1460_1490_Left;
		case 36:
			return hash36_5_1500_1520_Left;
		case 37:
			return hash37_5_1540_1570_Left;

			// 8
		case 38:
			return hash38_8_1600_1620_Right;
		case 39:
			return hash39_8_1620_1650_Right;
		case 40:
			return hash40_8_1660_1690_Right;
		case 41:
			return hash41_8_1700_1720_Right;
		case 42:
			return hash42_8_1740_1770_Right;

			// 10
		case 43:
			return hash43_10_1800_1820_Left;
		case 44:
			return hash44_10_1820_1850_Left;
		case 45:
			return hash45_10_1860_1890_Left;
		case 46:
			return hash46_10_1900_1920_Left;
		case 47:
			return hash47_10_1940_1970_Left;

			// 11
		case 48:
			return hash48_11_2000_2020_Right;
		case 49:
			return hash49_11_2020_2050_Right;
		case 50:
			return hash50_11_2060_2090_Right;
		case 51:
			return hash51_11_2100_2120_Right;
		case 52:
			return hash52_11_2140_2170_Right;

			// 12
		case 53:
			return hash53_12_2200_2220_Right;
		case 54:
			return hash54_12_2220_2250_Right;
		case 55:
			return hash55_12_2260_2290_Right;
		case 56:
			return hash56_12_2300_2320_Right;
		case 57:
			return hash57_12_2340_2370_Right;

			// 9
		case 58:
			return hash58_9_2400_2420_Left;
		case 59:
			return hash59_9_2420_2450_Left;
		case 60:
			return hash60_9_2460_2490_Left;
		case 61:
			return hash61_9_2500_2520_Left;
		case 62:
			return hash62_9_2540_2570_Left;

			// Spin
		case 63:
			return hash63_Spin_2600_2610_;
		case 64:
			return hash64_Spin_2620_2630_;
		case 65:
			return hash65_Spin_2640_2650_;

			// Fast
		case 66:
			return hash66_Fast_2700_2710_;
		case 67:
			return hash67_Fast_2720_2730_;
		case 68:
			return hash68_Fast_2740_2750_;

			// 13
		case 69:
			return hash69_13_2800_2820_;
		case 70:
			return hash70_13_2820_2850_;
		case 71:
			return hash71_13_2860_2890_;
		case 72:
			return hash72_13_2900_2920_;
		case 73:
			return hash73_13_2940_2970_;

		default:
			// With a fallback index, the Animator still receives a listed trigger hash, while
			// clipSetIndex keeps the unknown value passed in.
			return hash65_Spin_2640_2650_;
		}
		
	}
}
#endregion
