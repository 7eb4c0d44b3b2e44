using System;

/// <summary>
/// One season of the career: its number, the tournaments finished before it and the tournament
/// being played. StaticStates saves it as JSON inside the player file, so it keeps public fields
/// and a parameterless constructor.
/// </summary>
[Serializable]
public class Season
{
    /// <summary>
    /// Six teams: TournamentManager's group stage plays N-1 rounds and its semi-finals take the
    /// top four.
    /// </summary>
    public const int TEAMS_IN_TOURNAMENT = 6;

    public int seasonNumber;
    public int tournamentsCompleted;
    public TournamentManager currentTournament;

    public Season()
    {
    }

    /// <summary>
    /// Counts the last tournament if it has ended, moves to the next season number and builds its
    /// tournament. TournamentManager picks the kind from these two numbers: DPL first, then the
    /// SuperSeries, then the World Cup in even seasons and the Champions Trophy in odd ones.
    /// Needs Team_SquadList.instance and StaticStates.instance, which build the teams.
    /// </summary>
    public void startNewSeason()
    {
        if (currentTournament != null && currentTournament.hasTournamentEnded())
        {
            tournamentsCompleted++;
        }
        seasonNumber++;
        currentTournament = new TournamentManager(TEAMS_IN_TOURNAMENT, getTournamentName(), seasonNumber, tournamentsCompleted);
    }

    /// <summary>
    /// The same choice TournamentManager's constructor makes, as a name.
    /// </summary>
    private string getTournamentName()
    {
        if (tournamentsCompleted == 0)
        {
            return "DPL";
        }
        if (tournamentsCompleted == 1)
        {
            return "Super Series";
        }
        if (seasonNumber % 2 == 0)
        {
            return "World Cup";
        }
        return "Champions Trophy";
    }
}
