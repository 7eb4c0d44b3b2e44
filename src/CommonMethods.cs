using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small helpers shared by the screens: name shortening, colours on the 0-255 scale, the hair and
/// skin palettes, rounding of payouts, the team shield and objective texts.
/// </summary>
public static class CommonMethods
{
    /// <summary>
    /// The first maxLength characters, without trailing spaces; a shorter name comes back as it
    /// is. "Mumbai Blues" with 3 gives "Mum".
    /// </summary>
    public static string playerNameShorten(string name, int maxLength)
    {
        if (name.Length <= maxLength)
            return name;
        return name.Substring(0, maxLength).TrimEnd();
    }

    /// <summary>
    /// The part before the first space: "Mumbai Blues" gives "Mumbai". A name without a space comes
    /// back whole.
    /// </summary>
    public static string playerFirstName(string fullName)
    {
        int space = fullName.IndexOf(' ');
        if (space < 0)
            return fullName;
        return fullName.Substring(0, space);
    }

    /// <summary>
    /// Opaque colour from 0-255 channels: (255, 0, 0) is red. Int arguments convert to float.
    /// </summary>
    public static Color colorRGB(float r, float g, float b)
    {
        return new Color(r / 255f, g / 255f, b / 255f, 1f);
    }

    public static Color colorRGBA(int r, int g, int b, int a)
    {
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }

    /// <summary>
    /// TeamPlayer.hairColor as a colour. Any number not listed is black.
    /// </summary>
    public static Color hairColors(int colorNumber)
    {
        switch (colorNumber)
        {
            case 1:
                return colorRGB(59f, 36f, 21f);
            case 2:
                return colorRGB(110f, 70f, 35f);
            case 3:
                return colorRGB(160f, 120f, 70f);
            default:
                return colorRGB(20f, 20f, 20f);
        }
    }

    /// <summary>
    /// TeamPlayer.skinColor as a colour, light to dark. Any number not listed is the lightest.
    /// </summary>
    public static Color skinColors(int colorNumber)
    {
        switch (colorNumber)
        {
            case 1:
                return colorRGB(224f, 172f, 125f);
            case 2:
                return colorRGB(190f, 135f, 90f);
            case 3:
                return colorRGB(141f, 94f, 60f);
            default:
                return colorRGB(241f, 194f, 155f);
        }
    }

    /// <summary>
    /// Rounds up to the next multiple of 100: 350 gives 400, 400 stays 400.
    /// </summary>
    public static int roundToUpwardsHundered(int number)
    {
        int excess = number % 100;
        if (excess == 0)
            return number;
        return number + (100 - excess);
    }

    /// <summary>
    /// Fills a team shield: the full name into teamName, logoType1 shown when showLogoType1 is set
    /// and logoType2 otherwise, the shield in the primary jersey colour and the logo in the
    /// secondary one.
    /// </summary>
    public static void setShieldDisplay(TeamDef team, Text teamName, bool showLogoType1, Image logo, Image primaryColour, GameObject logoType1, GameObject logoType2)
    {
        teamName.text = team.FullName;
        logoType1.SetActive(showLogoType1);
        logoType2.SetActive(!showLogoType1);
        primaryColour.color = jerseyColor(team.primaryColor);
        logo.color = jerseyColor(team.secondaryColor);
    }

    /// <summary>
    /// A ColorNumber as a colour. Any number not listed is grey.
    /// </summary>
    private static Color jerseyColor(int colorNumber)
    {
        switch ((ColorNumber)colorNumber)
        {
            case ColorNumber.JERSEY_BLUE:
                return colorRGB(25f, 90f, 200f);
            case ColorNumber.JERSEY_MAROON:
                return colorRGB(128f, 20f, 40f);
            case ColorNumber.JERSEY_LIME_GREEN:
                return colorRGB(150f, 220f, 40f);
            case ColorNumber.JERSEY_LIGHT_BLUE:
                return colorRGB(100f, 180f, 240f);
            case ColorNumber.JERSEY_ORANGE:
                return colorRGB(245f, 130f, 30f);
            case ColorNumber.JERSEY_PINK:
                return colorRGB(235f, 90f, 160f);
            case ColorNumber.JERSEY_BLACK:
                return colorRGB(20f, 20f, 20f);
            case ColorNumber.JERSEY_WHITE:
                return colorRGB(245f, 245f, 245f);
            case ColorNumber.JERSEY_NAVY_BLUE:
                return colorRGB(20f, 30f, 90f);
            default:
                return colorRGB(128f, 128f, 128f);
        }
    }

    /// <summary>
    /// Returns an empty string for any objective type not listed here.
    /// </summary>
    public static string getObjectivesInStatement(ObjectiveType requiredObjectType, int value)
    {
        if (requiredObjectType == ObjectiveType.MAX_TARGET)
            return FullGameManager.instance.opponentTeam.FullName + " set a target of " +
                   FullGameManager.instance.targetToChase;

        else if (requiredObjectType == ObjectiveType.RUN_RATE_TARGET)
            return "Run Rate more than " + value;

        else if (requiredObjectType == ObjectiveType.BOUNDARY_COUNT)
            return "Hit over " + value + " boundaries";

        else if (requiredObjectType == ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT)
            return "Hit over " + value + " consecutive boundaries";

        else if (requiredObjectType == ObjectiveType.SIX_COUNT)
            return "Hit over " + value + " sixes";

        else if (requiredObjectType == ObjectiveType.CONSECUTIVE_SIX_COUNT)
            return "Hit over " + value + " consecutive sixes";

        else if (requiredObjectType == ObjectiveType.MAX_DOTS)
            return "Less than " + value + " dot balls";

        else if (requiredObjectType == ObjectiveType.WIN_WITH_WICKETS_LEFT)
            return "Don't lose over " + value + " wickets";

        else if (requiredObjectType == ObjectiveType.SCORE_WITH_VIRAT)
            return "Score over " + value + " with Virat";

        else if (requiredObjectType == ObjectiveType.SCORE_WITH_OTHERS)
            return "Score over " + value + " with others";

        else if (requiredObjectType == ObjectiveType.WIN_ON_LAST_BALL)
            return "Win on last ball";

        else if (requiredObjectType == ObjectiveType.SCORE_AGAINST_SPINNERS)
            return "Score over " + value + " against Spinners";

        else if (requiredObjectType == ObjectiveType.SCORE_AGAINST_PACERS)
            return "Score over " + value + " against Pacers";

        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER)
            return "Score over " + value + " in any over";

        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER)
            return "Score over " + value + " in any over against Spinner";

        else if (requiredObjectType == ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_PACER)
            return "Score over " + value + " in any over against PAcer";

        else if (requiredObjectType == ObjectiveType.WIN_WITHOUT_BOUNDARY)
            return "Win without Boundaries";

        return string.Empty;
    }
}
