/*
 * Plays a one-shot assist power-up and keeps its button in step with the store balance.
 * showBounceIndicator reads the current delivery number from FullGameManager and maps it through a
 * large switch to a precomputed Animator trigger hash. It then fires that trigger, takes one
 * bounce-assist item from StoreManager and reports the use to PowerupManager_UI. The
 * isBounceIndicatorActive flag makes further show calls do nothing until resetBounceIndicator
 * clears it, hides the object again and picks the button's look and interactable state from the
 * remaining balance. The button, both images and the count label are shared by the two paths, so
 * the sprite and interactable setters depend on the call order shown.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every hash below is an instance field initializer, so each instance of this component runs
/// Animator.StringToHash on all of the strings when Unity constructs it, before Start or any other
/// method. Nothing recomputes them afterwards. Each id is compared against the parameter names in
/// the Animator controller, so the string text, not the field name, decides which trigger fires.
/// </summary>
public class BounceIndicator1 : MonoBehaviour
{
	/// <summary>
	/// Assigned in the Inspector and used once, at the very end of showBounceIndicator. If it is
	/// unset, the exception comes after the trigger has fired and the item has already been taken
	/// from the store.
	/// </summary>
	public PowerupManager_UI powerupManager_UI;

	/// <summary>
	/// Receives exactly one SetTrigger per show call that gets past the guard. Its controller needs
	/// trigger parameters whose names hash to the values below, because SetTrigger with an id only
	/// reaches a parameter whose name produces that same hash.
	/// </summary>
	public Animator anim;

	/// <summary>
	/// First group: thirty-three triggers whose leading number runs from 1 to 33 and equals the
	/// case label that selects it. The whole string, including the parenthesised range and the
	/// trailing tags, is hashed. Every character must therefore match the Animator parameter name,
	/// and changing a digit or tag here without renaming the parameter sends the trigger to a
	/// parameter the controller does not have.
	/// </summary>
	int hash1_2_1_35_SP_RTW_OFF = Animator.StringToHash("1_2_(1-35)_SP_RTW_OFF");
	int hash2_3_51_85_SP_RTW_ON = Animator.StringToHash ("2_3_(51-85)_SP_RTW_ON");
	int hash3_3_101_135_SP_RTW_ON = Animator.StringToHash ("3_3_(101-135)_SP_RTW_ON");
	int hash4_2_151_185_SP_RTW_OFF = Animator.StringToHash ("4_2_(151-185)_SP_RTW_OFF");
	int hash5_3_201_235_SP_RTW_ON = Animator.StringToHash ("5_3_(201-235)_SP_RTW_ON");
	int hash6_1_251_285_SP_RTW_OFF = Animator.StringToHash ("6_1_(251-285)_SP_RTW_OFF");
	int hash7_3_301_335_SP_RTW_ON = Animator.StringToHash ("7_3_(301-335)_SP_RTW_ON");
	int hash8_2_351_385_SP_RTW_OFF = Animator.StringToHash ("8_2_(351-385)_SP_RTW_OFF");
	int hash9_2_401_435_SP_OTW_OFF = Animator.StringToHash ("9_2_(401-435)_SP_OTW_OFF");
	int hash10_3_451_485_SP_OTW_ON = Animator.StringToHash ("10_3_(451-485)_SP_OTW_ON");
	int hash11_3_501_535_SP_OTW_ON = Animator.StringToHash ("11_3_(501-535)_SP_OTW_ON");
	int hash12_2_551_585_SP_OTW_OFF = Animator.StringToHash ("12_2_(551-585)_SP_OTW_OFF");
	int hash13_4_601_635_SP_OTW_ON = Animator.StringToHash ("13_4_(601-635)_SP_OTW_ON");
	int hash14_1_651_685_SP_OTW_OFF = Animator.StringToHash ("14_1_(651-685)_SP_OTW_OFF");
	int hash15_3_701_735_SP_OTW_ON = Animator.StringToHash ("15_3_(701-735)_SP_OTW_ON");
	int hash16_2_751_785_SP_OTW_OFF = Animator.StringToHash ("16_2_(751-785)_SP_OTW_OFF");
	int hash17_1_801_835_SP_OTW_OFF = Animator.StringToHash ("17_1_(801-835)_SP_OTW_OFF");
	int hash18_3_851_885_SP_OTW_ON = Animator.StringToHash ("18_3_(851-885)_SP_OTW_ON");
	int hash19_4_901_935_SP_RTW_ON = Animator.StringToHash ("19_4_(901-935)_SP_RTW_ON");
	int hash20_1_951_985_SP_OTW_OFF = Animator.StringToHash ("20_1_(951-985)_SP_OTW_OFF");
	int hash21_7_1001_1035_SP_RTW_ON = Animator.StringToHash ("21_7_(1001-1035)_SP_RTW_ON");
	int hash22_6_1051_1085_SP_RTW_OFF = Animator.StringToHash ("22_6_(1051-1085)_SP_RTW_OFF");
	int hash23_6_1101_1135_SP_RTW_OFF = Animator.StringToHash ("23_6_(1101-1135)_SP_RTW_OFF");
	int hash24_7_1151_1185_SP_RTW_ON = Animator.StringToHash ("24_7_(1151-1185)_SP_RTW_ON");
	int hash25_6_1201_1235_SP_RTW_OFF = Animator.StringToHash ("25_6_(1201-1235)_SP_RTW_OFF");
	int hash26_6_1251_1285_SP_OTW_OFF = Animator.StringToHash ("26_6_(1251-1285)_SP_OTW_OFF");
	int hash27_7_1301_1335_SP_OTW_ON = Animator.StringToHash ("27_7_(1301-1335)_SP_OTW_ON");
	int hash28_7_1351_1385_SP_OTW_ON = Animator.StringToHash ("28_7_(1351-1385)_SP_OTW_ON");
	int hash29_6_1401_1435_SP_OTW_OFF = Animator.StringToHash ("29_6_(1401-1435)_SP_OTW_OFF");
	int hash30_7_1451_1485_SP_OTW_ON = Animator.StringToHash ("30_7_(1451-1485)_SP_OTW_ON");
	int hash31_4_1501_1535_SP_RTW_ON = Animator.StringToHash ("31_4_(1501-1535)_SP_RTW_ON");
	int hash32_3_1551_1585_SP_RTW_ON = Animator.StringToHash ("32_3_(1551-1585)_SP_RTW_ON");
	int hash33_3_1601_1635_SP_OTW_ON = Animator.StringToHash ("33_3_(1601-1635)_SP_OTW_ON");

	/// <summary>
	/// Labels 101 to 133. Each string repeats the second number, range and tags of the entry one
	/// hundred lower (101 pairs with 1, 133 with 33). Only the leading number differs, but that is
	/// enough to give distinct hashes, so every entry needs its own trigger parameter in the
	/// controller.
	/// </summary>
	int hash101_2_1_35_SP_RTW_OFF = Animator.StringToHash("101_2_(1-35)_SP_RTW_OFF");
	int hash102_3_51_85_SP_RTW_ON = Animator.StringToHash ("102_3_(51-85)_SP_RTW_ON");
	int hash103_3_101_135_SP_RTW_ON = Animator.StringToHash ("103_3_(101-135)_SP_RTW_ON");
	int hash104_2_151_185_SP_RTW_OFF = Animator.StringToHash ("104_2_(151-185)_SP_RTW_OFF");
	int hash105_3_201_235_SP_RTW_ON = Animator.StringToHash ("105_3_(201-235)_SP_RTW_ON");
	int hash106_1_251_285_SP_RTW_OFF = Animator.StringToHash ("106_1_(251-285)_SP_RTW_OFF");
	int hash107_3_301_335_SP_RTW_ON = Animator.StringToHash ("107_3_(301-335)_SP_RTW_ON");
	int hash108_2_351_385_SP_RTW_OFF = Animator.StringToHash ("108_2_(351-385)_SP_RTW_OFF");
	int hash109_2_401_435_SP_OTW_OFF = Animator.StringToHash ("109_2_(401-435)_SP_OTW_OFF");
	int hash110_3_451_485_SP_OTW_ON = Animator.StringToHash ("110_3_(451-485)_SP_OTW_ON");
	int hash111_3_501_535_SP_OTW_ON = Animator.StringToHash ("111_3_(501-535)_SP_OTW_ON");
	int hash112_2_551_585_SP_OTW_OFF = Animator.StringToHash ("112_2_(551-585)_SP_OTW_OFF");
	int hash113_4_601_635_SP_OTW_ON = Animator.StringToHash ("113_4_(601-635)_SP_OTW_ON");
	int hash114_1_651_685_SP_OTW_OFF = Animator.StringToHash ("114_1_(651-685)_SP_OTW_OFF");
	int hash115_3_701_735_SP_OTW_ON = Animator.StringToHash ("115_3_(701-735)_SP_OTW_ON");
	int hash116_2_751_785_SP_OTW_OFF = Animator.StringToHash ("116_2_(751-785)_SP_OTW_OFF");
	int hash117_1_801_835_SP_OTW_OFF = Animator.StringToHash ("117_1_(801-835)_SP_OTW_OFF");
	int hash118_3_851_885_SP_OTW_ON = Animator.StringToHash ("118_3_(851-885)_SP_OTW_ON");
	int hash119_4_901_935_SP_RTW_ON = Animator.StringToHash ("119_4_(901-935)_SP_RTW_ON");
	int hash120_1_951_985_SP_OTW_OFF = Animator.StringToHash ("120_1_(951-985)_SP_OTW_OFF");
	int hash121_7_1001_1035_SP_RTW_ON = Animator.StringToHash ("121_7_(1001-1035)_SP_RTW_ON");
	int hash122_6_1051_1085_SP_RTW_OFF = Animator.StringToHash ("122_6_(1051-1085)_SP_RTW_OFF");
	int hash123_6_1101_1135_SP_RTW_OFF = Animator.StringToHash ("123_6_(1101-1135)_SP_RTW_OFF");
	int hash124_7_1151_1185_SP_RTW_ON = Animator.StringToHash ("124_7_(1151-1185)_SP_RTW_ON");
	int hash125_6_1201_1235_SP_RTW_OFF = Animator.StringToHash ("125_6_(1201-1235)_SP_RTW_OFF");
	int hash126_6_1251_1285_SP_OTW_OFF = Animator.StringToHash ("126_6_(1251-1285)_SP_OTW_OFF");
	int hash127_7_1301_1335_SP_OTW_ON = Animator.StringToHash ("127_7_(1301-1335)_SP_OTW_ON");
	int hash128_7_1351_1385_SP_OTW_ON = Animator.StringToHash ("128_7_(1351-1385)_SP_OTW_ON");
	int hash129_6_1401_1435_SP_OTW_OFF = Animator.StringToHash ("129_6_(1401-1435)_SP_OTW_OFF");
	int hash130_7_1451_1485_SP_OTW_ON = Animator.StringToHash ("130_7_(1451-1485)_SP_OTW_ON");
	int hash131_4_1501_1535_SP_RTW_ON = Animator.StringToHash ("131_4_(1501-1535)_SP_RTW_ON");
	int hash132_3_1551_1585_SP_RTW_ON = Animator.StringToHash ("132_3_(1551-1585)_SP_RTW_ON");
	int hash133_3_1601_1635_SP_OTW_ON = Animator.StringToHash ("133_3_(1601-1635)_SP_OTW_ON");

	/// <summary>
	/// Labels 201 to 223, twenty-three entries. These do not copy the first group entry for entry:
	/// 201 carries a 3 and ON where 1 carries a 2 and OFF. Each string therefore has to be checked
	/// against the controller separately.
	/// </summary>
	int hash201_3_1_35_SP_RTW_ON = Animator.StringToHash ("201_3_(1-35)_SP_RTW_ON");
	int hash202_2_51_85_SP_RTW_OFF = Animator.StringToHash ("202_2_(51-85)_SP_RTW_OFF");
	int hash203_3_101_135_SP_RTW_ON = Animator.StringToHash ("203_3_(101-135)_SP_RTW_ON");
	int hash204_7_151_185_SP_RTW_ON = Animator.StringToHash ("204_7_(151-185)_SP_RTW_ON");
	int hash205_1_201_235_SP_RTW_OFF = Animator.StringToHash ("205_1_(201-235)_SP_RTW_OFF");
	int hash206_3_251_285_SP_OTW_ON = Animator.StringToHash ("206_3_(251-285)_SP_OTW_ON");
	int hash207_2_301_335_SP_OTW_OFF = Animator.StringToHash ("207_2_(301-335)_SP_OTW_OFF");
	int hash208_3_351_385_SP_OTW_ON = Animator.StringToHash ("208_3_(351-385)_SP_OTW_ON");
	int hash209_1_401_435_SP_OTW_OFF = Animator.StringToHash ("209_1_(401-435)_SP_OTW_OFF");
	int hash210_2_451_485_SP_OTW_OFF = Animator.StringToHash ("210_2_(451-485)_SP_OTW_OFF");
	int hash211_2_501_535_SP_OTW_OFF = Animator.StringToHash ("211_2_(501-535)_SP_OTW_OFF");
	int hash212_6_551_585_SP_OTW_OFF = Animator.StringToHash ("212_6_(551-585)_SP_OTW_OFF");
	int hash213_3_601_635_SP_RTW_ON = Animator.StringToHash ("213_3_(601-635)_SP_RTW_ON");
	int hash214_5_651_685_SP_OTW_OFF = Animator.StringToHash ("214_5_(651-685)_SP_OTW_OFF");
	int hash215_7_701_735_SP_RTW_ON = Animator.StringToHash ("215_7_(701-735)_SP_RTW_ON");
	int hash216_6_751_785_SP_RTW_OFF = Animator.StringToHash ("216_6_(751-785)_SP_RTW_OFF");
	int hash217_5_801_835_SP_RTW_OFF = Animator.StringToHash ("217_5_(801-835)_SP_RTW_OFF");
	int hash218_5_851_885_SP_RTW_OFF = Animator.StringToHash ("218_5_(851-885)_SP_RTW_OFF");
	int hash219_6_901_935_SP_RTW_OFF = Animator.StringToHash ("219_6_(901-935)_SP_RTW_OFF");
	int hash220_6_951_985_SP_OTW_OFF = Animator.StringToHash ("220_6_(951-985)_SP_OTW_OFF");
	int hash221_7_1001_1035_SP_OTW_ON = Animator.StringToHash ("221_7_(1001-1035)_SP_OTW_ON");
	int hash222_5_1051_1085_SP_OTW_OFF = Animator.StringToHash ("222_5_(1051-1085)_SP_OTW_OFF");
	int hash223_2_1101_1135_SP_OTW_OFF = Animator.StringToHash ("223_2_(1101-1135)_SP_OTW_OFF");

	/// <summary>
	/// Labels 301 to 340. The parenthesised ranges keep stepping by fifty past the first group's
	/// last range and end at (1951-1985) for 340.
	/// </summary>
	int hash301_2_1_35_SP_RTW_OFF = Animator.StringToHash ("301_2_(1-35)_SP_RTW_OFF");
	int hash302_6_51_85_SP_RTW_OFF = Animator.StringToHash ("302_6_(51-85)_SP_RTW_OFF");
	int hash303_7_101_135_SP_RTW_ON = Animator.StringToHash ("303_7_(101-135)_SP_RTW_ON");
	int hash304_3_151_185_SP_RTW_ON = Animator.StringToHash ("304_3_(151-185)_SP_RTW_ON");
	int hash305_4_201_235_SP_RTW_ON = Animator.StringToHash ("305_4_(201-235)_SP_RTW_ON");
	int hash306_1_251_285_SP_RTW_OFF = Animator.StringToHash ("306_1_(251-285)_SP_RTW_OFF");
	int hash307_5_301_335_SP_RTW_OFF = Animator.StringToHash ("307_5_(301-335)_SP_RTW_OFF");
	int hash308_1_351_385_SP_RTW_OFF = Animator.StringToHash ("308_1_(351-385)_SP_RTW_OFF");
	int hash309_3_401_435_SP_RTW_ON = Animator.StringToHash ("309_3_(401-435)_SP_RTW_ON");
	int hash310_2_451_485_SP_OTW_OFF = Animator.StringToHash ("310_2_(451-485)_SP_OTW_OFF");
	int hash311_6_501_535_SP_OTW_OFF = Animator.StringToHash ("311_6_(501-535)_SP_OTW_OFF");
	int hash312_7_551_585_SP_OTW_ON = Animator.StringToHash ("312_7_(551-585)_SP_OTW_ON");
	int hash313_3_601_635_SP_OTW_ON = Animator.StringToHash ("313_3_(601-635)_SP_OTW_ON");
	int hash314_4_651_685_SP_OTW_ON = Animator.StringToHash ("314_4_(651-685)_SP_OTW_ON");
	int hash315_1_701_735_SP_OTW_OFF = Animator.StringToHash ("315_1_(701-735)_SP_OTW_OFF");
	int hash316_5_751_785_SP_OTW_OFF = Animator.StringToHash ("316_5_(751-785)_SP_OTW_OFF");
	/// <summary>
	/// The sequence jumps from 316 to 318. The switch has no case 317 either, so a delivery number
	/// of 317 leaves deliveryNumberHash unchanged.
	/// </summary>
	int hash318_1_851_885_SP_OTW_OFF = Animator.StringToHash ("318_1_(851-885)_SP_OTW_OFF");
	int hash319_3_901_935_SP_OTW_ON = Animator.StringToHash ("319_3_(901-935)_SP_OTW_ON");
	int hash320_2_951_985_SP_RTW_OFF = Animator.StringToHash ("320_2_(951-985)_SP_RTW_OFF");
	int hash321_6_1001_1035_SP_RTW_OFF = Animator.StringToHash ("321_6_(1001-1035)_SP_RTW_OFF");
	int hash322_7_1051_1085_SP_RTW_ON = Animator.StringToHash ("322_7_(1051-1085)_SP_RTW_ON");
	int hash323_3_1101_1135_SP_RTW_ON = Animator.StringToHash ("323_3_(1101-1135)_SP_RTW_ON");
	int hash324_4_1151_1185_SP_RTW_ON = Animator.StringToHash ("324_4_(1151-1185)_SP_RTW_ON");
	int hash325_3_1201_1235_SP_OTW_ON = Animator.StringToHash ("325_3_(1201-1235)_SP_OTW_ON");
	int hash326_5_1251_1285_SP_OTW_OFF = Animator.StringToHash ("326_5_(1251-1285)_SP_OTW_OFF");
	int hash327_6_1301_1335_SP_RTW_OFF = Animator.StringToHash ("327_6_(1301-1335)_SP_RTW_OFF");
	int hash328_6_1351_1385_SP_OTW_OFF = Animator.StringToHash ("328_6_(1351-1385)_SP_OTW_OFF");
	int hash329_7_1401_1435_SP_OTW_ON = Animator.StringToHash ("329_7_(1401-1435)_SP_OTW_ON");
	int hash330_3_1451_1485_SP_RTW_ON = Animator.StringToHash ("330_3_(1451-1485)_SP_RTW_ON");
	int hash331_2_1501_1535_SP_OTW_OFF = Animator.StringToHash ("331_2_(1501-1535)_SP_OTW_OFF");
	int hash332_3_1551_1585_SP_OTW_ON = Animator.StringToHash ("332_3_(1551-1585)_SP_OTW_ON");
	int hash333_4_1601_1635_SP_OTW_ON = Animator.StringToHash ("333_4_(1601-1635)_SP_OTW_ON");
	int hash334_1_1651_1685_SP_OTW_OFF = Animator.StringToHash ("334_1_(1651-1685)_SP_OTW_OFF");
	int hash335_3_1701_1735_SP_OTW_ON = Animator.StringToHash ("335_3_(1701-1735)_SP_OTW_ON");
	int hash336_7_1751_1785_SP_RTW_ON = Animator.StringToHash ("336_7_(1751-1785)_SP_RTW_ON");
	int hash337_6_1801_1835_SP_RTW_OFF = Animator.StringToHash ("337_6_(1801-1835)_SP_RTW_OFF");
	int hash338_6_1851_1885_SP_OTW_OFF = Animator.StringToHash ("338_6_(1851-1885)_SP_OTW_OFF");
	int hash339_7_1901_1935_SP_OTW_ON = Animator.StringToHash ("339_7_(1901-1935)_SP_OTW_ON");
	int hash340_6_1951_1985_SP_OTW_OFF = Animator.StringToHash ("340_6_(1951-1985)_SP_OTW_OFF");

	/// <summary>
	/// Labels 51 to 76, the first group tagged ST instead of SP. Their bracketed ranges are
	/// forty-five wide (1-45, 51-95, and so on), where the SP groups above use thirty-five-wide
	/// ranges. Within this class that difference only produces different hashes.
	/// </summary>
	int hash51_2_1_45_ST_RTW_OFF = Animator.StringToHash ("51_2_(1-45)_ST_RTW_OFF");
	int hash52_6_51_95_ST_RTW_OFF = Animator.StringToHash ("52_6_(51-95)_ST_RTW_OFF");
	int hash53_7_101_145_ST_RTW_ON = Animator.StringToHash ("53_7_(101-145)_ST_RTW_ON");
	int hash54_3_151_195_ST_RTW_ON = Animator.StringToHash ("54_3_(151-195)_ST_RTW_ON");
	int hash55_4_201_245_ST_RTW_ON = Animator.StringToHash ("55_4_(201-245)_ST_RTW_ON");
	int hash56_1_251_295_ST_RTW_OFF = Animator.StringToHash ("56_1_(251-295)_ST_RTW_OFF");
	int hash57_5_301_345_ST_RTW_OFF = Animator.StringToHash ("57_5_(301-345)_ST_RTW_OFF");
	int hash58_8_351_395_ST_RTW_ON = Animator.StringToHash ("58_8_(351-395)_ST_RTW_ON");
	int hash59_12_401_445_ST_RTW_ON = Animator.StringToHash ("59_12_(401-445)_ST_RTW_ON");
	int hash60_11_451_495_ST_RTW_OFF = Animator.StringToHash ("60_11_(451-495)_ST_RTW_OFF");
	int hash61_9_501_545_ST_RTW_OFF = Animator.StringToHash ("61_9_(501-545)_ST_RTW_OFF");
	int hash62_1_551_595_ST_RTW_OFF = Animator.StringToHash ("62_1_(551-595)_ST_RTW_OFF");
	int hash63_3_601_645_ST_RTW_ON = Animator.StringToHash ("63_3_(601-645)_ST_RTW_ON");
	int hash64_2_651_695_ST_OTW_OFF = Animator.StringToHash ("64_2_(651-695)_ST_OTW_OFF");
	int hash65_6_701_745_ST_OTW_OFF = Animator.StringToHash ("65_6_(701-745)_ST_OTW_OFF");
	int hash66_7_751_795_ST_OTW_ON = Animator.StringToHash ("66_7_(751-795)_ST_OTW_ON");
	int hash67_3_801_845_ST_OTW_ON = Animator.StringToHash ("67_3_(801-845)_ST_OTW_ON");
	int hash68_4_851_895_ST_OTW_ON = Animator.StringToHash ("68_4_(851-895)_ST_OTW_ON");
	int hash69_1_901_945_ST_OTW_OFF = Animator.StringToHash ("69_1_(901-945)_ST_OTW_OFF");
	int hash70_5_951_995_ST_OTW_OFF = Animator.StringToHash ("70_5_(951-995)_ST_OTW_OFF");
	int hash71_8_1001_1045_ST_OTW_ON = Animator.StringToHash ("71_8_(1001-1045)_ST_OTW_ON");
	int hash72_12_1051_1095_ST_OTW_ON = Animator.StringToHash ("72_12_(1051-1095)_ST_OTW_ON");
	int hash73_11_1101_1145_ST_OTW_OFF = Animator.StringToHash ("73_11_(1101-1145)_ST_OTW_OFF");
	int hash74_9_1151_1195_ST_OTW_OFF = Animator.StringToHash ("74_9_(1151-1195)_ST_OTW_OFF");
	int hash75_1_1201_1245_ST_OTW_OFF = Animator.StringToHash ("75_1_(1201-1245)_ST_OTW_OFF");
	int hash76_3_1251_1295_ST_OTW_ON = Animator.StringToHash ("76_3_(1251-1295)_ST_OTW_ON");

	/// <summary>
	/// Labels 151 to 176 repeat, entry for entry, everything after the leading number of the 51
	/// group (151 matches 51, 159 keeps the 12 of 59, 176 matches 76).
	/// </summary>
	int hash151_2_1_45_ST_RTW_OFF = Animator.StringToHash ("151_2_(1-45)_ST_RTW_OFF");
	int hash152_6_51_95_ST_RTW_OFF = Animator.StringToHash ("152_6_(51-95)_ST_RTW_OFF");
	int hash153_7_101_145_ST_RTW_ON = Animator.StringToHash ("153_7_(101-145)_ST_RTW_ON");
	int hash154_3_151_195_ST_RTW_ON = Animator.StringToHash ("154_3_(151-195)_ST_RTW_ON");
	int hash155_4_201_245_ST_RTW_ON = Animator.StringToHash ("155_4_(201-245)_ST_RTW_ON");
	int hash156_1_251_295_ST_RTW_OFF = Animator.StringToHash ("156_1_(251-295)_ST_RTW_OFF");
	int hash157_5_301_345_ST_RTW_OFF = Animator.StringToHash ("157_5_(301-345)_ST_RTW_OFF");
	int hash158_8_351_395_ST_RTW_ON = Animator.StringToHash ("158_8_(351-395)_ST_RTW_ON");
	int hash159_12_401_445_ST_RTW_ON = Animator.StringToHash ("159_12_(401-445)_ST_RTW_ON");
	int hash160_11_451_495_ST_RTW_OFF = Animator.StringToHash ("160_11_(451-495)_ST_RTW_OFF");
	int hash161_9_501_545_ST_RTW_OFF = Animator.StringToHash ("161_9_(501-545)_ST_RTW_OFF");
	int hash162_1_551_595_ST_RTW_OFF = Animator.StringToHash ("162_1_(551-595)_ST_RTW_OFF");
	int hash163_3_601_645_ST_RTW_ON = Animator.StringToHash ("163_3_(601-645)_ST_RTW_ON");
	int hash164_2_651_695_ST_OTW_OFF = Animator.StringToHash ("164_2_(651-695)_ST_OTW_OFF");
	int hash165_6_701_745_ST_OTW_OFF = Animator.StringToHash ("165_6_(701-745)_ST_OTW_OFF");
	int hash166_7_751_795_ST_OTW_ON = Animator.StringToHash ("166_7_(751-795)_ST_OTW_ON");
	int hash167_3_801_845_ST_OTW_ON = Animator.StringToHash ("167_3_(801-845)_ST_OTW_ON");
	int hash168_4_851_895_ST_OTW_ON = Animator.StringToHash ("168_4_(851-895)_ST_OTW_ON");
	int hash169_1_901_945_ST_OTW_OFF = Animator.StringToHash ("169_1_(901-945)_ST_OTW_OFF");
	int hash170_5_951_995_ST_OTW_OFF = Animator.StringToHash ("170_5_(951-995)_ST_OTW_OFF");
	int hash171_8_1001_1045_ST_OTW_ON = Animator.StringToHash ("171_8_(1001-1045)_ST_OTW_ON");
	int hash172_12_1051_1095_ST_OTW_ON = Animator.StringToHash ("172_12_(1051-1095)_ST_OTW_ON");
	int hash173_11_1101_1145_ST_OTW_OFF = Animator.StringToHash ("173_11_(1101-1145)_ST_OTW_OFF");
	int hash174_9_1151_1195_ST_OTW_OFF = Animator.StringToHash ("174_9_(1151-1195)_ST_OTW_OFF");
	int hash175_1_1201_1245_ST_OTW_OFF = Animator.StringToHash ("175_1_(1201-1245)_ST_OTW_OFF");
	int hash176_3_1251_1295_ST_OTW_ON = Animator.StringToHash ("176_3_(1251-1295)_ST_OTW_ON");

	/// <summary>
	/// Labels 251 to 276, again identical to the 51 group after the leading number.
	/// </summary>
	int hash251_2_1_45_ST_RTW_OFF = Animator.StringToHash ("251_2_(1-45)_ST_RTW_OFF");
	int hash252_6_51_95_ST_RTW_OFF = Animator.StringToHash ("252_6_(51-95)_ST_RTW_OFF");
	int hash253_7_101_145_ST_RTW_ON = Animator.StringToHash ("253_7_(101-145)_ST_RTW_ON");
	int hash254_3_151_195_ST_RTW_ON = Animator.StringToHash ("254_3_(151-195)_ST_RTW_ON");
	int hash255_4_201_245_ST_RTW_ON = Animator.StringToHash ("255_4_(201-245)_ST_RTW_ON");
	int hash256_1_251_295_ST_RTW_OFF = Animator.StringToHash ("256_1_(251-295)_ST_RTW_OFF");
	int hash257_5_301_345_ST_RTW_OFF = Animator.StringToHash ("257_5_(301-345)_ST_RTW_OFF");
	int hash258_8_351_395_ST_RTW_ON = Animator.StringToHash ("258_8_(351-395)_ST_RTW_ON");
	int hash259_12_401_445_ST_RTW_ON = Animator.StringToHash ("259_12_(401-445)_ST_RTW_ON");
	int hash260_11_451_495_ST_RTW_OFF = Animator.StringToHash ("260_11_(451-495)_ST_RTW_OFF");
	int hash261_9_501_545_ST_RTW_OFF = Animator.StringToHash ("261_9_(501-545)_ST_RTW_OFF");
	int hash262_1_551_595_ST_RTW_OFF = Animator.StringToHash ("262_1_(551-595)_ST_RTW_OFF");
	int hash263_3_601_645_ST_RTW_ON = Animator.StringToHash ("263_3_(601-645)_ST_RTW_ON");
	int hash264_2_651_695_ST_OTW_OFF = Animator.StringToHash ("264_2_(651-695)_ST_OTW_OFF");
	int hash265_6_701_745_ST_OTW_OFF = Animator.StringToHash ("265_6_(701-745)_ST_OTW_OFF");
	int hash266_7_751_795_ST_OTW_ON = Animator.StringToHash ("266_7_(751-795)_ST_OTW_ON");
	int hash267_3_801_845_ST_OTW_ON = Animator.StringToHash ("267_3_(801-845)_ST_OTW_ON");
	int hash268_4_851_895_ST_OTW_ON = Animator.StringToHash ("268_4_(851-895)_ST_OTW_ON");
	int hash269_1_901_945_ST_OTW_OFF = Animator.StringToHash ("269_1_(901-945)_ST_OTW_OFF");
	int hash270_5_951_995_ST_OTW_OFF = Animator.StringToHash ("270_5_(951-995)_ST_OTW_OFF");
	int hash271_8_1001_1045_ST_OTW_ON = Animator.StringToHash ("271_8_(1001-1045)_ST_OTW_ON");
	int hash272_12_1051_1095_ST_OTW_ON = Animator.StringToHash ("272_12_(1051-1095)_ST_OTW_ON");
	int hash273_11_1101_1145_ST_OTW_OFF = Animator.StringToHash ("273_11_(1101-1145)_ST_OTW_OFF");
	int hash274_9_1151_1195_ST_OTW_OFF = Animator.StringToHash ("274_9_(1151-1195)_ST_OTW_OFF");
	int hash275_1_1201_1245_ST_OTW_OFF = Animator.StringToHash ("275_1_(1201-1245)_ST_OTW_OFF");
	int hash276_3_1251_1295_ST_OTW_ON = Animator.StringToHash ("276_3_(1251-1295)_ST_OTW_ON");

	/// <summary>
	/// Labels 351 to 366, sixteen entries. The first four carry 10 as their second number, and the
	/// RTW and OTW tags alternate in a different pattern from the other ST groups.
	/// </summary>
	int hash351_10_1_45_ST_RTW_OFF = Animator.StringToHash ("351_10_(1-45)_ST_RTW_OFF");
	int hash352_10_51_95_ST_RTW_OFF = Animator.StringToHash ("352_10_(51-95)_ST_RTW_OFF");
	int hash353_10_101_145_ST_OTW_OFF = Animator.StringToHash ("353_10_(101-145)_ST_OTW_OFF");
	int hash354_10_151_195_ST_OTW_OFF = Animator.StringToHash ("354_10_(151-195)_ST_OTW_OFF");
	int hash355_6_201_245_ST_OTW_OFF = Animator.StringToHash ("355_6_(201-245)_ST_OTW_OFF");
	int hash356_5_251_295_ST_OTW_OFF = Animator.StringToHash ("356_5_(251-295)_ST_OTW_OFF");
	int hash357_6_301_345_ST_OTW_OFF = Animator.StringToHash ("357_6_(301-345)_ST_OTW_OFF");
	int hash358_7_351_395_ST_OTW_ON = Animator.StringToHash ("358_7_(351-395)_ST_OTW_ON");
	int hash359_5_401_445_ST_RTW_OFF = Animator.StringToHash ("359_5_(401-445)_ST_RTW_OFF");
	int hash360_6_451_495_ST_RTW_OFF = Animator.StringToHash ("360_6_(451-495)_ST_RTW_OFF");
	int hash361_7_501_545_ST_RTW_ON = Animator.StringToHash ("361_7_(501-545)_ST_RTW_ON");
	int hash362_6_551_595_ST_OTW_OFF = Animator.StringToHash ("362_6_(551-595)_ST_OTW_OFF");
	int hash363_6_601_645_ST_RTW_OFF = Animator.StringToHash ("363_6_(601-645)_ST_RTW_OFF");
	int hash364_7_651_695_ST_RTW_ON = Animator.StringToHash ("364_7_(651-695)_ST_RTW_ON");
	int hash365_5_701_745_ST_RTW_OFF = Animator.StringToHash ("365_5_(701-745)_ST_RTW_OFF");
	int hash366_5_751_795_ST_OTW_OFF = Animator.StringToHash ("366_5_(751-795)_ST_OTW_OFF");

	/// <summary>
	/// Labels 451 to 476 match the 51 group through 458 and then diverge in the second number. For
	/// example, 459 has 7 where 59 has 12, 461 has 5 where 61 has 9, and 472 has 7 where 72 has 12,
	/// so this group cannot be produced by copying the 51 group.
	/// </summary>
	int hash451_2_1_45_ST_RTW_OFF = Animator.StringToHash ("451_2_(1-45)_ST_RTW_OFF");
	int hash452_6_51_95_ST_RTW_OFF = Animator.StringToHash ("452_6_(51-95)_ST_RTW_OFF");
	int hash453_7_101_145_ST_RTW_ON = Animator.StringToHash ("453_7_(101-145)_ST_RTW_ON");
	int hash454_3_151_195_ST_RTW_ON = Animator.StringToHash ("454_3_(151-195)_ST_RTW_ON");
	int hash455_4_201_245_ST_RTW_ON = Animator.StringToHash ("455_4_(201-245)_ST_RTW_ON");
	int hash456_1_251_295_ST_RTW_OFF = Animator.StringToHash ("456_1_(251-295)_ST_RTW_OFF");
	int hash457_5_301_345_ST_RTW_OFF = Animator.StringToHash ("457_5_(301-345)_ST_RTW_OFF");
	int hash458_8_351_395_ST_RTW_ON = Animator.StringToHash ("458_8_(351-395)_ST_RTW_ON");
	int hash459_7_401_445_ST_RTW_ON = Animator.StringToHash ("459_7_(401-445)_ST_RTW_ON");
	int hash460_6_451_495_ST_RTW_OFF = Animator.StringToHash ("460_6_(451-495)_ST_RTW_OFF");
	int hash461_5_501_545_ST_RTW_OFF = Animator.StringToHash ("461_5_(501-545)_ST_RTW_OFF");
	int hash462_1_551_595_ST_RTW_OFF = Animator.StringToHash ("462_1_(551-595)_ST_RTW_OFF");
	int hash463_3_601_645_ST_RTW_ON = Animator.StringToHash ("463_3_(601-645)_ST_RTW_ON");
	int hash464_2_651_695_ST_OTW_OFF = Animator.StringToHash ("464_2_(651-695)_ST_OTW_OFF");
	int hash465_6_701_745_ST_OTW_OFF = Animator.StringToHash ("465_6_(701-745)_ST_OTW_OFF");
	int hash466_7_751_795_ST_OTW_ON = Animator.StringToHash ("466_7_(751-795)_ST_OTW_ON");
	int hash467_3_801_845_ST_OTW_ON = Animator.StringToHash ("467_3_(801-845)_ST_OTW_ON");
	int hash468_4_851_895_ST_OTW_ON = Animator.StringToHash ("468_4_(851-895)_ST_OTW_ON");
	int hash469_1_901_945_ST_OTW_OFF = Animator.StringToHash ("469_1_(901-945)_ST_OTW_OFF");
	int hash470_5_951_995_ST_OTW_OFF = Animator.StringToHash ("470_5_(951-995)_ST_OTW_OFF");
	int hash471_8_1001_1045_ST_OTW_ON = Animator.StringToHash ("471_8_(1001-1045)_ST_OTW_ON");
	int hash472_7_1051_1095_ST_OTW_ON = Animator.StringToHash ("472_7_(1051-1095)_ST_OTW_ON");
	int hash473_6_1101_1145_ST_OTW_OFF = Animator.StringToHash ("473_6_(1101-1145)_ST_OTW_OFF");
	int hash474_5_1151_1195_ST_OTW_OFF = Animator.StringToHash ("474_5_(1151-1195)_ST_OTW_OFF");
	int hash475_1_1201_1245_ST_OTW_OFF = Animator.StringToHash ("475_1_(1201-1245)_ST_OTW_OFF");
	int hash476_3_1251_1295_ST_OTW_ON = Animator.StringToHash ("476_3_(1251-1295)_ST_OTW_ON");


	/// <summary>
	/// Labels 501 to 533 form a sparse set of nineteen. Each entry copies the text after the
	/// leading number from the first-group entry five hundred lower (502 with 2, 533 with 33).
	/// Numbers such as 503, 505, 507 and 510 have neither a field nor a case.
	/// </summary>
	int hash501_2_1_35_SP_RTW_OFF = Animator.StringToHash ("501_2_(1-35)_SP_RTW_OFF");
	int hash502_3_51_85_SP_RTW_ON = Animator.StringToHash ("502_3_(51-85)_SP_RTW_ON");
	int hash504_2_151_185_SP_RTW_OFF = Animator.StringToHash ("504_2_(151-185)_SP_RTW_OFF");
	int hash506_1_251_285_SP_RTW_OFF = Animator.StringToHash ("506_1_(251-285)_SP_RTW_OFF");
	int hash508_2_351_385_SP_RTW_OFF = Animator.StringToHash ("508_2_(351-385)_SP_RTW_OFF");
	int hash509_2_401_435_SP_OTW_OFF = Animator.StringToHash ("509_2_(401-435)_SP_OTW_OFF");
	int hash511_3_501_535_SP_OTW_ON = Animator.StringToHash ("511_3_(501-535)_SP_OTW_ON");
	int hash513_4_601_635_SP_OTW_ON = Animator.StringToHash ("513_4_(601-635)_SP_OTW_ON");
	int hash515_3_701_735_SP_OTW_ON = Animator.StringToHash ("515_3_(701-735)_SP_OTW_ON");
	int hash519_4_901_935_SP_RTW_ON = Animator.StringToHash ("519_4_(901-935)_SP_RTW_ON");
	int hash520_1_951_985_SP_OTW_OFF = Animator.StringToHash ("520_1_(951-985)_SP_OTW_OFF");
	int hash522_6_1051_1085_SP_RTW_OFF = Animator.StringToHash ("522_6_(1051-1085)_SP_RTW_OFF");
	int hash524_7_1151_1185_SP_RTW_ON = Animator.StringToHash ("524_7_(1151-1185)_SP_RTW_ON");
	int hash527_7_1301_1335_SP_OTW_ON = Animator.StringToHash ("527_7_(1301-1335)_SP_OTW_ON");
	int hash529_6_1401_1435_SP_OTW_OFF = Animator.StringToHash ("529_6_(1401-1435)_SP_OTW_OFF");
	int hash530_7_1451_1485_SP_OTW_ON = Animator.StringToHash ("530_7_(1451-1485)_SP_OTW_ON");
	int hash531_4_1501_1535_SP_RTW_ON = Animator.StringToHash ("531_4_(1501-1535)_SP_RTW_ON");
	int hash532_3_1551_1585_SP_RTW_ON = Animator.StringToHash ("532_3_(1551-1585)_SP_RTW_ON");
	int hash533_3_1601_1635_SP_OTW_ON = Animator.StringToHash ("533_3_(1601-1635)_SP_OTW_ON");

	/// <summary>
	/// Labels 601 to 604 pair the SP tag with forty-five-wide ranges, unlike the other SP groups.
	/// </summary>
	int hash601_7_1_45_SP_RTW_ON = Animator.StringToHash ("601_7_(1-45)_SP_RTW_ON");
	int hash602_6_51_95_SP_RTW_OFF = Animator.StringToHash ("602_6_(51-95)_SP_RTW_OFF");
	int hash603_3_101_145_SP_RTW_ON = Animator.StringToHash ("603_3_(101-145)_SP_RTW_ON");
	int hash604_2_151_195_SP_RTW_OFF = Animator.StringToHash ("604_2_(151-195)_SP_RTW_OFF");

	/// <summary>
	/// Labels 551 to 554 carry the same second numbers, ranges and ON/OFF tags as 601 to 604, with
	/// ST in place of SP. They are declared after the 600 group, and the switch keeps that order.
	/// Order has no effect on matching, because every case label is a distinct constant.
	/// </summary>
	int hash551_7_1_45_ST_RTW_ON = Animator.StringToHash ("551_7_(1-45)_ST_RTW_ON");
	int hash552_6_51_95_ST_RTW_OFF = Animator.StringToHash ("552_6_(51-95)_ST_RTW_OFF");
	int hash553_3_101_145_ST_RTW_ON = Animator.StringToHash ("553_3_(101-145)_ST_RTW_ON");
	int hash554_2_151_195_ST_RTW_OFF = Animator.StringToHash ("554_2_(151-195)_ST_RTW_OFF");
	/// <summary>
	/// Holds the trigger id chosen by the most recent show and is never cleared. The switch has no
	/// default branch. A delivery number without a case therefore keeps the previous call's id, or
	/// the int default of zero on the first call, and that value still goes to SetTrigger.
	/// </summary>
	int deliveryNumberHash;
	/// <summary>
	/// Public, but overwritten from FullGameManager.instance every time showBounceIndicator passes
	/// its guard. A value set in the Inspector or by other code lasts only until the next show.
	/// </summary>
	public int deliveryNumber;
	/// <summary>
	/// Guard flag. showBounceIndicator sets it to true, and within this class only
	/// resetBounceIndicator sets it back to false. Show calls between a show and its reset do
	/// nothing, so they cannot take a second item. The flag is public, so other code can also
	/// change it.
	/// </summary>
	public bool isBounceIndicatorActive;

	// Use this for initialization
	void Start ()
	{
	}

	/// <summary>
	/// Uses the assist once. The steps run in a fixed order: set the flag, show the notification,
	/// read the delivery number, activate this GameObject, select the hash, fire the trigger, take
	/// one item, then report the event. Example: with the flag false and
	/// FullGameManager.instance.deliveryNumber at 102, the switch stores hash102_3_51_85_SP_RTW_ON.
	/// The trigger with that name fires, the store balance drops by one, and the count label shows
	/// the new value.
	/// </summary>
	public void showBounceIndicator(){
		// Returns immediately while an earlier show has not been reset. This is the only check
		// before the store balance is reduced.
		if(isBounceIndicatorActive==false){
			// Set before any other work, so a show call made from inside the notification or event
			// code below would stop at the guard instead of taking a second item.
			isBounceIndicatorActive = true;

			// Runs before the delivery number is read, so the notification appears even when the
			// number turns out to have no matching case.
			FullGameUI.instance.showPowerupActivatedNotification (1);
			// Read fresh on each show instead of being cached, so the chosen trigger reflects the
			// game manager's value at the moment of use.
			deliveryNumber = FullGameManager.instance.deliveryNumber;
			// Activated before SetTrigger. If anim sits on this object or one of its children,
			// activating it afterwards would hand the trigger to an Animator on an inactive
			// object.
			this.gameObject.SetActive (true);

			// Maps the delivery number to its trigger id. Each label must be unique, or the file
			// will not compile. Because there is no default, numbers outside the listed sets leave
			// deliveryNumberHash as it was. These include zero, negatives, 34 to 50, 77 to 100,
			// 134 to 150, 177 to 200, 224 to 250, 317, 341 to 350, 367 to 450, the odd gaps among
			// 501 to 533, and anything above 604.
			switch (deliveryNumber)
			{
			// Cases 1 to 33; each assigns the field whose name starts with the same number.
			case 1:
				deliveryNumberHash = hash1_2_1_35_SP_RTW_OFF;
				break;
			case 2:
				deliveryNumberHash = hash2_3_51_85_SP_RTW_ON;
				break;
			case 3:
				deliveryNumberHash = hash3_3_101_135_SP_RTW_ON;
				break;
			case 4:
				deliveryNumberHash = hash4_2_151_185_SP_RTW_OFF;
				break;
			case 5:
				deliveryNumberHash = hash5_3_201_235_SP_RTW_ON;
				break;
			case 6:
				deliveryNumberHash = hash6_1_251_285_SP_RTW_OFF;
				break;
			case 7:
				deliveryNumberHash = hash7_3_301_335_SP_RTW_ON;
				break;
			case 8:
				deliveryNumberHash = hash8_2_351_385_SP_RTW_OFF;
				break;
			case 9:
				deliveryNumberHash = hash9_2_401_435_SP_OTW_OFF;
				break;
			case 10:
				deliveryNumberHash = hash10_3_451_485_SP_OTW_ON;
				break;
			case 11:
				deliveryNumberHash = hash11_3_501_535_SP_OTW_ON;
				break;
			case 12:
				deliveryNumberHash = hash12_2_551_585_SP_OTW_OFF;
				break;
			case 13:
				deliveryNumberHash = hash13_4_601_635_SP_OTW_ON;
				break;
			case 14:
				deliveryNumberHash = hash14_1_651_685_SP_OTW_OFF;
				break;
			case 15:
				deliveryNumberHash = hash15_3_701_735_SP_OTW_ON;
				break;
			case 16:
				deliveryNumberHash = hash16_2_751_785_SP_OTW_OFF;
				break;
			case 17:
				deliveryNumberHash = hash17_1_801_835_SP_OTW_OFF;
				break;
			case 18:
				deliveryNumberHash = hash18_3_851_885_SP_OTW_ON;
				break;
			case 19:
				deliveryNumberHash = hash19_4_901_935_SP_RTW_ON;
				break;
			case 20:
				deliveryNumberHash = hash20_1_951_985_SP_OTW_OFF;
				break;
			case 21:
				deliveryNumberHash = hash21_7_1001_1035_SP_RTW_ON;
				break;
			case 22:
				deliveryNumberHash = hash22_6_1051_1085_SP_RTW_OFF;
				break;
			case 23:
				deliveryNumberHash = hash23_6_1101_1135_SP_RTW_OFF;
				break;
			case 24:
				deliveryNumberHash = hash24_7_1151_1185_SP_RTW_ON;
				break;
			case 25:
				deliveryNumberHash = hash25_6_1201_1235_SP_RTW_OFF;
				break;
			case 26:
				deliveryNumberHash = hash26_6_1251_1285_SP_OTW_OFF;
				break;
			case 27:
				deliveryNumberHash = hash27_7_1301_1335_SP_OTW_ON;
				break;
			case 28:
				deliveryNumberHash = hash28_7_1351_1385_SP_OTW_ON;
				break;
			case 29:
				deliveryNumberHash = hash29_6_1401_1435_SP_OTW_OFF;
				break;
			case 30:
				deliveryNumberHash = hash30_7_1451_1485_SP_OTW_ON;
				break;
			case 31:
				deliveryNumberHash = hash31_4_1501_1535_SP_RTW_ON;
				break;
			case 32:
				deliveryNumberHash = hash32_3_1551_1585_SP_RTW_ON;
				break;
			case 33:
				deliveryNumberHash = hash33_3_1601_1635_SP_OTW_ON;
				break;


			// Cases 101 to 133, following the same one-to-one naming.
			case 101:
				deliveryNumberHash = hash101_2_1_35_SP_RTW_OFF;
				break;
			case 102:
				deliveryNumberHash = hash102_3_51_85_SP_RTW_ON;
				break;
			case 103:
				deliveryNumberHash = hash103_3_101_135_SP_RTW_ON;
				break;
			case 104:
				deliveryNumberHash = hash104_2_151_185_SP_RTW_OFF;
				break;
			case 105:
				deliveryNumberHash = hash105_3_201_235_SP_RTW_ON;
				break;
			case 106:
				deliveryNumberHash = hash106_1_251_285_SP_RTW_OFF;
				break;
			case 107:
				deliveryNumberHash = hash107_3_301_335_SP_RTW_ON;
				break;
			case 108:
				deliveryNumberHash = hash108_2_351_385_SP_RTW_OFF;
				break;
			case 109:
				deliveryNumberHash = hash109_2_401_435_SP_OTW_OFF;
				break;
			case 110:
				deliveryNumberHash = hash110_3_451_485_SP_OTW_ON;
				break;
			case 111:
				deliveryNumberHash = hash111_3_501_535_SP_OTW_ON;
				break;
			case 112:
				deliveryNumberHash = hash112_2_551_585_SP_OTW_OFF;
				break;
			case 113:
				deliveryNumberHash = hash113_4_601_635_SP_OTW_ON;
				break;
			case 114:
				deliveryNumberHash = hash114_1_651_685_SP_OTW_OFF;
				break;
			case 115:
				deliveryNumberHash = hash115_3_701_735_SP_OTW_ON;
				break;
			case 116:
				deliveryNumberHash = hash116_2_751_785_SP_OTW_OFF;
				break;
			case 117:
				deliveryNumberHash = hash117_1_801_835_SP_OTW_OFF;
				break;
			case 118:
				deliveryNumberHash = hash118_3_851_885_SP_OTW_ON;
				break;
			case 119:
				deliveryNumberHash = hash119_4_901_935_SP_RTW_ON;
				break;
			case 120:
				deliveryNumberHash = hash120_1_951_985_SP_OTW_OFF;
				break;
			case 121:
				deliveryNumberHash = hash121_7_1001_1035_SP_RTW_ON;
				break;
			case 122:
				deliveryNumberHash = hash122_6_1051_1085_SP_RTW_OFF;
				break;
			case 123:
				deliveryNumberHash = hash123_6_1101_1135_SP_RTW_OFF;
				break;
			case 124:
				deliveryNumberHash = hash124_7_1151_1185_SP_RTW_ON;
				break;
			case 125:
				deliveryNumberHash = hash125_6_1201_1235_SP_RTW_OFF;
				break;
			case 126:
				deliveryNumberHash = hash126_6_1251_1285_SP_OTW_OFF;
				break;
			case 127:
				deliveryNumberHash = hash127_7_1301_1335_SP_OTW_ON;
				break;
			case 128:
				deliveryNumberHash = hash128_7_1351_1385_SP_OTW_ON;
				break;
			case 129:
				deliveryNumberHash = hash129_6_1401_1435_SP_OTW_OFF;
				break;
			case 130:
				deliveryNumberHash = hash130_7_1451_1485_SP_OTW_ON;
				break;
			case 131:
				deliveryNumberHash = hash131_4_1501_1535_SP_RTW_ON;
				break;
			case 132:
				deliveryNumberHash = hash132_3_1551_1585_SP_RTW_ON;
				break;
			case 133:
				deliveryNumberHash = hash133_3_1601_1635_SP_OTW_ON;
				break;

			// Cases 201 to 223; numbers from 224 to 250 reach no case.
			case 201:
				deliveryNumberHash = hash201_3_1_35_SP_RTW_ON;
				break;
			case 202:
				deliveryNumberHash = hash202_2_51_85_SP_RTW_OFF;
				break;
			case 203:
				deliveryNumberHash = hash203_3_101_135_SP_RTW_ON;
				break;
			case 204:
				deliveryNumberHash = hash204_7_151_185_SP_RTW_ON;
				break;
			case 205:
				deliveryNumberHash = hash205_1_201_235_SP_RTW_OFF;
				break;
			case 206:
				deliveryNumberHash = hash206_3_251_285_SP_OTW_ON;
				break;
			case 207:
				deliveryNumberHash = hash207_2_301_335_SP_OTW_OFF;
				break;
			case 208:
				deliveryNumberHash = hash208_3_351_385_SP_OTW_ON;
				break;
			case 209:
				deliveryNumberHash = hash209_1_401_435_SP_OTW_OFF;
				break;
			case 210:
				deliveryNumberHash = hash210_2_451_485_SP_OTW_OFF;
				break;
			case 211:
				deliveryNumberHash = hash211_2_501_535_SP_OTW_OFF;
				break;
			case 212:
				deliveryNumberHash = hash212_6_551_585_SP_OTW_OFF;
				break;
			case 213:
				deliveryNumberHash = hash213_3_601_635_SP_RTW_ON;
				break;
			case 214:
				deliveryNumberHash = hash214_5_651_685_SP_OTW_OFF;
				break;
			case 215:
				deliveryNumberHash = hash215_7_701_735_SP_RTW_ON;
				break;
			case 216:
				deliveryNumberHash = hash216_6_751_785_SP_RTW_OFF;
				break;
			case 217:
				deliveryNumberHash = hash217_5_801_835_SP_RTW_OFF;
				break;
			case 218:
				deliveryNumberHash = hash218_5_851_885_SP_RTW_OFF;
				break;
			case 219:
				deliveryNumberHash = hash219_6_901_935_SP_RTW_OFF;
				break;
			case 220:
				deliveryNumberHash = hash220_6_951_985_SP_OTW_OFF;
				break;
			case 221:
				deliveryNumberHash = hash221_7_1001_1035_SP_OTW_ON;
				break;
			case 222:
				deliveryNumberHash = hash222_5_1051_1085_SP_OTW_OFF;
				break;
			case 223:
				deliveryNumberHash = hash223_2_1101_1135_SP_OTW_OFF;
				break;

			// Cases 301 to 340, listed in ascending order except that 317 is absent.
			case 301:
				deliveryNumberHash = hash301_2_1_35_SP_RTW_OFF;
				break;
			case 302:
				deliveryNumberHash = hash302_6_51_85_SP_RTW_OFF;
				break;
			case 303:
				deliveryNumberHash = hash303_7_101_135_SP_RTW_ON;
				break;
			case 304:
				deliveryNumberHash = hash304_3_151_185_SP_RTW_ON;
				break;
			case 305:
				deliveryNumberHash = hash305_4_201_235_SP_RTW_ON;
				break;
			case 306:
				deliveryNumberHash = hash306_1_251_285_SP_RTW_OFF;
				break;
			case 307:
				deliveryNumberHash = hash307_5_301_335_SP_RTW_OFF;
				break;
			case 308:
				deliveryNumberHash = hash308_1_351_385_SP_RTW_OFF;
				break;
			case 309:
				deliveryNumberHash = hash309_3_401_435_SP_RTW_ON;
				break;
			case 310:
				deliveryNumberHash = hash310_2_451_485_SP_OTW_OFF;
				break;
			case 311:
				deliveryNumberHash = hash311_6_501_535_SP_OTW_OFF;
				break;
			case 312:
				deliveryNumberHash = hash312_7_551_585_SP_OTW_ON;
				break;
			case 313:
				deliveryNumberHash = hash313_3_601_635_SP_OTW_ON;
				break;
			case 314:
				deliveryNumberHash = hash314_4_651_685_SP_OTW_ON;
				break;
			case 315:
				deliveryNumberHash = hash315_1_701_735_SP_OTW_OFF;
				break;
			case 316:
				deliveryNumberHash = hash316_5_751_785_SP_OTW_OFF;
				break;
			// The labels jump from 316 to 318 here, matching the fields.
			case 318:
				deliveryNumberHash = hash318_1_851_885_SP_OTW_OFF;
				break;
			case 319:
				deliveryNumberHash = hash319_3_901_935_SP_OTW_ON;
				break;
			case 320:
				deliveryNumberHash = hash320_2_951_985_SP_RTW_OFF;
				break;
			case 321:
				deliveryNumberHash = hash321_6_1001_1035_SP_RTW_OFF;
				break;
			case 322:
				deliveryNumberHash = hash322_7_1051_1085_SP_RTW_ON;
				break;
			case 323:
				deliveryNumberHash = hash323_3_1101_1135_SP_RTW_ON;
				break;
			case 324:
				deliveryNumberHash = hash324_4_1151_1185_SP_RTW_ON;
				break;
			case 325:
				deliveryNumberHash = hash325_3_1201_1235_SP_OTW_ON;
				break;
			case 326:
				deliveryNumberHash = hash326_5_1251_1285_SP_OTW_OFF;
				break;
			case 327:
				deliveryNumberHash = hash327_6_1301_1335_SP_RTW_OFF;
				break;
			case 328:
				deliveryNumberHash = hash328_6_1351_1385_SP_OTW_OFF;
				break;
			case 329:
				deliveryNumberHash = hash329_7_1401_1435_SP_OTW_ON;
				break;
			case 330:
				deliveryNumberHash = hash330_3_1451_1485_SP_RTW_ON;
				break;
			case 331:
				deliveryNumberHash = hash331_2_1501_1535_SP_OTW_OFF;
				break;
			case 332:
				deliveryNumberHash = hash332_3_1551_1585_SP_OTW_ON;
				break;
			case 333:
				deliveryNumberHash = hash333_4_1601_1635_SP_OTW_ON;
				break;
			case 334:
				deliveryNumberHash = hash334_1_1651_1685_SP_OTW_OFF;
				break;
			case 335:
				deliveryNumberHash = hash335_3_1701_1735_SP_OTW_ON;
				break;
			case 336:
				deliveryNumberHash = hash336_7_1751_1785_SP_RTW_ON;
				break;
			case 337:
				deliveryNumberHash = hash337_6_1801_1835_SP_RTW_OFF;
				break;
			case 338:
				deliveryNumberHash = hash338_6_1851_1885_SP_OTW_OFF;
				break;
			case 339:
				deliveryNumberHash = hash339_7_1901_1935_SP_OTW_ON;
				break;
			case 340:
				deliveryNumberHash = hash340_6_1951_1985_SP_OTW_OFF;
				break;

			// The ST groups start here with 51 to 76. They sit after the 300s in the source but
			// match exactly as if they came first.
			case 51:
				deliveryNumberHash = hash51_2_1_45_ST_RTW_OFF;
				break;
			case 52:
				deliveryNumberHash = hash52_6_51_95_ST_RTW_OFF;
				break;
			case 53:
				deliveryNumberHash = hash53_7_101_145_ST_RTW_ON;
				break;
			case 54:
				deliveryNumberHash = hash54_3_151_195_ST_RTW_ON;
				break;
			case 55:
				deliveryNumberHash = hash55_4_201_245_ST_RTW_ON;
				break;
			case 56:
				deliveryNumberHash = hash56_1_251_295_ST_RTW_OFF;
				break;
			case 57:
				deliveryNumberHash = hash57_5_301_345_ST_RTW_OFF;
				break;
			case 58:
				deliveryNumberHash = hash58_8_351_395_ST_RTW_ON;
				break;
			case 59:
				deliveryNumberHash = hash59_12_401_445_ST_RTW_ON;
				break;
			case 60:
				deliveryNumberHash = hash60_11_451_495_ST_RTW_OFF;
				break;
			case 61:
				deliveryNumberHash = hash61_9_501_545_ST_RTW_OFF;
				break;
			case 62:
				deliveryNumberHash = hash62_1_551_595_ST_RTW_OFF;
				break;
			case 63:
				deliveryNumberHash = hash63_3_601_645_ST_RTW_ON;
				break;
			case 64:
				deliveryNumberHash = hash64_2_651_695_ST_OTW_OFF;
				break;
			case 65:
				deliveryNumberHash = hash65_6_701_745_ST_OTW_OFF;
				break;
			case 66:
				deliveryNumberHash = hash66_7_751_795_ST_OTW_ON;
				break;
			case 67:
				deliveryNumberHash = hash67_3_801_845_ST_OTW_ON;
				break;
			case 68:
				deliveryNumberHash = hash68_4_851_895_ST_OTW_ON;
				break;
			case 69:
				deliveryNumberHash = hash69_1_901_945_ST_OTW_OFF;
				break;
			case 70:
				deliveryNumberHash = hash70_5_951_995_ST_OTW_OFF;
				break;
			case 71:
				deliveryNumberHash = hash71_8_1001_1045_ST_OTW_ON;
				break;
			case 72:
				deliveryNumberHash = hash72_12_1051_1095_ST_OTW_ON;
				break;
			case 73:
				deliveryNumberHash = hash73_11_1101_1145_ST_OTW_OFF;
				break;
			case 74:
				deliveryNumberHash = hash74_9_1151_1195_ST_OTW_OFF;
				break;
			case 75:
				deliveryNumberHash = hash75_1_1201_1245_ST_OTW_OFF;
				break;
			case 76:
				deliveryNumberHash = hash76_3_1251_1295_ST_OTW_ON;
				break;

			// Cases 151 to 176, one per field of that group.
			case 151:
				deliveryNumberHash = hash151_2_1_45_ST_RTW_OFF;
				break;
			case 152:
				deliveryNumberHash = hash152_6_51_95_ST_RTW_OFF;
				break;
			case 153:
				deliveryNumberHash = hash153_7_101_145_ST_RTW_ON;
				break;
			case 154:
				deliveryNumberHash = hash154_3_151_195_ST_RTW_ON;
				break;
			case 155:
				deliveryNumberHash = hash155_4_201_245_ST_RTW_ON;
				break;
			case 156:
				deliveryNumberHash = hash156_1_251_295_ST_RTW_OFF;
				break;
			case 157:
				deliveryNumberHash = hash157_5_301_345_ST_RTW_OFF;
				break;
			case 158:
				deliveryNumberHash = hash158_8_351_395_ST_RTW_ON;
				break;
			case 159:
				deliveryNumberHash = hash159_12_401_445_ST_RTW_ON;
				break;
			case 160:
				deliveryNumberHash = hash160_11_451_495_ST_RTW_OFF;
				break;
			case 161:
				deliveryNumberHash = hash161_9_501_545_ST_RTW_OFF;
				break;
			case 162:
				deliveryNumberHash = hash162_1_551_595_ST_RTW_OFF;
				break;
			case 163:
				deliveryNumberHash = hash163_3_601_645_ST_RTW_ON;
				break;
			case 164:
				deliveryNumberHash = hash164_2_651_695_ST_OTW_OFF;
				break;
			case 165:
				deliveryNumberHash = hash165_6_701_745_ST_OTW_OFF;
				break;
			case 166:
				deliveryNumberHash = hash166_7_751_795_ST_OTW_ON;
				break;
			case 167:
				deliveryNumberHash = hash167_3_801_845_ST_OTW_ON;
				break;
			case 168:
				deliveryNumberHash = hash168_4_851_895_ST_OTW_ON;
				break;
			case 169:
				deliveryNumberHash = hash169_1_901_945_ST_OTW_OFF;
				break;
			case 170:
				deliveryNumberHash = hash170_5_951_995_ST_OTW_OFF;
				break;
			case 171:
				deliveryNumberHash = hash171_8_1001_1045_ST_OTW_ON;
				break;
			case 172:
				deliveryNumberHash = hash172_12_1051_1095_ST_OTW_ON;
				break;
			case 173:
				deliveryNumberHash = hash173_11_1101_1145_ST_OTW_OFF;
				break;
			case 174:
				deliveryNumberHash = hash174_9_1151_1195_ST_OTW_OFF;
				break;
			case 175:
				deliveryNumberHash = hash175_1_1201_1245_ST_OTW_OFF;
				break;
			case 176:
				deliveryNumberHash = hash176_3_1251_1295_ST_OTW_ON;
				break;


			// Cases 251 to 276, one per field of that group.
			case 251:
				deliveryNumberHash = hash251_2_1_45_ST_RTW_OFF;
				break;
			case 252:
				deliveryNumberHash = hash252_6_51_95_ST_RTW_OFF;
				break;
			case 253:
				deliveryNumberHash = hash253_7_101_145_ST_RTW_ON;
				break;
			case 254:
				deliveryNumberHash = hash254_3_151_195_ST_RTW_ON;
				break;
			case 255:
				deliveryNumberHash = hash255_4_201_245_ST_RTW_ON;
				break;
			case 256:
				deliveryNumberHash = hash256_1_251_295_ST_RTW_OFF;
				break;
			case 257:
				deliveryNumberHash = hash257_5_301_345_ST_RTW_OFF;
				break;
			case 258:
				deliveryNumberHash = hash258_8_351_395_ST_RTW_ON;
				break;
			case 259:
				deliveryNumberHash = hash259_12_401_445_ST_RTW_ON;
				break;
			case 260:
				deliveryNumberHash = hash260_11_451_495_ST_RTW_OFF;
				break;
			case 261:
				deliveryNumberHash = hash261_9_501_545_ST_RTW_OFF;
				break;
			case 262:
				deliveryNumberHash = hash262_1_551_595_ST_RTW_OFF;
				break;
			case 263:
				deliveryNumberHash = hash263_3_601_645_ST_RTW_ON;
				break;
			case 264:
				deliveryNumberHash = hash264_2_651_695_ST_OTW_OFF;
				break;
			case 265:
				deliveryNumberHash = hash265_6_701_745_ST_OTW_OFF;
				break;
			case 266:
				deliveryNumberHash = hash266_7_751_795_ST_OTW_ON;
				break;
			case 267:
				deliveryNumberHash = hash267_3_801_845_ST_OTW_ON;
				break;
			case 268:
				deliveryNumberHash = hash268_4_851_895_ST_OTW_ON;
				break;
			case 269:
				deliveryNumberHash = hash269_1_901_945_ST_OTW_OFF;
				break;
			case 270:
				deliveryNumberHash = hash270_5_951_995_ST_OTW_OFF;
				break;
			case 271:
				deliveryNumberHash = hash271_8_1001_1045_ST_OTW_ON;
				break;
			case 272:
				deliveryNumberHash = hash272_12_1051_1095_ST_OTW_ON;
				break;
			case 273:
				deliveryNumberHash = hash273_11_1101_1145_ST_OTW_OFF;
				break;
			case 274:
				deliveryNumberHash = hash274_9_1151_1195_ST_OTW_OFF;
				break;
			case 275:
				deliveryNumberHash = hash275_1_1201_1245_ST_OTW_OFF;
				break;
			case 276:
				deliveryNumberHash = hash276_3_1251_1295_ST_OTW_ON;
				break;

			// Cases 351 to 366; nothing from 367 to 450 matches.
			case 351:
				deliveryNumberHash = hash351_10_1_45_ST_RTW_OFF;
				break;
			case 352:
				deliveryNumberHash = hash352_10_51_95_ST_RTW_OFF;
				break;
			case 353:
				deliveryNumberHash = hash353_10_101_145_ST_OTW_OFF;
				break;
			case 354:
				deliveryNumberHash = hash354_10_151_195_ST_OTW_OFF;
				break;
			case 355:
				deliveryNumberHash = hash355_6_201_245_ST_OTW_OFF;
				break;
			case 356:
				deliveryNumberHash = hash356_5_251_295_ST_OTW_OFF;
				break;
			case 357:
				deliveryNumberHash = hash357_6_301_345_ST_OTW_OFF;
				break;
			case 358:
				deliveryNumberHash = hash358_7_351_395_ST_OTW_ON;
				break;
			case 359:
				deliveryNumberHash = hash359_5_401_445_ST_RTW_OFF;
				break;
			case 360:
				deliveryNumberHash = hash360_6_451_495_ST_RTW_OFF;
				break;
			case 361:
				deliveryNumberHash = hash361_7_501_545_ST_RTW_ON;
				break;
			case 362:
				deliveryNumberHash = hash362_6_551_595_ST_OTW_OFF;
				break;
			case 363:
				deliveryNumberHash = hash363_6_601_645_ST_RTW_OFF;
				break;
			case 364:
				deliveryNumberHash = hash364_7_651_695_ST_RTW_ON;
				break;
			case 365:
				deliveryNumberHash = hash365_5_701_745_ST_RTW_OFF;
				break;
			case 366:
				deliveryNumberHash = hash366_5_751_795_ST_OTW_OFF;
				break;

			// Cases 451 to 476, one per field of that group.
			case 451:
				deliveryNumberHash = hash451_2_1_45_ST_RTW_OFF;
				break;
			case 452:
				deliveryNumberHash = hash452_6_51_95_ST_RTW_OFF;
				break;
			case 453:
				deliveryNumberHash = hash453_7_101_145_ST_RTW_ON;
				break;
			case 454:
				deliveryNumberHash = hash454_3_151_195_ST_RTW_ON;
				break;
			case 455:
				deliveryNumberHash = hash455_4_201_245_ST_RTW_ON;
				break;
			case 456:
				deliveryNumberHash = hash456_1_251_295_ST_RTW_OFF;
				break;
			case 457:
				deliveryNumberHash = hash457_5_301_345_ST_RTW_OFF;
				break;
			case 458:
				deliveryNumberHash = hash458_8_351_395_ST_RTW_ON;
				break;
			case 459:
				deliveryNumberHash = hash459_7_401_445_ST_RTW_ON;
				break;
			case 460:
				deliveryNumberHash = hash460_6_451_495_ST_RTW_OFF;
				break;
			case 461:
				deliveryNumberHash = hash461_5_501_545_ST_RTW_OFF;
				break;
			case 462:
				deliveryNumberHash = hash462_1_551_595_ST_RTW_OFF;
				break;
			case 463:
				deliveryNumberHash = hash463_3_601_645_ST_RTW_ON;
				break;
			case 464:
				deliveryNumberHash = hash464_2_651_695_ST_OTW_OFF;
				break;
			case 465:
				deliveryNumberHash = hash465_6_701_745_ST_OTW_OFF;
				break;
			case 466:
				deliveryNumberHash = hash466_7_751_795_ST_OTW_ON;
				break;
			case 467:
				deliveryNumberHash = hash467_3_801_845_ST_OTW_ON;
				break;
			case 468:
				deliveryNumberHash = hash468_4_851_895_ST_OTW_ON;
				break;
			case 469:
				deliveryNumberHash = hash469_1_901_945_ST_OTW_OFF;
				break;
			case 470:
				deliveryNumberHash = hash470_5_951_995_ST_OTW_OFF;
				break;
			case 471:
				deliveryNumberHash = hash471_8_1001_1045_ST_OTW_ON;
				break;
			case 472:
				deliveryNumberHash = hash472_7_1051_1095_ST_OTW_ON;
				break;
			case 473:
				deliveryNumberHash = hash473_6_1101_1145_ST_OTW_OFF;
				break;
			case 474:
				deliveryNumberHash = hash474_5_1151_1195_ST_OTW_OFF;
				break;
			case 475:
				deliveryNumberHash = hash475_1_1201_1245_ST_OTW_OFF;
				break;
			case 476:
				deliveryNumberHash = hash476_3_1251_1295_ST_OTW_ON;
				break;

			// Sparse cases between 501 and 533. Only numbers that have a field appear, so for
			// example 503 or 510 keep whatever hash the previous show stored.
			case 501:
				deliveryNumberHash = hash501_2_1_35_SP_RTW_OFF;
				break;
			case 502:
				deliveryNumberHash = hash502_3_51_85_SP_RTW_ON;
				break;
			case 504:
				deliveryNumberHash = hash504_2_151_185_SP_RTW_OFF;
				break;
			case 506:
				deliveryNumberHash = hash506_1_251_285_SP_RTW_OFF;
				break;
			case 508:
				deliveryNumberHash = hash508_2_351_385_SP_RTW_OFF;
				break;
			case 509:
				deliveryNumberHash = hash509_2_401_435_SP_OTW_OFF;
				break;
			case 511:
				deliveryNumberHash = hash511_3_501_535_SP_OTW_ON;
				break;
			case 513:
				deliveryNumberHash = hash513_4_601_635_SP_OTW_ON;
				break;
			case 515:
				deliveryNumberHash = hash515_3_701_735_SP_OTW_ON;
				break;
			case 519:
				deliveryNumberHash = hash519_4_901_935_SP_RTW_ON;
				break;
			case 520:
				deliveryNumberHash = hash520_1_951_985_SP_OTW_OFF;
				break;
			case 522:
				deliveryNumberHash = hash522_6_1051_1085_SP_RTW_OFF;
				break;
			case 524:
				deliveryNumberHash = hash524_7_1151_1185_SP_RTW_ON;
				break;
			case 527:
				deliveryNumberHash = hash527_7_1301_1335_SP_OTW_ON;
				break;
			case 529:
				deliveryNumberHash = hash529_6_1401_1435_SP_OTW_OFF;
				break;
			case 530:
				deliveryNumberHash = hash530_7_1451_1485_SP_OTW_ON;
				break;
			case 531:
				deliveryNumberHash = hash531_4_1501_1535_SP_RTW_ON;
				break;
			case 532:
				deliveryNumberHash = hash532_3_1551_1585_SP_RTW_ON;
				break;
			case 533:
				deliveryNumberHash = hash533_3_1601_1635_SP_OTW_ON;
				break;


			// Cases 601 to 604, the highest labels in the switch.
			case 601:
				deliveryNumberHash = hash601_7_1_45_SP_RTW_ON;
				break;
			case 602:
				deliveryNumberHash = hash602_6_51_95_SP_RTW_OFF;
				break;
			case 603:
				deliveryNumberHash = hash603_3_101_145_SP_RTW_ON;
				break;
			case 604:
				deliveryNumberHash = hash604_2_151_195_SP_RTW_OFF;
				break;


			// Cases 551 to 554, the last labels. Any other value ends the switch without an
			// assignment.
			case 551:
				deliveryNumberHash = hash551_7_1_45_ST_RTW_ON;
				break;
			case 552:
				deliveryNumberHash = hash552_6_51_95_ST_RTW_OFF;
				break;
			case 553:
				deliveryNumberHash = hash553_3_101_145_ST_RTW_ON;
				break;
			case 554:
				deliveryNumberHash = hash554_2_151_195_ST_RTW_OFF;
				break;
			}

			// Fires the chosen trigger. This call runs even when the switch matched nothing, in
			// which case it receives the previous call's id or zero.
			anim.SetTrigger(deliveryNumberHash); //Run the animation
			// Takes the item only after the trigger is set. The balance change, the active sprites
			// and the refreshed label all happen before the event below is reported.
			consumeBounceIndicator();
			// Reported last, after the store balance already includes this use, so anything that
			// reads the balance in response sees the reduced value.
			powerupManager_UI.event_Powerup("Bounce_assist");
		}
	}

	/// <summary>
	/// Undoes a show. It hides this object, reopens the guard, refreshes the count and chooses the
	/// button state from the remaining balance. Example: starting with two items, a show leaves
	/// one, and reset finds 1 &gt; 0 and restores the normal, clickable button. Starting with one
	/// item, the show leaves zero, and reset disables the button through
	/// deactivateBounceIndicatorUI. Calling reset without an earlier show still runs every step and
	/// simply brings the UI back in line with the store.
	/// </summary>
	public void resetBounceIndicator(){
		// Hiding the object also disables an Animator on it or its children, so an animation
		// started by the trigger does not carry on into the next show.
		this.gameObject.SetActive (false);
		// Cleared here and nowhere else in this class; until this runs, showBounceIndicator
		// ignores every call.
		isBounceIndicatorActive = false;

		// Refreshed before the branch, so the number shown and the balance tested below both come
		// from the store at effectively the same moment.
		updateBounceIndicatorCount ();
		// A balance of zero or less takes the else branch.
		if(StoreManager.GetBalance(StoreManager.BOUNCE_ASSIST_ITEM_ID)>0){
			// Replaces the active sprites set in consumeBounceIndicator with the normal ones and
			// makes the button clickable again.
			bounceIndicatorNormalState ();
		}
		else{
			// Normal sprites with a disabled button, because no item remains to use.
			deactivateBounceIndicatorUI ();
		}
	}

	/// <summary>
	/// UI references assigned in the Inspector. The setters below use them without null checks, so
	/// any that are unset throw as soon as the matching method runs.
	/// </summary>
	public Button bounceIndicatorButton;
	public Image bounceIndicatorBG;
	public Image bounceIndicatorIcon;
	/// <summary>
	/// Both sprite arrays use index 0 for the background image and index 1 for the icon. Each array
	/// therefore needs at least two entries, or the state setters throw IndexOutOfRangeException;
	/// extra entries are ignored.
	/// </summary>
	public Sprite[] bounceIndicatorSpritesActive;
	/// <summary>
	/// Normal-state sprites with the same index layout. They are applied by
	/// bounceIndicatorNormalState and, through it, by deactivateBounceIndicatorUI.
	/// </summary>
	public Sprite[] bounceIndicatorSpritesNormal;
	/// <summary>
	/// Shows the raw StoreManager balance as text. It is written only by
	/// updateBounceIndicatorCount, which runs after a take and during reset.
	/// </summary>
	public Text bounceIndicatorCount;

	/// <summary>
	/// Switches both images to the active sprites and leaves interactable untouched, so the button
	/// keeps whatever state it had. Called from consumeBounceIndicator right after an item is
	/// taken.
	/// </summary>
	public void bounceIndicatorActiveState(){
		bounceIndicatorBG.sprite = bounceIndicatorSpritesActive [0];
		bounceIndicatorIcon.sprite = bounceIndicatorSpritesActive [1];
	}
	/// <summary>
	/// Switches both images to the normal sprites and always enables the button.
	/// deactivateBounceIndicatorUI relies on calling this first and then overriding interactable.
	/// </summary>
	public void bounceIndicatorNormalState(){
		bounceIndicatorButton.interactable = true;
		bounceIndicatorBG.sprite = bounceIndicatorSpritesNormal [0];
		bounceIndicatorIcon.sprite = bounceIndicatorSpritesNormal [1];
	}

	/// <summary>
	/// The order matters: bounceIndicatorNormalState sets interactable to true, so the false
	/// assignment has to come after it. Swapping the two lines would leave the button clickable
	/// with an empty balance.
	/// </summary>
	void deactivateBounceIndicatorUI(){
		bounceIndicatorNormalState();
		bounceIndicatorButton.interactable = false;
	}

	/// <summary>
	/// Takes exactly one bounce-assist item and updates the visuals to match. The count is
	/// refreshed after Take, so the label shows the balance after this use; for example, 3 becomes
	/// 2.
	/// </summary>
	void consumeBounceIndicator(){
		// The balance is not read before this call, so with an empty balance the outcome is
		// whatever StoreManager.Take does in that case.
		StoreManager.Take (StoreManager.BOUNCE_ASSIST_ITEM_ID, 1);

		// Shows the active look while the indicator is up; resetBounceIndicator later replaces
		// these sprites with the normal ones.
		bounceIndicatorActiveState();
		updateBounceIndicatorCount ();
	}

	/// <summary>
	/// Reads the balance from StoreManager on every call instead of keeping a local counter, so the
	/// label matches the store even if the balance changed elsewhere between calls.
	/// </summary>
	void updateBounceIndicatorCount(){
		bounceIndicatorCount.text = StoreManager.GetBalance(StoreManager.BOUNCE_ASSIST_ITEM_ID).ToString();
	}
}
