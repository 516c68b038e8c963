// Stand-in for the Google Play Games plugin's saved-game API types (GooglePlayGames.BasicApi.SavedGame): plain.
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        Success = 1,
        TimeoutError = -1,
        InternalError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }

    public enum SelectUIStatus
    {
        SavedGameSelected = 1,
        UserClosedUI = 2,
        InternalError = -1,
        TimeoutError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }

    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
        string Description { get; }
        TimeSpan TotalTimePlayed { get; }
        DateTime LastModifiedTimestamp { get; }
    }

    public interface IConflictResolver
    {
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }

    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData,
        ISavedGameMetadata unmerged, byte[] unmergedData);

    /// <summary>
    /// Only four of the plugin's saved-game calls are declared here. Automatic conflict resolution,
    /// fetching all saves and deleting a save are not part of this interface.
    /// </summary>
    public interface ISavedGameClient
    {
        void OpenWithManualConflictResolution(string filename, DataSource source, bool prefetchDataOnConflict,
            ConflictCallback conflictCallback, Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
    }

    /// <summary>
    /// Only the description and the played time can be updated here. The plugin's update can also
    /// carry a PNG cover image.
    /// </summary>
    public struct SavedGameMetadataUpdate
    {
        readonly string description;
        readonly TimeSpan? playedTime;

        SavedGameMetadataUpdate(Builder builder)
        {
            description = builder.description;
            playedTime = builder.playedTime;
        }

        public bool IsDescriptionUpdated => description != null;
        public string UpdatedDescription => description;
        public bool IsPlayedTimeUpdated => playedTime.HasValue;
        public TimeSpan? UpdatedPlayedTime => playedTime;

        public struct Builder
        {
            internal string description;
            internal TimeSpan? playedTime;

            public Builder WithUpdatedDescription(string description)
            {
                this.description = description;
                return this;
            }

            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
            {
                playedTime = newPlayedTime;
                return this;
            }

            public SavedGameMetadataUpdate Build() => new SavedGameMetadataUpdate(this);
        }
    }
}
