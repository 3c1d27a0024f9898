using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Reports scores to the leaderboard through Unity's Social API.
/// </summary>
public class PlayGamesScript : MonoBehaviour
{
    public static void AddScoreToLeaderboard(string leaderboardId, long score)
    {
        Social.ReportScore(score, leaderboardId, success => { });
    }
}
