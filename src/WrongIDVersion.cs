using UnityEngine;

/// <summary>
/// Shows a quit dialog after a version ID mismatch has been flagged. notificationAndClose sets a
/// static flag, stops game time and mutes audio. The next Update of any instance opens the dialog,
/// and any click closes it and quits.
/// </summary>
public class WrongIDVersion : MonoBehaviour, GameDialogListener {

    /// <summary>
    /// Static so the notification can be raised without a reference to an instance.
    /// </summary>
    private static bool notification = false;

    public static void notificationAndClose() {
        notification = true;
        Time.timeScale = 0.0f;
        AudioListener.volume = 0.0f;
    }

    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn) {
        who.close();
        Application.Quit();
    }

    // Update is called once per frame
    void Update () {
	    if(notification) {
            // Clearing the flag first means only one dialog opens, even with several instances.
            // Update keeps running with timeScale at zero.
            notification = false;
            // The same OK button config is passed in both button slots of the dialog.
            GameDialogButtonConfig button = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Ok));
            GameDialogConfig c = new GameDialogConfig(button, button, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Wrong_ID_Version_Message));
            DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Notification, c, this);
        }
	}

}
