/*
 * Shows the end-of-game stats that the previous scene left in TagUtils.SceneMessages, and goes
 * back to the main menu through a loading dialog.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameResultsHandler : MonoBehaviour {

    public Text results;

	void Awake () {
        SceneStats stats = (SceneStats)TagUtils.SceneMessages.getMessage();

        results.text = stats.toString();
	}
	
	void Update () {

    }

    public void onClickButtonMainMenu() {
        DIALOG_BOX.SHOW_LOADING_DIALOG((int)TagUtils.SceneIndexes.MAIN_MENU);
    }
}
