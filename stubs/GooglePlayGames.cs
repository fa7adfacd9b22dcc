// Stand-in for the sign-in and leaderboard service's plugin (GooglePlayGames), which can't be reached
// here: a local player signs in, the best score of each leaderboard is kept in memory, and the
// leaderboard "UI" prints them to standard output.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
        bool signedIn;
        readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public static PlayGamesPlatform Activate() => (PlayGamesPlatform)(UnityEngine.Social.Active = Instance);

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn && (!best.TryGetValue(board, out var old) || score > old)) best[board] = score;
            callback(signedIn);
        }

        public void ShowLeaderboardUI()
        {
            foreach (var board in best) Console.WriteLine($"leaderboard {board.Key}: {board.Value}");
        }
    }
}
