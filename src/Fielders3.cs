/*
 * Drives one fielder's Animator through a delivery by firing triggers looked up from a fixed set
 * of hashed names. A delivery starts with startIdle, which stores its arguments, clears the
 * pending move and plays one of three idle triggers. setFielderAnimations then maps a move number
 * to a trigger hash without playing it, and shotConnected fires that pending trigger, or a
 * fallback when none is pending. The pending value in fielderAnimTrigger links these calls, so
 * setFielderAnimations must be called after startIdle, which resets it to 0. pause and resume
 * freeze and restore the Animator's playback speed.
 */
using UnityEngine;

public class Fielders3 : MonoBehaviour
{
    public Animator anim;
    AnimatorStateInfo stateFielder;
    /// <summary>
    /// Trigger hash waiting for shotConnected to fire it. A value of 0 means no move has been
    /// chosen since the last startIdle.
    /// </summary>
    public int fielderAnimTrigger;
    int deliveryNumber, ballNumber;
    bool lowForm;
    public float totalTimeAllowed;
    public float adjustedSpeed;
    /// <summary>
    /// False after startIdle, and true once shotConnected has fired a chosen move for this
    /// delivery.
    /// </summary>
    public bool sampleFielder;
    public float animPauseSpeed;
    /// <summary>
    /// Holds the raw number last passed to setFielderAnimations, even when that number falls to the
    /// default case.
    /// </summary>
    public int x;
    /// <summary>
    /// The hashes are computed once per instance when the component is created, so SetTrigger takes
    /// an int instead of hashing a string on every call. Each string must match a trigger name in
    /// the Animator Controller exactly. No entry is numbered 56, so move 56 reaches the default
    /// case.
    /// </summary>
    int hash1_200_300_300 = Animator.StringToHash("1_(200-300)_300");
    int hash2_400_520_520 = Animator.StringToHash("2_(400-520)_520");
    int hash3_600_700_670 = Animator.StringToHash("3_(600-700)_670");
    int hash4_800_920_920 = Animator.StringToHash("4_(800-920)_920");
    int hash5_1000_1120_1120 = Animator.StringToHash("5_(1000-1120)_1120");
    int hash6_1200_1320_1300 = Animator.StringToHash("6_(1200-1320)_1300");
    int hash7_1400_1470_1470 = Animator.StringToHash("7_(1400-1470)_1470");
    int hash8_1500_1620_1600 = Animator.StringToHash("8_(1500-1620)_1600");
    int hash9_1700_1820_1800 = Animator.StringToHash("9_(1700-1820)_1800");
    int hash10_2000_2100_2100 = Animator.StringToHash("10_(2000-2100)_2100");
    int hash11_2200_2320_2320 = Animator.StringToHash("11_(2200-2320)_2320");
    int hash12_2400_2500_2470 = Animator.StringToHash("12_(2400-2500)_2470");
    int hash13_2600_2720_2720 = Animator.StringToHash("13_(2600-2720)_2720");
    int hash14_2800_2920_2920 = Animator.StringToHash("14_(2800-2920)_2920");
    int hash15_3000_3120_3100 = Animator.StringToHash("15_(3000-3120)_3100");
    int hash16_3200_3320_3320 = Animator.StringToHash("16_(3200-3320)_3320");
    int hash17_3400_3520_3500 = Animator.StringToHash("17_(3400-3520)_3500");
    int hash18_3600_3770_3770 = Animator.StringToHash("18_(3600-3770)_3770");
    int hash19_3800_3970_3970 = Animator.StringToHash("19_(3800-3970)_3970");
    int hash20_4000_4100_4050 = Animator.StringToHash("20_(4000-4100)_4050");
    int hash21_4200_4370_4370 = Animator.StringToHash("21_(4200-4370)_4370");
    int hash22_4400_4570_4570 = Animator.StringToHash("22_(4400-4570)_4570");
    int hash23_4600_4770_4770 = Animator.StringToHash("23_(4600-4770)_4770");
    int hash24_4800_4860_4825 = Animator.StringToHash("24_(4800-4860)_4825");
    int hash25_4900_5055_5020 = Animator.StringToHash("25_(4900-5055)_5020");
    int hash26_5100_5295_5220 = Animator.StringToHash("26_(5100-5295)_5220");
    int hash27_5300_5360_5320 = Animator.StringToHash("27_(5300-5360)_5320");
    int hash28_5400_5460_5420 = Animator.StringToHash("28_(5400-5460)_5420");
    int hash29_5500_5565_5520 = Animator.StringToHash("29_(5500-5565)_5520");
    int hash30_5600_5630_5625 = Animator.StringToHash("30_(5600-5630)_5625");
    int hash31_5650_5674_5674 = Animator.StringToHash("31_(5650-5674)_5674");
    int hash32_5700_5770_5770 = Animator.StringToHash("32_(5700-5770)_5770");
    int hash33_5800_5870_5870 = Animator.StringToHash("33_(5800-5870)_5870");
    int hash34_5900_5920_5920 = Animator.StringToHash("34_(5900-5920)_5920");
    int hash35_5950_5970_5970 = Animator.StringToHash("35_(5950-5970)_5970");
    int hash36_6000_6170_6170 = Animator.StringToHash("36_(6000-6170)_6170");
    int hash37_6200_6395_6370 = Animator.StringToHash("37_(6200-6395)_6370");
    int hash38_6400_6590_6570 = Animator.StringToHash("38_(6400-6590)_6570");
    int hash39_6600_6770_6770 = Animator.StringToHash("39_(6600-6770)_6770");
    int hash40_6800_6920_6920 = Animator.StringToHash("40_(6800-6920)_6920");
    int hash41_7000_7170_7170 = Animator.StringToHash("41_(7000-7170)_7170");
    int hash42_7200_7390_7390 = Animator.StringToHash("42_(7200-7390)_7390");
    int hash43_7400_7570_7570 = Animator.StringToHash("43_(7400-7570)_7570");
    int hash44_7800_7900_7850 = Animator.StringToHash("44_(7800-7900)_7850");
    int hash45_8000_8190_8170 = Animator.StringToHash("45_(8000-8190)_8170");
    int hash46_8200_8390_8370 = Animator.StringToHash("46_(8200-8390)_8370");
    int hash47_8400_8595_8470 = Animator.StringToHash("47_(8400-8595)_8470");
    int hash48_8600_8685_8650 = Animator.StringToHash("48_(8600-8685)_8650");
    int hash49_8700_8820_8820 = Animator.StringToHash("49_(8700-8820)_8820");
    int hash50_8900_8975_8975 = Animator.StringToHash("50_(8900-8975)_8975");
    int hash51_9000_9075_9075 = Animator.StringToHash("51_(9000-9075)_9075");
    int hash52_9100_9195_9195 = Animator.StringToHash("52_(9100-9195)_9195");
    int hash53_9200_9295_9295 = Animator.StringToHash("53_(9200-9295)_9295");
    int hash54_9300_9320_9320 = Animator.StringToHash("54_(9300-9320)_9320");
    int hash55_9350_9390_9390 = Animator.StringToHash("55_(9350-9390)_9390");
    int hash57_9400_9520_9450 = Animator.StringToHash("57_(9400-9520)_9450");
    int hash58_9600_9670_9670 = Animator.StringToHash("58_(9600-9670)_9670");
    void Start()
    {
    }

