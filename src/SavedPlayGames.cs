/*
 * Writes game data to a Google Play Games saved game in two asynchronous steps. First the saved
 * game is opened, resolving any conflict in favour of the local copy, and then the data is
 * committed with updated play time and description metadata. The isOpening flag keeps a second
 * open from starting while one is pending. A save requested during an open only replaces the
 * pending data, so the commit writes the newest bytes.
 */
using UnityEngine;
using System;
public class SavedPlayGames {
    private byte[] savedData;
    private TimeSpan totalPlaytime;
    /// <summary>
    /// True from the moment an open is requested until it either fails or reaches the commit step.
    /// </summary>
    private bool isOpening;
     

	public SavedPlayGames () {
	}
    private static SavedPlayGames instance = null;
    public static SavedPlayGames getInstance() {
        if (instance == null) {
            instance = new SavedPlayGames();
        }
        return instance;
    }

    public void saveGame (byte[] savedData, TimeSpan totalPlaytime)
    {
        // When the player is not signed in, the data is neither stored nor sent.
        if (PlayGamesAccess.getInstance().getSign())
        {
            this.savedData = savedData;
            this.totalPlaytime = totalPlaytime;
            if (!isOpening) {
                PlayGamesAccess.getInstance().openSavedGameUsingLocalOnConflict(onSavedGameOpened);
                isOpening = true;
            } else {
                // The fields above were already overwritten, so the open already in flight will
                // commit this newer data when it completes.
                Debug.Log("JA ESTA SALVANDO, VOU MANDAR UM MAIS NOVO!!!");
            }
    		
        }
    }

    private void onSavedGameOpened(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata game)
    {
        if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
        {

            Debug.Log("Saved Game OPENED = " + totalPlaytime.TotalMilliseconds);
            // handle reading or writing of saved game.
            saveGame(game);
        }
        else
        {
            Debug.Log("Saved Game NONE, ERROR");
            // handle error
            isOpening = false;
        }
    }

    private void saveGame(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata game)
    {
        // The flag is cleared before the commit, so a save requested while the commit is in
        // progress starts a new open instead of waiting.
        isOpening = false;
        GooglePlayGames.BasicApi.SavedGame.ISavedGameClient client = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
    
        // You can add metadata
        GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder builder = new GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder();
        GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate updatedMetadata = builder
            .WithUpdatedPlayedTime(totalPlaytime)
            .WithUpdatedDescription("Saved game at " + PlayGamesAccess.getInstance().getTimeStamp())
            .Build();
    
        client.CommitUpdate(game, updatedMetadata, savedData, onSavedGameWritten);
    }

    private void onSavedGameWritten(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata game)
    {
        if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
        {
            Debug.Log("Saved : " + game.Filename);
        }
        else
        {
            Debug.Log("NOT Saved");
        }
    }

    /// <summary>
    /// Se o game save esta habilitado
    /// </summary>
    /// <returns><c>true</c> if this instance is saved game enabled; otherwise, <c>false</c>.</returns>
    public bool isSavedGameEnabled()
    {
        // hasInstance is checked first so that this query does not create a PlayGamesAccess
        // instance.
        return PlayGamesAccess.hasInstance() && PlayGamesAccess.getInstance().getSign();
    }
}
