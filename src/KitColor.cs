/*
 * Applies team and player looks to the scene by writing colors and textures onto the shared
 * materials of scene renderers. On Start it reads the player team, the opponent team and the match
 * settings from FullGameManager.instance, then sets both kit textures, the fielder cap color and
 * the crowd colors. The crowd follows the player team in a home game and the opponent otherwise.
 * Separate public methods take a TeamPlayer and switch head, hair, moustache and beard objects for
 * the batsman, non-striker or bowler, then tint hair and skin. Because sharedMaterials are edited,
 * every renderer using those same materials changes with them.
 */
using System.Collections.Generic;
using UnityEngine;

public class KitColor : MonoBehaviour
{
	/// <summary>
	/// Values 0 to 17, read only by the getColor overload that takes this enum. That overload has
	/// explicit branches for eleven of them; ORANGE, PINK, PURPLE, LIGHT_GREEN, DARK_GREY,
	/// OFF_WHITE and DARK_OFF_WHITE fall through to its grey default.
	/// </summary>
	public enum TempJerseyColor
	{
		YELLOW = 0,
		DARK_YELLOW = 1,
		ORANGE = 2,
		PINK = 3,
		RED = 4,
		DARK_RED = 5,
		PURPLE = 6,
		LIGHT_BLUE = 7,
		BLUE = 8,
		DARK_BLUE = 9,
		LIGHT_GREEN = 10,
		GREEN = 11,
		DARK_GREEN = 12,
		GREY = 13,
		DARK_GREY = 14,
		OFF_WHITE = 15,
		DARK_OFF_WHITE = 16,
		BLACK = 17
	}

	/// <summary>
	/// Set in Awake with no check, so if a second KitColor wakes later it replaces the first one
	/// here.
	/// </summary>
	public static KitColor instance;

	/// <summary>
	/// Array that enableLightmap installs as the scene's lightmaps.
	/// </summary>
	private LightmapData[] lightmap_data;

	/// <summary>
	/// Chooses which color table each getColor overload returns from; it starts false.
	/// </summary>
	private bool unlit;

	/// <summary>
	/// Returned by primarySecondaryAllocator when the choice is 1; secondaryColor is returned for
	/// any other choice.
	/// </summary>
	public Color primaryColor;

	public Color secondaryColor;

	public TempJerseyColor tempPrimaryColor;

	public TempJerseyColor tempSecondaryColor;

	[Header("Stadium Crowd")]
	public MeshRenderer crowd;

	/// <summary>
	/// Material slot 2 of this renderer gets the player team kit texture, and slot 1 of
	/// opponentTeam gets the opponent kit, so both renderers need at least that many materials.
	/// </summary>
	[Header("Team Kits")]
	public SkinnedMeshRenderer playerTeam;

	public SkinnedMeshRenderer opponentTeam;

	[Header("Batsman Features")]
	public List<GameObject> heads_Striker;

	/// <summary>
	/// Indexed by TeamPlayer.hairStyleNumber: the entry at that index is shown and all the others
	/// are hidden.
	/// </summary>
	public List<GameObject> hairSyleObjects_Batsman;

	/// <summary>
	/// Only element 0 is ever toggled, so the list must hold at least one entry.
	/// </summary>
	public List<GameObject> moustacheObjects_Batsman;

	public List<GameObject> beardObjects_Batsman;

	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer hairColor_Batsman;

	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer skinColor_Batsman;

	[Header("NonStriker Features")]
	public List<GameObject> heads_NonStriker;

	public List<GameObject> hairSyleObjects_NonStriker;

	public List<GameObject> moustacheObjects_NonStriker;

	public List<GameObject> beardObjects_NonStriker;

	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer hairColor_NonStriker;

	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer skinColor_NonStriker;

	[Header("Bowler Features")]
	public List<GameObject> hairSyleObjects_Bowler;

	public List<GameObject> moustacheObjects_Bowler;

	public List<GameObject> beardObjects_Bowler;

	[Tooltip("Array to add both normal as well as Euro style")]
	public SkinnedMeshRenderer hairColor_Bowler;

	/// <summary>
	/// Its slot 0 gets the skin tint.
	/// </summary>
	public SkinnedMeshRenderer skinColor_Bowler;

