/*
 * Drives the batsman through each delivery. startIdle resets the per-ball state, builds seven
 * timing windows from the bowler type and player level, and loads the delivery's shot clips and
 * out-collider modes, either from a table keyed by delivery number or from Inspector test values.
 * A left or right tap goes through UIOff or UIOn, and only one shot is allowed each time
 * setFirstPress arms input. commonButtonPressCode then measures how long until the ball arrives,
 * grades that time against the windows, adjusts the grade for side and form, enables the matching
 * colliders, sets the animation speed and picks the clip that the caller triggers. The grade lives
 * in the shared StaticStates.myShotTime, which Update also reads to set off a hit wicket.
 * Super-shot methods spend store balance and bypass grading; the remaining methods handle
 * celebrations, pausing, sounds and analytics.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SydaTec.NAZARASDK;

/// <summary>
/// This script controls all the shots which are attempted by the player.
/// </summary>
public class BatsmanController : MonoBehaviour {
    /// <summary>
    /// Both static events fire on every tap through UI_Left or UI_Right, even when firstPress is
    /// false and no shot results. Because they are static, subscribers receive taps from every
    /// instance and must unsubscribe themselves.
    /// </summary>
    public delegate void UIButtonPress();
    public static event UIButtonPress left_UI_Tapped;
    public static event UIButtonPress right_UI_Tapped;
    /// <summary>
    /// 0=Virat Controller, 1=Generic Controller
    /// </summary>
    [Tooltip("0=Virat Controller, 1=Generic Controller")]
    public RuntimeAnimatorController[] animControllers;

    /// <summary>
    /// elapsedTime reads this delivery's current animator state (normalizedTime and length) to work
    /// out how long remains before the ball reaches the batsman.
    /// </summary>
    public Deliveries1 delivery1;
    /// <summary>
    /// commonButtonPressCode calls setFielders on every shot, super shots included.
    /// </summary>
    public Fielders3Controller fielders3Controller;
    /// <summary>
    /// Receives correctSidePressed after setEffectiveShotTiming may have flipped it to false for a
    /// badly timed shot, so the keeper sees the adjusted result rather than the raw button side.
    /// </summary>
    public WicketkeeperController wicketkeeper1;
    public PowerupManager_UI powerupManager_UI;

    /// <summary>
    /// Turns green when the ball collides with the bat
    /// </summary>
    public Image shotSuccessIndicator;

    #region Variables-Batsman
    public Animator anim;
    /// <summary>
    /// Refreshed from layer 0 at the start of each Update; the hit-wicket check compares its
    /// shortNameHash and normalizedTime.
    /// </summary>
    AnimatorStateInfo stateBat;

    /// <summary>
    /// 0=WideFace, 1=O-Face
    /// </summary>
    [Tooltip("0=WideFace, 1=O-Face")]
    public GameObject[] faces;

    /// <summary>
    /// setOutColliders switches these three objects. Which ones are active decides whether the ball
    /// meets the bat, the body or the stumps.
    /// </summary>
    public GameObject bodyColliderObject;
    public GameObject ballBatCollideObject;
    public GameObject stumpColliderObject;


    #region Hitwicket Handling
    [Header("Hitwicket Handling")]
    public Stump1 stump;
    /// <summary>
    /// Makes Update call stump.triggerHitWicket only once per delivery. startIdle clears it for the
    /// next ball.
    /// </summary>
    public bool hasHitWicketBeenTriggered = false;
    /// <summary>
    /// Set by Update as soon as clip 34's state plays after a wrong-side grade, before the 0.8
    /// trigger point; cleared in startIdle.
    /// </summary>
    public bool handleHitWicketException = false;
    #endregion

    #region SoundEffects
    /// <summary>
    /// Played by sixRuns, fourRuns, threeRuns, twoRuns, oneRun and lateCut.
    /// </summary>
    [Header("Sound Effects")]
    public InAudioNode shot6;
    public InAudioNode shot4;
    public InAudioNode shot3;
    public InAudioNode shot2;
    public InAudioNode shot1;
    public InAudioNode shotLateCut;
    #endregion

    #region TestingVariables
    [Header("Testing")]
    public bool shotTesting;
    /// <summary>
    /// When true and the game testing mode is NO_TESTING, setShotTiming ignores timeLeft and uses
    /// myTestingShotTime as the grade.
    /// </summary>
    public bool timingTesting;
    /// <summary>
    /// Needs at least 16 entries, in the same order as the BattingShotsStruct arguments. Entries
    /// 0–12 are clip numbers passed through getHash; entries 13–15 are used unchanged as collider
    /// modes.
    /// </summary>
    public int[] testShots;
    /// <summary>
    /// Compared with "off" and "on" exactly, as the table's correctSide is.
    /// </summary>
    public string testCorrectSide;
    public TestingShotTime myTestingShotTime;
    /// <summary>
    /// setShotTiming maps VERY_EARLY, SIX, FOUR, THREE, TWO, ONE and LATE_OUT directly. VERY_LATE,
    /// MISS and SUPER_SHOT all fall through to VERY_LATE.
    /// </summary>
    public enum TestingShotTime {
        VERY_LATE,
        LATE_OUT,
        VERY_EARLY,
        SIX,
        FOUR,
        THREE,
        TWO,
        ONE,
        MISS,
        SUPER_SHOT
    }
    #endregion

    /// <summary>
    /// true for right-handed Batsman
    /// </summary>
    public bool isBatsmanRightHanded;

    public float[] fastTiming;
    public float[] fastPowerupTiming;
    public float[] spinTiming;
    public float[] spinPowerupTiming;

    /// <summary>
    /// Current timing frame
    /// </summary>
    public float[] currentTiming;

    /// <summary>
    /// Set by UI_ActivateSuperShot, which also spends one store item. It routes the next UIOff or
    /// UIOn press into a super-shot method and blocks a second activation until startIdle clears
    /// it.
    /// </summary>
    public bool isSuperShotActivated = false;
    /// <summary>
    /// Armed by setFirstPress. The first of UIOff, UIOn or UISuperShot to run clears it, so later
    /// taps before the next arming do nothing.
    /// </summary>
    public bool firstPress = false;

    /// <summary>
    /// Whether the shot has been pressed early
    /// </summary>
    public bool early;

    /// <summary>
    /// Whether every shot timing is inverse
    /// </summary>
    public bool inverseTiming;

    /// <summary>
    /// Whether the correct side of the shot has been pressed
    /// </summary>
    public bool correctSidePressed = false;

    /// <summary>
    /// Input from the shot's script to show whether its the left or right side of the batsman
    /// </summary>
    string correctSide;
    /// <summary>
    /// Selects the stricter rules in setEffectiveShotTiming and makes startIdle enable both body
    /// and stump colliders while idle.
    /// </summary>
    public bool lowForm;

    /// <summary>
    /// Distinct from isSuperShotActivated. The super-shot methods set it just before
    /// commonButtonPressCode, which takes its super branch and clears it again.
    /// </summary>
    public bool superShotActivated = false;
    #endregion

    #region ShotOutcome
    /// <summary>
    /// Animator trigger hashes that UIOff and UIOn fire after commonButtonPressCode returns.
    /// setFinalShotClip fills them from the graded clip set, or the super branch forces onShot to
    /// shot7.
    /// </summary>
    int offShot;
    int onShot;
    int offSix;
    int offFour;
    int offThree;
    int offTwo;
    int offOne;
    int offZero;
    int onSix;
    int onFour;
    int onThree;
    int onTwo;
    int onOne;
    int onZero;
    int formZeroExp;
    int formZeroDef;
    int superShot;
    /// <summary>
    /// Hashed clip triggers for each grade and side, filled per delivery by allocateShots or
    /// setupTestShots; setFinalShotClip copies a pair of them into offShot and onShot.
    /// </summary>
    int off6;
    int off4;
    int off3;
    int off2;
    int off1;
    int on6;
    int on4;
    int on3;
    int on2;
    int on1;
    int shot7;
    int shot8;
    int shot9;
    /// <summary>
    /// Raw collider modes for setOutColliders (1 body, 2 stumps, 3 bat, 4 body and stumps), not
    /// clip numbers. case8_Out is used for a defensive wrong-side grade, case9_Out for an offensive
    /// wrong-side grade, and case10_Out for LATE_OUT on the correct side, all only in low form.
    /// </summary>
    int case8_Out;
    int case9_Out;
    int case10_Out;
    #endregion

    #region Variables-Testing
    /// <summary>
    /// allocateShots converts this to a string to look up shotAllocationDict.
    /// </summary>
    public int deliveryNumber;
    public float deliverySpeed;
    public float speedError;

    public float collisionTime;
    /// <summary>
    /// Time left for the ball to hit the batsman
    /// </summary>
    float timeLeft;
    #endregion

    #region LocalVariables
    /// <summary>
    /// Shows the store balance of the super-shot item; refreshed by updateSuperShotTextCount.
    /// </summary>
    public Text superShotCount;
    public Button superShotButton;
    public Image batsmanImage;

    //Super shot references
    public Image superShotBG;
    public Image superShotIcon;
    /// <summary>
    /// Both sprite arrays need index 0 for the button background and index 1 for the icon.
    /// </summary>
    public Sprite[] superShotSpritesActive;
    public Sprite[] superShotSpritesNormal;

    //TimingPowerup variables
    public bool timingActivated;
    public Text timingBallsLeftText;

    //ManipulatingVariables
    public float[] fast_TimingDecrementer = new float[7] { -0.028f, 0.038f, 0.063f, 0.048f, 0.035f, 0.015f, 0f };
    /// <summary>
    /// Same layout as the fast table. At factor 9, window 0 moves by only -0.009 while window 1
    /// moves by +0.225, so the SIX band narrows by 0.234.
    /// </summary>
    public float[] spin_TimingDecrementer = new float[7] { -0.001f, 0.025f, 0.063f, 0.048f, 0.035f, 0.015f, 0f };

    /// <summary>
    /// Chooses the arrival point in elapsedTime, and the pair of base and step tables in
    /// setTimingWindows together with inverseTiming.
    /// </summary>
    public bool spinBowler = true;
    public bool shotAssist = true;

    /// <summary>
    /// setTimingWindows scales by the gap between these two. When strikePlayerLevel equals
    /// playerMaxLevel the factor is 0 and the windows equal the base powerup tables.
    /// </summary>
    public int playerMaxLevel = 10;
    public int strikePlayerLevel = 1;
    /// <summary>
    /// Loop index for setTimingWindows, kept as a field; each loop resets it to 0 and stops at 7.
    /// </summary>
    int timingCounter = 7;
    /// <summary>
    /// Decremented by setFirstPress on each arming while timingActivated is true.
    /// </summary>
    int timingUpgradeLevel;

    public int superShotLimitPerOver = 3;

    /// <summary>
    /// Gates UISuperShot only. The UIOff and UIOn super-shot paths check isSuperShotActivated
    /// instead. superShotLimitCrossed clears it.
    /// </summary>
    public bool superShotAvailable = true;

    /// <summary>
    /// When false, Start hides the particles and trail, and showSupershotEffects leaves them
    /// untouched.
    /// </summary>
    public bool effectsEnabled;
    public ParticleSystem superShotParticles;
    public MeleeWeaponTrail superShotTrail;

    /// <summary>
    /// Start sets this only on the first play of level 1. While set, every left or right tap sends
    /// a Game_Start analytics event.
    /// </summary>
    public bool sendTapRightLeftAnalytics;
    public int superShotUsedInOver;
    #endregion

    #region Start/Update
    /// <summary>
    /// The Animator matches on the string, not the field name.
    /// </summary>
    int hashTriggerTap = Animator.StringToHash("triggerTap");
    /// <summary>
    /// Hashed once per instance, so getHash is a plain switch with no string hashing at call time.
    /// Each state name must match its Animator state exactly, or the trigger silently plays
    /// nothing.
    /// </summary>
    int hash1_2_75_110_Off = Animator.StringToHash("1_2_(75-110)Off");
    int hash2_1_115_150_Off = Animator.StringToHash("2_1_(115-150)Off");
    int hash3_3_155_190_On = Animator.StringToHash("3_3_(155-190)On");
    int hash4_4_200_235_On = Animator.StringToHash("4_4_(200-235)On");
    int hash5_7_240_275_On = Animator.StringToHash("5_7_(240-275)On");
    int hash6_6_300_335_Off = Animator.StringToHash("6_6_(300-335)Off");
    int hash7_9_350_385_Off = Animator.StringToHash("7_9_(350-385)Off");
    int hash8_5_400_435_Off = Animator.StringToHash("8_5_(400-435)Off");
    int hash9_8_450_485_On = Animator.StringToHash("9_8_(450-485)On");
    int hash10_12_500_535_On = Animator.StringToHash("10_12_(500-535)On");
    int hash11_11_550_585_Off = Animator.StringToHash("11_11_(550-585)Off");
    int hash12_2_600_635_Off = Animator.StringToHash("12_2_(600-635)Off");
    int hash13_2_650_685_Off = Animator.StringToHash("13_2_(650-685)Off");
    int hash14_1_700_735_On = Animator.StringToHash("14_1_(700-735)On");
    int hash15_3_750_785_On = Animator.StringToHash("15_3_(750-785)On");
    int hash16_4_800_835_On = Animator.StringToHash("16_4_(800-835)On");
    int hash17_8_850_885_Off = Animator.StringToHash("17_8_(850-885)Off");
    int hash18_6_900_935_Off = Animator.StringToHash("18_6_(900-935)Off");
    int hash19_5_950_985_Off = Animator.StringToHash("19_5_(950-985)Off");
    int hash20_9_1000_1035_On = Animator.StringToHash("20_9_(1000-1035)On");
    int hash21_7_1050_1085_On = Animator.StringToHash("21_7_(1050-1085)On");
    int hash22_12_1100_1135_Off = Animator.StringToHash("22_12_(1100-1135)Off");
    int hash23_11_1150_1185_On = Animator.StringToHash("23_11_(1150-1185)On");
    int hash24_6_1200_1235_On = Animator.StringToHash("24_6_(1200-1235)On");
    int hash25_5_1250_1285_Off = Animator.StringToHash("25_5_(1250-1285)Off");
    int hash26_3_1300_1335_Off = Animator.StringToHash("26_3_(1300-1335)Off");
    int hash27_5_1350_1385_Off = Animator.StringToHash("27_5_(1350-1385)Off");
    int hash28_7_1400_1435_On = Animator.StringToHash("28_7_(1400-1435)On");
    int hash29_2_1450_1485_On = Animator.StringToHash("29_2_(1450-1485)On");
    int hash30_2_1500_1535_On = Animator.StringToHash("30_2_(1500-1535)On");
    int hash31_2_1550_1585_On = Animator.StringToHash("31_2_(1550-1585)On");
    int hash32_3_1600_1635_On = Animator.StringToHash("32_3_(1600-1635)On");
    int hash33_11_1650_1685_Off = Animator.StringToHash("33_11_(1650-1685)Off");
    int hash34_12_1700_1735_Off = Animator.StringToHash("34_12_(1700-1735)Off");
    int hash35_1_1750_1785_Off = Animator.StringToHash("35_1_(1750-1785)Off");
    int hash36_7_1800_1835_Off = Animator.StringToHash("36_7_(1800-1835)Off");
    int hash37_11_1850_1885_On = Animator.StringToHash("37_11_(1850-1885)On");
    int hash38_3_1900_1935_On = Animator.StringToHash("38_3_(1900-1935)On");
    int hash39_7_1950_1985_On = Animator.StringToHash("39_7_(1950-1985)On");
    int hash40_6_2000_2035_Off = Animator.StringToHash("40_6_(2000-2035)Off");
    int hash41_4_2050_2085_On = Animator.StringToHash("41_4_(2050-2085)On");
    int hash42_4_2100_2135_On = Animator.StringToHash("42_4_(2100-2135)On");
    int hash43_4_2150_2185_Off = Animator.StringToHash("43_4_(2150-2185)Off");
    int hash44_4_2200_2235_On = Animator.StringToHash("44_4_(2200-2235)On");
    int hash45_2_2250_2285_Off = Animator.StringToHash("45_2_(2250-2285)Off");
    int hash46_1_2300_2335_Off = Animator.StringToHash("46_1_(2300-2335)Off");
    int hash47_2_2350_2385_On = Animator.StringToHash("47_2_(2350-2385)On");
    int hash48_2_2450_2485_Off = Animator.StringToHash("48_2_(2450-2485)Off");
    int hash49_1_2400_2435_Off = Animator.StringToHash("49_1_(2400-2435)Off");
    int hash50_5_2500_2535_Off = Animator.StringToHash("50_5_(2500-2535)Off");
    int hash51_10_2550_2585_Off = Animator.StringToHash("51_10_(2550-2585)Off");
    int hash52_2_2600_2635_Off = Animator.StringToHash("52_2_(2600-2635)Off");
    int hash53_10_2650_2685_Off = Animator.StringToHash("53_10_(2650-2685)Off");
    int hash54_2_2700_2735_On = Animator.StringToHash("54_2_(2700-2735)On");
    int hash55_6_2750_2785_On = Animator.StringToHash("55_6_(2750-2785)On");
    int hash56_1_2800_2835_On = Animator.StringToHash("56_1_(2800-2835)On");
    int hash57_10_2850_2885_On = Animator.StringToHash("57_10_(2850-2885)On");
    int hash58_11_2900_2935_Off = Animator.StringToHash("58_11_(2900-2935)Off");
    int hash59_2_3050_3085_On = Animator.StringToHash("59_2_(3050-3085)On");
    int hash60_7_3100_3135_On = Animator.StringToHash("60_7_(3100-3135)On");
    int hash61_6_3150_3185_On = Animator.StringToHash("61_6_(3150-3185)On");
    int hash62_9_3200_3235_On = Animator.StringToHash("62_9_(3200-3235)On");
    int hash63_3_3250_3285_On = Animator.StringToHash("63_3_(3250-3285)On");
    int hash64_2_3300_3335_On = Animator.StringToHash("64_2_(3300-3335)On");
    int hash65_1_3350_3385_On = Animator.StringToHash("65_1_(3350-3385)On");
    int hash66_3_3400_3435_On = Animator.StringToHash("66_3_(3400-3435)On");
    int hash67_8_3450_3485_Off = Animator.StringToHash("67_8_(3450-3485)Off");
    int hash68_7_3500_3535_Off = Animator.StringToHash("68_7_(3500-3535)Off");
    int hash69_4_3550_3585_Off = Animator.StringToHash("69_4_(3550-3585)Off");
    int hash70_12_3600_3635_Off = Animator.StringToHash("70_12_(3600-3635)Off");
    int hash71_6_3650_3685_On = Animator.StringToHash("71_6_(3650-3685)On");
    int hash72_5_3700_3735_On = Animator.StringToHash("72_5_(3700-3735)On");
    int hash73_3_3750_3785_Off = Animator.StringToHash("73_3_(3750-3785)Off");
    int hash74_7_3800_3835_Off = Animator.StringToHash("74_7_(3800-3835)Off");
    int hash75_6_3850_3885_Off = Animator.StringToHash("75_6_(3850-3885)Off");
    int hash76_6_3900_3935_Off = Animator.StringToHash("76_6_(3900-3935)Off");
    int hash77_11_3950_3985_On = Animator.StringToHash("77_11_(3950-3985)On");
    int hash78_3_4000_4035_On = Animator.StringToHash("78_3_(4000-4035)On");
    int hash79_5_4050_4085_On = Animator.StringToHash("79_5_(4050-4085)On");
    int hash80_1_5250_5285_On = Animator.StringToHash("80_1_(5250-5285)On");
    int hash85_5510_5590 = Animator.StringToHash("85__(5510-5590)");
    int hash86_5600_5620 = Animator.StringToHash("86__(5600-5620)");
    int hash87_5700_5740 = Animator.StringToHash("87__(5700-5740)");
    int hash88_5800_5840 = Animator.StringToHash("88__(5800-5840)");
    int hash89_5900_5930 = Animator.StringToHash("89__(5900-5930)");
    int hash90_5950_5990 = Animator.StringToHash("90__(5950-5990)");
    int hash93_1_4450_4485 = Animator.StringToHash("93_1_(4450-4485)");
    int hash94_9_4800_4800 = Animator.StringToHash("94_9_(4800-4800)");
    int hash95_1_5000_5035 = Animator.StringToHash("95_1_(5000-5035)");
    int hash96_1_5295_5330 = Animator.StringToHash("96_1_(5295-5330)");
    int hash97_10_5515_5550 = Animator.StringToHash("97_10_(5515-5550)");
    int hashViratKiss = Animator.StringToHash("ViratKiss");

    /// <summary>
    /// Hashes for the triggers fired by playOutgoingCutscene and playIdle.
    /// </summary>
    int hashOutgoing = Animator.StringToHash("Outgoing");
    int hashIdle = Animator.StringToHash("Idle");

    /// <summary>
    /// Maps a clip number from the shot table to its Animator hash. Numbers 1–80, 85–91 and 93–97
    /// have their own cases, with 91 returning the celebration hash. Any other number, including 0,
    /// 81–84, 92 or a typo in the table, falls to the default and plays clip 45 with no error.
    /// </summary>
    public int getHash(int clipNumber) {
        switch (clipNumber) {
            case 1: return hash1_2_75_110_Off;
            case 2: return hash2_1_115_150_Off;
            case 3: return hash3_3_155_190_On;
            case 4: return hash4_4_200_235_On;
            case 5: return hash5_7_240_275_On;
            case 6: return hash6_6_300_335_Off;
            case 7: return hash7_9_350_385_Off;
            case 8: return hash8_5_400_435_Off;
            case 9: return hash9_8_450_485_On;
            case 10: return hash10_12_500_535_On;
            case 11: return hash11_11_550_585_Off;
            case 12: return hash12_2_600_635_Off;
            case 13: return hash13_2_650_685_Off;
            case 14: return hash14_1_700_735_On;
            case 15: return hash15_3_750_785_On;
            case 16: return hash16_4_800_835_On;
            case 17: return hash17_8_850_885_Off;
            case 18: return hash18_6_900_935_Off;
            case 19: return hash19_5_950_985_Off;
            case 20: return hash20_9_1000_1035_On;
            case 21: return hash21_7_1050_1085_On;
            case 22: return hash22_12_1100_1135_Off;
            case 23: return hash23_11_1150_1185_On;
            case 24: return hash24_6_1200_1235_On;
            case 25: return hash25_5_1250_1285_Off;
            case 26: return hash26_3_1300_1335_Off;
            case 27: return hash27_5_1350_1385_Off;
            case 28: return hash28_7_1400_1435_On;
            case 29: return hash29_2_1450_1485_On;
            case 30: return hash30_2_1500_1535_On;
            case 31: return hash31_2_1550_1585_On;
            case 32: return hash32_3_1600_1635_On;
            case 33: return hash33_11_1650_1685_Off;
            case 34: return hash34_12_1700_1735_Off;
            case 35: return hash35_1_1750_1785_Off;
            case 36: return hash36_7_1800_1835_Off;
            case 37: return hash37_11_1850_1885_On;
            case 38: return hash38_3_1900_1935_On;
            case 39: return hash39_7_1950_1985_On;
            case 40: return hash40_6_2000_2035_Off;
            case 41: return hash41_4_2050_2085_On;
            case 42: return hash42_4_2100_2135_On;
            case 43: return hash43_4_2150_2185_Off;
            case 44: return hash44_4_2200_2235_On;
            case 45: return hash45_2_2250_2285_Off;
            case 46: return hash46_1_2300_2335_Off;
            case 47: return hash47_2_2350_2385_On;
            case 48: return hash48_2_2450_2485_Off;
            case 49: return hash49_1_2400_2435_Off;
            case 50: return hash50_5_2500_2535_Off;
            case 51: return hash51_10_2550_2585_Off;
            case 52: return hash52_2_2600_2635_Off;
            case 53: return hash53_10_2650_2685_Off;
            case 54: return hash54_2_2700_2735_On;
            case 55: return hash55_6_2750_2785_On;
            case 56: return hash56_1_2800_2835_On;
            case 57: return hash57_10_2850_2885_On;
            case 58: return hash58_11_2900_2935_Off;
            case 59: return hash59_2_3050_3085_On;
            case 60: return hash60_7_3100_3135_On;
            case 61: return hash61_6_3150_3185_On;
            case 62: return hash62_9_3200_3235_On;
            case 63: return hash63_3_3250_3285_On;
            case 64: return hash64_2_3300_3335_On;
            case 65: return hash65_1_3350_3385_On;
            case 66: return hash66_3_3400_3435_On;
            case 67: return hash67_8_3450_3485_Off;
            case 68: return hash68_7_3500_3535_Off;
            case 69: return hash69_4_3550_3585_Off;
            case 70: return hash70_12_3600_3635_Off;
            case 71: return hash71_6_3650_3685_On;
            case 72: return hash72_5_3700_3735_On;
            case 73: return hash73_3_3750_3785_Off;
            case 74: return hash74_7_3800_3835_Off;
            case 75: return hash75_6_3850_3885_Off;
            case 76: return hash76_6_3900_3935_Off;
            case 77: return hash77_11_3950_3985_On;
            case 78: return hash78_3_4000_4035_On;
            case 79: return hash79_5_4050_4085_On;
            case 80: return hash80_1_5250_5285_On;
            case 85: return hash85_5510_5590;
            case 86: return hash86_5600_5620;
            case 87: return hash87_5700_5740;
            case 88: return hash88_5800_5840;
            case 89: return hash89_5900_5930;
            case 90: return hash90_5950_5990;
            case 93: return hash93_1_4450_4485;
            case 94: return hash94_9_4800_4800;
            case 95: return hash95_1_5000_5035;
            case 96: return hash96_1_5295_5330;
            case 97: return hash97_10_5515_5550;
            case 91: return hashViratKiss;
            // Unmatched clip numbers land here, so a wrong number in the table or in testShots
            // shows up only as clip 45 playing.
            default: return hash45_2_2250_2285_Off;
        }
    }

    #region BatsmanDictionary
    /// <summary>
    /// One delivery's shot set. The constructor takes five off-side clip numbers (for grades 6, 4,
    /// 3, 2, 1), then five on-side ones, then shot7, shot8 and shot9, then the three out-collider
    /// modes, then "off" or "on" as the side that counts as correct. Clip numbers are hashed later
    /// in allocateShots; the collider modes are not.
    /// </summary>
    public struct BattingShotsStruct {
        public int off6;
        public int off4;
        public int off3;
        public int off2;
        public int off1;
        public int on6;
        public int on4;
        public int on3;
        public int on2;
        public int on1;
        public int shot7;
        public int shot8;
        public int shot9;
        public int case8_Out;
        public int case9_Out;
        public int case10_Out;
        public string correctSide;

        public BattingShotsStruct(int off6, int off4, int off3, int off2, int off1,
                                int on6, int on4, int on3, int on2, int on1,
                                int shot7, int shot8, int shot9, int case8_Out, int case9_Out, int case10_Out,
                                string correctSide) {
            this.off6 = off6;
            this.off4 = off4;
            this.off3 = off3;
            this.off2 = off2;
            this.off1 = off1;
            this.on6 = on6;
            this.on4 = on4;
            this.on3 = on3;
            this.on2 = on2;
            this.on1 = on1;
            this.shot7 = shot7;
            this.shot8 = shot8;
            this.shot9 = shot9;
            this.case8_Out = case8_Out;
            this.case9_Out = case9_Out;
            this.case10_Out = case10_Out;
            this.correctSide = correctSide;
        }
    }

    /// <summary>
    /// Keyed by the delivery number as a string. addShotsToDictionary fills it in Start, and
    /// allocateShots reads it.
    /// </summary>
    public Dictionary<string, BattingShotsStruct> shotAllocationDict = new Dictionary<string, BattingShotsStruct>();
    #endregion

    /// <summary>
    /// Builds the shot table before anything can call startIdle, since allocateShots indexes it.
    /// </summary>
    void Start() {
        addShotsToDictionary();

        // Tap analytics are enabled only on the first play of level 1; nothing in this class
        // clears the flag afterwards.
        if (FullGameManager.instance.gameLevel.levelNumber == 1 && !FullGameManager.instance.gameLevel.hasPlayedLevelBefore) {
            sendTapRightLeftAnalytics = true;
        }

        // With effects disabled the particles and trail are switched off once here, and
        // showSupershotEffects then never switches them on.
        if (!effectsEnabled) {
            superShotParticles.gameObject.SetActive(false);
            superShotTrail.enabled = false;
        }
    }

    /// <summary>
    /// A faceNumber of 1 shows faces[0] and hides faces[1]; any other value shows faces[1] and
    /// hides faces[0].
    /// </summary>
    void changeFace(int faceNumber) {
        if (faceNumber == 1) {
            faces[0].SetActive(true);
            faces[1].SetActive(false);
        } else {
            faces[0].SetActive(false);
            faces[1].SetActive(true);
        }
    }

    /// <summary>
    /// Resets speed to 1 first, because a shot may have left it anywhere from 0.1 to 4, or pause
    /// may have left it at 0. It also reactivates the object before firing the state chosen by
    /// getHash.
    /// </summary>
    public void batsmanCelebration(int clipNumber) {
        anim.speed = 1f;
        gameObject.SetActive(true);
        anim.SetTrigger(getHash(clipNumber));
    }

    /// <summary>
    /// Places the batsman immediately at the given world position and Euler rotation, without
    /// interpolation.
    /// </summary>
    public void batsmanSnapTo(Vector3 finalPos, Vector3 finalRotation) {
        transform.position = finalPos;
        transform.eulerAngles = finalRotation;
    }

    /// <summary>
    /// Sets off a hit wicket once per delivery when clip 34's state plays after a wrong-side grade.
    /// The wrong-side grades come from setEffectiveShotTiming in low form.
    /// </summary>
    void Update() {
        stateBat = anim.GetCurrentAnimatorStateInfo(0);
        if (stateBat.shortNameHash == hash34_12_1700_1735_Off && !hasHitWicketBeenTriggered) {
            if (StaticStates.myShotTime == StaticStates.ShotTime.OFFENSIVE_WRONG_SIDE
                || StaticStates.myShotTime == StaticStates.ShotTime.DEFENSIVE_WRONG_SIDE) {
                handleHitWicketException = true;
                // Waits until 80% of the clip has played, so the stumps fall late in the swing;
                // until then the check repeats each frame.
                if (stateBat.normalizedTime >= 0.8f) {
                    hasHitWicketBeenTriggered = true;
                    stump.triggerHitWicket();
                }
            }
        }
    }

    /// <summary>
    /// To play the remaining animation of the shot
    /// </summary>
    void halfClipPlayed() {
        // Raises the speed to 3 so the rest of the clip plays quickly, but leaves a speed already
        // at 3 or above unchanged.
        if (anim.speed < 3) {
            anim.speed = 3f;
        }
    }

    void celebrationCompleted() {
    }

    public float animPauseSpeed;
    /// <summary>
    /// Saves the speed only when it is non-zero, so a second pause call does not overwrite the
    /// saved speed with 0.
    /// </summary>
    public void pause() {
        if (anim.speed != 0) {
            animPauseSpeed = anim.speed;
        }
        anim.speed = 0;
    }

    /// <summary>
    /// Restores whatever speed pause last saved.
    /// </summary>
    public void resume() {
        anim.speed = animPauseSpeed;
    }

    #endregion

    /// <summary>
    /// Arms input for exactly one shot. While the timing powerup is active, each arming also uses
    /// up one timingUpgradeLevel.
    /// </summary>
    public void setFirstPress() {
        firstPress = true;
        if (timingActivated) {
            timingUpgradeLevel--;
        }
    }

    /// <summary>
    /// For a right-handed batsman the right button is the on side; for a left-handed one it is the
    /// off side. Handlers run on every tap, including taps ignored because firstPress was already
    /// false; the tap analytics only on the first play of level 1.
    /// </summary>
    public void UI_Right() {
        if (isBatsmanRightHanded) {
            UIOn();
        } else {
            UIOff();
        }
        if (right_UI_Tapped != null)
            right_UI_Tapped();

        if (sendTapRightLeftAnalytics)
            event_GameStart("Tap_Right");
    }

    /// <summary>
    /// Mirror of UI_Right: for a right-handed batsman the left button is the off side, and for a
    /// left-handed one it is the on side.
    /// </summary>
    public void UI_Left() {
        if (isBatsmanRightHanded) {
            UIOff();
        } else {
            UIOn();
        }
        if (left_UI_Tapped != null)
            left_UI_Tapped();

        if (sendTapRightLeftAnalytics)
            event_GameStart("Tap_Left");
    }

    /// <summary>
    /// Works at most once per delivery, because isSuperShotActivated stays true until startIdle.
    /// The store balance is checked in resetSuperShotButton, which disables the button at zero.
    /// </summary>
    public void UI_ActivateSuperShot() {
        if (!isSuperShotActivated) {
            isSuperShotActivated = true;
            FullGameUI.instance.showPowerupActivatedNotification(0);
            consumeSuperShot();
            powerupManager_UI.event_Powerup("Super_shot");
        }
    }

    #region UserInput
    /// <summary>
    /// Runs only while firstPress is set and clears it at once, so repeated taps in the same
    /// delivery are ignored.
    /// </summary>
    public void UIOff() {
        if (firstPress) {
            firstPress = false;
            // correctSidePressed only ever becomes true here; it is reset to false in startIdle or
            // flipped by setEffectiveShotTiming.
            if (correctSide == "off") {
                correctSidePressed = true;
            }
            // With a super shot armed, the correct side always gets the side-specific six clip. A
            // wrong side still gets the generic super shot (onShot, which becomes shot7) even
            // though the off button was pressed.
            if (isSuperShotActivated) {
                if (correctSidePressed) {
                    UISuperShot2_CorrectSide("off");
                }
                else UISuperShot2();
            } else {
                // commonButtonPressCode must run before the trigger, because it grades the timing
                // and chooses offShot through setFinalShotClip.
                commonButtonPressCode();
                anim.SetTrigger(offShot);
            }
        }
    }

    /// <summary>
    /// Same flow as UIOff, checking "on" and triggering onShot.
    /// </summary>
    public void UIOn() {
        if (firstPress) {
            firstPress = false;
            if (correctSide == "on") {
                correctSidePressed = true;
            }
            if (isSuperShotActivated) {
                if (correctSidePressed) {
                    UISuperShot2_CorrectSide("on");
                }
                else UISuperShot2();
            } else {
                commonButtonPressCode();
                anim.SetTrigger(onShot);
            }
        }
    }

    /// <summary>
    /// Super shot without the correct side. It forces bat-only contact, marks the side as correct,
    /// and grades the shot SUPER_SHOT so checkForSuperShotEffect shows the effects. The super
    /// branch of commonButtonPressCode sets onShot to shot7, which is then triggered.
    /// </summary>
    public void UISuperShot2() {
        ballBatCollideObject.SetActive(true);
        bodyColliderObject.SetActive(false);
        superShotActivated = true;
        correctSidePressed = true;
        StaticStates.myShotTime = StaticStates.ShotTime.SUPER_SHOT;
        commonButtonPressCode();
        // 5 / 8f is 0.625, divided by the seconds left. With 0.25 s left the speed is 2.5; with
        // 0.1 s the result 6.25 is clamped to 4. A zero or negative time left gives infinity or a
        // negative value, which clamps to 4 or 0.1.
        anim.speed = Mathf.Clamp((5 / 8f) / timeLeft, 0.1f, 4);
        anim.SetTrigger(onShot);
    }

    /// <summary>
    /// Super shot on the correct side. It is graded SIX rather than SUPER_SHOT and plays the six
    /// clip for the pressed side. checkForSuperShotEffect then shows effects only for the
    /// special-cased batsman, not for every batsman.
    /// </summary>
    public void UISuperShot2_CorrectSide(string buttonPressSide) {
        ballBatCollideObject.SetActive(true);
        bodyColliderObject.SetActive(false);
        superShotActivated = true;
        correctSidePressed = true;
        StaticStates.myShotTime = StaticStates.ShotTime.SIX;
        commonButtonPressCode();
        anim.speed = Mathf.Clamp((5 / 8f) / timeLeft, 0.1f, 4);
        if (buttonPressSide=="off") anim.SetTrigger(off6);
        else anim.SetTrigger(on6);
    }

    /// <summary>
    /// Direct super-shot entry, gated by both firstPress and superShotAvailable. It does not set
    /// myShotTime, so the later effect check sees whatever grade was already stored.
    /// </summary>
    public void UISuperShot() {
        if (firstPress && superShotAvailable) {
            firstPress = false;
            ballBatCollideObject.SetActive(true);
            bodyColliderObject.SetActive(false);
            superShotActivated = true;
            correctSidePressed = true;
            commonButtonPressCode();
            anim.speed = Mathf.Clamp((5 / 8f) / timeLeft, 0.1f, 4);
            anim.SetTrigger(onShot);
        }
    }
    #endregion

    /// <summary>
    /// Functions to be exeuted for any shot
    /// </summary>
    void commonButtonPressCode() {
        // The super branch skips grading, the collider rules and the speed calculation. It only
        // refreshes timeLeft for the caller's speed formula and points onShot at shot7.
        if (superShotActivated) {
            ballBatCollideObject.SetActive(true);
            onShot = shot7;
            superShotActivated = false;
            elapsedTime();
        } else {
            // Order matters: timeLeft must be fresh before grading, setEffectiveShotTiming
            // rewrites the grade that setShotTiming produced, and the speed and clip choices
            // depend on that rewritten grade.
            elapsedTime();
            setShotTiming();
            setEffectiveShotTiming();

            // Out grades may play as slowly as 0.3. Every other grade plays at no less than 1.2,
            // so an early press still swings briskly. With 1 s left the formula gives 0.625, which
            // becomes 1.2 for a run grade but stays 0.625 for an out grade.
            if (StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT_RIGHT_SIDE 
                || StaticStates.myShotTime == StaticStates.ShotTime.DEFENSIVE_WRONG_SIDE
                || StaticStates.myShotTime == StaticStates.ShotTime.OFFENSIVE_WRONG_SIDE)
                anim.speed = Mathf.Clamp((5 / 8f) / timeLeft, 0.3f, 4);
            else anim.speed = Mathf.Clamp((5 / 8f) / timeLeft, 1.2f, 4);

            setFinalShotClip();
        }
        // These run for every shot, super or normal, after correctSidePressed and the grade are
        // final.
        fielders3Controller.setFielders();
        wicketkeeper1.buttonPressSide(correctSidePressed);
        checkForSuperShotEffect();
    }

    /// <summary>
    /// Called when the ball meets the bat. The part argument is not read; the indicator simply
    /// turns green.
    /// </summary>
    public void ballCollided(string part) {
        shotSuccessIndicator.color = Color.green;
    }

    /// <summary>
    /// To calculate the time left
    /// </summary>
    void elapsedTime() {
        // Time left is the fraction of the delivery animation still to play before a fixed arrival
        // point, times the clip length. For example, a fast delivery at normalizedTime 0.5 with
        // length 2 s gives (0.55 - 0.5) * 2 = 0.1 s. A press after the arrival point gives a
        // negative value.
        if (spinBowler) {
            timeLeft = (0.71428573f - delivery1.stateDelivery.normalizedTime) * delivery1.stateDelivery.length;
        } else {
            timeLeft = (0.55f - delivery1.stateDelivery.normalizedTime) * delivery1.stateDelivery.length;
        }
    }

    #region SetShotTiming
    /// <summary>
    /// Set the timing of the shot within which it is played, wrt to each level
    /// </summary>
    void setShotTiming() {
        // The first testing-mode check forces every normal shot to FOUR regardless of timing.
        // Timing testing applies only when the game is not in a testing mode.
        if (FullGameManager.instance.gameTestingMode == FullGameManager.GameTestingMode.VIRAT_MODE) {
            StaticStates.myShotTime = StaticStates.ShotTime.FOUR;
        } else if (FullGameManager.instance.gameTestingMode == FullGameManager.GameTestingMode.NO_TESTING && timingTesting) {
            if (myTestingShotTime == TestingShotTime.VERY_EARLY) {
                StaticStates.myShotTime = StaticStates.ShotTime.VERY_EARLY_MISS;
            } else if (myTestingShotTime == TestingShotTime.SIX) {
                StaticStates.myShotTime = StaticStates.ShotTime.SIX;
            } else if (myTestingShotTime == TestingShotTime.FOUR) {
                StaticStates.myShotTime = StaticStates.ShotTime.FOUR;
            } else if (myTestingShotTime == TestingShotTime.THREE) {
                StaticStates.myShotTime = StaticStates.ShotTime.THREE;
            } else if (myTestingShotTime == TestingShotTime.TWO) {
                StaticStates.myShotTime = StaticStates.ShotTime.TWO;
            } else if (myTestingShotTime == TestingShotTime.ONE) {
                StaticStates.myShotTime = StaticStates.ShotTime.ONE;
            } else if (myTestingShotTime == TestingShotTime.LATE_OUT) {
                StaticStates.myShotTime = StaticStates.ShotTime.LATE_OUT;
            } else {
                StaticStates.myShotTime = StaticStates.ShotTime.VERY_LATE;
            }
        } else if (timeLeft <= -1f) {
            StaticStates.myShotTime = StaticStates.ShotTime.VERY_EARLY_MISS;
        } else if (timeLeft <= currentTiming[6]) {
            // Example with windows [0.40, 0.30, 0.22, 0.15, 0.10, 0.05, 0.00]: a timeLeft of 0.12
            // passes 0.00, 0.05 and 0.10 and first fits at 0.15, so the grade is TWO. A timeLeft
            // above 0.40 falls to the final else and becomes VERY_EARLY_MISS.
            StaticStates.myShotTime = StaticStates.ShotTime.VERY_LATE;
        } else if (timeLeft <= currentTiming[5]) {
            StaticStates.myShotTime = StaticStates.ShotTime.LATE_OUT;
        } else if (timeLeft <= currentTiming[4]) {
            StaticStates.myShotTime = StaticStates.ShotTime.ONE;
        } else if (timeLeft <= currentTiming[3]) {
            StaticStates.myShotTime = StaticStates.ShotTime.TWO;
        } else if (timeLeft <= currentTiming[2]) {
            StaticStates.myShotTime = StaticStates.ShotTime.THREE;
        } else if (timeLeft <= currentTiming[1]) {
            StaticStates.myShotTime = StaticStates.ShotTime.FOUR;
        } else if (timeLeft <= currentTiming[0]) {
            StaticStates.myShotTime = StaticStates.ShotTime.SIX;
        } else {
            StaticStates.myShotTime = StaticStates.ShotTime.VERY_EARLY_MISS;
        }
    }
    #endregion

    /// <summary>
    /// Mode 1 enables the body only, 2 the stumps only, 3 the bat only, and 4 the body and stumps.
    /// Any other value leaves all three objects as they were.
    /// </summary>
    void setOutColliders(int colliderMode) {
        if (colliderMode == 1) {
            bodyColliderObject.SetActive(true);
            stumpColliderObject.SetActive(false);
            ballBatCollideObject.SetActive(false);
        } else if (colliderMode == 2) {
            bodyColliderObject.SetActive(false);
            stumpColliderObject.SetActive(true);
            ballBatCollideObject.SetActive(false);
        } else if (colliderMode == 3) {
            bodyColliderObject.SetActive(false);
            stumpColliderObject.SetActive(false);
            ballBatCollideObject.SetActive(true);
        } else if (colliderMode == 4) {
            bodyColliderObject.SetActive(true);
            stumpColliderObject.SetActive(true);
            ballBatCollideObject.SetActive(false);
        }
    }

    #region TimingEffect
    /// <summary>
    /// Turns the raw timing grade into contact. In normal form, only a correct-side press with a
    /// run grade reaches the bat; everything else hits the body. Low form adds specific out
    /// colliders and rewrites the grade into the out states that Update and the speed code
    /// recognise.
    /// </summary>
    void setEffectiveShotTiming() {
        if (lowForm) {
            if (correctSidePressed) {
                if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_EARLY_MISS
                    || StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE) {
                    setOutColliders(1);
                    // Flipping to false tells the wicketkeeper, in commonButtonPressCode, that the
                    // shot failed even though the side was right.
                    correctSidePressed = !correctSidePressed;

                } else if (StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT) {
                    // A late press on the correct side uses the delivery's own out mode and
                    // becomes LATE_OUT_RIGHT_SIDE, which plays at the slower out speed.
                    setOutColliders(case10_Out);
                    correctSidePressed = !correctSidePressed;
                    StaticStates.myShotTime = StaticStates.ShotTime.LATE_OUT_RIGHT_SIDE;
                } else {
                    setOutColliders(3);
                }
            } else if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_EARLY_MISS
                || StaticStates.myShotTime == StaticStates.ShotTime.SIX
                || StaticStates.myShotTime == StaticStates.ShotTime.FOUR) {
                // Wrong side with an attacking or very early grade uses case9_Out and becomes
                // OFFENSIVE_WRONG_SIDE; Update can then trigger a hit wicket during clip 34.
                setOutColliders(case9_Out);
                StaticStates.myShotTime = StaticStates.ShotTime.OFFENSIVE_WRONG_SIDE;
            } else if (StaticStates.myShotTime == StaticStates.ShotTime.THREE
                   || StaticStates.myShotTime == StaticStates.ShotTime.TWO
                   || StaticStates.myShotTime == StaticStates.ShotTime.ONE
                   || StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT) {
                // Wrong side with a run-scoring or LATE_OUT grade uses case8_Out and becomes
                // DEFENSIVE_WRONG_SIDE.
                setOutColliders(case8_Out);
                StaticStates.myShotTime = StaticStates.ShotTime.DEFENSIVE_WRONG_SIDE;
            } else if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE) {
                setOutColliders(1);
            }
        } else {
            // Normal form: a correct-side press with any grade from SIX to ONE uses the bat; a bad
            // timing or a wrong side leaves only the body collider active.
            if (correctSidePressed) {
                if (StaticStates.myShotTime == StaticStates.ShotTime.VERY_EARLY_MISS
                    || StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT
                    || StaticStates.myShotTime == StaticStates.ShotTime.VERY_LATE) {
                    setOutColliders(1);
                    correctSidePressed = !correctSidePressed;
                } else {
                    setOutColliders(3);
                }
            } else {
                setOutColliders(1);
            }
        }
    }
    #endregion

    /// <summary>
    /// Copies the clip pair for the current grade into offShot and onShot; UIOff or UIOn then fires
    /// one of them. The setShotTiming ladder does not produce SUPER_SHOT, OFFENSIVE_CORRECT_SIDE,
    /// SHOT8 or SHOT9, so those cases apply only when myShotTime already holds them.
    /// </summary>
    public void setFinalShotClip() {
        switch (StaticStates.myShotTime) {
            case StaticStates.ShotTime.SUPER_SHOT:
                offShot = shot7;
                onShot = shot7;
                superShotActivated = false;
                break;
            case StaticStates.ShotTime.SIX:
            case StaticStates.ShotTime.OFFENSIVE_CORRECT_SIDE:
                offShot = off6;
                onShot = on6;
                break;
            case StaticStates.ShotTime.FOUR:
                offShot = off4;
                onShot = on4;
                break;
            case StaticStates.ShotTime.THREE:
                offShot = off3;
                onShot = on3;
                break;
            case StaticStates.ShotTime.TWO:
                offShot = off2;
                onShot = on2;
                break;
            case StaticStates.ShotTime.ONE:
            // ONE and every unlisted grade (misses, late outs and the wrong-side states) share the
            // single-run clips, so an out still plays a defined clip.
            default:
                offShot = off1;
                onShot = on1;
                break;
            case StaticStates.ShotTime.SHOT8:
                offShot = shot8;
                onShot = shot8;
                break;
            case StaticStates.ShotTime.SHOT9:
                offShot = shot9;
                onShot = shot9;
                break;
        }
    }

    #region SetupBatsman
    /// <summary>
    /// Must run at the start of each delivery, before setFirstPress arms input. It stores the
    /// per-ball flags that setTimingWindows and setEffectiveShotTiming read, clears all press and
    /// super-shot state, and loads the shot set for deliveryNumber.
    /// </summary>
    public void startIdle(int deliveryNumber, float deliverySpeed, 
        bool spinBowler, bool inverseTiming, bool lowForm, bool timingActivated) {

        this.spinBowler = spinBowler;
        this.lowForm = lowForm;
        this.inverseTiming = inverseTiming;
        this.timingActivated = timingActivated;

        // Restores normal speed, since the previous shot may have left it clamped anywhere from
        // 0.1 to 4.
        anim.speed = 1;

        correctSidePressed = false;
        isSuperShotActivated = false;
        firstPress = false;
        hasHitWicketBeenTriggered = false;
        handleHitWicketException = false;

        resetSuperShotButton();
        showSupershotEffects(false);

        // Runs after the four flags above are stored, because the window tables depend on
        // spinBowler, inverseTiming and timingActivated.
        setTimingWindows();

        // Uses the first animator controller when the on-strike player's first name equals the
        // special-cased string, and the generic one otherwise. The controller is assigned before
        // the trigger so that the trigger goes to the controller that will play it.
        if (FullGameManager.instance.isPlayer_1_OnStrike) {
            if (FullGameManager.instance.player1.firstName.Equals("Virat")) { //virat is batting
                anim.runtimeAnimatorController = animControllers[0];
            } else {
                anim.runtimeAnimatorController = animControllers[1];
            }
        } else if (FullGameManager.instance.player2.firstName.Equals("Virat")) { //virat is batting
            anim.runtimeAnimatorController = animControllers[0];
        } else {
            anim.runtimeAnimatorController = animControllers[1];
        }

        anim.SetTrigger(hashTriggerTap);
        this.deliveryNumber = deliveryNumber;
        this.deliverySpeed = deliverySpeed;


        // timeLeft is overwritten by elapsedTime on every press before any method here reads it.
        timeLeft = 100;

        // While idle, a low-form batsman has both body and stumps exposed; otherwise only the body
        // collider is on.
        if (lowForm) {
            setOutColliders(4);
        } else {
            setOutColliders(1);
        }

        // Clears the previous ball's grade, so Update's hit-wicket check and the effect check
        // cannot react to it.
        StaticStates.myShotTime = StaticStates.ShotTime.NOT_ATTEMPTED;

        // The test shot set is used only outside the game testing modes; otherwise the table entry
        // for this delivery is loaded.
        if ((FullGameManager.instance.gameTestingMode == FullGameManager.GameTestingMode.NO_TESTING)
            && shotTesting) {
            setupTestShots();
        } else {
            allocateShots();
        }
    }

    /// <summary>
    /// Takes effect at the next startIdle, which is when shot clips are loaded.
    /// </summary>
    public void onTestingToggleChange(bool status) {
        this.shotTesting = status;
    }

    /// <summary>
    /// Same field mapping as allocateShots, but read from the testShots array; an index below 16
    /// missing from the array throws.
    /// </summary>
    void setupTestShots() {
        off6 = getHash(testShots[0]);
        off4 = getHash(testShots[1]);
        off3 = getHash(testShots[2]);
        off2 = getHash(testShots[3]);
        off1 = getHash(testShots[4]);
        on6 = getHash(testShots[5]);
        on4 = getHash(testShots[6]);
        on3 = getHash(testShots[7]);
        on2 = getHash(testShots[8]);
        on1 = getHash(testShots[9]);
        shot7 = getHash(testShots[10]);
        shot8 = getHash(testShots[11]);
        shot9 = getHash(testShots[12]);
        correctSide = testCorrectSide;
        case8_Out = testShots[13];
        case9_Out = testShots[14];
        case10_Out = testShots[15];
    }

    /// <summary>
    /// Fills currentTiming with seven window bounds as base + step * (playerMaxLevel -
    /// strikePlayerLevel). While timingActivated is true, strikePlayerLevel is first set to 10;
    /// with the default playerMaxLevel of 10 the factor is 0 and the windows equal the base table.
    /// That assignment persists on the field afterwards.
    /// </summary>
    void setTimingWindows() {
        if (timingActivated) {
            strikePlayerLevel = 10;
        }

        // inverseTiming swaps the table pairs, so a spin delivery uses the fast tables and a fast
        // delivery uses the spin tables.
        if (spinBowler) {
            if (inverseTiming) {
                timingCounter = 0;
                while (timingCounter < 7) {
                    // Example: with strikePlayerLevel 1 the factor is 9, so window 2 becomes
                    // fastPowerupTiming[2] + 0.063 * 9, which is the base plus 0.567.
                    // currentTiming and all four tables need at least seven entries.
                    currentTiming[timingCounter] = fastPowerupTiming[timingCounter]
                        + fast_TimingDecrementer[timingCounter] * (playerMaxLevel - strikePlayerLevel);
                    timingCounter++;
                }
            } else {
                timingCounter = 0;
                while (timingCounter < 7) {
                    currentTiming[timingCounter] = spinPowerupTiming[timingCounter]
                        + spin_TimingDecrementer[timingCounter] * (playerMaxLevel - strikePlayerLevel);
                    timingCounter++;
                }
            }
        } else {
            if (inverseTiming) {
                timingCounter = 0;
                while (timingCounter < 7) {
                    currentTiming[timingCounter] = spinPowerupTiming[timingCounter]
                        + spin_TimingDecrementer[timingCounter] * (playerMaxLevel - strikePlayerLevel);
                    timingCounter++;
                }
            } else {
                timingCounter = 0;
                while (timingCounter < 7) {
                    currentTiming[timingCounter] = fastPowerupTiming[timingCounter]
                        + fast_TimingDecrementer[timingCounter] * (playerMaxLevel - strikePlayerLevel);
                    timingCounter++;
                }
            }
        }
    }

    /// <summary>
    /// Read only when setTimingWindows runs, so a change applies from the next startIdle.
    /// </summary>
    public int StrikePlayerLevel {
        get { return strikePlayerLevel; }
        set { strikePlayerLevel = value; }
    }
    #endregion

    /// <summary>
    /// Resets speed to 1 first, so the cutscene does not inherit a paused or clamped shot speed.
    /// </summary>
    public void playOutgoingCutscene() {
        anim.speed = 1;
        anim.SetTrigger(hashOutgoing);
    }

    public void playIdle() {
        anim.SetTrigger(hashIdle);
    }

    #region SuperShot
    /// <summary>
    /// A SUPER_SHOT grade always shows the effects. A SIX shows them only when the on-strike
    /// player's first name matches the same string checked in startIdle; other grades leave them
    /// unchanged.
    /// </summary>
    public void checkForSuperShotEffect() {
        if (StaticStates.myShotTime == StaticStates.ShotTime.SUPER_SHOT) {
            showSupershotEffects(true);
        } else if (StaticStates.myShotTime == StaticStates.ShotTime.SIX) {
            if (FullGameManager.instance.isPlayer_1_OnStrike) {
                if (FullGameManager.instance.player1.FirstName.Equals("Virat")) {
                    showSupershotEffects(true);
                }
            } else {
                if (FullGameManager.instance.player2.FirstName.Equals("Virat")) {
                    showSupershotEffects(true);
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when effects are disabled, so Start's initial hiding stands.
    /// </summary>
    public void showSupershotEffects(bool status) {
        if (effectsEnabled) {
            superShotParticles.gameObject.SetActive(status);
            superShotTrail.enabled = status;
        }
    }

    /// <summary>
    /// Shows the current store balance of the super-shot item as text.
    /// </summary>
    public void updateSuperShotTextCount() {
        superShotCount.text = StoreManager.GetBalance(StoreManager.SUPER_SHOT_ITEM_ID).ToString();
    }

    /// <summary>
    /// Called from startIdle each delivery. A positive balance gives an active, normal-looking
    /// button; a zero balance gives normal sprites on a disabled button.
    /// </summary>
    public void resetSuperShotButton() {
        updateSuperShotTextCount();

        if (StoreManager.GetBalance(StoreManager.SUPER_SHOT_ITEM_ID) > 0) {
            superShotNormalState();
        } else {
            deactivateSuperShotUI();
        }
    }

    public void superShotActiveState() {
        superShotBG.sprite = superShotSpritesActive[0];
        superShotIcon.sprite = superShotSpritesActive[1];
    }

    public void superShotNormalState() {
        superShotButton.interactable = true;

        superShotBG.sprite = superShotSpritesNormal[0];
        superShotIcon.sprite = superShotSpritesNormal[1];
    }

    /// <summary>
    /// superShotNormalState enables the button, so interactable must be set false after it, not
    /// before.
    /// </summary>
    void deactivateSuperShotUI() {
        superShotNormalState();
        superShotButton.interactable = false;
    }

    /// <summary>
    /// Removes one item from the store and then refreshes the count, so the text shows the balance
    /// after the purchase is spent.
    /// </summary>
    void consumeSuperShot() {
        StoreManager.Take(StoreManager.SUPER_SHOT_ITEM_ID, 1);
        superShotActiveState();
        updateSuperShotTextCount();
    }

    /// <summary>
    /// Blocks UISuperShot and disables the button, and greys the batsman image to RGB (62, 62, 62).
    /// isSuperShotActivated is not touched.
    /// </summary>
    public void superShotLimitCrossed() {
        superShotAvailable = false;
        superShotButton.interactable = false;
        batsmanImage.color = CommonMethods.colorRGB(62, 62, 62);
    }
    #endregion

    #region SoundEffects
    /// <summary>
    /// Each sound method plays its audio node from this batsman's GameObject.
    /// </summary>
    public void sixRuns() {
        InAudio.Play(gameObject, shot6);
    }

    public void fourRuns() {
        InAudio.Play(gameObject, shot4);
    }

    public void threeRuns() {
        InAudio.Play(gameObject, shot3);
    }

    public void twoRuns() {
        InAudio.Play(gameObject, shot2);
    }

    public void oneRun() {
        InAudio.Play(gameObject, shot1);
    }

    public void lateCut() {
        InAudio.Play(gameObject, shotLateCut);
    }
    #endregion

    /// <summary>
    /// Loads the delivery's shot set: clip numbers go through getHash, while the out modes and side
    /// are copied unchanged. Example: delivery "2" yields off6 = clip 48, on6 = clip 3, collider
    /// modes 1, 1 and 3, and side "on".
    /// </summary>
    public void allocateShots() {
        // The Dictionary indexer throws KeyNotFoundException when deliveryNumber has no entry, and
        // no shot fields are updated.
        BattingShotsStruct shots = shotAllocationDict[deliveryNumber.ToString()];
        off6 = getHash(shots.off6);
        off4 = getHash(shots.off4);
        off3 = getHash(shots.off3);
        off2 = getHash(shots.off2);
        off1 = getHash(shots.off1);
        on6 = getHash(shots.on6);
        on4 = getHash(shots.on4);
        on3 = getHash(shots.on3);
        on2 = getHash(shots.on2);
        on1 = getHash(shots.on1);
        shot7 = getHash(shots.shot7);
        shot8 = getHash(shots.shot8);
        shot9 = getHash(shots.shot9);
        correctSide = shots.correctSide;
        case8_Out = shots.case8_Out;
        case9_Out = shots.case9_Out;
        case10_Out = shots.case10_Out;
    }

    /// <summary>
    /// Called once from Start. Dictionary.Add throws on a duplicate key, so a repeated key here, or
    /// a second call on the same instance, fails. The keys have gaps (for example 34–50, 317 and
    /// 503), and allocateShots throws for any delivery number without an entry.
    /// </summary>
    void addShotsToDictionary() {
        // Entry 1: off-side grades 6, 4, 3, 2 and 1 play clips 52, 48, 48, 13 and 13; on-side
        // grades play 3, 47, 47, 32 and 32; shot7, shot8 and shot9 are clips 64, 31 and 4; all
        // three out modes are 3 (bat only); "off" is the correct side.
        shotAllocationDict.Add("1", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
#region round1
        shotAllocationDict.Add("2", new BattingShotsStruct(48, 48, 73, 30, 30, 3, 63, 3, 59, 78, 66, 52, 52, 1, 1, 3, "on"));
        shotAllocationDict.Add("3", new BattingShotsStruct(48, 48, 73, 30, 30, 38, 38, 15, 15, 78, 66, 52, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("4", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("5", new BattingShotsStruct(48, 48, 73, 30, 30, 38, 38, 15, 15, 78, 66, 52, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("6", new BattingShotsStruct(2, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("7", new BattingShotsStruct(48, 48, 73, 30, 30, 3, 63, 3, 59, 78, 66, 52, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("8", new BattingShotsStruct(12, 18, 48, 1, 13, 3, 47, 47, 32, 32, 64, 47, 3, 3, 2, 3, "off"));
        shotAllocationDict.Add("9", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 63, 3, 3, 3, "off"));
        shotAllocationDict.Add("10", new BattingShotsStruct(48, 48, 73, 30, 30, 38, 38, 15, 15, 78, 66, 52, 43, 1, 3, 3, "on"));
        shotAllocationDict.Add("11", new BattingShotsStruct(48, 48, 73, 30, 30, 63, 3, 63, 59, 78, 66, 73, 43, 3, 3, 3, "on"));
        shotAllocationDict.Add("12", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("13", new BattingShotsStruct(43, 43, 43, 30, 30, 41, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("14", new BattingShotsStruct(2, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("15", new BattingShotsStruct(48, 48, 73, 30, 30, 63, 3, 63, 59, 78, 66, 52, 52, 1, 1, 3, "on"));
        shotAllocationDict.Add("16", new BattingShotsStruct(12, 48, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 31, 2, 2, 3, "off"));
        shotAllocationDict.Add("17", new BattingShotsStruct(2, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("18", new BattingShotsStruct(48, 48, 73, 30, 30, 3, 63, 3, 59, 78, 66, 52, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("19", new BattingShotsStruct(43, 43, 43, 30, 30, 42, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("20", new BattingShotsStruct(93, 93, 2, 2, 96, 3, 3, 3, 47, 32, 65, 29, 3, 3, 2, 3, "off"));
        shotAllocationDict.Add("21", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 2, 1, "on"));
        shotAllocationDict.Add("22", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("23", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("24", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("25", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("26", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("27", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("28", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 1, 1, "on"));
        shotAllocationDict.Add("29", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("30", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 2, 1, "on"));
        shotAllocationDict.Add("31", new BattingShotsStruct(43, 43, 43, 30, 30, 41, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("32", new BattingShotsStruct(73, 73, 73, 30, 30, 63, 3, 63, 59, 78, 66, 52, 52, 1, 2, 3, "on"));
        shotAllocationDict.Add("33", new BattingShotsStruct(73, 73, 73, 30, 30, 3, 63, 3, 59, 78, 66, 52, 52, 1, 1, 3, "on"));
#endregion

#region round1_u
        shotAllocationDict.Add("51", new BattingShotsStruct(12, 1, 45, 13, 13, 3, 3, 54, 54, 54, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("52", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("53", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 39, 39, 21, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("54", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("55", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 43, 1, 1, 1, "on"));
        shotAllocationDict.Add("56", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("57", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 56, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("58", new BattingShotsStruct(36, 36, 36, 36, 36, 9, 9, 9, 17, 17, 67, 28, 28, 3, 3, 3, "on"));
        shotAllocationDict.Add("59", new BattingShotsStruct(34, 34, 34, 34, 34, 10, 10, 22, 22, 22, 70, 34, 34, 1, 1, 3, "on"));
        shotAllocationDict.Add("60", new BattingShotsStruct(11, 58, 58, 23, 23, 33, 33, 37, 37, 37, 77, 37, 33, 3, 3, 3, "off"));
        shotAllocationDict.Add("61", new BattingShotsStruct(94, 7, 94, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("62", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("63", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("64", new BattingShotsStruct(12, 1, 45, 13, 13, 3, 3, 54, 54, 54, 64, 31, 4, 2, 2, 2, "off"));
        shotAllocationDict.Add("65", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("66", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 39, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("67", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 3, 15, 78, 66, 30, 52, 1, 2, 3, "on"));
        shotAllocationDict.Add("68", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 26, 1, 1, 1, "on"));
        shotAllocationDict.Add("69", new BattingShotsStruct(93, 2, 2, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("70", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("71", new BattingShotsStruct(36, 36, 36, 36, 36, 9, 9, 9, 17, 17, 67, 28, 28, 3, 3, 3, "on"));
        shotAllocationDict.Add("72", new BattingShotsStruct(34, 34, 34, 34, 34, 10, 10, 22, 22, 22, 70, 34, 34, 1, 1, 3, "on"));
        shotAllocationDict.Add("73", new BattingShotsStruct(11, 58, 58, 23, 23, 33, 33, 24, 24, 24, 77, 24, 33, 3, 3, 3, "off"));
        shotAllocationDict.Add("74", new BattingShotsStruct(7, 94, 94, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("75", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("76", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 15, 15, 78, 66, 30, 52, 2, 2, 3, "on"));
#endregion

#region round2_n
        shotAllocationDict.Add("101", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 63, 3, 3, 3, "off"));
        shotAllocationDict.Add("102", new BattingShotsStruct(73, 73, 73, 30, 30, 3, 63, 3, 59, 78, 66, 30, 52, 1, 1, 3, "on"));
        shotAllocationDict.Add("103", new BattingShotsStruct(73, 73, 73, 30, 30, 38, 38, 15, 15, 78, 66, 30, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("104", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("105", new BattingShotsStruct(73, 73, 73, 30, 30, 38, 38, 15, 15, 78, 66, 30, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("106", new BattingShotsStruct(2, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("107", new BattingShotsStruct(73, 73, 73, 30, 30, 3, 63, 3, 15, 78, 66, 30, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("108", new BattingShotsStruct(12, 48, 48, 1, 13, 3, 47, 47, 32, 32, 64, 47, 31, 3, 2, 3, "off"));
        shotAllocationDict.Add("109", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("110", new BattingShotsStruct(73, 73, 73, 30, 30, 38, 38, 15, 15, 78, 66, 30, 43, 1, 3, 3, "on"));
        shotAllocationDict.Add("111", new BattingShotsStruct(73, 73, 73, 30, 30, 3, 63, 3, 59, 78, 66, 73, 43, 3, 3, 3, "on"));
        shotAllocationDict.Add("112", new BattingShotsStruct(12, 48, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("113", new BattingShotsStruct(43, 43, 43, 30, 30, 41, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("114", new BattingShotsStruct(2, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("115", new BattingShotsStruct(73, 73, 73, 30, 30, 63, 4, 78, 59, 78, 66, 30, 52, 1, 1, 3, "on"));
        shotAllocationDict.Add("116", new BattingShotsStruct(12, 48, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 3, 3, 2, 3, "off"));
        shotAllocationDict.Add("117", new BattingShotsStruct(2, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("118", new BattingShotsStruct(73, 73, 73, 30, 30, 3, 63, 3, 59, 78, 66, 30, 43, 1, 3, 3, "on"));
        shotAllocationDict.Add("119", new BattingShotsStruct(43, 43, 43, 30, 30, 42, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("120", new BattingShotsStruct(93, 93, 2, 2, 96, 3, 3, 3, 47, 32, 65, 29, 3, 3, 2, 3, "off"));
        shotAllocationDict.Add("121", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("122", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("123", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("124", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("125", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("126", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("127", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("128", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("129", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("130", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("131", new BattingShotsStruct(43, 43, 43, 30, 30, 41, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("132", new BattingShotsStruct(73, 73, 73, 30, 30, 63, 3, 63, 59, 78, 66, 30, 52, 1, 1, 3, "on"));
        shotAllocationDict.Add("133", new BattingShotsStruct(73, 73, 73, 30, 30, 3, 4, 78, 59, 78, 66, 30, 52, 1, 1, 3, "on"));
#endregion

#region round2_u
        shotAllocationDict.Add("151", new BattingShotsStruct(12, 1, 45, 45, 13, 3, 3, 54, 54, 54, 64, 31, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("152", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("153", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 39, 39, 21, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("154", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 3, 3, 3, "on"));
        shotAllocationDict.Add("155", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 26, 1, 1, 1, "on"));
        shotAllocationDict.Add("156", new BattingShotsStruct(93, 2, 2, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("157", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("158", new BattingShotsStruct(36, 36, 36, 36, 36, 9, 9, 9, 17, 17, 67, 28, 28, 3, 3, 3, "on"));
        shotAllocationDict.Add("159", new BattingShotsStruct(34, 34, 34, 34, 34, 10, 10, 22, 22, 22, 70, 34, 34, 1, 1, 3, "on"));
        shotAllocationDict.Add("160", new BattingShotsStruct(11, 58, 58, 23, 23, 33, 33, 37, 37, 37, 77, 37, 33, 3, 3, 3, "off"));
        shotAllocationDict.Add("161", new BattingShotsStruct(94, 7, 94, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("162", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("163", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 3, 3, 3, "on"));
        shotAllocationDict.Add("164", new BattingShotsStruct(12, 1, 45, 45, 13, 3, 3, 54, 54, 54, 64, 31, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("165", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("166", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 39, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("167", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 3, 3, 3, "on"));
        shotAllocationDict.Add("168", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 26, 1, 1, 1, "on"));
        shotAllocationDict.Add("169", new BattingShotsStruct(93, 2, 46, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("170", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("171", new BattingShotsStruct(36, 36, 36, 36, 36, 9, 9, 9, 17, 17, 67, 28, 28, 3, 3, 3, "on"));
        shotAllocationDict.Add("172", new BattingShotsStruct(34, 34, 34, 34, 34, 10, 10, 22, 22, 22, 70, 34, 34, 1, 1, 3, "on"));
        shotAllocationDict.Add("173", new BattingShotsStruct(11, 58, 58, 23, 23, 33, 33, 24, 24, 24, 77, 24, 33, 3, 3, 3, "off"));
        shotAllocationDict.Add("174", new BattingShotsStruct(7, 94, 94, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("175", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("176", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 3, 15, 78, 66, 30, 52, 3, 3, 3, "on"));
#endregion

#region round3_n
        shotAllocationDict.Add("201", new BattingShotsStruct(73, 73, 73, 30, 30, 3, 63, 3, 59, 78, 66, 30, 52, 1, 2, 3, "on"));
        shotAllocationDict.Add("202", new BattingShotsStruct(52, 48, 48, 48, 13, 3, 47, 47, 32, 32, 64, 47, 63, 3, 3, 3, "off"));
        shotAllocationDict.Add("203", new BattingShotsStruct(73, 73, 73, 30, 30, 63, 3, 63, 59, 78, 66, 30, 52, 1, 1, 3, "on"));
        shotAllocationDict.Add("204", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("205", new BattingShotsStruct(93, 2, 49, 14, 96, 3, 47, 47, 32, 32, 65, 56, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("206", new BattingShotsStruct(73, 73, 73, 30, 30, 38, 38, 15, 15, 78, 66, 30, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("207", new BattingShotsStruct(52, 48, 48, 48, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("208", new BattingShotsStruct(73, 73, 73, 30, 30, 38, 38, 15, 15, 78, 66, 30, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("209", new BattingShotsStruct(93, 2, 49, 14, 96, 3, 47, 47, 32, 32, 65, 56, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("210", new BattingShotsStruct(12, 48, 48, 48, 13, 3, 47, 47, 32, 32, 64, 31, 63, 3, 3, 3, "off"));
        shotAllocationDict.Add("211", new BattingShotsStruct(52, 48, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 3, 2, 2, 3, "off"));
        shotAllocationDict.Add("212", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("213", new BattingShotsStruct(73, 73, 73, 30, 30, 38, 38, 15, 15, 78, 66, 30, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("214", new BattingShotsStruct(27, 27, 8, 8, 50, 5, 5, 55, 55, 55, 72, 25, 60, 3, 3, 3, "off"));
        shotAllocationDict.Add("215", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("216", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("217", new BattingShotsStruct(27, 27, 8, 8, 50, 5, 5, 55, 55, 55, 72, 25, 60, 3, 3, 3, "off"));
        shotAllocationDict.Add("218", new BattingShotsStruct(27, 27, 8, 8, 50, 5, 5, 55, 55, 55, 72, 25, 60, 3, 3, 3, "off"));
        shotAllocationDict.Add("219", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("220", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("221", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("222", new BattingShotsStruct(27, 27, 8, 8, 50, 5, 5, 55, 55, 55, 72, 25, 60, 3, 3, 3, "off"));
        shotAllocationDict.Add("223", new BattingShotsStruct(52, 48, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 3, 2, 2, 3, "off"));
#endregion

#region round3_u
        shotAllocationDict.Add("251", new BattingShotsStruct(12, 1, 45, 45, 13, 3, 3, 54, 54, 54, 64, 31, 63, 3, 3, 3, "off"));
        shotAllocationDict.Add("252", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("253", new BattingShotsStruct(6, 6, 18, 18, 18, 5, 39, 39, 21, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("254", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 2, 2, 1, "on"));
        shotAllocationDict.Add("255", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 26, 1, 1, 1, "on"));
        shotAllocationDict.Add("256", new BattingShotsStruct(93, 2, 2, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("257", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("258", new BattingShotsStruct(36, 36, 36, 36, 36, 9, 9, 9, 17, 17, 67, 28, 28, 3, 3, 3, "on"));
        shotAllocationDict.Add("259", new BattingShotsStruct(34, 34, 34, 34, 34, 10, 10, 22, 22, 22, 70, 34, 34, 1, 1, 3, "on"));
        shotAllocationDict.Add("260", new BattingShotsStruct(11, 58, 58, 23, 23, 33, 33, 37, 37, 37, 77, 37, 33, 3, 3, 3, "off"));
        shotAllocationDict.Add("261", new BattingShotsStruct(94, 7, 94, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("262", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("263", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 2, 2, 1, "on"));
        shotAllocationDict.Add("264", new BattingShotsStruct(12, 1, 45, 45, 13, 3, 3, 54, 54, 54, 64, 31, 4, 3, 3, 2, "off"));
        shotAllocationDict.Add("265", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("266", new BattingShotsStruct(6, 6, 18, 18, 18, 5, 39, 39, 21, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("267", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 1, 1, 1, "on"));
        shotAllocationDict.Add("268", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 26, 1, 1, 1, "on"));
        shotAllocationDict.Add("269", new BattingShotsStruct(93, 2, 2, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("270", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("271", new BattingShotsStruct(36, 36, 36, 36, 36, 9, 9, 9, 17, 17, 67, 28, 36, 3, 3, 3, "on"));
        shotAllocationDict.Add("272", new BattingShotsStruct(34, 34, 34, 34, 34, 10, 10, 22, 22, 22, 70, 34, 34, 1, 1, 3, "on"));
        shotAllocationDict.Add("273", new BattingShotsStruct(11, 58, 58, 23, 23, 33, 33, 24, 24, 24, 77, 24, 33, 3, 3, 3, "off"));
        shotAllocationDict.Add("274", new BattingShotsStruct(7, 94, 94, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("275", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("276", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 30, 52, 2, 2, 1, "on"));
#endregion

#region round4_n
        shotAllocationDict.Add("301", new BattingShotsStruct(12, 18, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("302", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("303", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 2, 3, 1, "on"));
        shotAllocationDict.Add("304", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("305", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 26, 1, 1, 1, "on"));
        shotAllocationDict.Add("306", new BattingShotsStruct(49, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("307", new BattingShotsStruct(27, 27, 8, 8, 50, 5, 5, 55, 55, 55, 72, 25, 60, 3, 3, 3, "off"));
        shotAllocationDict.Add("308", new BattingShotsStruct(49, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("309", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("310", new BattingShotsStruct(12, 18, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("311", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("312", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("313", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("314", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 26, 1, 1, 1, "on"));
        shotAllocationDict.Add("315", new BattingShotsStruct(93, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("316", new BattingShotsStruct(27, 27, 8, 8, 50, 5, 5, 55, 55, 55, 72, 25, 60, 3, 3, 3, "off"));
        shotAllocationDict.Add("318", new BattingShotsStruct(49, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("319", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 1, 2, 3, "on"));
        shotAllocationDict.Add("320", new BattingShotsStruct(12, 18, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("321", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("322", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("323", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("324", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 26, 1, 1, 1, "on"));
        shotAllocationDict.Add("325", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 1, 2, 3, "on"));
        shotAllocationDict.Add("326", new BattingShotsStruct(27, 27, 8, 8, 50, 5, 5, 55, 55, 55, 72, 25, 60, 3, 3, 3, "off"));
        shotAllocationDict.Add("327", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("328", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("329", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("330", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("331", new BattingShotsStruct(12, 18, 48, 1, 13, 3, 47, 47, 32, 32, 64, 31, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("332", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("333", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 52, 1, 1, 1, "on"));
        shotAllocationDict.Add("334", new BattingShotsStruct(93, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("335", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("336", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("337", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("338", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("339", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("340", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
#endregion

#region round4_u
        shotAllocationDict.Add("351", new BattingShotsStruct(53, 53, 53, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("352", new BattingShotsStruct(53, 53, 53, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("353", new BattingShotsStruct(53, 53, 53, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("354", new BattingShotsStruct(53, 53, 53, 51, 51, 57, 57, 57, 57, 57, 62, 57, 57, 3, 3, 3, "off"));
        shotAllocationDict.Add("355", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("356", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("357", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("358", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("359", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("360", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("361", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("362", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("363", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("364", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("365", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("366", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
#endregion

#region round5_u
        shotAllocationDict.Add("451", new BattingShotsStruct(12, 1, 73, 73, 13, 3, 3, 54, 54, 54, 64, 63, 63, 3, 3, 3, "off"));
        shotAllocationDict.Add("452", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("453", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("454", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("455", new BattingShotsStruct(26, 26, 26, 26, 26, 42, 44, 44, 16, 16, 69, 26, 52, 2, 2, 1, "on"));
        shotAllocationDict.Add("456", new BattingShotsStruct(93, 2, 2, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("457", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("458", new BattingShotsStruct(36, 36, 36, 36, 36, 9, 9, 9, 17, 17, 67, 28, 28, 3, 3, 3, "on"));
        shotAllocationDict.Add("459", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 28, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("460", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("461", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("462", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("463", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("464", new BattingShotsStruct(12, 1, 73, 73, 13, 3, 3, 54, 54, 54, 64, 4, 4, 3, 3, 2, "off"));
        shotAllocationDict.Add("465", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("466", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("467", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("468", new BattingShotsStruct(26, 26, 26, 26, 26, 41, 44, 44, 16, 16, 69, 26, 52, 1, 1, 1, "on"));
        shotAllocationDict.Add("469", new BattingShotsStruct(93, 2, 2, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("470", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("471", new BattingShotsStruct(36, 36, 36, 36, 36, 9, 9, 9, 17, 17, 67, 28, 28, 3, 3, 3, "on"));
        shotAllocationDict.Add("472", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 74, 28, 1, 3, 1, "on"));
        shotAllocationDict.Add("473", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("474", new BattingShotsStruct(27, 27, 8, 19, 50, 5, 5, 25, 25, 25, 72, 25, 5, 3, 3, 3, "off"));
        shotAllocationDict.Add("475", new BattingShotsStruct(93, 2, 14, 46, 96, 3, 3, 80, 80, 80, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("476", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
#endregion

#region round6_n
        shotAllocationDict.Add("501", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("502", new BattingShotsStruct(48, 48, 73, 30, 30, 3, 63, 3, 59, 78, 66, 52, 52, 1, 1, 3, "on"));
        shotAllocationDict.Add("504", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
        shotAllocationDict.Add("506", new BattingShotsStruct(2, 49, 49, 14, 96, 3, 47, 47, 32, 32, 65, 29, 3, 3, 3, 3, "off"));
        shotAllocationDict.Add("508", new BattingShotsStruct(12, 18, 48, 1, 13, 3, 47, 47, 32, 32, 64, 47, 3, 3, 2, 3, "off"));
        shotAllocationDict.Add("509", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 63, 3, 3, 3, "off"));
        shotAllocationDict.Add("511", new BattingShotsStruct(48, 48, 73, 30, 30, 63, 3, 63, 59, 78, 66, 73, 43, 3, 3, 3, "on"));
        shotAllocationDict.Add("513", new BattingShotsStruct(43, 43, 43, 30, 30, 41, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("515", new BattingShotsStruct(48, 48, 73, 30, 30, 63, 3, 63, 59, 78, 66, 52, 52, 1, 1, 3, "on"));
        shotAllocationDict.Add("519", new BattingShotsStruct(43, 43, 43, 30, 30, 42, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("520", new BattingShotsStruct(93, 93, 2, 2, 96, 3, 3, 3, 47, 32, 65, 29, 3, 3, 2, 3, "off"));
        shotAllocationDict.Add("522", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("524", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 6, 1, 3, 1, "on"));
        shotAllocationDict.Add("527", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 6, 1, 3, 1, "on"));
        shotAllocationDict.Add("529", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("530", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 6, 1, 2, 1, "on"));
        shotAllocationDict.Add("531", new BattingShotsStruct(43, 43, 43, 30, 30, 41, 4, 44, 16, 16, 69, 26, 43, 3, 3, 1, "on"));
        shotAllocationDict.Add("532", new BattingShotsStruct(73, 73, 73, 30, 30, 63, 3, 63, 59, 78, 66, 52, 52, 1, 2, 3, "on"));
        shotAllocationDict.Add("533", new BattingShotsStruct(73, 73, 73, 30, 30, 3, 63, 3, 59, 78, 66, 52, 52, 1, 1, 3, "on"));
#endregion

#region round6_u
        shotAllocationDict.Add("551", new BattingShotsStruct(6, 6, 74, 74, 74, 5, 9, 39, 21, 21, 68, 36, 28, 3, 3, 1, "on"));
        shotAllocationDict.Add("552", new BattingShotsStruct(6, 76, 76, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("553", new BattingShotsStruct(48, 48, 73, 73, 73, 38, 38, 47, 15, 78, 66, 52, 52, 2, 2, 3, "on"));
        shotAllocationDict.Add("554", new BattingShotsStruct(12, 1, 73, 73, 13, 3, 3, 54, 54, 54, 64, 63, 63, 3, 3, 3, "off"));
#endregion

#region new level design
        shotAllocationDict.Add("601", new BattingShotsStruct(6, 6, 30, 30, 30, 5, 5, 9, 39, 21, 68, 30, 6, 1, 2, 1, "on"));
        shotAllocationDict.Add("602", new BattingShotsStruct(6, 40, 40, 18, 18, 5, 5, 54, 55, 32, 71, 24, 61, 3, 3, 3, "off"));
        shotAllocationDict.Add("603", new BattingShotsStruct(48, 48, 73, 30, 30, 38, 38, 15, 15, 78, 66, 52, 43, 2, 3, 3, "on"));
        shotAllocationDict.Add("604", new BattingShotsStruct(52, 48, 48, 13, 13, 3, 47, 47, 32, 32, 64, 31, 4, 3, 3, 3, "off"));
#endregion
    }

    /// <summary>
    /// Sends a Game_Start analytics event for a tap, with the correct side translated from off or
    /// on into the screen button a player would press.
    /// </summary>
    public void event_GameStart(string action) {
        string correctSide;
        if (isBatsmanRightHanded) {
            // A right-handed batsman's off side is the left button; a left-handed batsman's is the
            // right button. Any value other than "off", including null, is treated as the on side.
            if (this.correctSide == "off")
                correctSide = "Left";
            else correctSide = "Right";
        } else {
            if (this.correctSide == "off")
                correctSide = "Right";
            else correctSide = "Left";
        }

        Dictionary<string, string> eventParams = new Dictionary<string, string>();
        eventParams.Add("Game_Date", Util.getCurrentDate());
        eventParams.Add("Game_Time", Util.getCurrentTime());
        eventParams.Add("Game_Version", Util.getAppVersion());
        eventParams.Add("User_id", Util.getUserId());
        eventParams.Add("Action", action);
        eventParams.Add("CorrectSide", correctSide);
        eventParams.Add("Level", FullGameManager.instance.gameLevel.levelNumber.ToString());
        eventParams.Add("Mode", SuperGameManager.instance.currentGame.ToString());

        // The same event name and parameters go to both analytics services.
        Analytics.TDLogEvent("Game_Start", eventParams);
        Analytics.FlurryLogEvent("Game_Start", eventParams);
    }
}
