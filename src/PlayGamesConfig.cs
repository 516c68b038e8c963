using UnityEngine;

/// <summary>
/// Appending the version id gives each game version its own cloud save file name.
/// </summary>
public static class PlayGamesConfig {

	//Nome do arquivo salvo na nuvem
	public static string SAVED_GAME_FILE = "Saved_game_GALRORA" + MetadataContainer.GAME_VERSION_ID;
}