	/// <summary>
	/// Material slot 3 is set to the opponent team's primary color.
	/// </summary>
	public SkinnedMeshRenderer capColor_Fielder;

	/// <summary>
	/// getTexture reads indices 0 to 12 for the match category it checks and 13 to 20 for the
	/// others, so this array needs at least 21 entries for every case to be reachable.
	/// </summary>
	public Texture[] teamKits;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		// FullGameManager.instance and both of its teams must already be set up when Start runs,
		// otherwise this call throws a null reference.
		setTeamKitColors();
	}

	public void setTeamKitColors()
	{
		playerTeam.sharedMaterials[2].mainTexture = getTexture(FullGameManager.instance.playerTeam.ShortName);
		opponentTeam.sharedMaterials[1].mainTexture = getTexture(FullGameManager.instance.opponentTeam.ShortName);
		capColor_Fielder.sharedMaterials[3].color = getPrimaryColor(FullGameManager.instance.opponentTeam.ShortName);
		// Example: a home game with the player team "MUM" gives crowd slot 0 the MUM primary color
		// and slot 2 its secondary color; in an away game the opponent's pair is used.
		if (FullGameManager.instance.gameLevel.isMatchHomeGame)
		{
			crowd.sharedMaterials[0].color = getPrimaryColor(FullGameManager.instance.playerTeam.ShortName);
			crowd.sharedMaterials[2].color = getSecondaryColor(FullGameManager.instance.playerTeam.ShortName);
		}
		else
		{
			crowd.sharedMaterials[0].color = getPrimaryColor(FullGameManager.instance.opponentTeam.ShortName);
			crowd.sharedMaterials[2].color = getSecondaryColor(FullGameManager.instance.opponentTeam.ShortName);
		}
	}

	/// <summary>
	/// Picks the kit by short name. Example: "MUM" in the checked category returns teamKits[3], and
	/// an unknown name there returns teamKits[11]. In other categories "ENG" and any unknown name
	/// both return teamKits[19]. "RCB" appears in both switches and resolves to 12 or 20 depending
	/// on the category.
	/// </summary>
	private Texture getTexture(string shortName)
	{
		if (FullGameManager.instance.gameLevel.matchCategory == MatchCategory.IPL)
		{
			switch (shortName)
			{
			case "DEL":
				return teamKits[0];
			case "PUN":
				return teamKits[1];
			case "KOL":
				return teamKits[2];
			case "MUM":
				return teamKits[3];
			case "SRH":
				return teamKits[4];
			case "PUNE":
				return teamKits[5];
			case "GUJ":
				return teamKits[6];
			case "KER":
				return teamKits[7];
			case "DC":
				return teamKits[8];
			case "PW":
				return teamKits[9];
			case "CSK":
				return teamKits[10];
			case "RCB":
				return teamKits[12];
			default:
				return teamKits[11];
			}
		}
		switch (shortName)
		{
		case "ENG":
			return teamKits[19];
		case "AUS":
			return teamKits[13];
		case "SA":
			return teamKits[14];
		case "BAN":
			return teamKits[15];
		case "NZ":
			return teamKits[16];
		case "PAK":
			return teamKits[17];
		case "SL":
			return teamKits[18];
		case "RCB":
			return teamKits[20];
		default:
			return teamKits[19];
		}
	}

	/// <summary>
	/// Uses the same category split and short-name keys as getTexture, so an unrecognised name gets
	/// the default branch's color. Some teams share one value, for example DEL, PUN and RCB in the
	/// checked category. Outside that category an unknown name gets the same color as "ENG".
	/// </summary>
	private Color getPrimaryColor(string shortName)
	{
		if (FullGameManager.instance.gameLevel.matchCategory == MatchCategory.IPL)
		{
			switch (shortName)
			{
			case "DEL":
				return CommonMethods.colorRGB(156f, 35f, 35f);
			case "PUN":
				return CommonMethods.colorRGB(156f, 35f, 35f);
			case "KOL":
				return CommonMethods.colorRGB(94f, 54f, 142f);
			case "MUM":
				return CommonMethods.colorRGB(54f, 66f, 142f);
			case "SRH":
				return CommonMethods.colorRGB(216f, 68f, 14f);
			case "PUNE":
				return CommonMethods.colorRGB(141f, 44f, 106f);
			case "GUJ":
				return CommonMethods.colorRGB(167f, 59f, 11f);
			case "KER":
				return CommonMethods.colorRGB(167f, 59f, 11f);
			case "DC":
				return CommonMethods.colorRGB(28f, 74f, 107f);
			case "PW":
				return CommonMethods.colorRGB(0f, 108f, 124f);
			case "CSK":
				return CommonMethods.colorRGB(159f, 148f, 0f);
			case "RCB":
				return CommonMethods.colorRGB(156f, 35f, 35f);
			default:
				return CommonMethods.colorRGB(25f, 16f, 94f);
			}
		}
		switch (shortName)
		{
		case "ENG":
			return CommonMethods.colorRGB(30f, 40f, 80f);
		case "AUS":
			return CommonMethods.colorRGB(225f, 232f, 10f);
		case "SA":
			return CommonMethods.colorRGB(15f, 88f, 45f);
		case "BAN":
			return CommonMethods.colorRGB(24f, 152f, 38f);
		case "NZ":
			return CommonMethods.colorRGB(51f, 51f, 51f);
		case "PAK":
			return CommonMethods.colorRGB(24f, 151f, 38f);
		case "SL":
			return CommonMethods.colorRGB(14f, 42f, 144f);
		case "RCB":
			return CommonMethods.colorRGB(156f, 35f, 35f);
		default:
			return CommonMethods.colorRGB(30f, 40f, 80f);
		}
	}

	/// <summary>
	/// Secondary crowd color. For "ENG", "AUS" and unknown names outside the checked category it
	/// equals the primary color, so crowd slots 0 and 2 end up the same color.
	/// </summary>
	private Color getSecondaryColor(string shortName)
	{
		if (FullGameManager.instance.gameLevel.matchCategory == MatchCategory.IPL)
		{
			switch (shortName)
			{
			case "DEL":
				return CommonMethods.colorRGB(50f, 45f, 186f);
			case "PUN":
				return CommonMethods.colorRGB(148f, 148f, 148f);
			case "KOL":
				return CommonMethods.colorRGB(54f, 54f, 54f);
			case "MUM":
				return CommonMethods.colorRGB(41f, 111f, 180f);
			case "SRH":
				return CommonMethods.colorRGB(43f, 43f, 43f);
			case "PUNE":
				return CommonMethods.colorRGB(102f, 45f, 186f);
			case "GUJ":
				return CommonMethods.colorRGB(54f, 61f, 112f);
			case "KER":
				return CommonMethods.colorRGB(85f, 54f, 112f);
			case "DC":
				return CommonMethods.colorRGB(12f, 82f, 77f);
			case "PW":
				return CommonMethods.colorRGB(118f, 118f, 118f);
			case "CSK":
				return CommonMethods.colorRGB(154f, 92f, 15f);
			case "RCB":
				return CommonMethods.colorRGB(142f, 122f, 54f);
			default:
				return CommonMethods.colorRGB(154f, 115f, 15f);
			}
		}
		switch (shortName)
		{
		case "ENG":
			return CommonMethods.colorRGB(30f, 40f, 80f);
		case "AUS":
			return CommonMethods.colorRGB(225f, 232f, 10f);
		case "SA":
			return CommonMethods.colorRGB(186f, 164f, 6f);
		case "BAN":
			return CommonMethods.colorRGB(194f, 29f, 5f);
		case "NZ":
			return CommonMethods.colorRGB(13f, 95f, 218f);
		case "PAK":
			return CommonMethods.colorRGB(12f, 57f, 18f);
		case "SL":
			return CommonMethods.colorRGB(241f, 234f, 10f);
		case "RCB":
			return CommonMethods.colorRGB(142f, 122f, 54f);
		default:
			return CommonMethods.colorRGB(30f, 40f, 80f);
		}
	}

	/// <summary>
	/// For the special-cased first name only the head is switched, and the hair, moustache and
	/// beard objects keep whatever state they had. Hair and skin tints are applied in both paths. A
	/// null FirstName throws on Equals.
	/// </summary>
	public void setBatsmanFeatures(TeamPlayer batsman)
	{
		if (batsman.FirstName.Equals("Virat"))
		{
			activateDeactivateGameObject(heads_Striker, 0);
		}
		else
		{
			activateDeactivateGameObject(heads_Striker, 1);
			activateDeactivateGameObject(hairSyleObjects_Batsman, batsman.hairStyleNumber);
			// Only the first moustache and beard objects are toggled, directly from the player's
			// flags.
			moustacheObjects_Batsman[0].SetActive(batsman.hasMoustache);
			beardObjects_Batsman[0].SetActive(batsman.hasBeard);
		}
		hairColor_Batsman.sharedMaterials[0].color = CommonMethods.hairColors(batsman.hairColor);
		skinColor_Batsman.sharedMaterials[2].color = CommonMethods.skinColors(batsman.skinColor);
	}

	/// <summary>
	/// Same steps as setBatsmanFeatures, applied to the non-striker's lists and renderers.
	/// </summary>
	public void setNonStrikerFeatures(TeamPlayer nonStriker)
	{
		if (nonStriker.FirstName.Equals("Virat"))
		{
			activateDeactivateGameObject(heads_NonStriker, 0);
		}
		else
		{
			activateDeactivateGameObject(heads_NonStriker, 1);
			activateDeactivateGameObject(hairSyleObjects_NonStriker, nonStriker.hairStyleNumber);
			moustacheObjects_NonStriker[0].SetActive(nonStriker.hasMoustache);
			beardObjects_NonStriker[0].SetActive(nonStriker.hasBeard);
		}
		hairColor_NonStriker.sharedMaterials[0].color = CommonMethods.hairColors(nonStriker.hairColor);
		skinColor_NonStriker.sharedMaterials[2].color = CommonMethods.skinColors(nonStriker.skinColor);
	}

	/// <summary>
	/// The bowler has no head swap, so the hair, moustache and beard objects are always updated.
	/// Skin is tinted on slot 0 here, not slot 2.
	/// </summary>
	public void setBowlerFeatures(TeamPlayer bowler)
	{
		activateDeactivateGameObject(hairSyleObjects_Bowler, bowler.hairStyleNumber);
		moustacheObjects_Bowler[0].SetActive(bowler.hasMoustache);
		beardObjects_Bowler[0].SetActive(bowler.hasBeard);
		hairColor_Bowler.sharedMaterials[0].color = CommonMethods.hairColors(bowler.hairColor);
		skinColor_Bowler.sharedMaterials[0].color = CommonMethods.skinColors(bowler.skinColor);
	}

	/// <summary>
	/// Leaves exactly one entry active when partNumber is within 0 to Count-1. Example: with three
	/// parts, partNumber 1 gives off, on, off. A negative or too-large number such as 5 hides every
	/// part instead of throwing, and an empty list does nothing.
	/// </summary>
	private void activateDeactivateGameObject(List<GameObject> parts, int partNumber)
	{
		for (int i = 0; i < parts.Count; i++)
		{
			if (i == partNumber)
			{
				parts[i].SetActive(true);
			}
			else
			{
				parts[i].SetActive(false);
			}
		}
	}

	private void disableLightmap()
	{
		Debug.Break();
		// An empty array leaves the scene with no lightmaps.
		LightmapSettings.lightmaps = new LightmapData[0];
	}

	private void enableLightmap()
	{
		LightmapSettings.lightmaps = lightmap_data;
	}

	private void Update()
	{
	}

	private void setBatsmanColor()
	{
	}

	private void setWicketkeeperColor()
	{
	}

	/// <summary>
	/// Only 1 selects primaryColor; 0, 2 or any other value returns secondaryColor.
	/// </summary>
	private Color primarySecondaryAllocator(int colorChoice)
	{
		if (colorChoice == 1)
		{
			return primaryColor;
		}
		return secondaryColor;
	}

	/// <summary>
	/// The unlit flag chooses between two chains. They differ only for YELLOW, DARK_YELLOW and
	/// DARK_GREEN, and the other checked colors return the same values either way. Any value with
	/// no branch returns the same grey as GREY in both chains.
	/// </summary>
	private Color getColor(JerseyColor jerseyColor)
	{
		if (unlit)
		{
			if (jerseyColor == JerseyColor.YELLOW)
			{
				return CommonMethods.colorRGB(238f, 218f, 36f);
			}
			if (jerseyColor == JerseyColor.DARK_YELLOW)
			{
				return CommonMethods.colorRGB(255f, 212f, 0f);
			}
			if (jerseyColor == JerseyColor.ORANGE)
			{
				return CommonMethods.colorRGB(255f, 111f, 15f);
			}
			if (jerseyColor == JerseyColor.PINK)
			{
				return CommonMethods.colorRGB(255f, 103f, 215f);
			}
			if (jerseyColor == JerseyColor.RED)
			{
				return CommonMethods.colorRGB(236f, 73f, 36f);
			}
			if (jerseyColor == JerseyColor.DARK_RED)
			{
				return CommonMethods.colorRGB(120f, 19f, 36f);
			}
			if (jerseyColor == JerseyColor.PURPLE)
			{
				return CommonMethods.colorRGB(203f, 11f, 255f);
			}
			if (jerseyColor == JerseyColor.LIGHT_BLUE)
			{
				return CommonMethods.colorRGB(150f, 212f, 255f);
			}
			if (jerseyColor == JerseyColor.BLUE)
			{
				return CommonMethods.colorRGB(96f, 164f, 255f);
			}
			if (jerseyColor == JerseyColor.DARK_BLUE)
			{
				return CommonMethods.colorRGB(23f, 54f, 184f);
			}
			if (jerseyColor == JerseyColor.LIGHT_GREEN)
			{
				return CommonMethods.colorRGB(45f, 233f, 30f);
			}
			if (jerseyColor == JerseyColor.GREEN)
			{
				return CommonMethods.colorRGB(39f, 161f, 0f);
			}
			if (jerseyColor == JerseyColor.DARK_GREEN)
			{
				return CommonMethods.colorRGB(22f, 53f, 2f);
			}
			if (jerseyColor == JerseyColor.GREY)
			{
				return CommonMethods.colorRGB(73f, 73f, 73f);
			}
			if (jerseyColor == JerseyColor.DARK_GREY)
			{
				return CommonMethods.colorRGB(13f, 13f, 13f);
			}
			if (jerseyColor == JerseyColor.OFF_WHITE)
			{
				return CommonMethods.colorRGB(255f, 255f, 255f);
			}
			if (jerseyColor == JerseyColor.DARK_OFF_WHITE)
			{
				return CommonMethods.colorRGB(212f, 212f, 212f);
			}
			return CommonMethods.colorRGB(73f, 73f, 73f);
		}
		if (jerseyColor == JerseyColor.YELLOW)
		{
			return CommonMethods.colorRGB(255f, 255f, 108f);
		}
		if (jerseyColor == JerseyColor.DARK_YELLOW)
		{
			return CommonMethods.colorRGB(148f, 105f, 36f);
		}
		if (jerseyColor == JerseyColor.ORANGE)
		{
			return CommonMethods.colorRGB(255f, 111f, 15f);
		}
		if (jerseyColor == JerseyColor.PINK)
		{
			return CommonMethods.colorRGB(255f, 103f, 215f);
		}
		if (jerseyColor == JerseyColor.RED)
		{
			return CommonMethods.colorRGB(236f, 73f, 36f);
		}
		if (jerseyColor == JerseyColor.DARK_RED)
		{
			return CommonMethods.colorRGB(120f, 19f, 36f);
		}
		if (jerseyColor == JerseyColor.PURPLE)
		{
			return CommonMethods.colorRGB(203f, 11f, 255f);
		}
		if (jerseyColor == JerseyColor.LIGHT_BLUE)
		{
			return CommonMethods.colorRGB(150f, 212f, 255f);
		}
		if (jerseyColor == JerseyColor.BLUE)
		{
			return CommonMethods.colorRGB(96f, 164f, 255f);
		}
		if (jerseyColor == JerseyColor.DARK_BLUE)
		{
			return CommonMethods.colorRGB(23f, 54f, 184f);
		}
		if (jerseyColor == JerseyColor.LIGHT_GREEN)
		{
			return CommonMethods.colorRGB(45f, 233f, 30f);
		}
		if (jerseyColor == JerseyColor.GREEN)
		{
			return CommonMethods.colorRGB(39f, 161f, 0f);
		}
		if (jerseyColor == JerseyColor.DARK_GREEN)
		{
			return CommonMethods.colorRGB(11f, 116f, 248f);
		}
		if (jerseyColor == JerseyColor.GREY)
		{
			return CommonMethods.colorRGB(73f, 73f, 73f);
		}
		if (jerseyColor == JerseyColor.DARK_GREY)
		{
			return CommonMethods.colorRGB(13f, 13f, 13f);
		}
		if (jerseyColor == JerseyColor.OFF_WHITE)
		{
			return CommonMethods.colorRGB(255f, 255f, 255f);
		}
		if (jerseyColor == JerseyColor.DARK_OFF_WHITE)
		{
			return CommonMethods.colorRGB(212f, 212f, 212f);
		}
		return CommonMethods.colorRGB(73f, 73f, 73f);
	}

	/// <summary>
	/// The two chains hold the same values for every checked color, so unlit does not change the
	/// result here. DARK_RED returns the same color as RED. Example: PURPLE (6) has no branch and
	/// gets the grey default.
	/// </summary>
	private Color getColor(TempJerseyColor jerseyColor)
	{
		if (unlit)
		{
			if (jerseyColor == TempJerseyColor.BLACK)
			{
				return CommonMethods.colorRGB(13f, 13f, 13f);
			}
			if (jerseyColor == TempJerseyColor.BLUE)
			{
				return CommonMethods.colorRGB(45f, 128f, 221f);
			}
			if (jerseyColor == TempJerseyColor.GREEN)
			{
				return CommonMethods.colorRGB(39f, 161f, 0f);
			}
			if (jerseyColor == TempJerseyColor.RED)
			{
				return CommonMethods.colorRGB(236f, 73f, 36f);
			}
			if (jerseyColor == TempJerseyColor.YELLOW)
			{
				return CommonMethods.colorRGB(238f, 218f, 36f);
			}
			if (jerseyColor == TempJerseyColor.GREY)
			{
				return CommonMethods.colorRGB(73f, 73f, 73f);
			}
			if (jerseyColor == TempJerseyColor.DARK_BLUE)
			{
				return CommonMethods.colorRGB(23f, 68f, 131f);
			}
			if (jerseyColor == TempJerseyColor.DARK_GREEN)
			{
				return CommonMethods.colorRGB(22f, 53f, 2f);
			}
			if (jerseyColor == TempJerseyColor.DARK_RED)
			{
				return CommonMethods.colorRGB(236f, 73f, 36f);
			}
			if (jerseyColor == TempJerseyColor.DARK_YELLOW)
			{
				return CommonMethods.colorRGB(148f, 105f, 36f);
			}
			if (jerseyColor == TempJerseyColor.LIGHT_BLUE)
			{
				return CommonMethods.colorRGB(45f, 214f, 255f);
			}
			return CommonMethods.colorRGB(73f, 73f, 73f);
		}
		if (jerseyColor == TempJerseyColor.BLACK)
		{
			return CommonMethods.colorRGB(13f, 13f, 13f);
		}
		if (jerseyColor == TempJerseyColor.BLUE)
		{
			return CommonMethods.colorRGB(45f, 128f, 221f);
		}
		if (jerseyColor == TempJerseyColor.GREEN)
		{
			return CommonMethods.colorRGB(39f, 161f, 0f);
		}
		if (jerseyColor == TempJerseyColor.RED)
		{
			return CommonMethods.colorRGB(236f, 73f, 36f);
		}
		if (jerseyColor == TempJerseyColor.YELLOW)
		{
			return CommonMethods.colorRGB(238f, 218f, 36f);
		}
		if (jerseyColor == TempJerseyColor.GREY)
		{
			return CommonMethods.colorRGB(73f, 73f, 73f);
		}
		if (jerseyColor == TempJerseyColor.DARK_BLUE)
		{
			return CommonMethods.colorRGB(23f, 68f, 131f);
		}
		if (jerseyColor == TempJerseyColor.DARK_GREEN)
		{
			return CommonMethods.colorRGB(22f, 53f, 2f);
		}
		if (jerseyColor == TempJerseyColor.DARK_RED)
		{
			return CommonMethods.colorRGB(236f, 73f, 36f);
		}
		if (jerseyColor == TempJerseyColor.DARK_YELLOW)
		{
			return CommonMethods.colorRGB(148f, 105f, 36f);
		}
		if (jerseyColor == TempJerseyColor.LIGHT_BLUE)
		{
			return CommonMethods.colorRGB(45f, 214f, 255f);
		}
		return CommonMethods.colorRGB(73f, 73f, 73f);
	}
}