    /// <summary>
    /// Freezes the Animator by setting its playback speed to 0. The float parameter "speed" that
    /// startIdle sets is a separate value and is left unchanged.
    /// </summary>
    public void pause()
    {
        // Saving only a non-zero speed lets repeated pauses still restore the running speed. For
        // example, speed 1.5, then pause, pause and resume, gives 1.5.
        if (anim.speed != 0)
            animPauseSpeed = anim.speed;
        anim.speed = 0;
    }
    public void resume()
    {
        // Restores whatever animPauseSpeed holds. Before any pause has found the Animator running,
        // that is the field's inspector or default value.
        anim.speed = animPauseSpeed;
    }

    void showHandBall()
    {
    }
    void sampleFielderSpeed()
    {

    }

    /// <summary>
    /// Begins a new delivery by storing the three arguments and clearing sampleFielder. The idle
    /// animation is set up only when the GameObject itself is active.
    /// </summary>
    public void startIdle(int deliveryNumber, int ballNumber, bool lowForm)
    {
        this.deliveryNumber = deliveryNumber;
        this.ballNumber = ballNumber;
        this.lowForm = lowForm;
        sampleFielder = false;
        if (gameObject.activeSelf)
        {

            anim.SetFloat("speed", 1);
            // Idle fielders use CullUpdateTransforms, which lets Unity skip transform updates
            // while the fielder is not visible. shotConnected switches to AlwaysAnimate when a
            // chosen move plays.
            anim.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
            // Random.Range with int arguments excludes the upper bound, so id is 1 to 5. Ids 1 and
            // 2 each have a one-in-five chance of their own trigger, while 3, 4 and 5 all reach
            // the last branch, giving hash55 a three-in-five chance.
            int id = Random.Range(1, 6);
            if (id == 1)
            {
                anim.SetTrigger(hash32_5700_5770_5770);
            }
            else if (id == 2)
            {
                anim.SetTrigger(hash33_5800_5870_5870);
            }
            else
            {
                anim.SetTrigger(hash55_9350_9390_9390);
            }
        }
        // Cleared even on an inactive object, so a move chosen for the previous delivery never
        // carries over. shotConnected plays its fallback unless setFielderAnimations is called
        // after this.
        fielderAnimTrigger = 0;
    }
    /// <summary>
    /// Fires the pending move when there is one, and otherwise the hash54 trigger. The pending-move
    /// branch does not check activeSelf, while the fallback fires only on an active object.
    /// </summary>
    public void shotConnected()
    {
        if (fielderAnimTrigger != 0)
        {
            // AlwaysAnimate keeps the fielding move advancing even when the fielder is not
            // visible, so its pose is current wherever the camera points.
            anim.cullingMode = AnimatorCullingMode.AlwaysAnimate;
                sampleFielder = true;
                anim.SetTrigger(fielderAnimTrigger);
        }
        else
        {
            if (gameObject.activeSelf)
            {
                anim.SetTrigger(hash54_9300_9320_9320);

            }
        }
    }

