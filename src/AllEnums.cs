/// <summary>
/// This class has no members.
/// </summary>
public class AllEnums
{
}

/// <summary>
/// How a batter got out. ArcadeGameManager uses its own nested OutType.
/// </summary>
public enum OutType
{
	CATCH,
	BOWLED,
	LBW,
	HITWICKET,
	NOT_OUT
}

/// <summary>
/// A star objective of a level. The names go to analytics through ToString, so they must not be
/// renamed.
/// </summary>
public enum ObjectiveType
{
	RUN_TARGET,
	RUN_RATE_TARGET,
	BOUNDARY_COUNT,
	CONSECUTIVE_BOUNDARY_COUNT,
	SIX_COUNT,
	CONSECUTIVE_SIX_COUNT,
	MAX_DOTS,
	WIN_WITH_WICKETS_LEFT,
	SCORE_WITH_VIRAT,
	SCORE_WITH_OTHERS,
	WIN_ON_LAST_BALL,
	SCORE_AGAINST_SPINNERS,
	SCORE_AGAINST_PACERS,
	SCORE_OVER_X_IN_ANY_OVER,
	SCORE_OVER_X_IN_ANY_OVER_SPINNER,
	SCORE_OVER_X_IN_ANY_OVER_PACER,
	SCORE_WITH_LEFTIES,
	WIN_WITHOUT_BOUNDARY,
	WIN_WITH_BALLS_LEFT,
	NO_LBWS,
	NO_HIT_WICKETS,
	MAX_TARGET
}

/// <summary>
/// The competition a level belongs to: it picks the team dictionaries, logos and kits.
/// </summary>
public enum MatchCategory
{
	IPL,
	CHAMPIONS_TROPHY
}

public enum PlayerRole
{
	BATSMAN
}

public enum BowlingStyle
{
	FAST
}

public enum BeardStyle
{
	NO_BEARD
}

public enum EyebrowStyle
{
	ANGRY_EYEBROW
}

public enum MoustacheStyle
{
	NO_MOUSTACHE
}

public enum NoseStyle
{
	CLINCHED_NOSE
}

/// <summary>
/// Jersey colours of a TeamDef, stored as ints in primaryColor and secondaryColor.
/// </summary>
public enum ColorNumber
{
	JERSEY_BLUE,
	JERSEY_MAROON,
	JERSEY_LIME_GREEN,
	JERSEY_LIGHT_BLUE,
	JERSEY_ORANGE,
	JERSEY_PINK,
	JERSEY_BLACK,
	JERSEY_WHITE,
	JERSEY_NAVY_BLUE,
	JERSEY_GREY
}

/// <summary>
/// TournamentManager draws the match conditions below from Random.Range(0, n), so each enum needs
/// exactly as many values as its n. 0 and 1 match IconsManager's two weather icons.
/// </summary>
public enum WeatherCondition
{
	SUNNY,
	CLOUDY
}

/// <summary>
/// 0 is the normal pitch; StadiumManager.setPitch tests Dusty_Pitch apart from it.
/// </summary>
public enum PitchType
{
	Normal_Pitch,
	Dusty_Pitch,
	Green_Pitch
}

public enum MatchVenue
{
	HOME,
	AWAY,
	NEUTRAL,
	OTHER
}

/// <summary>
/// 0 is the day match; StadiumManager.setSkyBox tests it.
/// </summary>
public enum MatchTime
{
	DAY,
	NIGHT
}

/// <summary>
/// The list of KitColor.TempJerseyColor, in the same order and with the same numbers.
/// </summary>
public enum JerseyColor
{
	YELLOW,
	DARK_YELLOW,
	ORANGE,
	PINK,
	RED,
	DARK_RED,
	PURPLE,
	LIGHT_BLUE,
	BLUE,
	DARK_BLUE,
	LIGHT_GREEN,
	GREEN,
	DARK_GREEN,
	GREY,
	DARK_GREY,
	OFF_WHITE,
	DARK_OFF_WHITE,
	BLACK
}

/// <summary>
/// LevelMaker.currencyTypeForUnlock; no code names a value yet.
/// </summary>
public enum CurrencyType
{
}

public enum VirtualItemType
{
	UPGRADABLE
}
