/*
 * Gathers the string keys and integer codes used when talking to the Android side. Most nested
 * classes hold fixed values written here. Auth, AppConfig, LeaderBoard and LeaderBoardType instead
 * read their values from static String fields of matching Java nested classes, through JNI, on
 * every property access. Each of those four builds its AndroidJavaClass in a static initializer
 * the first time the class is touched, and its getters return null only when that handle is null.
 * Fields declared static rather than const or readonly can be reassigned at run time by any code.
 */
using UnityEngine;

namespace SydaTec
{
		public static class  BeltarixConstants
		{
				public static bool DEBUG = false;

				public static class LogLevel
				{
						/// <summary>
						/// Levels are numbered from ERROR 0 up to NONE 5. The DEBUG here is an int
						/// separate from the outer bool DEBUG, and inside LogLevel the bare name
						/// refers to this int.
						/// </summary>
						public static int ERROR = 0;
						public static int WARN = 1;
						public static int INFO = 2;
						public static int DEBUG = 3;
						public static int VERBOSE = 4;
						public static int NONE = 5;
				}

				/// <summary>
				/// Social and Challenge are non-static, unlike their siblings, so they can be
				/// instantiated even though they hold only static strings.
				/// </summary>
				public class Social
				{
						public static string ACCESS_TOKEN = "social_access_token";
						public static string REFRESH_TOKEN = "social_refresh_token";
						public static string USER_ID = "social_user_id";
				}

				public static class Auth
				{
						/// <summary>
						/// JNI names nested Java classes with a $ separator, so this path addresses
						/// the Auth class inside the Java BeltarixConstants. The handle is created
						/// once, when Auth is first used.
						/// </summary>
						static AndroidJavaClass cobj = new AndroidJavaClass ("in/co/cc/nsdk/constants/BeltarixConstants$Auth");

						/// <summary>
						/// Nothing is cached, so every read makes a fresh JNI GetStatic call; code
						/// reading this in a loop can keep the result in a local.
						/// </summary>
						public static string BELTARIX_SECRET {
								get { 
										string  val = null;
										if (cobj != null) {
												// The Java class needs a static String field named
												// exactly like this argument, or the call fails at
												// run time.
												val = cobj.GetStatic<string> ("BELTARIX_SECRET");
										}
										return val;
								}
						}

						public static string AUTHORIZATION {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("AUTHORIZATION");
										}
										return val;
								}
						}

