// Stand-in for Google Play Games' LeaderboardScoreData (the sign-in service is never reached here): a holder of one loaded page of scores.
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class LeaderboardScoreData
    {
        public LeaderboardScoreData(IScore[] scores, IScore playerScore, ulong approximateCount)
        {
            Scores = scores;
            PlayerScore = playerScore;
            ApproximateCount = approximateCount;
        }

        public IScore[] Scores { get; }

        public IScore PlayerScore { get; }

        public ulong ApproximateCount { get; }
    }
}
