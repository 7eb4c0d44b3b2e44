using System;
using System.Collections.Generic;

/// <summary>
/// A team: its names, jersey colours, logo number, squad and tournament record. Saved with
/// BinaryFormatter (teams.dat, PlayerData.dat) and as JSON inside the season, so it keeps only
/// public fields of core types and a parameterless constructor.
/// </summary>
[Serializable]
public class TeamDef : IComparable<TeamDef>
{
    public const int FULL_TEAM_SIZE = 11;

    public string fullName;
    public string shortName;
    /// <summary> ColorNumber values, stored as ints </summary>
    public int primaryColor;
    public int secondaryColor;
    public int logoNumber;

    public List<TeamPlayer> teamPlayers = new List<TeamPlayer>();

    public int matches_Played;
    public int matches_Won;
    public bool isPlayerTeam;
    /// <summary> Place in the tournament's fixed order; the player team has 0 </summary>
    public int sequenceInTournament;

    public TeamDef()
    {
    }

    public TeamDef(string fullName, string shortName, int primaryColor, int secondaryColor, int logoNumber)
    {
        this.fullName = fullName;
        this.shortName = shortName;
        this.primaryColor = primaryColor;
        this.secondaryColor = secondaryColor;
        this.logoNumber = logoNumber;
    }

    public string FullName
    {
        get { return fullName; }
        set { fullName = value; }
    }

    public string ShortName
    {
        get { return shortName; }
        set { shortName = value; }
    }

    public int Matches_Played
    {
        get { return matches_Played; }
        set { matches_Played = value; }
    }

    public int Matches_Won
    {
        get { return matches_Won; }
        set { matches_Won = value; }
    }

    public bool IsPlayerTeam
    {
        get { return isPlayerTeam; }
        set { isPlayerTeam = value; }
    }

    public int SequenceInTournament
    {
        get { return sequenceInTournament; }
        set { sequenceInTournament = value; }
    }

    public bool isTeamFull()
    {
        return teamPlayers.Count >= FULL_TEAM_SIZE;
    }

    public void addTeamPlayer(TeamPlayer player)
    {
        teamPlayers.Add(player);
    }

    /// <summary>
    /// Orders by SequenceInTournament, so List.Sort puts the player team (sequence 0) first.
    /// </summary>
    public int CompareTo(TeamDef other)
    {
        return SequenceInTournament.CompareTo(other.SequenceInTournament);
    }
}
