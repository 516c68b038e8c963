// Stand-in for Unity's UnityEngine.Social: forwards to the active social platform; plain, not Unity.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        static Social() { Engine.RegisterReset(() => Active = null); }

        /// <summary>
        /// Null by default, so reports answer false at once; Unity supplies a default platform
        /// instead.
        /// </summary>
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser => Active?.localUser;

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (Active != null) Active.ReportProgress(achievementID, progress, callback);
            else callback?.Invoke(false);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Active != null) Active.ReportScore(score, board, callback);
            else callback?.Invoke(false);
        }

        public static void ShowAchievementsUI() => Active?.ShowAchievementsUI();

        public static void ShowLeaderboardUI() => Active?.ShowLeaderboardUI();
    }
}
