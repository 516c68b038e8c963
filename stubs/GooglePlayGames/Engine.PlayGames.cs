// Stand-in for the Google Play Games services' records, read by a host or test: scores and achievements reported.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Engine
    {
        // Every score reported, in order: (leaderboard id, score).
        public static readonly List<KeyValuePair<string, long>> ReportedScores = new List<KeyValuePair<string, long>>();
        // Highest progress reported per achievement id.
        public static readonly Dictionary<string, double> ReportedAchievements = new Dictionary<string, double>();
    }
}
