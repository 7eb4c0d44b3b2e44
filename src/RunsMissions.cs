/*
 * Holds one mission defined by a run count and a ball count, its reward, and a completion flag
 * that recordCompletion sets once and logs. Runs and Balls are freely writable through their
 * properties, while MissionNumber and RewardAmount are read-only. Nothing in this class compares
 * runs or balls against anything; completed changes only through recordCompletion or the
 * constructor.
 */
using UnityEngine;
using System;

[Serializable]
public class RunsMissions {

    public int missionNumber;
    public string rewardItemId;
    public int rewardAmount;
    public int runs;
    public int balls;
    public bool completed;


    public RunsMissions(int missionNumber, string rewardItemId, int rewardAmount, int runs, int balls, bool completed)
    {
        this.missionNumber = missionNumber;
        this.rewardItemId = rewardItemId;
        this.rewardAmount = rewardAmount;
        this.runs = runs;
        this.balls = balls;
        this.completed = completed;
        
    }

    public bool recordCompletion()
    {
       
        // Returns true only on the first call after construction with completed false; later calls
        // log and return false without changing state.
        if (!completed)
        {
            Debug.Log(missionNumber + "is completed");
            this.completed = true;
            return true;
        }
        Debug.Log(missionNumber + "has already been completed");
        return false;
    }

    
    public override string ToString()
    {
        return string.Format("[RunsMissions: missionNumber={0}, runs={1}, balls={2}, completed={3}]", missionNumber, runs, balls, completed);
    }
    /// <summary>
    /// The setters store any value unchecked, including negatives, and do not affect completion.
    /// </summary>
    public int Runs
    {
        get
        {
            return runs;
        }
        set
        {
            runs = value;
        }
    }

    public int Balls   
    {
        get
        {
            return balls;
        }
        set
        {
            balls = value;
        }
    }

    public int MissionNumber
    {
        get
        {
            return missionNumber;
        }
        
    }
    public int RewardAmount
    {
        get
        {
            return rewardAmount;
        }
    }

}
