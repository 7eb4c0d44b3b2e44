/*
 * Simulates a match over by over with random results. Each simulated over appends a run total and
 * a wicket count to two lists, and the current score and wickets are the sums of those lists.
 * Nothing here clears the lists, so totals build up across every simulation call on this instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class MatchSimulator : MonoBehaviour {
    public static MatchSimulator instance;
    int matchOvers = 5;
    int matchWickets = 10;
    public List<int> overEnd_Scores;
    public List<int> overEnd_Wickets;

    void Awake () {
        instance = this;
    }

    public void simulateBowlingForPlayerTeam () {
        for (int ovr = 0; ovr < matchOvers; ovr++) {
            selectBowler (ovr);
            incrementOverBowled ();
            simulateOverEndScore ();
            simulateOverEndWickets ();
        }
    }

    void selectBowler (int bowlerNumber) {
        if (bowlerNumber >= 5)
            bowlerNumber -= 5;
    }

    void incrementOverBowled () { }

    void simulateOverEndScore () {
        int minScore = 8;
        int maxScore = 15;
        // Unity's integer Random.Range excludes the maximum, so each over scores 8 to 14 runs.
        overEnd_Scores.Add (Random.Range (minScore, maxScore));
    }

    void simulateOverEndWickets () {
        int minWickets = 0;
        int maxWickets;
        // Before 8 wickets have fallen, an over takes 0 to 2 wickets. After that the range becomes
        // (0, 0), which returns 0, so no more wickets fall.
        if (getCurrentWickets () < 8)
            maxWickets = 3;
        else
            maxWickets = 0;
        overEnd_Wickets.Add (Random.Range (minWickets, maxWickets));
    }

    public bool simulateBattingForPlayerTeam () {
        for (int ovr = 0; ovr < matchOvers; ovr++) {
            simulateOverEndScore ();
            simulateOverEndWickets ();
        }
        // The team wins when the summed runs reach the target; for example, five overs of 10 runs
        // meet a target of 50.
        return getCurrentScore () >= FullGameManager.instance.targetToChase;
    }

    public int getCurrentWickets () {
        int currentWickets = 0;
        foreach (int wicket in overEnd_Wickets) {
            currentWickets += wicket;
        }
        return currentWickets;
    }

    public int getCurrentScore () {
        int currentScore = 0;
        foreach (int score in overEnd_Scores) {
            currentScore += score;
        }
        return currentScore;
    }
}
