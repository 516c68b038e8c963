/*
 * Loads a scene by build index, directly or through a loading dialog; the first click of either
 * kind blocks both on this instance.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {    

    private bool canClicked = true;

    public void playClicked(int index)
	{
        if (canClicked)
        {
            Application.LoadLevelAsync(index);
            this.canClicked = false;
        }        
	}

    public void loadSceneWithDialog(int index)
    {
        if (canClicked)
        {            
            DIALOG_BOX.SHOW_LOADING_DIALOG(index);
            this.canClicked = false;
        }
    }
}
