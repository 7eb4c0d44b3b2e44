using UnityEngine;

[System.Serializable]
public class TeamPlayer
{
    /// <summary>
    /// Never assigned in the shown code; the PlayerName property builds the short name instead.
    /// </summary>
    public string playerName;
    public string firstName;            //first name of player
    public string lastName;             //last name of player
    public string nationality;          //nationality of player
    public string nationalityShort;     //nationality in short-form, like AUS for Australia
    public PlayerRole playerRole;            //role of the player eg. wicketkeper, allrounder, etc.
    public bool isUnlocked;             //whether player can be selected/unlocked for play
    public float maxForm;                  //upper limit of the player's form
    /// <summary>
    /// This initializer is overwritten by intializeGameStatsToZero, which both constructors call.
    /// </summary>
    public float currentForm = 0.5f;       //current form of the player, kept between 0 and maxForm



    //Batting Player Specific Variables
    public bool isBattingRightHanded;           //whether bater is right-handed or not; true = right-handed, false = left-handed
    public int game_Runs;                     //player's runs scored in recent game
    public int game_BallsFaced;               //player's balls faced in recent game
    float game_StrikeRate;              //the player's strike rate in the recent game
    public bool isBatting;                    //if the player is currently batting in team
    public bool isOut;                        //this becomes true when the player is out... thereafter another player must come into bat
    public OutType outType;                          //in the case that the isOut = true, this gives the type of dismissal

    //PLAYER ATTRIBUTES
    public PlayerAttribute power;        //Batting and Throwing Attribute: driving powers of batter
    public PlayerAttribute form;         //determines how composed a batsman is
    public PlayerAttribute stamina;      //this is stamina in a given match

    //Career Stats (post team update)
    public int career_Runs;
    public int career_BallsFaced;
    public float career_StrikeRate;
    public int career_Appearances;        //number of matches played in the entire career
    public int career_Centuries;          //number of centuries in the career
    /// <summary>
    /// Updating this count is left to callers; this class only zeroes it.
    /// </summary>
    public int career_HalfCenturies;      //number of half-centuries or more than 50 runs in the career

    public bool isBowler;                       //whether player bowls or not
    public bool isBowlingRightHanded;           //whether bowler is right-handed or not; true = right-handed, false = left-handed
    public BowlingStyle bowlingStyle;           //bowler's bowling style like fast, medium, spin etc

    //PLAYER COSMETIC ATTRIBUTES
    public int hairColor;
    public int facialHairColor;
    public int skinColor;
    public int hairStyleNumber;
    public bool hasMoustache;
    public bool hasBeard;

    #region Older Constructor.. Kept for backward compatibility
    /// <summary>
    /// Leaves nationalityShort, bowling fields and looks at their defaults.
    /// </summary>
    public TeamPlayer(string firstName, string lastName, string nationality, PlayerRole playerRole, bool isUnlocked, float maxForm, bool isBattingRightHanded)
    {
        this.firstName = firstName;
        this.lastName = lastName;
        this.nationality = nationality;
        this.playerRole = playerRole;
        this.isUnlocked = isUnlocked;
        this.maxForm = maxForm;
        this.isBattingRightHanded = isBattingRightHanded;

        // Default attributes are created so power, form and stamina are never null after this
        // constructor.
        power = new PlayerAttribute();
        form = new PlayerAttribute();
        stamina = new PlayerAttribute();

        intializeOtherStatsToZero();
    }
    #endregion
    public TeamPlayer(string firstName, string lastName, string nationality, string nationalityShort, PlayerRole playerRole, bool isUnlocked, float maxForm, int powerCurrentValue, bool isBattingRightHanded,
                    int hairColor, int facialHairColor, int skinColor, int hairStyleNumber, bool hasMoustache, bool hasBeard, bool isBowler,bool isBowlingRightHanded, BowlingStyle bowlingStyle)
    {
        this.firstName = firstName;
        this.lastName = lastName;
        this.nationality = nationality;
        this.nationalityShort = nationalityShort;
        this.playerRole = playerRole;
        this.isUnlocked = isUnlocked;
        this.maxForm = maxForm;



        //setting the player attributes
        power = new PlayerAttribute(powerCurrentValue, 10);
        this.isBattingRightHanded = isBattingRightHanded;
        this.isBowler = isBowler;
        this.isBowlingRightHanded = isBowlingRightHanded;
        this.bowlingStyle = bowlingStyle;

        this.hairColor = hairColor;
        this.facialHairColor = facialHairColor;
        this.skinColor = skinColor;
        this.hairStyleNumber = hairStyleNumber;
        this.hasMoustache = hasMoustache;
        this.hasBeard = hasBeard;

        intializeOtherStatsToZero();


    }

