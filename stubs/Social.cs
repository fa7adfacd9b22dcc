// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms): it hands the calls
// on to the platform that is active; with none, no one signs in and no score is taken.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        void Authenticate(Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }

    public class LocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            if (Social.Active == null) callback(false);
            else Social.Active.Authenticate(callback);
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active;
        public static readonly LocalUser localUser = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Active == null) callback(false);
            else Active.ReportScore(score, board, callback);
        }

        public static void ShowLeaderboardUI() => Active?.ShowLeaderboardUI();
    }
}