    /// <summary>
    /// Only stores a trigger hash; shotConnected plays it later. For example, move 12 stores hash12
    /// and sets x to 12. Numbers 1 to 53, 55, 57 and 58 have their own case; any other number, such
    /// as 0, 54, 56 or 59, takes the default.
    /// </summary>
    public void setFielderAnimations(int move)
    {
        this.x = move;
        switch (move)
        {
            case 1:
                fielderAnimTrigger = hash1_200_300_300;
                break;

            case 2:
                fielderAnimTrigger = hash2_400_520_520;
                break;

            case 3:
                fielderAnimTrigger = hash3_600_700_670;
                break;

            case 4:
                fielderAnimTrigger = hash4_800_920_920;
                break;

            case 5:
                fielderAnimTrigger = hash5_1000_1120_1120;
                break;

            case 6:
                fielderAnimTrigger = hash6_1200_1320_1300;
                break;

            case 7:
                fielderAnimTrigger = hash7_1400_1470_1470;
                break;

            case 8:
                fielderAnimTrigger = hash8_1500_1620_1600;
                break;

            case 9:
                fielderAnimTrigger = hash9_1700_1820_1800;
                break;

            case 10:
                fielderAnimTrigger = hash10_2000_2100_2100;
                break;

            case 11:
                fielderAnimTrigger = hash11_2200_2320_2320;
                break;

            case 12:
                fielderAnimTrigger = hash12_2400_2500_2470;
                break;

            case 13:
                fielderAnimTrigger = hash13_2600_2720_2720;
                break;

            case 14:
                fielderAnimTrigger = hash14_2800_2920_2920;
                break;

            case 15:
                fielderAnimTrigger = hash15_3000_3120_3100;
                break;

            case 16:
                fielderAnimTrigger = hash16_3200_3320_3320;
                break;

            case 17:
                fielderAnimTrigger = hash17_3400_3520_3500;
                break;

            case 18:
                fielderAnimTrigger = hash18_3600_3770_3770;
                break;

            case 19:
                fielderAnimTrigger = hash19_3800_3970_3970;
                break;

            case 20:
                fielderAnimTrigger = hash20_4000_4100_4050;
                break;

            case 21:
                fielderAnimTrigger = hash21_4200_4370_4370;
                break;

            case 22:
                fielderAnimTrigger = hash22_4400_4570_4570;
                break;

            case 23:
                fielderAnimTrigger = hash23_4600_4770_4770;
                break;

            case 24:
                fielderAnimTrigger = hash24_4800_4860_4825;
                break;

            case 25:
                fielderAnimTrigger = hash25_4900_5055_5020;
                break;

            case 26:
                fielderAnimTrigger = hash26_5100_5295_5220;
                break;

            case 27:
                fielderAnimTrigger = hash27_5300_5360_5320;
                break;

            case 28:
                fielderAnimTrigger = hash28_5400_5460_5420;
                break;

            case 29:
                fielderAnimTrigger = hash29_5500_5565_5520;
                break;

            case 30:
                fielderAnimTrigger = hash30_5600_5630_5625;
                break;

            case 31:
                fielderAnimTrigger = hash31_5650_5674_5674;
                break;

            case 32:
                fielderAnimTrigger = hash32_5700_5770_5770;
                break;

            case 33:
                fielderAnimTrigger = hash33_5800_5870_5870;
                break;

            case 34:
                fielderAnimTrigger = hash34_5900_5920_5920;
                break;

            case 35:
                fielderAnimTrigger = hash35_5950_5970_5970;
                break;

            case 36:
                fielderAnimTrigger = hash36_6000_6170_6170;
                break;

            case 37:
                fielderAnimTrigger = hash37_6200_6395_6370;
                break;

            case 38:
                fielderAnimTrigger = hash38_6400_6590_6570;
                break;

            case 39:
                fielderAnimTrigger = hash39_6600_6770_6770;
                break;

            case 40:
                fielderAnimTrigger = hash40_6800_6920_6920;
                break;

            case 41:
                fielderAnimTrigger = hash41_7000_7170_7170;
                break;

            case 42:
                fielderAnimTrigger = hash42_7200_7390_7390;
                break;

            case 43:
                fielderAnimTrigger = hash43_7400_7570_7570;
                break;

            case 44:
                fielderAnimTrigger = hash44_7800_7900_7850;
                break;

            case 45:
                fielderAnimTrigger = hash45_8000_8190_8170;
                break;

            case 46:
                fielderAnimTrigger = hash46_8200_8390_8370;
                break;

            case 47:
                fielderAnimTrigger = hash47_8400_8595_8470;
                break;

            case 48:
                fielderAnimTrigger = hash48_8600_8685_8650;
                break;

            case 49:
                fielderAnimTrigger = hash49_8700_8820_8820;
                break;

            case 50:
                fielderAnimTrigger = hash50_8900_8975_8975;
                break;

            case 51:
                fielderAnimTrigger = hash51_9000_9075_9075;
                break;

            case 52:
                fielderAnimTrigger = hash52_9100_9195_9195;
                break;

            case 53:
                fielderAnimTrigger = hash53_9200_9295_9295;
                break;

            // Where the default sits in the switch has no effect in C#; it applies only when no
            // case label equals move. Its hash54 is also the fallback in shotConnected. Choosing
            // it here, though, goes through the pending-move branch, which switches culling to
            // AlwaysAnimate and sets sampleFielder.
            default:
                fielderAnimTrigger = hash54_9300_9320_9320;
                break;

            case 55:
                fielderAnimTrigger = hash55_9350_9390_9390;
                break;

            case 57:
                fielderAnimTrigger = hash57_9400_9520_9450;
                break;

            case 58:
                fielderAnimTrigger = hash58_9600_9670_9670;
                break;
        }
    }
}
