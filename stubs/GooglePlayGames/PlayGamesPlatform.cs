// Stand-in for the Google Play Games plugin's PlayGamesPlatform: a local player signs in; callbacks come on a later frame.
using System;
using System.IO;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.OurUtils;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;

        static PlayGamesPlatform()
        {
            Engine.RegisterReset(() =>
            {
                instance = null;
                DebugLogEnabled = false;
                Engine.ReportedScores.Clear();
                Engine.ReportedAchievements.Clear();
            });
        }

        readonly PlayGamesClientConfiguration configuration;
        readonly PlayGamesLocalUser user;
        readonly LocalSavedGameClient savedGameClient;

        PlayGamesPlatform(PlayGamesClientConfiguration configuration)
        {
            this.configuration = configuration;
            user = new PlayGamesLocalUser(this);
            savedGameClient = new LocalSavedGameClient(this);
        }

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null) InitializeInstance(PlayGamesClientConfiguration.DefaultConfiguration);
                return instance;
            }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            if (instance != null)
            {
                Debug.LogWarning("PlayGamesPlatform already initialized. Ignoring this call.");
                return;
            }
            instance = new PlayGamesPlatform(configuration);
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => user;

        public ISavedGameClient SavedGame
        {
            get
            {
                if (!configuration.EnableSavedGames)
                    throw new InvalidOperationException("Saved games are not enabled: see PlayGamesClientConfiguration.Builder.EnableSavedGames");
                return savedGameClient;
            }
        }

        public bool IsAuthenticated() => user.authenticated;

        public void Authenticate(Action<bool> callback) => Authenticate(user, callback);

        // The local player of this device signs in: an account kept in a file beside the saved games.
        public void Authenticate(ILocalUser unused, Action<bool> callback)
        {
            // The callback always gets true, unlike the plugin, which reports false when sign-in
            // fails or the player cancels it.
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayGames", "player.txt");
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    string newId = "g" + Guid.NewGuid().ToString("N").Substring(0, 20);
                    File.WriteAllLines(file, new[] { newId, Environment.UserName });
                }
                string[] account = File.ReadAllLines(file);
                user.SignIn(account[0], account[1]);
                if (DebugLogEnabled) Debug.Log("PlayGamesPlatform: signed in " + account[1] + " (" + account[0] + ")");
                callback?.Invoke(true);
            });
        }

        public void SignOut() => user.SignIn(null, null);

        /// <summary>
        /// Progress is stored as given, and the highest value reported is kept. Unlike the plugin,
        /// reaching 100 does not unlock the achievement, and incremental achievements are not
        /// turned into steps.
        /// </summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = IsAuthenticated() && !string.IsNullOrEmpty(achievementID);
            if (ok)
            {
                Engine.ReportedAchievements.TryGetValue(achievementID, out double before);
                Engine.ReportedAchievements[achievementID] = Math.Max(before, progress);
            }
            PlayGamesHelperObject.RunOnGameThread(() => callback?.Invoke(ok));
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = IsAuthenticated() && !string.IsNullOrEmpty(board);
            if (ok) Engine.ReportedScores.Add(new System.Collections.Generic.KeyValuePair<string, long>(board, score));
            PlayGamesHelperObject.RunOnGameThread(() => callback?.Invoke(ok));
        }

        // The platform's own screens: nothing to show here.
        public void ShowAchievementsUI() { }

        public void ShowLeaderboardUI() { }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        readonly PlayGamesPlatform platform;
        string userId, name;

        internal PlayGamesLocalUser(PlayGamesPlatform platform) { this.platform = platform; }

        internal void SignIn(string id, string userName)
        {
            userId = id;
            name = userName;
        }

        public void Authenticate(Action<bool> callback) => platform.Authenticate(this, callback);

        public bool authenticated => userId != null;
        public string userName => name ?? "";
        public string id => userId ?? "";
        // No avatar picture is loaded for the local player.
        public Texture2D image => null;
    }
}
