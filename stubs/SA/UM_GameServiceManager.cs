// Stand-in for the store plugin's game service (achievements and leaderboards): sign-in services
// are not rebuilt; each request is written as a line.
using SA.Common.Pattern;
using UnityEngine;

public class UM_GameServiceManager : Singleton<UM_GameServiceManager>
{
    public void UnlockAchievement(string id)
    {
        Engine.Log("achievement: " + id);
    }

    public void SubmitScore(string leaderboardId, long score)
    {
        Engine.Log("leaderboard: " + leaderboardId + " " + score);
    }
}