    /// <summary>
    /// Both constructors call this so every new player starts with empty match and career figures.
    /// </summary>
    void intializeOtherStatsToZero()
    {
        intializeGameStatsToZero();
        // Career totals are set only here, so the constructors wipe them but
        // intializeGameStatsToZero keeps them across matches.
        Career_Runs = 0;
        Career_BallsFaced = 0;
        Career_Appearances = 0;
        Career_HalfCenturies = 0;
        Career_Centuries = 0;
    }

    /// <summary>
    /// Clears per-match state: runs, balls, batting and dismissal flags, and form. Call before each
    /// new match.
    /// </summary>
    public void intializeGameStatsToZero()
    {
        Game_Runs = 0;
        Game_BallsFaced = 0;
        IsBatting = false;
        isOut = false;
        outType = OutType.NOT_OUT;

        // Resetting first makes the starting form independent of the previous match; without it,
        // the 0.5 would be added to leftover form.
        resetForm();
        // Form starts from 0 and is raised by 0.5, so it ends at 0.5 only when MaxForm is at least
        // 0.5. With MaxForm 0.4 it becomes 0.4.
        updateForm(0.5f);       //starting form is 0.5 on range [0,1] 
    }

    /// <summary>
    /// Reads FirstName[0], so an empty first name throws and a null one fails too. Example: "Steve"
    /// and "Smith" give "S. Smith".
    /// </summary>
    public string PlayerName { get { return FirstName[0] + ". " + LastName; } }

    public string FirstName
    {
        get { return firstName; }
        set { firstName = value; }
    }

    public string LastName
    {
        get { return lastName; }
        set { lastName = value; }
    }

    public string GetFullName()
    {
        return (FirstName + " " + LastName);
    }

    public string Nationality
    {
        get { return nationality; }
        set { nationality = value; }
    }

    public string NationalityShort
    {
        get { return nationalityShort; }
        set { nationalityShort = value; }
    }

    public PlayerRole PlayerRole
    {
        get { return playerRole; }
        set { playerRole = value; }
    }

    public bool IsUnlocked
    {
        get { return isUnlocked; }
        set { isUnlocked = value; }
    }

    public float MaxForm
    {
        get { return maxForm; }
        set { maxForm = value; }
    }

    public float CurrentForm
    {
        get { return currentForm; }
        set { currentForm = value; }
    }

    public void resetForm()
    {
        CurrentForm = 0f;
    }

    public void updateForm(float formChange)
    {
        // Clamps the running total to [0, MaxForm], so form never goes negative or above the cap.
        // If MaxForm is 0, form stays pinned at 0 whatever the change.
        CurrentForm = Mathf.Clamp( CurrentForm + formChange, 0, MaxForm);
    }


    public bool IsBattingRightHanded
    {
        get { return isBattingRightHanded; }
        set { isBattingRightHanded = value; }
    }

    public int Game_Runs
    {
        get { return game_Runs; }
        set { game_Runs = value; }
    }

    public int Game_BallsFaced
    {
        get { return game_BallsFaced; }
        set { game_BallsFaced = value; }
    }

    /// <summary>
    /// Worked out from current runs and balls on every read; the private game_StrikeRate field is
    /// never written or read.
    /// </summary>
    public float Game_StrikeRate
    {
        get { return strikeRateCalulator(Game_Runs, Game_BallsFaced); }
    }

    public bool IsBatting
    {
        get { return isBatting; }
        set { isBatting = value; }
    }

    public bool IsOut
    {
        get { return isOut; }
        set { isOut = value; }
    }

    public int Career_Runs
    {
        get { return career_Runs; }
        set { career_Runs = value; }
    }

    public int Career_BallsFaced
    {
        get { return career_BallsFaced; }
        set { career_BallsFaced = value; }
    }

    /// <summary>
    /// Like Game_StrikeRate, this ignores the stored career_StrikeRate field and recomputes from
    /// career runs and balls.
    /// </summary>
    public float Career_StrikeRate
    {
        get { return strikeRateCalulator(Career_Runs, Career_BallsFaced); }
    }

    public int Career_Appearances
    {
        get { return career_Appearances; }
        set { career_Appearances = value; }
    }

    public int Career_HalfCenturies
    {
        get { return career_HalfCenturies; }
        set { career_HalfCenturies = value; }
    }

    public int Career_Centuries
    {
        get { return career_Centuries; }
        set { career_Centuries = value; }
    }

    //other methods

    float strikeRateCalulator(int runs, int ballsFaced)
    {
        if (ballsFaced == 0)        //dividing by zero gives error so if ballsfaced is zero strike rate will be 0 at start of match
            return 0;
        // Float division keeps fractions. Example: 45 runs from 30 balls gives 150.
        return (100f*(((float)runs / ballsFaced)));
    }


    public bool IsBowlingRightHanded
    {
        get { return isBowlingRightHanded; }
        set { isBowlingRightHanded = value; }
    }

    public BowlingStyle BowlingStyle
    {
        get { return bowlingStyle; }
        set { bowlingStyle = value; }
    }


} // end of class
