/*
 * Tracks one mission's progress toward a target value with a completion flag that is set only
 * once. Both the CurrentValue setter and updateCurrentValue store the new value and call
 * recordCompletion when it reaches targetValue; only updateCurrentValue reports whether that call
 * newly completed the mission. Lowering the value later never clears completed.
 */
using UnityEngine;
using System;

[Serializable]
public class Missions  {

    public string missionName;  //  badge names
    public string description;  //  1. score 60 runs, 2. score 70 runs, 3. score 100 runs 
    public string rewardItemId;
    public int rewardAmount;
    public int currentValue;
    /// <summary>
    /// The default of 1 applies only to instances not built by the constructor below, which always
    /// overwrites it.
    /// </summary>
    public int targetValue = 1;
    public bool completed;



	public Missions (string missionName,string description ,string rewardItemId, int rewardAmount, int currentValue, int targetValue, bool completed) {

        this.missionName = missionName;
        this.description = description;
        this.rewardItemId = rewardItemId;
        this.rewardAmount = rewardAmount;
        this.currentValue = currentValue;
        this.targetValue = targetValue;
        this.completed = completed;
	}

    public int CurrentValue
    {
        set
        {
            currentValue = value;   
            if (currentValue >= targetValue)
            {
                recordCompletion();
            }
        }
        get
        {
            return currentValue;
        }
    }

    public bool updateCurrentValue(int value)
    {
        bool success = false;

        currentValue = value;

        if (currentValue >= targetValue)
        {
            // With targetValue 60, a first call with 60 or more returns true; any later call
            // returns false because completed is already set.
            success =  recordCompletion();
        }

        return success;
    }
    public bool isCompleted()
    {
        return completed;
    }

    public bool recordCompletion()
    {
        // The guard makes completion one-time: only the first qualifying call returns true.
        if (!completed)
        {
            this.completed = true;
            return true;
        }

        return false;
    }

    // ---------------
    //  accessors

    public int RewardAmount
    {
        get
        {
            return rewardAmount;
        }
    }

    public override string ToString()
    {
        return string.Format("[Missions: missionName={0}, rewardAmount={1}, currentValue={2}, targetValue={3}, completed={4}]", missionName, rewardAmount, currentValue, targetValue, completed);
    }
    

}