						public static string ACCESS_TOKEN {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("ACCESS_TOKEN");
										}
										return val;
								}
						}

						public static string REFRESH_TOKEN {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("REFRESH_TOKEN");
										}
										return val;
								}
						}

						public static string BELTARIX_ID {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("BELTARIX_ID");
										}
										return val;
								}
						}
				}

				public static class AppConfig
				{
						/// <summary>
						/// A separate handle for the AppConfig Java nested class, built the same
						/// way as Auth's and read the same way on each access.
						/// </summary>
						static AndroidJavaClass cobj = new AndroidJavaClass ("in/co/cc/nsdk/constants/BeltarixConstants$AppConfig");

						public static string INITIAL_CONFIG {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("INITIAL_CONFIG");
										}
										return val;
								}
						}
				}
                

				public static class Score
				{
						
						/// <summary>
						/// Unlike Auth, these keys are literals held on the C# side and are not
						/// fetched from Java.
						/// </summary>
						public static string LEVEL = "level";
						public static string XP = "xp";
						public static string HP = "hp";
						public static string RP = "rp";
						public static string SCORE = "score";
						public static string SESSION_ID = "session_id";
						public static string TURN_BASED = "turn_based";
						public static string HAS_ROUNDS = "has_rounds";
						public static string AUTO_SWITCH_TURN = "auto_switch_turn";
						public static string ENABLE_FB_LOGIN = "fb_client_id";
						
						public static string ACTION = "action";
						public static string RESULT = "result";
						public static string SEND_NOTIFICATION = "send_notifcation";
						public static string SWITCH_TURN = "switch_turn";
						public static string ACTION_DATA = "data";


				}

				public static class Opponent
				{
						public static string COMPARE = "compare";
						public static string DELTA = "delta";
						public static string EPSILON = "epsilon";
						public static string START = "start";
						public static string LIMIT = "limit";
						public static string EXCLUDE_FRIENDS = "exclude_friends";
				}

				public class Challenge
				{
						public static string OPPONENT_ID = "opponentId";
						public static string OPPONENT_MODE = "opponentMode";
						public static string SCORE = "score";
						public static string NOTIFY = "notify";
						public static string FINISHED = "finished";
						public static string ROLL_OVER = "rollover";
						public static string OPEN_STATES = "openStates";
						public static string SESSION_ID = "sessionId";
					
				}

				public static class Notification
				{
						public static string GOOGLE_APP_ID = "GOOGLE_APP_ID";
				}
                
				public static class LeaderBoard
				{
						/// <summary>
						/// This handle is separate from those of Auth and AppConfig.
						/// LeaderBoardType declares its own cobj, which hides this one inside that
						/// nested class.
						/// </summary>
						static AndroidJavaClass cobj = new AndroidJavaClass ("in/co/cc/nsdk/constants/BeltarixConstants$LeaderBoard");

						public static string TYPE {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("TYPE");
										}
										return val;
								}
						}

						public static string START {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("START");
										}
										return val;
								}
						}

						public static string LIMIT {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("LIMIT");
										}
										return val;
								}
						}

						public static string TIMESPAN {
								get { 
										string  val = null;
										if (cobj != null) {
												val = cobj.GetStatic<string> ("TIMESPAN");
										}
										return val;
								}
						}

						public static class LeaderBoardType
						{
								

								/// <summary>
								/// The JNI path nests two levels with $ separators. This field
								/// shadows LeaderBoard.cobj, so the getters below read from the
								/// LeaderBoardType Java class.
								/// </summary>
								static AndroidJavaClass cobj = new AndroidJavaClass ("in/co/cc/nsdk/constants/BeltarixConstants$LeaderBoard$LeaderBoardType");

								public static string WINS {
										get { 
												string  val = null;
												if (cobj != null) {
														val = cobj.GetStatic<string> ("WINS");
												}
												return val;
										}
								}

								public static string PLAYED {
										get { 
												string  val = null;
												if (cobj != null) {
														val = cobj.GetStatic<string> ("PLAYED");
												}
												return val;
										}
								}

								public static string LEVEL {
										get { 
												string  val = null;
												if (cobj != null) {
														val = cobj.GetStatic<string> ("LEVEL");
												}
												return val;
										}
								}
						}
				}

				public static class Priority
				{
						/// <summary>
						/// Values run from IMMEDIATE 0 to LOW 3. DEFAULT copies NORMAL during
						/// static initialization, so reassigning NORMAL later leaves DEFAULT at 2.
						/// </summary>
						public static int LOW = 3;
						public static int NORMAL = 2;
						public static int HIGHT = 1;
						public static int IMMEDIATE = 0;
						public static int DEFAULT = NORMAL;
				}

				public static class Billing
				{
						/// <summary>
						/// Holds 2017, the same as ActivityRequestCode.GOOGLEIAB_RESULTCODE. They
						/// are separate fields, so changing one leaves the other as it was.
						/// </summary>
						public static int GOOGLEIAB_RESULTCODE = 2017;
				}

				public static class ActivityRequestCode
				{
						/// <summary>
						/// Six distinct consecutive values from 2015 to 2020, so no two request
						/// codes here share a value.
						/// </summary>
						public static int FACEBOOK_REQUEST = 2015;
						public static int GOOGLE_REQUEST = 2016;
						public static int GOOGLEIAB_RESULTCODE = 2017;
						public static int REWARD_HTML_REQUEST_CODE = 2018;
						public static int GOOGLE_NATIVE_LOGIN_REQUEST = 2019;
						public static int SHARE_REQUESTCODE = 2020;
				}

				/// <summary>
				/// Unlike most fields here these are const, so their values are copied into calling
				/// assemblies at compile time, and a change needs those callers rebuilt.
				/// </summary>
				public const string IN_APP_CURRENCY_10 = "com.beltarix.throneofbali.inapp_currency_10";
				public const string IN_APP_CURRENCY_20 = "com.beltarix.throneofbali.inapp_currency_20";
				public const string IN_APP_CURRENCY_30 = "com.beltarix.throneofbali.inapp_currency_30";

				public static class DeepLink
				{
						public static class CONTENT_INDEX_MODE
						{
								/// <summary>
								/// These are const ints, fixed at compile time, unlike the mutable
								/// static ints elsewhere in this class.
								/// </summary>
								public const int PUBLIC = 0;
								public const int PRIVATE = 1;
					

						}

						public static class ShareWith
						{
								public const int FACEBOOK = 0;
								public const int TWITTER = 1;
								public const int MESSAGE = 2;
								public const int EMAIL = 3;
								public const int FLICKR = 4;
								public const int GOOGLE_DOC = 5;
								public const int WHATS_APP = 6;

						}
				}

				public static class TryAndBuy
				{

						public static class TryAndBuyState
						{

								/// <summary>
								/// The states are consecutive const ints from 0 to 10. UNKNOWN sits
								/// at 6, between POPUP_CLOSED and START_BILLING_PROCESS rather than
								/// at either end.
								/// </summary>
								public const int NOT_ENABLED = 0;
								public const int NOT_INITIALIZED = 1;
								public const int PLAY_WITHOUT_AD = 2;
								public const int PLAY_WITH_AD = 3;
								public const int POPUP_SHOWN = 4;
								public const int POPUP_CLOSED = 5;
								public const int UNKNOWN = 6;
								public const int START_BILLING_PROCESS = 7;
								public const int PURCHASE_SUCCESSFUL = 8;
								public const int PURCHASE_FAILED = 9;
								public const int BACK_PRESSED = 10;
						}

				}
		}







}
