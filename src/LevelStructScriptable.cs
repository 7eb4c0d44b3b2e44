/*
 * Holds the data for one level of a match played in overs and wickets: three star objectives, the
 * match state, unlock and reward flags, and which objectives were met. The class is serializable
 * so Unity can store and show its public fields. A level is built by one of three constructors: a
 * full campaign level, or one of two short forms marked CT. updateLevelDetails can refresh it
 * later. Results are written into achievedObjectives, and setStarsAchievedInLevel turns them into
 * the star counts that getStarsAchievedInLevel reports. The two structs at the end carry reward
 * and per-star token amounts, keyed by level number.
 */
using UnityEngine;
[System.Serializable]
public class LevelMaker{

	public int levelNumber;
	public MatchCategory matchCategory;
	[Header ("Objective Details")]
	public ObjectiveType star1_matchObjective;
	public int star1_matchObjectiveValue;
	public ObjectiveType star2_matchObjective;
	public int star2_matchObjectiveValue;
	public ObjectiveType star3_matchObjective;
	public int star3_matchObjectiveValue;
	[Header ("Match Details")]
	public string matchName;
	public string playerTeamKey;
	public string opponentTeamKey;
	public int maxOvers;
	public int oversComplete;
	public int ballsComplete;
	public int currentScore;
	public int maxWickets;
	public int wicketsLost;
	public int matchYear;
	public string matchDate;
	public bool isMatchHomeGame;
	public string matchPreview;
	//UNLOCK DETAILS
	[Header ("Unlock Details")]
	public bool isUnlocked;
	public int minStarCountForUnlock;
	public CurrencyType currencyTypeForUnlock;
	public int paidUnlockAmount;
	public bool hasPlayedLevelBefore;
	//DEFAULT VALUES
	[Header ("Default Values")]
	public string successMsg;
	public string failureMsg;
	/// <summary>
	/// Best star count ever reached on this level; it only goes up (see setStarsAchievedInLevel).
	/// </summary>
	public int starsAchieved;
	/// <summary>
	/// Star count of the latest attempt, which may be lower than the best.
	/// </summary>
	public int starsAchieved_Temp;
	//REWARD DETAILS
	[Header ("Reward Details")]
	public bool isRewardLevel;
	public bool rewardClaimed;
	public int difficulty;
	//LEVEL COMPLETED
	[Header ("Level Completed")]
	public bool[] achievedObjectives = new bool[3];

	/// <summary>
	/// Builds a full level. hasPlayedLevelBefore and rewardClaimed start false. Fields not passed
	/// in, such as minStarCountForUnlock, currencyTypeForUnlock, paidUnlockAmount and difficulty,
	/// keep their type defaults.
	/// </summary>
	public LevelMaker(int levelNumber,
	                  MatchCategory matchCategory,
	                  ObjectiveType star1_matchObjective, int star1_matchObjectiveValue,
	                  ObjectiveType star2_matchObjective, int star2_matchObjectiveValue,
	                  ObjectiveType star3_matchObjective, int star3_matchObjectiveValue,
	                  string matchName, string playerTeamKey, string opponentTeamKey,
	                  int maxOvers, int oversComplete, int ballsComplete, int currentScore, int maxWickets, int wicketsLost,
	                  int matchYear, string matchDate, bool isMatchHomeGame, string matchPreview,
	                  bool isUnlocked) {

		this.levelNumber = levelNumber;

		this.matchCategory = matchCategory;
		this.star1_matchObjective = star1_matchObjective;
		this.star1_matchObjectiveValue = star1_matchObjectiveValue;
		this.star2_matchObjective = star2_matchObjective;
		this.star2_matchObjectiveValue = star2_matchObjectiveValue;
		this.star3_matchObjective = star3_matchObjective;
		this.star3_matchObjectiveValue = star3_matchObjectiveValue;
		this.matchName = matchName;
		this.playerTeamKey = playerTeamKey;
		this.opponentTeamKey = opponentTeamKey;
		this.maxOvers = maxOvers;
		this.oversComplete = oversComplete;
		this.ballsComplete = ballsComplete;
		this.currentScore = currentScore;
		this.maxWickets = maxWickets;
		this.wicketsLost = wicketsLost;
		this.matchYear = matchYear;
		this.matchDate = matchDate;
		this.isMatchHomeGame = isMatchHomeGame;
		this.matchPreview = matchPreview;
		this.isUnlocked = isUnlocked;

		this.hasPlayedLevelBefore = false;
		this.rewardClaimed = false;

		// Reward levels are the multiples of 5 up to 55, plus 61. For example, level 10 gives
		// true, while 60 and 61's neighbour 62 give false.
		if (levelNumber == 5 ||
		    levelNumber == 10 ||
		    levelNumber == 15 ||
		    levelNumber == 20 ||
		    levelNumber == 25 ||
		    levelNumber == 30 ||
		    levelNumber == 35 ||
		    levelNumber == 40 ||
		    levelNumber == 45 ||
		    levelNumber == 50 ||
		    levelNumber == 55 ||
		    levelNumber == 61) {
			this.isRewardLevel = true;
		} else {
			this.isRewardLevel = false;
		}
	}




