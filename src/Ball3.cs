/*
 * Runs the per-delivery animation of the object drawn by the ball3 renderers. startIdle resets the
 * animator to its idle trigger and hides the ball. It then fills nine trigger slots, either at
 * once from testBall3 in fixed-delivery testing or 0.8 s later from a table keyed by delivery
 * number. setBall3Triggers picks one slot by StaticStates.myShotTime and may raise
 * triggerInsideEdgeStump. triggerBall3 then fires that trigger, shows the ball, starts the stump
 * coroutine when the flag is set and enables the trail for SIX or SUPER_SHOT. getHash is the one
 * lookup from integer keys to precomputed trigger IDs, and because the slot fields persist between
 * deliveries these calls must run in that order each time.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Cinemachine;

/// <summary>
/// The Inspector references (anim, stump, the three renderers, trail and particles) are used
/// without null checks, so each must be assigned before the first startIdle.
/// </summary>
public class Ball3 : MonoBehaviour
{
    public CameraScript2 cameraScript2;

    /// <summary>
    /// Supplies the coroutine that triggerBall3 starts when triggerInsideEdgeStump is true at
    /// trigger time.
    /// </summary>
    public Stump1 stump;

    /// <summary>
    /// Played by unhideBall3 only when its GameObject is active in itself, and stopped by every
    /// hide, whether or not it was playing.
    /// </summary>
    public ParticleSystem superShotParticles;
    /// <summary>
    /// These three renderers are always switched together. ball3's GameObject must also carry a
    /// Halo component, which is switched with them.
    /// </summary>
    public MeshRenderer ball3,ball3Vignette,ball3Shadow;

    /// <summary>
    /// Left off by startIdle and turned on 0.2 s after a trigger, only for SIX or SUPER_SHOT shots.
    /// </summary>
    public TrailRenderer trBall3;

    /// <summary>
    /// Takes effect only together with FullGameManager's FIXED_DELIVERY_TESTING mode, and only at
    /// the next startIdle, where it replaces the table lookup with testBall3.
    /// </summary>
    [Header("Testing")]
    public bool ball3Testing;
    /// <summary>
    /// Read by index 0 to 8 in setupTestBall3, so it needs at least nine entries whenever the
    /// testing path runs.
    /// </summary>
    public int[] testBall3;

    public Animator anim;

    /// <summary>
    /// Written and read only inside sampleBall3Speed, so it holds the layer-0 state from the last
    /// sample.
    /// </summary>
    AnimatorStateInfo stateBall3;

    /// <summary>
    /// False until the first startIdle. Nothing in this class sets it back to false, so after one
    /// startIdle every triggerBall3 call goes through.
    /// </summary>
    bool canTriggerBall3;
    bool stateCheck;
    /// <summary>
    /// The idle trigger ID is used both by startIdle and as getHash's fallback for any unknown key,
    /// including key 0 in the table.
    /// </summary>
    int hashIdle = Animator.StringToHash("idle");
    /// <summary>
    /// Each field holds Animator.StringToHash of one trigger name, computed once per instance so no
    /// string is hashed per delivery. The leading number of each name is the key getHash maps to
    /// that field. SetTrigger with the ID matches only a controller parameter with exactly that
    /// name, so renaming a trigger in the controller requires the same change here.
    /// </summary>
    int hash1_200_270_1 = Animator.StringToHash("1_(200-270)_1");
    int hash2_300_370_2 = Animator.StringToHash("2_(300-370)_2");
    int hash3_400_470_3 = Animator.StringToHash("3_(400-470)_3");
    int hash4_500_570_4 = Animator.StringToHash("4_(500-570)_4");
    int hash5_600_670_5 = Animator.StringToHash("5_(600-670)_5");
    int hash6_700_770_6 = Animator.StringToHash("6_(700-770)_6");
    int hash7_800_870_7 = Animator.StringToHash("7_(800-870)_7");
    int hash8_900_970_8 = Animator.StringToHash("8_(900-970)_8");
    int hash9_1000_1070_9 = Animator.StringToHash("9_(1000-1070)_9");
    int hash10_1100_1170_10 = Animator.StringToHash("10_(1100-1170)_10");
    int hash11_1200_1270_11 = Animator.StringToHash("11_(1200-1270)_11");
    int hash12_1300_1370_11 = Animator.StringToHash("12_(1300-1370)_11");
    int hash13_1400_1470_12 = Animator.StringToHash("13_(1400-1470)_12");
    int hash14_1600_1720_1 = Animator.StringToHash("14_(1600-1720)_1");
    int hash15_1800_1920_2 = Animator.StringToHash("15_(1800-1920)_2");
    int hash16_2000_2120_3 = Animator.StringToHash("16_(2000-2120)_3");
    int hash17_2200_2320_3 = Animator.StringToHash("17_(2200-2320)_3");
    int hash18_2400_2520_3 = Animator.StringToHash("18_(2400-2520)_3");
    int hash19_2600_2720_4 = Animator.StringToHash("19_(2600-2720)_4");
    int hash20_2800_2920_5 = Animator.StringToHash("20_(2800-2920)_5");
    int hash21_3000_3120_6 = Animator.StringToHash("21_(3000-3120)_6");
    int hash22_3200_3370_6 = Animator.StringToHash("22_(3200-3370)_6");
    int hash23_3400_3520_7 = Animator.StringToHash("23_(3400-3520)_7");
    int hash24_3600_3720_8 = Animator.StringToHash("24_(3600-3720)_8");
    int hash25_3800_3920_9 = Animator.StringToHash("25_(3800-3920)_9");
    int hash26_4000_4120_10 = Animator.StringToHash("26_(4000-4120)_10");
    int hash27_4200_4320_11 = Animator.StringToHash("27_(4200-4320)_11");
    int hash28_4400_4520_12 = Animator.StringToHash("28_(4400-4520)_12");
    int hash29_5000_5170_1 = Animator.StringToHash("29_(5000-5170)_1");
    int hash30_5200_5370_1 = Animator.StringToHash("30_(5200-5370)_1");
    int hash31_5400_5570_2 = Animator.StringToHash("31_(5400-5570)_2");
    int hash32_5600_5770_2 = Animator.StringToHash("32_(5600-5770)_2");
    int hash33_5800_5970_3 = Animator.StringToHash("33_(5800-5970)_3");
    int hash34_6000_6170_3 = Animator.StringToHash("34_(6000-6170)_3");
    int hash35_6200_6370_3 = Animator.StringToHash("35_(6200-6370)_3");
    int hash36_6400_6570_4 = Animator.StringToHash("36_(6400-6570)_4");
    int hash37_6600_6770_5 = Animator.StringToHash("37_(6600-6770)_5");
    int hash38_6800_6970_6 = Animator.StringToHash("38_(6800-6970)_6");
    int hash39_7000_7170_6 = Animator.StringToHash("39_(7000-7170)_6");
    int hash40_7200_7370_7 = Animator.StringToHash("40_(7200-7370)_7");
    int hash41_7400_7570_7 = Animator.StringToHash("41_(7400-7570)_7");
    int hash42_7600_7770_8 = Animator.StringToHash("42_(7600-7770)_8");
    int hash43_7800_7970_9 = Animator.StringToHash("43_(7800-7970)_9");
    int hash44_8000_8170_10 = Animator.StringToHash("44_(8000-8170)_10");
    int hash45_8200_8370_11 = Animator.StringToHash("45_(8200-8370)_11");
    int hash46_8400_8570_12 = Animator.StringToHash("46_(8400-8570)_12");
    int hash47_9000_9175_1 = Animator.StringToHash("47_(9000-9175)_1");
    int hash48_9200_9375_1 = Animator.StringToHash("48_(9200-9375)_1");
    int hash49_9400_9575_2 = Animator.StringToHash("49_(9400-9575)_2");
    int hash50_9600_9775_2 = Animator.StringToHash("50_(9600-9775)_2");
    int hash51_9800_9975_3 = Animator.StringToHash("51_(9800-9975)_3");
    int hash52_10000_10175_3 = Animator.StringToHash("52_(10000-10175)_3");
    int hash53_10200_10375_3 = Animator.StringToHash("53_(10200-10375)_3");
    int hash54_10400_10575_4 = Animator.StringToHash("54_(10400-10575)_4");
    int hash55_10600_10775_5 = Animator.StringToHash("55_(10600-10775)_5");
    int hash56_10800_10975_6 = Animator.StringToHash("56_(10800-10975)_6");
    int hash57_11000_11175_6 = Animator.StringToHash("57_(11000-11175)_6");
    int hash58_11200_11375_7 = Animator.StringToHash("58_(11200-11375)_7");
    int hash59_11400_11575_7 = Animator.StringToHash("59_(11400-11575)_7");
    int hash60_11600_11775_8 = Animator.StringToHash("60_(11600-11775)_8");
    int hash61_11800_11975_9 = Animator.StringToHash("61_(11800-11975)_9");
    int hash62_12000_12175_10 = Animator.StringToHash("62_(12000-12175)_10");
    int hash63_12200_12375_11 = Animator.StringToHash("63_(12200-12375)_11");
    int hash64_12400_12575_12 = Animator.StringToHash("64_(12400-12575)_12");
    int hash65_12600_12775_4 = Animator.StringToHash("65_(12600-12775)_4");
    int hash66_13000_13135_1 = Animator.StringToHash("66_(13000-13135)_1");
    int hash67_13200_13335_2 = Animator.StringToHash("67_(13200-13335)_2");
    int hash68_13400_13535_3 = Animator.StringToHash("68_(13400-13535)_3");
    int hash69_13600_13735_3 = Animator.StringToHash("69_(13600-13735)_3");
    int hash70_13800_13935_4 = Animator.StringToHash("70_(13800-13935)_4");
    int hash71_14000_14135_4 = Animator.StringToHash("71_(14000-14135)_4");
    int hash72_14200_14335_5 = Animator.StringToHash("72_(14200-14335)_5");
    int hash73_14400_14535_6 = Animator.StringToHash("73_(14400-14535)_6");
    int hash74_14600_14735_6 = Animator.StringToHash("74_(14600-14735)_6");
    int hash75_14800_14935_7 = Animator.StringToHash("75_(14800-14935)_7");
    int hash76_15000_15135_7 = Animator.StringToHash("76_(15000-15135)_7");
    int hash77_15200_15335_8 = Animator.StringToHash("77_(15200-15335)_8");
    int hash78_15400_15535_9 = Animator.StringToHash("78_(15400-15535)_9");
    int hash79_15600_15735_10 = Animator.StringToHash("79_(15600-15735)_10");
    int hash80_15800_15935_11 = Animator.StringToHash("80_(15800-15935)_11");
    int hash81_16000_16135_12 = Animator.StringToHash("81_(16000-16135)_12");
    int hash82_16500_16520_1 = Animator.StringToHash("82_(16500-16520)_1");
    int hash83_16550_16570_1 = Animator.StringToHash("83_(16550-16570)_1");
    int hash84_16600_16620_2 = Animator.StringToHash("84_(16600-16620)_2");
    int hash85_16650_16670_2 = Animator.StringToHash("85_(16650-16670)_2");
    int hash86_16700_16720_3 = Animator.StringToHash("86_(16700-16720)_3");
    int hash87_16800_16824_4 = Animator.StringToHash("87_(16800-16824)_4");
    int hash88_16900_16920_5 = Animator.StringToHash("88_(16900-16920)_5");
    int hash89_17000_17020_6 = Animator.StringToHash("89_(17000-17020)_6");
    int hash90_17100_17150_7 = Animator.StringToHash("90_(17100-17150)_7");
    int hash91_17200_17250_8 = Animator.StringToHash("91_(17200-17250)_8");
    int hash92_17300_17420_9 = Animator.StringToHash("92_(17300-17420)_9");
    int hash93_17500_17520_10 = Animator.StringToHash("93_(17500-17520)_10");
    int hash94_17600_17620_11 = Animator.StringToHash("94_(17600-17620)_11");
    int hash95_17700_17820_6 = Animator.StringToHash("95_(17700-17820)_6");
    int hash96_17900_18020_10 = Animator.StringToHash("96_(17900-18020)_10");
    int hash97_18100_18220_11 = Animator.StringToHash("97_(18100-18220)_11");
    int hash98_18300_18320_2 = Animator.StringToHash("98_(18300-18320)_2");
    int hash99_8600_8770_4 = Animator.StringToHash("99_(8600-8770)_4");
    int hash100_18500_18635_1 = Animator.StringToHash("100_(18500-18635)_1");
    int hash101_18700_18835_2 = Animator.StringToHash("101_(18700-18835)_2");
    int hash102_18900_19035_3 = Animator.StringToHash("102_(18900-19035)_3");
    int hash103_19100_19235_4 = Animator.StringToHash("103_(19100-19235)_4");
    int hash104_19300_19435_5 = Animator.StringToHash("104_(19300-19435)_5");
    int hash105_19500_19635_6 = Animator.StringToHash("105_(19500-19635)_6");
    int hash106_19700_19835_7 = Animator.StringToHash("106_(19700-19835)_7");
    int hash107_19900_20035_8 = Animator.StringToHash("107_(19900-20035)_8");
    int hash108_20100_20235_9 = Animator.StringToHash("108_(20100-20235)_9");
    int hash109_20300_20435_10 = Animator.StringToHash("109_(20300-20435)_10");
    int hash110_20500_20635_11 = Animator.StringToHash("110_(20500-20635)_11");
    int hash111_20700_20835_12 = Animator.StringToHash("111_(20700-20835)_12");
    /// <summary>
    /// Keys 112 and 113 have no field, so getHash sends them to its idle default.
    /// </summary>
    int hash114_20900_21020_2 = Animator.StringToHash("114_(20900-21020)_2");
    int hash115_21100_21220_2 = Animator.StringToHash("115_(21100-21220)_2");
    int hash116_21300_21350_2 = Animator.StringToHash("116_(21300-21350)_2");
    int hash117_21400_21520_5 = Animator.StringToHash("117_(21400-21520)_5");
    int hash118_21600_21625_5 = Animator.StringToHash("118_(21600-21625)_5");
    int hash119_21700_21820_9 = Animator.StringToHash("119_(21700-21820)_9");
    int hash120_21900_21920_9 = Animator.StringToHash("120_(21900-21920)_9");
    /// <summary>
    /// Key 121 has no field, so getHash returns the idle hash for it.
    /// </summary>
    int hash122_22300_22325_12 = Animator.StringToHash("122_(22300-22325)_12");
    int hash123_22000_22050_12 = Animator.StringToHash("123_(22000-22050)_12");
    int hash124_22100_22220_8 = Animator.StringToHash("124_(22100-22220)_8");
    int hash125_22400_22450_8 = Animator.StringToHash("125_(22400-22450)_8");
    int hash126_22500_22620_7 = Animator.StringToHash("126_(22500-22620)_7");
    int hash127_22700_22720_3 = Animator.StringToHash("127_(22700-22720)_3");
    int hash128_22800_22820_3 = Animator.StringToHash("128_(22800-22820)_3");
    int hash129_22900_22920_4 = Animator.StringToHash("129_(22900-22920)_4");
    int hash130_23000_23050_4 = Animator.StringToHash("130_(23000-23050)_4");
    int hash131_23100_23120_6 = Animator.StringToHash("131_(23100-23120)_6");
    int hash132_23200_23220_5 = Animator.StringToHash("132_(23200-23220)_5");

    int hashTest = Animator.StringToHash("test");

    /// <summary>
    /// Set only by setBall3Triggers and fired by triggerBall3. It keeps the previous delivery's
    /// value until setBall3Triggers runs again.
    /// </summary>
    int ball3Trigger;

    /// <summary>
    /// Stored by startIdle and read by allocateBallBall3 when the delayed call fires, not when it
    /// is scheduled.
    /// </summary>
    int deliveryNumber;

    int case0;
    /// <summary>
    /// case1 to case10 (there is no case5) hold trigger IDs from getHash, one per shot slot.
    /// setBall3Triggers reads caseN for ShotTime N, and case1 serves every shot without its own
    /// label.
    /// </summary>
    int case1;
    int case2;
    int case3;
    int case4;

    int case6;
    int case7;
    int case8;
    int case9;
    int case10;

    /// <summary>
    /// The raw keys matching the case fields. setBall3Triggers reads only ball3_8, ball3_9 and
    /// ball3_10, comparing them against the stump key list.
    /// </summary>
    int ball3_7;
    int ball3_6;
    int ball3_4;
    int ball3_3;
    int ball3_2;
    int ball3_1;
    int ball3_8;
    int ball3_9;
    int ball3_10;

    /// <summary>
    /// Cleared only by startIdle and set only by setBall3Triggers. triggerBall3 reads it to decide
    /// whether to start the stump coroutine.
    /// </summary>
    public bool triggerInsideEdgeStump;

    AnimationClip a;

    /// <summary>
    /// Budget in seconds that sampleBall3Speed tries to fit the current state into, counted from
    /// the start of that state.
    /// </summary>
    public float totalTimeAllowed;
    /// <summary>
    /// adjustedSpeed keeps the target of the last speed ramp. animPauseSpeed keeps the animator
    /// speed stored by pause for resume.
    /// </summary>
    public float adjustedSpeed, animPauseSpeed;

    // Use this for initialization
    void Start()
    {
        // Hides everything before any delivery has been set up, so nothing shows until
        // triggerBall3 runs.
        hideBall3AndParticles();
    }

    /// <summary>
    /// Stores the current playback speed and then stops the animator. Calls must alternate with
    /// resume: a second pause before resume stores 0, and resume would then leave the animator
    /// stopped.
    /// </summary>
    public void pause()
    {
        animPauseSpeed = anim.speed;
        anim.speed = 0;
    }

    /// <summary>
    /// Restores the stored speed. animPauseSpeed is public and starts at the float default 0 unless
    /// set in the Inspector, so resume without an earlier pause can stop playback instead of
    /// restarting it.
    /// </summary>
    public void resume()
    {
        anim.speed = animPauseSpeed;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Does nothing until startIdle has run once. Because the guard is never cleared, repeated
    /// calls within a delivery refire the same trigger and show the ball again.
    /// </summary>
    public void triggerBall3()
    {
        if (canTriggerBall3)
        {
            // Uses the ID picked by setBall3Triggers. If setBall3Triggers has not run since the
            // last allocation, this replays whatever trigger was chosen before.
            anim.SetTrigger(ball3Trigger);
            unhideBall3();
            // The flag can only be true here for EIGHT, NINE or TEN shots whose raw key is in the
            // stump list. startIdle clears it for the next delivery.
            if (triggerInsideEdgeStump)
            {
                StartCoroutine(stump.insideEdgeStump());
            }
            // SUPER_SHOT has no label in setBall3Triggers and so plays case1's trigger through the
            // default, yet it still gets the trail here.
            if (StaticStates.myShotTime == StaticStates.ShotTime.SIX || StaticStates.myShotTime == StaticStates.ShotTime.SUPER_SHOT)
            {
                // Invoke finds the method by its name string, so renaming invokeTrailRenderer
                // breaks this without a compile error. The 0.2 s delay turns the trail on after
                // the trigger has already fired.
                Invoke("invokeTrailRenderer", 0.20f);
            }
        }
    }

    /// <summary>
    /// Reached only through the Invoke string in triggerBall3. startIdle turns the trail off again.
    /// </summary>
    void invokeTrailRenderer()
    {
        trBall3.enabled = true;
    }

    /// <summary>
    /// Prepares a new delivery. Ending states are cleared first (stump flag, speed parameter,
    /// visible objects, trail), and then the slots are loaded for the given number.
    /// </summary>
    public void startIdle(int deliveryNumber)
    {
        // Kept in a field because allocateBallBall3 runs later through Invoke and takes no
        // arguments.
        this.deliveryNumber = deliveryNumber;
        triggerInsideEdgeStump = false;
        // Undoes any ramp left by sampleBall3Speed, so the next delivery starts at normal
        // parameter speed 1.
        anim.SetFloat("speed", 1f);

        anim.SetTrigger(hashIdle);
        // Hides the renderers, the halo and the particles. The trail is handled separately just
        // below.
        hideBall3AndParticles();
        if (trBall3.enabled)
        {
            trBall3.enabled = false;
        }
        // Set before the slots are filled. triggerBall3 can therefore run in the 0.8 s window with
        // the previous delivery's slots unless setBall3Triggers waits for the allocation.
        canTriggerBall3 = true;
        // Both conditions are required: the global testing mode and this component's own toggle.
        // On this path the slots are filled synchronously, so setBall3Triggers can follow
        // startIdle at once.
        if (FullGameManager.instance.gameTestingMode == FullGameManager.GameTestingMode.FIXED_DELIVERY_TESTING && ball3Testing)
        {
            setupTestBall3();
        }
        else
        {
            // The delayed call reads deliveryNumber when it fires, so a second startIdle inside
            // 0.8 s changes which row loads. An earlier pending call is not cancelled and would
            // also run, and the string must match the method name exactly.
            Invoke("allocateBallBall3", 0.8f);
        }
    }

    /// <summary>
    /// Only stores the value. The switch between testBall3 and the table happens at the next
    /// startIdle.
    /// </summary>
    public void onTestingToggleChange(bool status)
    {
        ball3Testing = status;
    }

    /// <summary>
    /// Copies testBall3 into the slots in a fixed order: index 0 SEVEN, 1 SIX, 2 FOUR, 3 THREE, 4
    /// TWO, 5 the default slot, 6 EIGHT, 7 NINE, 8 TEN. For example, testBall3[7] = 90 makes a NINE
    /// shot fire key 90's trigger and raise the stump flag. A key that getHash does not know, such
    /// as 0 or 112, becomes the idle trigger.
    /// </summary>
    void setupTestBall3()
    {
        case7 = getHash(testBall3[0]);
        case6 = getHash(testBall3[1]);
        case4 = getHash(testBall3[2]);
        case3 = getHash(testBall3[3]);
        case2 = getHash(testBall3[4]);
        case1 = getHash(testBall3[5]);
        case8 = getHash(testBall3[6]);
        case9 = getHash(testBall3[7]);
        case10 = getHash(testBall3[8]);

        // The raw numbers are kept beside the hashes because the stump check in setBall3Triggers
        // compares keys, which cannot be recovered from an animator hash.
        ball3_7 = testBall3[0];
        ball3_6 = testBall3[1];
        ball3_4 = testBall3[2];
        ball3_3 = testBall3[3];
        ball3_2 = testBall3[4];
        ball3_1 = testBall3[5];
        ball3_8 = testBall3[6];
        ball3_9 = testBall3[7];
        ball3_10 = testBall3[8];
    }

    /// <summary>
    /// Hides the ball, halo and particles and then calls SuperGameManager.instance.instanceEnd. The
    /// trail is left as it is until startIdle turns it off.
    /// </summary>
    void ball3Ended()
    {
        hideOnlyBall3();
        SuperGameManager.instance.instanceEnd();
    }

    /// <summary>
    /// Retimes the rest of the current layer-0 state so that it aims to finish totalTimeAllowed
    /// seconds after the state began. It does this by ramping the 'speed' parameter from 1 to a
    /// computed value over 0.5 s. States tagged Out or One are skipped and keep whatever speed they
    /// have.
    /// </summary>
    void sampleBall3Speed()
    {
        // Samples only layer 0, so states on other layers are neither checked for tags nor
        // retimed.
        stateBall3 = anim.GetCurrentAnimatorStateInfo(0);
        if (!stateBall3.IsTag("Out") && !stateBall3.IsTag("One"))
        {
            // The tween always starts from 1, whatever value the parameter currently holds.
            float rampSpeed = 1f;
            // The same 0.5 s is taken off the time budget and also used as the ramp duration.
            float timeAdjust = 0.5f;
            // AnimatorStateInfo.length is the state's length in seconds as Unity reports it for
            // the current state.
            float normalTime = stateBall3.length;
            // The integer part of normalizedTime counts completed loops. On a looping state past
            // its first pass, the elapsed product exceeds the length and the remaining portion
            // below turns negative.
            float normalizedtime = stateBall3.normalizedTime;

            // Example: totalTimeAllowed 4, length 2 and normalizedTime 0.5 give 1 s elapsed and
            // extraTime = 4 - 1 - 0.5 = 2.5 s. The remaining 1 s of clip over 2.5 s then gives
            // adjustedSpeed 0.4.
            float extraTime = totalTimeAllowed - normalTime * normalizedtime - timeAdjust;

            // The unplayed part of the clip is divided by the remaining time. In the example,
            // 1.5 / 2 gives speed 0.75. If only 1 s remained, the speed would be 1.5. A remaining
            // time of 0 gives infinity, and a negative one gives a negative speed.
            adjustedSpeed = normalTime * (1f - normalizedtime) / extraTime;

            // Both lambdas capture the local rampSpeed, and the OnUpdate callback copies it into
            // the animator parameter each frame. The tween runs on DOTween's clock, so pause()
            // does not stop it from writing the parameter.
            DOTween.To(() => rampSpeed, x => rampSpeed = x, adjustedSpeed,
            timeAdjust).OnUpdate(() =>
            {
                anim.SetFloat("speed", rampSpeed);
            }).SetEase(Ease.Linear);
        }
    }

    /// <summary>
    /// Reverses hideOnlyBall3. Halo has no public script type, so it is fetched by type name as a
    /// string and cast to Behaviour. If ball3's GameObject lacks one, the cast gives null and the
    /// enabled access throws.
    /// </summary>
    private void unhideBall3()
    {
        ball3.enabled = true;
        ball3Vignette.enabled = true;
        ball3Shadow.enabled = true;
        (ball3.gameObject.GetComponent("Halo") as Behaviour).enabled = true;
        // Deactivating the particle GameObject therefore switches the effect off for every
        // delivery without any change here.
        if (superShotParticles.gameObject.activeSelf)
        {
            superShotParticles.Play();
        }
    }

    /// <summary>
    /// Delegates to hideOnlyBall3, which also stops the particles, so Start, startIdle and
    /// ball3Ended all hide the same set.
    /// </summary>
    private void hideBall3AndParticles()
    {
        hideOnlyBall3();
    }

    /// <summary>
    /// Switches off everything unhideBall3 switches on. The particles are stopped even when their
    /// GameObject is inactive, and the trail is not touched here.
    /// </summary>
    void hideOnlyBall3()
    {
        ball3.enabled = false;
        ball3Vignette.enabled = false;
        ball3Shadow.enabled = false;
        (ball3.gameObject.GetComponent("Halo") as Behaviour).enabled = false;
        superShotParticles.Stop();
    }
    /// <summary>
    /// Maps an integer key to the precomputed trigger ID whose name starts with that key. Keys 1 to
    /// 111, 114 to 120 and 122 to 132 have entries. Any other value, including 0, 112, 113, 121,
    /// negatives and numbers above 132, falls to the idle hash.
    /// </summary>
    public int getHash(int key)
    {
        switch (key)
        {
            case 1:
                return hash1_200_270_1;
            case 2:
                return hash2_300_370_2;
            case 3:
                return hash3_400_470_3;
            case 4:
                return hash4_500_570_4;
            case 5:
                return hash5_600_670_5;
            case 6:
                return hash6_700_770_6;
            case 7:
                return hash7_800_870_7;
            case 8:
                return hash8_900_970_8;
            case 9:
                return hash9_1000_1070_9;
            case 10:
                return hash10_1100_1170_10;
            case 11:
                return hash11_1200_1270_11;
            case 12:
                return hash12_1300_1370_11;
            case 13:
                return hash13_1400_1470_12;
            case 14:
                return hash14_1600_1720_1;
            case 15:
                return hash15_1800_1920_2;
            case 16:
                return hash16_2000_2120_3;
            case 17:
                return hash17_2200_2320_3;
            case 18:
                return hash18_2400_2520_3;
            case 19:
                return hash19_2600_2720_4;
            case 20:
                return hash20_2800_2920_5;
            case 21:
                return hash21_3000_3120_6;
            case 22:
                return hash22_3200_3370_6;
            case 23:
                return hash23_3400_3520_7;
            case 24:
                return hash24_3600_3720_8;
            case 25:
                return hash25_3800_3920_9;
            case 26:
                return hash26_4000_4120_10;
            case 27:
                return hash27_4200_4320_11;
            case 28:
                return hash28_4400_4520_12;
            case 29:
                return hash29_5000_5170_1;
            case 30:
                return hash30_5200_5370_1;
            case 31:
                return hash31_5400_5570_2;
            case 32:
                return hash32_5600_5770_2;
            case 33:
                return hash33_5800_5970_3;
            case 34:
                return hash34_6000_6170_3;
            case 35:
                return hash35_6200_6370_3;
            case 36:
                return hash36_6400_6570_4;
            case 37:
                return hash37_6600_6770_5;
            case 38:
                return hash38_6800_6970_6;
            case 39:
                return hash39_7000_7170_6;
            case 40:
                return hash40_7200_7370_7;
            case 41:
                return hash41_7400_7570_7;
            case 42:
                return hash42_7600_7770_8;
            case 43:
                return hash43_7800_7970_9;
            case 44:
                return hash44_8000_8170_10;
            case 45:
                return hash45_8200_8370_11;
            case 46:
                return hash46_8400_8570_12;
            case 47:
                return hash47_9000_9175_1;
            case 48:
                return hash48_9200_9375_1;
            case 49:
                return hash49_9400_9575_2;
            case 50:
                return hash50_9600_9775_2;
            case 51:
                return hash51_9800_9975_3;
            case 52:
                return hash52_10000_10175_3;
            case 53:
                return hash53_10200_10375_3;
            case 54:
                return hash54_10400_10575_4;
            case 55:
                return hash55_10600_10775_5;
            case 56:
                return hash56_10800_10975_6;
            case 57:
                return hash57_11000_11175_6;
            case 58:
                return hash58_11200_11375_7;
            case 59:
                return hash59_11400_11575_7;
            case 60:
                return hash60_11600_11775_8;
            case 61:
                return hash61_11800_11975_9;
            case 62:
                return hash62_12000_12175_10;
            case 63:
                return hash63_12200_12375_11;
            case 64:
                return hash64_12400_12575_12;
            case 65:
                return hash65_12600_12775_4;
            case 66:
                return hash66_13000_13135_1;
            case 67:
                return hash67_13200_13335_2;
            case 68:
                return hash68_13400_13535_3;
            case 69:
                return hash69_13600_13735_3;
            case 70:
                return hash70_13800_13935_4;
            case 71:
                return hash71_14000_14135_4;
            case 72:
                return hash72_14200_14335_5;
            case 73:
                return hash73_14400_14535_6;
            case 74:
                return hash74_14600_14735_6;
            case 75:
                return hash75_14800_14935_7;
            case 76:
                return hash76_15000_15135_7;
            case 77:
                return hash77_15200_15335_8;
            case 78:
                return hash78_15400_15535_9;
            case 79:
                return hash79_15600_15735_10;
            case 80:
                return hash80_15800_15935_11;
            case 81:
                return hash81_16000_16135_12;
            case 82:
                return hash82_16500_16520_1;
            case 83:
                return hash83_16550_16570_1;
            case 84:
                return hash84_16600_16620_2;
            case 85:
                return hash85_16650_16670_2;
            case 86:
                return hash86_16700_16720_3;
            case 87:
                return hash87_16800_16824_4;
            case 88:
                return hash88_16900_16920_5;
            case 89:
                return hash89_17000_17020_6;
            case 90:
                return hash90_17100_17150_7;
            case 91:
                return hash91_17200_17250_8;
            case 92:
                return hash92_17300_17420_9;
            case 93:
                return hash93_17500_17520_10;
            case 94:
                return hash94_17600_17620_11;
            case 95:
                return hash95_17700_17820_6;
            case 96:
                return hash96_17900_18020_10;
            case 97:
                return hash97_18100_18220_11;
            case 98:
                return hash98_18300_18320_2;
            case 99:
                return hash99_8600_8770_4;
            case 100:
                return hash100_18500_18635_1;
            case 101:
                return hash101_18700_18835_2;
            case 102:
                return hash102_18900_19035_3;
            case 103:
                return hash103_19100_19235_4;
            case 104:
                return hash104_19300_19435_5;
            case 105:
                return hash105_19500_19635_6;
            case 106:
                return hash106_19700_19835_7;
            case 107:
                return hash107_19900_20035_8;
            case 108:
                return hash108_20100_20235_9;
            case 109:
                return hash109_20300_20435_10;
            case 110:
                return hash110_20500_20635_11;
            case 111:
                return hash111_20700_20835_12;
            // The keys jump from 111 to 114, so 112 and 113 fall through to the default.
            case 114:
                return hash114_20900_21020_2;
            case 115:
                return hash115_21100_21220_2;
            case 116:
                return hash116_21300_21350_2;
            case 117:
                return hash117_21400_21520_5;
            case 118:
                return hash118_21600_21625_5;
            case 119:
                return hash119_21700_21820_9;
            case 120:
                return hash120_21900_21920_9;
            // 121 is skipped between 120 and 122, so it falls through to the default.
            case 122:
                return hash122_22300_22325_12;
            case 123:
                return hash123_22000_22050_12;
            case 124:
                return hash124_22100_22220_8;
            case 125:
                return hash125_22400_22450_8;
            case 126:
                return hash126_22500_22620_7;
            case 127:
                return hash127_22700_22720_3;
            case 128:
                return hash128_22800_22820_3;
            case 129:
                return hash129_22900_22920_4;
            case 130:
                return hash130_23000_23050_4;
            case 131:
                return hash131_23100_23120_6;
            case 132:
                return hash132_23200_23220_5;
            default:
                // Unknown keys become the idle trigger instead of raising an error, so a mistyped
                // key only shows up as the idle trigger firing when the shot is played.
                return hashIdle;
        }
    }

    /// <summary>
    /// Loads one fixed row of nine keys for the stored delivery number. Every listed case writes
    /// all eighteen fields, so nothing from an earlier delivery survives a listed number. It is
    /// reached through the Invoke string in startIdle, and setBall3Triggers reads what it leaves
    /// behind.
    /// </summary>
    void allocateBallBall3()
    {
        // The delivery numbers are grouped in blocks: 1 to 33, 51 to 76, 101 to 133, 151 to 176,
        // 201 to 223, 251 to 276, 301 to 340 except 317, 351 to 366, 451 to 476, and 501 to 604
        // with gaps.
        // Any number in a gap falls through with no change.
        switch (deliveryNumber)
        {
            // Worked trace: on delivery 1 a SIX shot gives case6 = getHash(67), the ID in
            // hash67_13200_13335_2. A NINE shot gives key 114, which is not in the stump list, so
            // no stump coroutine starts. Deliveries 4, 12, 104, 109, 112, 501, 504 and 604 load
            // the same nine keys.
            case 1:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
            // EIGHT and NINE get key 0, which getHash turns into the idle trigger, so those shots
            // fire idle while triggerBall3 still shows the ball. TEN uses 86. The same row is
            // loaded for 15, 32, 33, 102, 132, 201, 203, 502, 515, 532, 533 and 603.
            case 2:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Differs from delivery 2 in SIX to TWO (68, 52, 34, 18 against 69, 53, 35, 17), and
            // NINE uses 86 instead of idle, leaving only EIGHT idle. Deliveries 5, 10, 103, 105,
            // 110, 206, 208 and 213 match it.
            case 3:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Identical to delivery 1. Rows are copied rather than shared, so an edit to one has
            // to be repeated by hand in each matching case.
            case 4:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
            // Copy of delivery 3: EIGHT fires idle through key 0, NINE and TEN play key 86, and no
            // slot raises the stump flag.
            case 5:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // EIGHT, NINE and TEN all use key 82, which is not in the stump list, so the flag
            // stays as startIdle left it. The row is shared with 14, 17, 106, 114, 117, 205, 306,
            // 308, 315, 318, 334 and 506.
            case 6:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Delivery 2's first six keys with NINE moved from idle to 86, while EIGHT still gets
            // key 0 and fires idle. Deliveries 18, 107 and 118 repeat it.
            case 7:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Like delivery 1 except that NINE uses key 115 instead of 114. Delivery 508 repeats
            // it.
            case 8:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(115); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 115; ball3_10 =84;

                break;
            // Like delivery 1 except that NINE uses key 116. Deliveries 101 and 509 carry the same
            // row.
            case 9:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(116); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 116; ball3_10 =84;

                break;
            // Same nine keys as delivery 3, so an EIGHT shot here fires the idle trigger.
            case 10:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Delivery 2's first six keys with 86 in all three upper slots, so no shot on this row
            // falls back to idle. Deliveries 111 and 511 match.
            case 11:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(86); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 86; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same keys as delivery 1. For NINE, key 114 leaves triggerInsideEdgeStump false.
            case 12:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
            // The upper slots all differ. EIGHT uses 130, which is in the stump list and raises
            // the flag. NINE uses 129, which does not, and TEN gets key 0 and fires idle.
            // Deliveries 19, 31, 113, 119, 131, 513, 519 and 531 match.
            case 13:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Same row as delivery 6, with all three upper slots on key 82.
            case 14:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 2: EIGHT and NINE fire idle and TEN plays key 86.
            case 15:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Delivery 1's lower six keys with 84 in all three upper slots, so NINE plays the same
            // trigger as EIGHT and TEN. Delivery 108 matches.
            case 16:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(84); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 84; ball3_10 =84;

                break;
            // Same row as delivery 6, so an EIGHT shot plays the trigger in hash82_16500_16520_1.
            case 17:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 7, where only EIGHT falls back to idle.
            case 18:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same row as delivery 13. An EIGHT shot raises the stump flag through key 130.
            case 19:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Differs from delivery 6 only in FOUR and THREE, which use 48 and 30 instead of 47
            // and 29. Deliveries 120 and 520 match.
            case 20:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // EIGHT and TEN get key 0 and fire idle. NINE uses 90, a stump key, so a NINE shot
            // raises the flag and triggerBall3 starts stump.insideEdgeStump. Deliveries 24, 27,
            // 28, 30, 121, 124, 127, 128, 130, 221, 524, 527, 530 and 601 match.
            case 21:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // EIGHT and TEN share key 88 and NINE uses 95, none of them a stump key. Deliveries
            // 29, 122, 129, 216, 522, 529 and 602 load the same row.
            case 22:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Differs from delivery 22 in FOUR, THREE and TWO (57, 39, 22 against 56, 38, 21).
            // Shared with 25, 26, 123, 125, 126, 219, 220, 302, 311, 321, 327, 328, 337, 338 and
            // 340.
            case 23:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21, so a NINE shot raises the stump flag while EIGHT and TEN
            // fire idle.
            case 24:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 23: EIGHT and TEN play key 88 and NINE key 95.
            case 25:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 23. A TWO shot uses key 22, whose ID is in hash22_3200_3370_6.
            case 26:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21, with EIGHT and TEN idle and NINE raising the flag.
            case 27:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as deliveries 21 and 27.
            case 28:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 22, with no idle slot and no stump key.
            case 29:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21, with NINE on stump key 90.
            case 30:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 13: EIGHT raises the stump flag and TEN fires idle.
            case 31:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Same row as delivery 2, with EIGHT and NINE idle.
            case 32:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as deliveries 2 and 32.
            case 33:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Delivery 1's row with FOUR and THREE on 50 and 32 and with EIGHT and TEN on 85,
            // while NINE stays 114. Delivery 264 matches.
            case 51:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(85);  case9 =  getHash(114); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 85; ball3_9 = 114; ball3_10 =85;

                break;
            // EIGHT and TEN use 131 and NINE uses 95. 131 is not in the stump list, so no slot
            // raises the flag. Shared with 65, 212, 252, 265, 355, 357, 360, 452, 460, 465, 473
            // and 552.
            case 52:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // The only listed row with TWO on key 126. EIGHT and NINE both use 90, so either shot
            // raises the stump flag, while TEN is idle.
            case 53:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(126); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 126; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // EIGHT and NINE fire idle through key 0, and TEN uses 127, which is not a stump key.
            // Same as 63, 67, 76, 304, 309, 313, 319, 323, 325, 330, 332, 335, 454, 463, 467, 476
            // and 553.
            case 54:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // All three upper slots get key 0, so EIGHT, NINE and TEN each fire the idle trigger.
            // Same as 68, 155, 168, 255, 268, 314, 324, 333, 455 and 468.
            case 55:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // All three upper slots use key 83, and the lower six match delivery 20. Shared with
            // 62, 69, 75, 156, 162, 169, 175, 256, 262, 269, 275, 456, 462, 469 and 475.
            case 56:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // EIGHT and TEN use 88 and NINE uses 117, so there is no stump key. Same as 70, 157,
            // 170, 257, 270, 356, 359, 365, 366, 457, 461, 470 and 474.
            case 57:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // EIGHT and NINE both use 91, a stump key, so either raises the flag. TEN uses 125,
            // which does not. Deliveries 71 and 158 match.
            case 58:

                case7 = getHash(107); case6 = getHash(77); case4 = getHash(60);
                case3 = getHash(42); case2 = getHash(24); case1 = getHash(8);
                case8 = getHash(91); case9 = getHash(91); case10 = getHash(125);

                ball3_7 = 107; ball3_6 = 77; ball3_4 = 60;
                ball3_3 = 42; ball3_2 = 24; ball3_1 = 8;
                ball3_8 = 91; ball3_9 = 91; ball3_10 = 125;

                break;
            // EIGHT and NINE use 122 and TEN uses 123, none of them a stump key. Same as 72, 159,
            // 172, 259 and 272.
            case 59:

                case7 = getHash(111); case6 = getHash(81); case4 = getHash(64);
                case3 = getHash(46); case2 = getHash(28); case1 = getHash(13);
                case8 = getHash(122); case9 = getHash(122); case10 = getHash(123);

                ball3_7 = 111; ball3_6 = 81; ball3_4 = 64;
                ball3_3 = 46; ball3_2 = 28; ball3_1 = 13;
                ball3_8 = 122; ball3_9 = 122; ball3_10 = 123;

                break;
            // All three upper slots use 94. The later rows with the same lower keys (73, 160, 173,
            // 260, 273) put 97 in NINE instead.
            case 60:

                case7 = getHash(110); case6 = getHash(80); case4 = getHash(63);
                case3 = getHash(45); case2 = getHash(27); case1 = getHash(12);
                case8 = getHash(94); case9 = getHash(94); case10 = getHash(94);

                ball3_7 = 110; ball3_6 = 80; ball3_4 = 63;
                ball3_3 = 45; ball3_2 = 27; ball3_1 = 12;
                ball3_8 = 94; ball3_9 = 94; ball3_10 = 94;

                break;
            // The three upper slots all differ (120, 119 and 92), and none is a stump key. Same as
            // 74, 161, 174, 261 and 274.
            case 61:

                case7 = getHash(108); case6 = getHash(78); case4 = getHash(61);
                case3 = getHash(43); case2 = getHash(25); case1 = getHash(9);
                case8 = getHash(120); case9 = getHash(119); case10 = getHash(92);

                ball3_7 = 108; ball3_6 = 78; ball3_4 = 61;
                ball3_3 = 43; ball3_2 = 25; ball3_1 = 9;
                ball3_8 = 120; ball3_9 = 119; ball3_10 = 92;

                break;
            // Same row as delivery 56: every upper shot plays key 83.
            case 62:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 54: EIGHT and NINE fire idle and TEN plays key 127.
            case 63:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Like delivery 51 but with NINE on 115. Deliveries 151, 164 and 251 match.
            case 64:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(85);  case9 =  getHash(115); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 85; ball3_9 = 115; ball3_10 =85;

                break;
            // Same row as delivery 52: EIGHT and TEN play key 131 and NINE key 95.
            case 65:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Close to delivery 21, but SIX, FOUR and THREE use 75, 58 and 40. NINE keeps 90 and
            // raises the stump flag, while EIGHT and TEN are idle. Same as 166, 358, 466 and 472.
            case 66:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 54, with EIGHT and NINE idle.
            case 67:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 55, with every upper slot idle.
            case 68:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 56, with key 83 in every upper slot.
            case 69:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 57: EIGHT and TEN play key 88 and NINE key 117.
            case 70:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 58. EIGHT or NINE raises the flag through key 91.
            case 71:

                case7 = getHash(107); case6 = getHash(77); case4 = getHash(60);
                case3 = getHash(42); case2 = getHash(24); case1 = getHash(8);
                case8 = getHash(91); case9 = getHash(91); case10 = getHash(125);

                ball3_7 = 107; ball3_6 = 77; ball3_4 = 60;
                ball3_3 = 42; ball3_2 = 24; ball3_1 = 8;
                ball3_8 = 91; ball3_9 = 91; ball3_10 = 125;

                break;
            // Same row as delivery 59: EIGHT and NINE play key 122 and TEN key 123.
            case 72:

                case7 = getHash(111); case6 = getHash(81); case4 = getHash(64);
                case3 = getHash(46); case2 = getHash(28); case1 = getHash(13);
                case8 = getHash(122); case9 = getHash(122); case10 = getHash(123);

                ball3_7 = 111; ball3_6 = 81; ball3_4 = 64;
                ball3_3 = 46; ball3_2 = 28; ball3_1 = 13;
                ball3_8 = 122; ball3_9 = 122; ball3_10 = 123;

                break;
            // EIGHT and TEN use 94 and NINE uses 97, so there is no stump key. Delivery 60 has the
            // variant with 94 in all three.
            case 73:

                case7 = getHash(110); case6 = getHash(80); case4 = getHash(63);
                case3 = getHash(45); case2 = getHash(27); case1 = getHash(12);
                case8 = getHash(94); case9 = getHash(97); case10 = getHash(94);

                ball3_7 = 110; ball3_6 = 80; ball3_4 = 63;
                ball3_3 = 45; ball3_2 = 27; ball3_1 = 12;
                ball3_8 = 94; ball3_9 = 97; ball3_10 = 94;

                break;
            // Same row as delivery 61, where each upper shot plays a different trigger.
            case 74:

                case7 = getHash(108); case6 = getHash(78); case4 = getHash(61);
                case3 = getHash(43); case2 = getHash(25); case1 = getHash(9);
                case8 = getHash(120); case9 = getHash(119); case10 = getHash(92);

                ball3_7 = 108; ball3_6 = 78; ball3_4 = 61;
                ball3_3 = 43; ball3_2 = 25; ball3_1 = 9;
                ball3_8 = 120; ball3_9 = 119; ball3_10 = 92;

                break;
            // Same row as delivery 56.
            case 75:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 54, so TEN alone plays a non-idle trigger among the upper
            // slots.
            case 76:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 9, with NINE on key 116.
            case 101:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(116); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 116; ball3_10 =84;

                break;
            // Same row as delivery 2: EIGHT and NINE fire idle and TEN plays key 86.
            case 102:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 3, with only EIGHT idle.
            case 103:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same row as delivery 1. No upper slot holds a stump key.
            case 104:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
            // Same row as delivery 3.
            case 105:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same row as delivery 6: EIGHT, NINE and TEN all play key 82.
            case 106:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 7, where EIGHT alone falls back to idle.
            case 107:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same row as delivery 16, with key 84 in every upper slot.
            case 108:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(84); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 84; ball3_10 =84;

                break;
            // Same row as delivery 1.
            case 109:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
            // Same row as delivery 3: EIGHT fires idle, and NINE and TEN play key 86.
            case 110:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same row as delivery 11, with key 86 in every upper slot.
            case 111:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(86); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 86; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same row as delivery 1. This delivery number is unrelated to getHash key 112, which
            // has no entry there.
            case 112:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
            // Same row as delivery 13: EIGHT raises the flag through 130 and TEN fires idle.
            case 113:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Same row as delivery 6.
            case 114:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Delivery 2's shape with FOUR, THREE and TWO on 51, 33 and 16. EIGHT and NINE are
            // idle and TEN plays 86. Delivery 133 matches.
            case 115:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(51);
                case3 = getHash(33); case2 = getHash(16); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 51;
                ball3_3 = 33; ball3_2 = 16; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Delivery 1's lower six keys with 98 in all three upper slots. Deliveries 202, 211
            // and 223 match.
            case 116:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 =  getHash(98); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 98; ball3_10 =98;

                break;
            // Same row as delivery 6.
            case 117:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 7.
            case 118:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same row as delivery 13.
            case 119:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Same row as delivery 20, with the upper slots on key 82.
            case 120:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 21. Key 121 has no getHash entry, but 121 here is a delivery
            // number, not a key.
            case 121:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 22, with no idle slot and no stump key.
            case 122:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 23: EIGHT and TEN play key 88 and NINE key 95.
            case 123:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21, where a NINE shot raises the stump flag.
            case 124:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 23.
            case 125:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 23. Delivery 53 is the row that uses key 126, not this one.
            case 126:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21.
            case 127:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 21.
            case 128:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 22.
            case 129:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21, so EIGHT and TEN fire idle.
            case 130:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 13.
            case 131:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Same row as delivery 2.
            case 132:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 115, with EIGHT and NINE idle.
            case 133:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(51);
                case3 = getHash(33); case2 = getHash(16); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 51;
                ball3_3 = 33; ball3_2 = 16; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 64: EIGHT and TEN play 85 and NINE plays 115.
            case 151:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(85);  case9 =  getHash(115); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 85; ball3_9 = 115; ball3_10 =85;

                break;
            // Delivery 52's upper slots (131, 95, 131) over delivery 22's lower six keys.
            // Deliveries 165, 362 and 363 match.
            case 152:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Delivery 66's lower keys with EIGHT and NINE both on 90, so either shot raises the
            // stump flag, while TEN is idle. Same as 253, 266, 361, 364, 453, 459 and 551.
            case 153:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // EIGHT and TEN use 128 and NINE uses 127, none of them a stump key and none idle. The
            // upper slots match 163, 167 and 176.
            case 154:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(53);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(128); case9 = getHash(127); case10 = getHash(128);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 128; ball3_9 = 127; ball3_10 = 128;

                break;
            // Same row as delivery 55, so every upper shot fires idle.
            case 155:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 56.
            case 156:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 57, with no stump key.
            case 157:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 58. EIGHT or NINE raises the flag, and TEN plays key 125.
            case 158:

                case7 = getHash(107); case6 = getHash(77); case4 = getHash(60);
                case3 = getHash(42); case2 = getHash(24); case1 = getHash(8);
                case8 = getHash(91); case9 = getHash(91); case10 = getHash(125);

                ball3_7 = 107; ball3_6 = 77; ball3_4 = 60;
                ball3_3 = 42; ball3_2 = 24; ball3_1 = 8;
                ball3_8 = 91; ball3_9 = 91; ball3_10 = 125;

                break;
            // Same row as delivery 59.
            case 159:

                case7 = getHash(111); case6 = getHash(81); case4 = getHash(64);
                case3 = getHash(46); case2 = getHash(28); case1 = getHash(13);
                case8 = getHash(122); case9 = getHash(122); case10 = getHash(123);

                ball3_7 = 111; ball3_6 = 81; ball3_4 = 64;
                ball3_3 = 46; ball3_2 = 28; ball3_1 = 13;
                ball3_8 = 122; ball3_9 = 122; ball3_10 = 123;

                break;
            // Same row as delivery 73: EIGHT and TEN play key 94 and NINE key 97.
            case 160:

                case7 = getHash(110); case6 = getHash(80); case4 = getHash(63);
                case3 = getHash(45); case2 = getHash(27); case1 = getHash(12);
                case8 = getHash(94); case9 = getHash(97); case10 = getHash(94);

                ball3_7 = 110; ball3_6 = 80; ball3_4 = 63;
                ball3_3 = 45; ball3_2 = 27; ball3_1 = 12;
                ball3_8 = 94; ball3_9 = 97; ball3_10 = 94;

                break;
            // Same row as delivery 61.
            case 161:

                case7 = getHash(108); case6 = getHash(78); case4 = getHash(61);
                case3 = getHash(43); case2 = getHash(25); case1 = getHash(9);
                case8 = getHash(120); case9 = getHash(119); case10 = getHash(92);

                ball3_7 = 108; ball3_6 = 78; ball3_4 = 61;
                ball3_3 = 43; ball3_2 = 25; ball3_1 = 9;
                ball3_8 = 120; ball3_9 = 119; ball3_10 = 92;

                break;
            // Same row as delivery 56.
            case 162:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Delivery 3's lower six keys with EIGHT and TEN on 128 and NINE on 127. No slot is
            // idle and none raises the stump flag. Deliveries 167 and 176 match.
            case 163:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(128); case9 = getHash(127); case10 = getHash(128);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 128; ball3_9 = 127; ball3_10 = 128;

                break;
            // Same row as delivery 64.
            case 164:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(85);  case9 =  getHash(115); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 85; ball3_9 = 115; ball3_10 =85;

                break;
            // Same row as delivery 152, with no stump key in any upper slot.
            case 165:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 66. NINE raises the flag, and EIGHT and TEN fire idle.
            case 166:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 163.
            case 167:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(128); case9 = getHash(127); case10 = getHash(128);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 128; ball3_9 = 127; ball3_10 = 128;

                break;
            // Same row as delivery 55.
            case 168:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 56.
            case 169:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 57.
            case 170:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Delivery 58's row with THREE on key 124 instead of 42. EIGHT and NINE still raise
            // the flag through 91. Deliveries 258, 271, 458 and 471 match.
            case 171:

                case7 = getHash(107); case6 = getHash(77); case4 = getHash(60);
                case3 = getHash(124); case2 = getHash(24); case1 = getHash(8);
                case8 = getHash(91); case9 = getHash(91); case10 = getHash(125);

                ball3_7 = 107; ball3_6 = 77; ball3_4 = 60;
                ball3_3 = 124; ball3_2 = 24; ball3_1 = 8;
                ball3_8 = 91; ball3_9 = 91; ball3_10 = 125;

                break;
            // Same row as delivery 59.
            case 172:

                case7 = getHash(111); case6 = getHash(81); case4 = getHash(64);
                case3 = getHash(46); case2 = getHash(28); case1 = getHash(13);
                case8 = getHash(122); case9 = getHash(122); case10 = getHash(123);

                ball3_7 = 111; ball3_6 = 81; ball3_4 = 64;
                ball3_3 = 46; ball3_2 = 28; ball3_1 = 13;
                ball3_8 = 122; ball3_9 = 122; ball3_10 = 123;

                break;
            // Same row as delivery 73.
            case 173:

                case7 = getHash(110); case6 = getHash(80); case4 = getHash(63);
                case3 = getHash(45); case2 = getHash(27); case1 = getHash(12);
                case8 = getHash(94); case9 = getHash(97); case10 = getHash(94);

                ball3_7 = 110; ball3_6 = 80; ball3_4 = 63;
                ball3_3 = 45; ball3_2 = 27; ball3_1 = 12;
                ball3_8 = 94; ball3_9 = 97; ball3_10 = 94;

                break;
            // Same row as delivery 61.
            case 174:

                case7 = getHash(108); case6 = getHash(78); case4 = getHash(61);
                case3 = getHash(43); case2 = getHash(25); case1 = getHash(9);
                case8 = getHash(120); case9 = getHash(119); case10 = getHash(92);

                ball3_7 = 108; ball3_6 = 78; ball3_4 = 61;
                ball3_3 = 43; ball3_2 = 25; ball3_1 = 9;
                ball3_8 = 120; ball3_9 = 119; ball3_10 = 92;

                break;
            // Same row as delivery 56, with every upper shot playing key 83.
            case 175:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 163: no idle slot and no stump key.
            case 176:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(128); case9 = getHash(127); case10 = getHash(128);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 128; ball3_9 = 127; ball3_10 = 128;

                break;
            // Same row as delivery 2.
            case 201:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 116, with key 98 in every upper slot.
            case 202:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 =  getHash(98); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 98; ball3_10 =98;

                break;
            // Same row as delivery 2, with EIGHT and NINE idle.
            case 203:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Delivery 21's lower keys with EIGHT moved from idle to 90, so EIGHT and NINE both
            // raise the stump flag while TEN stays idle. Delivery 215 matches.
            case 204:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 6.
            case 205:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 3.
            case 206:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // Delivery 116's row with NINE on 114 in place of 98.
            case 207:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 =  getHash(114); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 114; ball3_10 =98;

                break;
            // Same row as delivery 3.
            case 208:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // All three upper slots use key 82, as in delivery 6, so none of them raises the stump
            // flag.
            case 209:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Delivery 116's row with NINE on 116 in place of 98.
            case 210:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 =  getHash(116); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 116; ball3_10 =98;

                break;
            // Same row as delivery 116.
            case 211:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 = getHash(98); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 98; ball3_10 =98;

                break;
            // Same row as delivery 52.
            case 212:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 3.
            case 213:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 86; ball3_10 = 86;

                break;
            // EIGHT uses 132, while NINE and TEN both use 118, a stump key. A NINE or TEN shot
            // therefore raises the flag and EIGHT does not. Same as 217, 218, 222, 307, 316 and
            // 326.
            case 214:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(132); case9 = getHash(118); case10 = getHash(118);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 132; ball3_9 = 118; ball3_10 = 118;

                break;
            // Same row as delivery 204: EIGHT or NINE raises the flag and TEN fires idle.
            case 215:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 22.
            case 216:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 214, where NINE or TEN raises the flag through 118.
            case 217:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(132); case9 = getHash(118); case10 = getHash(118);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 132; ball3_9 = 118; ball3_10 = 118;

                break;
            // Same row as delivery 214.
            case 218:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(132); case9 = getHash(118); case10 = getHash(118);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 132; ball3_9 = 118; ball3_10 = 118;

                break;
            // Same row as delivery 23.
            case 219:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 23.
            case 220:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21.
            case 221:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 214.
            case 222:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(132); case9 = getHash(118); case10 = getHash(118);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 132; ball3_9 = 118; ball3_10 = 118;

                break;
            // Same row as delivery 116.
            case 223:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 =  getHash(98); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 98; ball3_10 = 98;

                break;
            // Same row as delivery 64.
            case 251:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(85);  case9 =  getHash(115); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 85; ball3_9 = 115; ball3_10 =85;

                break;
            // Same row as delivery 52: EIGHT and TEN play key 131 and NINE key 95.
            case 252:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 153: EIGHT or NINE raises the flag and TEN fires idle.
            case 253:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Delivery 3's lower keys with all three upper slots on key 0, so every upper shot
            // fires idle. Deliveries 263, 267 and 276 match.
            case 254:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 55.
            case 255:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 56.
            case 256:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 57.
            case 257:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 171, where EIGHT or NINE raises the flag through 91.
            case 258:

                case7 = getHash(107); case6 = getHash(77); case4 = getHash(60);
                case3 = getHash(124); case2 = getHash(24); case1 = getHash(8);
                case8 = getHash(91); case9 = getHash(91); case10 = getHash(125);

                ball3_7 = 107; ball3_6 = 77; ball3_4 = 60;
                ball3_3 = 124; ball3_2 = 24; ball3_1 = 8;
                ball3_8 = 91; ball3_9 = 91; ball3_10 = 125;

                break;
            // Same row as delivery 59.
            case 259:

                case7 = getHash(111); case6 = getHash(81); case4 = getHash(64);
                case3 = getHash(46); case2 = getHash(28); case1 = getHash(13);
                case8 = getHash(122); case9 = getHash(122); case10 = getHash(123);

                ball3_7 = 111; ball3_6 = 81; ball3_4 = 64;
                ball3_3 = 46; ball3_2 = 28; ball3_1 = 13;
                ball3_8 = 122; ball3_9 = 122; ball3_10 = 123;

                break;
            // Same row as delivery 73.
            case 260:

                case7 = getHash(110); case6 = getHash(80); case4 = getHash(63);
                case3 = getHash(45); case2 = getHash(27); case1 = getHash(12);
                case8 = getHash(94); case9 = getHash(97); case10 = getHash(94);

                ball3_7 = 110; ball3_6 = 80; ball3_4 = 63;
                ball3_3 = 45; ball3_2 = 27; ball3_1 = 12;
                ball3_8 = 94; ball3_9 = 97; ball3_10 = 94;

                break;
            // Same row as delivery 61, where each upper shot plays a different trigger.
            case 261:

                case7 = getHash(108); case6 = getHash(78); case4 = getHash(61);
                case3 = getHash(43); case2 = getHash(25); case1 = getHash(9);
                case8 = getHash(120); case9 = getHash(119); case10 = getHash(92);

                ball3_7 = 108; ball3_6 = 78; ball3_4 = 61;
                ball3_3 = 43; ball3_2 = 25; ball3_1 = 9;
                ball3_8 = 120; ball3_9 = 119; ball3_10 = 92;

                break;
            // Same row as delivery 56.
            case 262:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 254: EIGHT, NINE and TEN all fire idle.
            case 263:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 51: EIGHT and TEN play 85 and NINE plays 114.
            case 264:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(85);  case9 =  getHash(114); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 85; ball3_9 = 114; ball3_10 =85;

                break;
            // Same row as delivery 52.
            case 265:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 153.
            case 266:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 254.
            case 267:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 55.
            case 268:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 56.
            case 269:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 57.
            case 270:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 171.
            case 271:

                case7 = getHash(107); case6 = getHash(77); case4 = getHash(60);
                case3 = getHash(124); case2 = getHash(24); case1 = getHash(8);
                case8 = getHash(91); case9 = getHash(91); case10 = getHash(125);

                ball3_7 = 107; ball3_6 = 77; ball3_4 = 60;
                ball3_3 = 124; ball3_2 = 24; ball3_1 = 8;
                ball3_8 = 91; ball3_9 = 91; ball3_10 = 125;

                break;
            // Same row as delivery 59.
            case 272:

                case7 = getHash(111); case6 = getHash(81); case4 = getHash(64);
                case3 = getHash(46); case2 = getHash(28); case1 = getHash(13);
                case8 = getHash(122); case9 = getHash(122); case10 = getHash(123);

                ball3_7 = 111; ball3_6 = 81; ball3_4 = 64;
                ball3_3 = 46; ball3_2 = 28; ball3_1 = 13;
                ball3_8 = 122; ball3_9 = 122; ball3_10 = 123;

                break;
            // Same row as delivery 73.
            case 273:

                case7 = getHash(110); case6 = getHash(80); case4 = getHash(63);
                case3 = getHash(45); case2 = getHash(27); case1 = getHash(12);
                case8 = getHash(94); case9 = getHash(97); case10 = getHash(94);

                ball3_7 = 110; ball3_6 = 80; ball3_4 = 63;
                ball3_3 = 45; ball3_2 = 27; ball3_1 = 12;
                ball3_8 = 94; ball3_9 = 97; ball3_10 = 94;

                break;
            // Same row as delivery 61.
            case 274:

                case7 = getHash(108); case6 = getHash(78); case4 = getHash(61);
                case3 = getHash(43); case2 = getHash(25); case1 = getHash(9);
                case8 = getHash(120); case9 = getHash(119); case10 = getHash(92);

                ball3_7 = 108; ball3_6 = 78; ball3_4 = 61;
                ball3_3 = 43; ball3_2 = 25; ball3_1 = 9;
                ball3_8 = 120; ball3_9 = 119; ball3_10 = 92;

                break;
            // Same row as delivery 56.
            case 275:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 254, so every upper shot fires idle.
            case 276:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Delivery 51's lower six keys with 84 in EIGHT and TEN and 98 in NINE. None of these
            // is a stump key.
            case 301:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(98); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 98; ball3_10 = 84;

                break;
            // Same row as delivery 23.
            case 302:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Like delivery 21, but FOUR and THREE use 58 and 40. NINE keeps 90 and raises the
            // flag. Same as 312, 322, 329, 336 and 339.
            case 303:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 54: EIGHT and NINE fire idle and TEN plays key 127.
            case 304:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Delivery 55's row with FOUR on 52 instead of 54. Every upper slot is idle.
            case 305:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(52);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 52;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 6.
            case 306:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 214.
            case 307:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(132); case9 = getHash(118); case10 = getHash(118);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 132; ball3_9 = 118; ball3_10 = 118;

                break;
            // Same row as delivery 6.
            case 308:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 54.
            case 309:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Delivery 51's lower six keys with 98 in every upper slot. Deliveries 320 and 331
            // match.
            case 310:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 =  getHash(98); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 98; ball3_10 = 98;

                break;
            // Same row as delivery 23.
            case 311:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 303, where NINE raises the flag through 90.
            case 312:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 54.
            case 313:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 55.
            case 314:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 6.
            case 315:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 214.
            case 316:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(132); case9 = getHash(118); case10 = getHash(118);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 132; ball3_9 = 118; ball3_10 = 118;

                break;

            // Same row as delivery 6: EIGHT, NINE and TEN all play key 82.
            case 318:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 54.
            case 319:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 310, with every upper shot playing key 98.
            case 320:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 =  getHash(98); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 98; ball3_10 = 98;

                break;
            // Same row as delivery 23.
            case 321:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 303.
            case 322:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 54.
            case 323:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 55.
            case 324:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 54.
            case 325:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 214, where NINE or TEN raises the flag.
            case 326:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(132); case9 = getHash(118); case10 = getHash(118);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 132; ball3_9 = 118; ball3_10 = 118;

                break;
            // Same row as delivery 23.
            case 327:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 23.
            case 328:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 303: EIGHT and TEN fire idle and NINE raises the flag.
            case 329:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 54.
            case 330:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 310.
            case 331:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(98);  case9 =  getHash(98); case10 = getHash(98);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 98; ball3_9 = 98; ball3_10 = 98;

                break;
            // Same row as delivery 54.
            case 332:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 55, so every upper shot fires idle.
            case 333:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 6.
            case 334:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 54.
            case 335:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 303.
            case 336:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 23.
            case 337:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 23.
            case 338:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 303.
            case 339:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 23: EIGHT and TEN play key 88 and NINE key 95.
            case 340:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // EIGHT and TEN use 93 and NINE uses 96, none of them a stump key. Deliveries 352, 353
            // and 354 load the same row, and no other listed delivery uses these nine keys.
            case 351:

                case7 = getHash(109); case6 = getHash(79); case4 = getHash(62);
                case3 = getHash(44); case2 = getHash(26); case1 = getHash(10);
                case8 = getHash(93); case9 = getHash(96); case10 = getHash(93);

                ball3_7 = 109; ball3_6 = 79; ball3_4 = 62;
                ball3_3 = 44; ball3_2 = 26; ball3_1 = 10;
                ball3_8 = 93; ball3_9 = 96; ball3_10 = 93;

                break;
            // Same row as delivery 351.
            case 352:

                case7 = getHash(109); case6 = getHash(79); case4 = getHash(62);
                case3 = getHash(44); case2 = getHash(26); case1 = getHash(10);
                case8 = getHash(93); case9 = getHash(96); case10 = getHash(93);

                ball3_7 = 109; ball3_6 = 79; ball3_4 = 62;
                ball3_3 = 44; ball3_2 = 26; ball3_1 = 10;
                ball3_8 = 93; ball3_9 = 96; ball3_10 = 93;

                break;
            // Same row as delivery 351.
            case 353:

                case7 = getHash(109); case6 = getHash(79); case4 = getHash(62);
                case3 = getHash(44); case2 = getHash(26); case1 = getHash(10);
                case8 = getHash(93); case9 = getHash(96); case10 = getHash(93);

                ball3_7 = 109; ball3_6 = 79; ball3_4 = 62;
                ball3_3 = 44; ball3_2 = 26; ball3_1 = 10;
                ball3_8 = 93; ball3_9 = 96; ball3_10 = 93;

                break;
            // Same row as delivery 351.
            case 354:

                case7 = getHash(109); case6 = getHash(79); case4 = getHash(62);
                case3 = getHash(44); case2 = getHash(26); case1 = getHash(10);
                case8 = getHash(93); case9 = getHash(96); case10 = getHash(93);

                ball3_7 = 109; ball3_6 = 79; ball3_4 = 62;
                ball3_3 = 44; ball3_2 = 26; ball3_1 = 10;
                ball3_8 = 93; ball3_9 = 96; ball3_10 = 93;

                break;
            // Same row as delivery 52.
            case 355:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 57: EIGHT and TEN play key 88 and NINE key 117.
            case 356:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 52.
            case 357:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 66. NINE raises the flag, and EIGHT and TEN fire idle.
            case 358:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 57.
            case 359:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 52.
            case 360:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 153: EIGHT or NINE raises the flag.
            case 361:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 152.
            case 362:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 152.
            case 363:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 153.
            case 364:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 57.
            case 365:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 57.
            case 366:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Delivery 64's lower keys with EIGHT and NINE on 115 and TEN on 85. Delivery 554
            // matches.
            case 451:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(115);  case9 =  getHash(115); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 115; ball3_9 = 115; ball3_10 =85;

                break;
            // Same row as delivery 52.
            case 452:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 153.
            case 453:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 54.
            case 454:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 55.
            case 455:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 56.
            case 456:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 57.
            case 457:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 171: EIGHT or NINE raises the flag and TEN plays key 125.
            case 458:

                case7 = getHash(107); case6 = getHash(77); case4 = getHash(60);
                case3 = getHash(124); case2 = getHash(24); case1 = getHash(8);
                case8 = getHash(91); case9 = getHash(91); case10 = getHash(125);

                ball3_7 = 107; ball3_6 = 77; ball3_4 = 60;
                ball3_3 = 124; ball3_2 = 24; ball3_1 = 8;
                ball3_8 = 91; ball3_9 = 91; ball3_10 = 125;

                break;
            // Same row as delivery 153.
            case 459:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 52.
            case 460:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 57.
            case 461:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 56.
            case 462:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 54.
            case 463:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Delivery 51's lower keys with EIGHT and NINE on 114 and TEN on 85. None of these is
            // a stump key.
            case 464:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(114);  case9 =  getHash(114); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 114; ball3_9 = 114; ball3_10 =85;

                break;
            // Same row as delivery 52.
            case 465:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 66.
            case 466:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 54.
            case 467:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 55.
            case 468:

                case7 = getHash(103); case6 = getHash(70); case4 = getHash(54);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 70; ball3_4 = 54;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 0;

                break;
            // Same row as delivery 56.
            case 469:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 57.
            case 470:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 171.
            case 471:

                case7 = getHash(107); case6 = getHash(77); case4 = getHash(60);
                case3 = getHash(124); case2 = getHash(24); case1 = getHash(8);
                case8 = getHash(91); case9 = getHash(91); case10 = getHash(125);

                ball3_7 = 107; ball3_6 = 77; ball3_4 = 60;
                ball3_3 = 124; ball3_2 = 24; ball3_1 = 8;
                ball3_8 = 91; ball3_9 = 91; ball3_10 = 125;

                break;
            // Same row as delivery 66, where NINE raises the flag.
            case 472:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 52.
            case 473:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 57.
            case 474:

                case7 = getHash(104); case6 = getHash(72); case4 = getHash(55);
                case3 = getHash(37); case2 = getHash(20); case1 = getHash(5);
                case8 = getHash(88); case9 = getHash(117); case10 = getHash(88);

                ball3_7 = 104; ball3_6 = 72; ball3_4 = 55;
                ball3_3 = 37; ball3_2 = 20; ball3_1 = 5;
                ball3_8 = 88; ball3_9 = 117; ball3_10 = 88;

                break;
            // Same row as delivery 56.
            case 475:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(83); case9 = getHash(83); case10 = getHash(83);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 83; ball3_9 = 83; ball3_10 = 83;

                break;
            // Same row as delivery 54.
            case 476:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 1. No upper slot holds a stump key.
            case 501:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
            // Same row as delivery 2: EIGHT and NINE fire idle and TEN plays key 86.
            case 502:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 1.
            case 504:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
            // Same row as delivery 6.
            case 506:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(47);
                case3 = getHash(29); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 47;
                ball3_3 = 29; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 8, with NINE on key 115.
            case 508:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(115); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 115; ball3_10 =84;

                break;
            // Same row as delivery 9, with NINE on key 116.
            case 509:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(116); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 116; ball3_10 =84;

                break;
            // Same row as delivery 11, with key 86 in every upper slot.
            case 511:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(86); case9 = getHash(86); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 86; ball3_9 = 86; ball3_10 = 86;

                break;
            // Same row as delivery 13: EIGHT raises the flag through 130 and TEN fires idle.
            case 513:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Same row as delivery 2.
            case 515:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 13.
            case 519:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Same row as delivery 20, with the upper slots on key 82.
            case 520:

                case7 = getHash(100); case6 = getHash(66); case4 = getHash(48);
                case3 = getHash(30); case2 = getHash(14); case1 = getHash(1);
                case8 = getHash(82); case9 = getHash(82); case10 = getHash(82);

                ball3_7 = 100; ball3_6 = 66; ball3_4 = 48;
                ball3_3 = 30; ball3_2 = 14; ball3_1 = 1;
                ball3_8 = 82; ball3_9 = 82; ball3_10 = 82;

                break;
            // Same row as delivery 22, with no idle slot and no stump key.
            case 522:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21, where a NINE shot raises the stump flag.
            case 524:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 21.
            case 527:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 22.
            case 529:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 21.
            case 530:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 13.
            case 531:

                case7 = getHash(103); case6 = getHash(71); case4 = getHash(65);
                case3 = getHash(36); case2 = getHash(19); case1 = getHash(4);
                case8 = getHash(130); case9 = getHash(129); case10 = getHash(0);

                ball3_7 = 103; ball3_6 = 71; ball3_4 = 65;
                ball3_3 = 36; ball3_2 = 19; ball3_1 = 4;
                ball3_8 = 130; ball3_9 = 129; ball3_10 = 0;

                break;
            // Same row as delivery 2.
            case 532:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 2.
            case 533:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 153: EIGHT or NINE raises the flag and TEN fires idle.
            case 551:

                case7 = getHash(106); case6 = getHash(75); case4 = getHash(58);
                case3 = getHash(40); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(90); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 75; ball3_4 = 58;
                ball3_3 = 40; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 90; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 52.
            case 552:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(57);
                case3 = getHash(39); case2 = getHash(22); case1 = getHash(6);
                case8 = getHash(131); case9 = getHash(95); case10 = getHash(131);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 57;
                ball3_3 = 39; ball3_2 = 22; ball3_1 = 6;
                ball3_8 = 131; ball3_9 = 95; ball3_10 = 131;

                break;
            // Same row as delivery 54.
            case 553:

                case7 = getHash(102); case6 = getHash(68); case4 = getHash(52);
                case3 = getHash(34); case2 = getHash(18); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(127);

                ball3_7 = 102; ball3_6 = 68; ball3_4 = 52;
                ball3_3 = 34; ball3_2 = 18; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 127;

                break;
            // Same row as delivery 451: EIGHT and NINE play 115 and TEN plays 85.
            case 554:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(50);
                case3 = getHash(32); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(115);  case9 =  getHash(115); case10 = getHash(85);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 50;
                ball3_3 = 32; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 115; ball3_9 = 115; ball3_10 =85;

                break;
            // Same row as delivery 21.
            case 601:

                case7 = getHash(106); case6 = getHash(76); case4 = getHash(59);
                case3 = getHash(41); case2 = getHash(23); case1 = getHash(7);
                case8 = getHash(0); case9 = getHash(90); case10 = getHash(0);

                ball3_7 = 106; ball3_6 = 76; ball3_4 = 59;
                ball3_3 = 41; ball3_2 = 23; ball3_1 = 7;
                ball3_8 = 0; ball3_9 = 90; ball3_10 = 0;

                break;
            // Same row as delivery 22.
            case 602:

                case7 = getHash(105); case6 = getHash(73); case4 = getHash(56);
                case3 = getHash(38); case2 = getHash(21); case1 = getHash(6);
                case8 = getHash(88); case9 = getHash(95); case10 = getHash(88);

                ball3_7 = 105; ball3_6 = 73; ball3_4 = 56;
                ball3_3 = 38; ball3_2 = 21; ball3_1 = 6;
                ball3_8 = 88; ball3_9 = 95; ball3_10 = 88;

                break;
            // Same row as delivery 2.
            case 603:

                case7 = getHash(102); case6 = getHash(69); case4 = getHash(53);
                case3 = getHash(35); case2 = getHash(17); case1 = getHash(3);
                case8 = getHash(0); case9 = getHash(0); case10 = getHash(86);

                ball3_7 = 102; ball3_6 = 69; ball3_4 = 53;
                ball3_3 = 35; ball3_2 = 17; ball3_1 = 3;
                ball3_8 = 0; ball3_9 = 0; ball3_10 = 86;

                break;
            // Same row as delivery 1, with NINE on key 114.
            case 604:

                case7 = getHash(101); case6 =getHash(67); case4 = getHash(49);
                case3 = getHash(31); case2 =getHash(15); case1 =getHash(2);
                case8 = getHash(84);  case9 =  getHash(114); case10 = getHash(84);

                ball3_7 = 101; ball3_6 = 67; ball3_4 = 49;
                ball3_3 = 31; ball3_2 = 15; ball3_1 = 2;
                ball3_8 = 84; ball3_9 = 114; ball3_10 =84;

                break;
        }
    }

    /// <summary>
    /// Chooses this delivery's trigger from the filled slots by shot type. For EIGHT, NINE and TEN
    /// it raises triggerInsideEdgeStump when the raw key is in the stump list. It never clears the
    /// flag, so a flag raised by an earlier call in the same delivery stays up until startIdle. If
    /// allocateBallBall3 has not run yet, or the delivery number was not listed, the slots still
    /// hold the previous delivery's values.
    /// </summary>
    public void setBall3Triggers()
    {
        // StaticStates.myShotTime is read when this method runs, so changing it afterwards does
        // not change ball3Trigger until the next call.
        switch (StaticStates.myShotTime)
        {
            case StaticStates.ShotTime.SEVEN:
                // SEVEN reads case7, which comes from the first key of a table row or from
                // testBall3[0].
                ball3Trigger = case7;
                break;
            case StaticStates.ShotTime.SIX:
                ball3Trigger = case6;
                break;
            case StaticStates.ShotTime.FOUR:
                ball3Trigger = case4;
                break;
            case StaticStates.ShotTime.THREE:
                ball3Trigger = case3;
                break;
            case StaticStates.ShotTime.TWO:
                ball3Trigger = case2;
                break;
            // The default sits between labels, but C# takes it only when no label matches,
            // regardless of where it appears. Any shot without its own label, SUPER_SHOT included,
            // plays case1.
            default:
                ball3Trigger = case1;
                break;
            // EIGHT, NINE and TEN are the only shots that can raise the stump flag.
            case StaticStates.ShotTime.EIGHT:
                ball3Trigger = case8;
                // Example: delivery 13 loads ball3_8 = 130, so an EIGHT shot raises the flag and
                // triggerBall3 starts the stump coroutine. Delivery 6 loads 82 here, which leaves
                // the flag false.
                if (ball3_8 == 118 || ball3_8 == 87 || ball3_8 == 90 || ball3_8 == 91 || ball3_8 == 130)
                {
                    triggerInsideEdgeStump = true;
                }
                break;
            case StaticStates.ShotTime.NINE:
                ball3Trigger = case9;
                // Example: delivery 21 loads ball3_9 = 90, so a NINE shot on it raises the flag.
                // Delivery 22 loads 95, which leaves the flag false.
                if (ball3_9 == 118 || ball3_9 == 87 || ball3_9 == 90 || ball3_9 == 91 || ball3_9 == 130)
                {
                    triggerInsideEdgeStump = true;
                }
                break;
            case StaticStates.ShotTime.TEN:
                ball3Trigger = case10;
                // Example: delivery 214 loads ball3_10 = 118, raising the flag for TEN. Delivery
                // 58 loads 125 here and does not.
                if (ball3_10 == 118 || ball3_10 == 87 || ball3_10 == 90 || ball3_10 == 91 || ball3_10 == 130)
                {
                    triggerInsideEdgeStump = true;
                }
                break;
        }

    }
}
