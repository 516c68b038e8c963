// Stand-in for the Google Play Games plugin's saved-game client: files under persistentDataPath/PlayGames/SavedGames.
using System;
using System.IO;
using System.Text.RegularExpressions;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.OurUtils;
using UnityEngine;

namespace GooglePlayGames
{
    public class LocalSavedGameClient : ISavedGameClient
    {
        static readonly Regex ValidFilename = new Regex(@"^[a-zA-Z0-9\.\-_~]{1,100}$");
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        readonly PlayGamesPlatform platform;

        internal LocalSavedGameClient(PlayGamesPlatform platform) { this.platform = platform; }

        // Test hook: writes a second, different copy of the saved game, as another device would have
        // committed it; the next open of that file reports a conflict (original = this copy, as on the
        // server; unmerged = this device's copy). Nothing in the game calls it.
        public static void TestPrepareConflictingCloudCopy(string filename, byte[] data, TimeSpan totalTimePlayed)
        {
            Write(filename, true, data, "", totalTimePlayed);
        }

        /// <summary>
        /// The source argument is ignored, and both of its values read the same local files; the
        /// plugin uses it to choose between its cache and the network.
        /// </summary>
        public void OpenWithManualConflictResolution(string filename, DataSource source, bool prefetchDataOnConflict,
            ConflictCallback conflictCallback, Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                SavedGameRequestStatus status = Check(filename);
                if (status != SavedGameRequestStatus.Success)
                {
                    completedCallback(status, null);
                    return;
                }
                Metadata cloud = Load(filename, true);
                if (cloud != null && Load(filename, false) == null)
                {
                    Promote(filename);
                    cloud = null;
                }
                if (cloud == null)
                {
                    completedCallback(SavedGameRequestStatus.Success, Opened(filename));
                    return;
                }
                Metadata device = Load(filename, false);
                Resolver resolver = new Resolver { filename = filename, original = cloud, unmerged = device, completed = completedCallback };
                conflictCallback(resolver, cloud, prefetchDataOnConflict ? ReadData(filename, true) : null,
                    device, prefetchDataOnConflict ? ReadData(filename, false) : null);
            });
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                SavedGameRequestStatus status = CheckOpen(metadata);
                completedCallback(status, status == SavedGameRequestStatus.Success ? ReadData(metadata.Filename, false) : null);
            });
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                SavedGameRequestStatus status = CheckOpen(metadata);
                if (status == SavedGameRequestStatus.Success && updatedBinaryData == null) status = SavedGameRequestStatus.BadInputError;
                if (status != SavedGameRequestStatus.Success)
                {
                    callback(status, null);
                    return;
                }
                ((Metadata)metadata).IsOpen = false;
                Metadata written = Write(metadata.Filename, false, updatedBinaryData,
                    updateForMetadata.IsDescriptionUpdated ? updateForMetadata.UpdatedDescription : metadata.Description,
                    updateForMetadata.UpdatedPlayedTime ?? metadata.TotalTimePlayed);
                callback(SavedGameRequestStatus.Success, written);
            });
        }

        // The platform's own picker: it opens and the player closes it.
        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            // The title, count and create and delete flags are ignored. No picker is drawn and
            // SavedGameSelected is never reported, so a player can never pick or create a save
            // through this call.
            PlayGamesHelperObject.RunOnGameThread(() =>
                callback(platform.IsAuthenticated() ? SelectUIStatus.UserClosedUI : SelectUIStatus.AuthenticationError, null));
        }

        SavedGameRequestStatus Check(string filename)
        {
            if (!platform.IsAuthenticated()) return SavedGameRequestStatus.AuthenticationError;
            return filename != null && ValidFilename.IsMatch(filename) ? SavedGameRequestStatus.Success : SavedGameRequestStatus.BadInputError;
        }

        SavedGameRequestStatus CheckOpen(ISavedGameMetadata metadata)
        {
            if (!platform.IsAuthenticated()) return SavedGameRequestStatus.AuthenticationError;
            return metadata is Metadata m && m.IsOpen ? SavedGameRequestStatus.Success : SavedGameRequestStatus.BadInputError;
        }

        /// <summary>
        /// Both copies live on local disk under persistentDataPath, whereas the plugin keeps saved
        /// games on the Play Games servers. Nothing is shared across devices here unless a test
        /// writes the .conflict copy.
        /// </summary>
        static string BasePath(string filename, bool cloudCopy) =>
            Path.Combine(Application.persistentDataPath, "PlayGames", "SavedGames", filename + (cloudCopy ? ".conflict" : ""));

        static Metadata Load(string filename, bool cloudCopy)
        {
            string meta = BasePath(filename, cloudCopy) + ".meta";
            if (!File.Exists(meta)) return null;
            string[] lines = File.ReadAllLines(meta);
            return new Metadata
            {
                Filename = filename,
                Description = lines[0],
                TotalTimePlayed = TimeSpan.FromTicks(long.Parse(lines[1])),
                LastModifiedTimestamp = new DateTime(long.Parse(lines[2]), DateTimeKind.Utc)
            };
        }

        static byte[] ReadData(string filename, bool cloudCopy)
        {
            string data = BasePath(filename, cloudCopy) + ".bin";
            return File.Exists(data) ? File.ReadAllBytes(data) : new byte[0];
        }

        static Metadata Write(string filename, bool cloudCopy, byte[] data, string description, TimeSpan played)
        {
            string path = BasePath(filename, cloudCopy);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            DateTime now = DateTime.UtcNow;
            File.WriteAllBytes(path + ".bin", data ?? new byte[0]);
            File.WriteAllLines(path + ".meta", new[] { (description ?? "").Replace('\n', ' '), played.Ticks.ToString(), now.Ticks.ToString() });
            return new Metadata { Filename = filename, Description = description ?? "", TotalTimePlayed = played, LastModifiedTimestamp = now };
        }

        // The cloud copy becomes the saved game.
        static void Promote(string filename)
        {
            string from = BasePath(filename, true), to = BasePath(filename, false);
            File.Copy(from + ".bin", to + ".bin", true);
            File.Copy(from + ".meta", to + ".meta", true);
            File.Delete(from + ".bin");
            File.Delete(from + ".meta");
        }

        static Metadata Opened(string filename)
        {
            Metadata m = Load(filename, false) ?? new Metadata { Filename = filename, Description = "", LastModifiedTimestamp = Epoch };
            m.IsOpen = true;
            return m;
        }

        class Metadata : ISavedGameMetadata
        {
            public bool IsOpen { get; set; }
            public string Filename { get; set; }
            public string Description { get; set; }
            public TimeSpan TotalTimePlayed { get; set; }
            public DateTime LastModifiedTimestamp { get; set; }
        }

        class Resolver : IConflictResolver
        {
            internal string filename;
            internal Metadata original, unmerged;
            internal Action<SavedGameRequestStatus, ISavedGameMetadata> completed;
            bool resolved;

            public void ChooseMetadata(ISavedGameMetadata chosenMetadata)
            {
                if (resolved) return;
                if (chosenMetadata != original && chosenMetadata != unmerged)
                {
                    Debug.LogError("Caller attempted to choose a version of the saved game that was not part of the conflict");
                    return;
                }
                resolved = true;
                if (chosenMetadata == original) Promote(filename);
                else
                {
                    File.Delete(BasePath(filename, true) + ".bin");
                    File.Delete(BasePath(filename, true) + ".meta");
                }
                PlayGamesHelperObject.RunOnGameThread(() => completed(SavedGameRequestStatus.Success, Opened(filename)));
            }
        }
    }
}
