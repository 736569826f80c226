// Stand-in for Google Play Games (GooglePlayGames), a sign-in and achievements service that cannot
// be reached here: the platform keeps the reported achievement progress and the best score of each
// leaderboard in memory and answers success.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public readonly Dictionary<string, double> achievements = new();
        public readonly Dictionary<string, long> leaderboards = new();

        // Makes the platform Social.Active; one already active goes on with what it keeps.
        public static void Activate()
        {
            Social.Active = Social.Active as PlayGamesPlatform ?? new PlayGamesPlatform();
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = Math.Max(progress, achievements.GetValueOrDefault(achievementID));
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            leaderboards[board] = Math.Max(score, leaderboards.GetValueOrDefault(board));
            callback(true);
        }
    }
}

// GPSPro imports this namespace and calls nothing in it; a namespace exists for another assembly only
// through a type, so it holds one.
namespace GooglePlayGames.BasicApi
{
    static class Namespace
    {
    }
}