	//Create CT Level
	public LevelMaker(
		int levelNumber,
		MatchCategory matchCategory,
		string matchName, string playerTeamKey, string opponentTeamKey
	){
		
		// Sets only identity and match state. Objectives, maxWickets and the reward fields stay at
		// their defaults (zero, null or false). wicketsLost starts at 9 here, unlike the other CT
		// constructor, which starts it at 0.
		this.levelNumber = levelNumber;
		this.matchCategory = matchCategory;
		this.matchName = matchName;
		this.playerTeamKey = playerTeamKey;
		this.opponentTeamKey = opponentTeamKey;
		this.maxOvers = 500; //Infinite overs
		this.oversComplete = 0;
		this.ballsComplete = 0;
		this.currentScore = 0;
		this.wicketsLost = 9;
		this.isUnlocked = true;
		this.isMatchHomeGame = true;

	}





	//Create CT Level
	public LevelMaker(int levelNumber,
		MatchCategory matchCategory,
		string matchName, string playerTeamKey, string opponentTeamKey,
		int maxOvers, int difficulty
	){

		// Only the first star objective is set, as a run target. The second and third objectives
		// stay at the enum's default value.
		this.levelNumber = levelNumber;

		this.matchCategory = matchCategory;
		this.matchName = matchName;
		this.playerTeamKey = playerTeamKey;
		this.opponentTeamKey = opponentTeamKey;
		this.maxOvers = maxOvers;
		this.oversComplete = 0;
		this.ballsComplete = 0;
		this.currentScore = 0;
		this.wicketsLost = 0;
		this.isUnlocked = true;
		this.isMatchHomeGame = true;

		this.difficulty = difficulty;

		this.star1_matchObjective = ObjectiveType.RUN_TARGET;
		// Must run after maxOvers and difficulty are assigned, because it passes those fields. The
		// target is random, so two levels built with the same arguments can get different targets.
		this.star1_matchObjectiveValue = getTargetForCT (this.maxOvers, this.difficulty);

	}



	/// <summary>
	/// Overwrites the same match fields as the full constructor. It leaves isUnlocked,
	/// hasPlayedLevelBefore, the star counts and achievedObjectives untouched, so player progress
	/// survives a refresh of level data.
	/// </summary>
	public void updateLevelDetails(int levelNumber,
                                    MatchCategory matchCategory,
                                    ObjectiveType star1_matchObjective, int star1_matchObjectiveValue,
                                    ObjectiveType star2_matchObjective, int star2_matchObjectiveValue,
                                    ObjectiveType star3_matchObjective, int star3_matchObjectiveValue,
                                    string matchName, string playerTeamKey, string opponentTeamKey,
                                    int maxOvers, int oversComplete, int ballsComplete, int currentScore, int maxWickets, int wicketsLost,
                                    int matchYear, string matchDate, bool isMatchHomeGame, string matchPreview
                                ) {
        
		this.levelNumber = levelNumber;
		this.matchCategory = matchCategory;
		this.star1_matchObjective = star1_matchObjective;
		this.star1_matchObjectiveValue = star1_matchObjectiveValue;
		this.star2_matchObjective = star2_matchObjective;
		this.star2_matchObjectiveValue = star2_matchObjectiveValue;
		this.star3_matchObjective = star3_matchObjective;
		this.star3_matchObjectiveValue = star3_matchObjectiveValue;
		this.matchName = matchName;
		this.playerTeamKey = playerTeamKey;
		this.opponentTeamKey = opponentTeamKey;
		this.maxOvers = maxOvers;
		this.oversComplete = oversComplete;
		this.ballsComplete = ballsComplete;
		this.currentScore = currentScore;
		this.maxWickets = maxWickets;
		this.wicketsLost = wicketsLost;
		this.matchYear = matchYear;
		this.matchDate = matchDate;
		this.isMatchHomeGame = isMatchHomeGame;
		this.matchPreview = matchPreview;
        // Once the reward is claimed, isRewardLevel keeps its old value, even if the new
        // levelNumber is not in the list.
        if(rewardClaimed == false) { //only if the reward is not claimed, we can reset
			if (levelNumber == 5 ||
			    levelNumber == 10 ||
			    levelNumber == 15 ||
			    levelNumber == 20 ||
			    levelNumber == 25 ||
			    levelNumber == 30 ||
			    levelNumber == 35 ||
			    levelNumber == 40 ||
			    levelNumber == 45 ||
			    levelNumber == 50 ||
			    levelNumber == 55 ||
			    levelNumber == 61) {
				this.isRewardLevel = true;
			} else {
				this.isRewardLevel = false;
			}
		}

    }

