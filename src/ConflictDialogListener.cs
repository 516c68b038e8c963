/*
 * Callback that gets the chosen saved-game metadata and its bytes, plus flags for a local choice
 * and for cancel.
 */
using UnityEngine;
using GooglePlayGames.BasicApi.SavedGame;


public interface ConflictDialogListener  {

	void notify( ISavedGameMetadata selected, byte[] selectedData, bool local , bool cancel );
}