	//Get stars achieved in the level, to gift reward

	public int getStarsAchievedInLevel(){
		
		// Returns the best count, not the latest attempt's.
		return starsAchieved;
	}




	//Set the number of stars achieved in the level, need this to verify rewards
	public void setStarsAchievedInLevel(){

		// Counts the true flags. For example, [true, false, true] gives 2.
		int achievedObjectiveCount = 0;
		for (int i = 0; i < 3; i++) {
			if (achievedObjectives [i]) {
				achievedObjectiveCount++;
			}

		}

		// The latest count is always kept, even when it is lower than the best.
		starsAchieved_Temp = achievedObjectiveCount;


		// The best only rises. A best of 3 with a new count of 2 stays 3, while starsAchieved_Temp
		// becomes 2.
		if (achievedObjectiveCount > starsAchieved) {
			starsAchieved = achievedObjectiveCount;
		}

		
	}

	/// <summary>
	/// Clears the flags before a new attempt. Star counts are not changed.
	/// </summary>
	public void resetObjectivesAchieved(){
		for (int i = 0; i < 3; i++) {
			achievedObjectives [i] = false;
		}
	}



	/// <summary>
	/// difficulty is not used. UnityEngine's integer Random.Range excludes its upper bound, so each
	/// over is worth 10 to 15 runs. With maxOvers 20, the target is between 200 and 300.
	/// </summary>
	public int getTargetForCT(int maxOvers, int difficulty){
		
		return maxOvers * Random.Range (10, 16);
	}

	public override string ToString (){
		
		// Only four fields are included, for logging.
		return string.Format ("[LevelMaker: levelNumber={0}, matchName={1}, playerTeamKey={2}, opponentTeamKey={3}]",levelNumber, matchName, playerTeamKey, opponentTeamKey);

	}
}


/// <summary>
/// Holds one level's reward kinds and amounts in two parallel arrays. The constructor stores the
/// array references as given, so later changes through the caller's arrays show up here.
/// </summary>
public struct LevelRewardStruct{

	public int levelNumber;
	public RewardType[] rewards;
	public int[] rewards_Amount;

	public LevelRewardStruct(int levelNumber,
	                         RewardType[] rewards, int[] rewards_Amount
	                        ){
		this.levelNumber = levelNumber;
		this.rewards = rewards;
		this.rewards_Amount = rewards_Amount;
	}

    public enum RewardType {
		TOKEN,
		ENERGY
	}
}


/// <summary>
/// Holds a level's token amount for each star count from 1 to 3, plus an energy amount. Being a
/// struct, it is copied on assignment.
/// </summary>
public struct LevelCompletionResouceStruct{

	public int levelNumber;
	public int tokens_1_Star;
	public int tokens_2_Star;
	public int tokens_3_Star;
	public int energy;
    
    public LevelCompletionResouceStruct(int levelNumber,
        int tokens_1_Star, int tokens_2_Star, int tokens_3_Star, int energy
        ){
		this.levelNumber = levelNumber;
		this.tokens_1_Star = tokens_1_Star;
		this.tokens_2_Star = tokens_2_Star;
		this.tokens_3_Star = tokens_3_Star;
		this.energy = energy;
	}
}
