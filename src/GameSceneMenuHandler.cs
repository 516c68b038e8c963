/*
 * Runs the in-game pause menu. Resume goes to the ActionButtonsHandler set through setActionOwner,
 * Options spawns a panel that blocks the menu while open, and Restart, Select Mission and Exit
 * each open a Yes/No dialog whose instance ID is kept. onClick matches the reporting dialog
 * against those IDs to choose which SceneController save call to make.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSceneMenuHandler : MonoBehaviour, GameDialogListener {

    public GameObject optionsDialog;

    private ActionButtonsHandler btOwner;
    private int idDialogSelect;
    private int idDialogRestart;
    private int idDialogExit;

    /// <summary>
    /// isBlocked is set by the options panel; wasBlocked holds the blocked state as it stood at the
    /// end of the previous frame.
    /// </summary>
    private bool isBlocked;
    private bool wasBlocked;

    void Start() {
        
    }
	
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // Escape resumes only when the options panel has not blocked the menu and no dialog is
            // open, now or at the end of the last frame.
            if(!isBlocked && !SceneLoadFunctions.existDialog && !wasBlocked) {
                onClickResume();
            }
        }
	}

    /// <summary>
    /// Recorded after all Updates, so on the frame an Escape closes the options panel or a dialog,
    /// the menu still sees the block from the frame before, whichever Update runs first.
    /// </summary>
    void LateUpdate() {
        wasBlocked = isBlocked || SceneLoadFunctions.existDialog;
    }

    /// <summary>
    /// btOwner must have been set through setActionOwner first.
    /// </summary>
    public void onClickResume() {
        btOwner.onClickResume();
    }

    public void onClickOptions() {
        // The panel gets this menu as owner right after creation, before its Start calls
        // setIsBlocked(true).
        GameObject dialogObject = Instantiate(optionsDialog);
        dialogObject.GetComponent<GameSceneMenuOptsHandler>().setOwner(this);
    }

    public void onClickRestart() {
        // abrir dialog
        GameDialog dialog = DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation, 
            new GameDialogConfig(
                new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes)),
                new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No)),
                TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_Sure_You_Want_Restart_The_Game)),
                this
        );

        // The dialog's instance ID is how onClick recognises it later.
        idDialogRestart = dialog.gameObject.GetInstanceID();
    }

    public void onClickSelectMission() {
        GameDialog dialog = DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation,
            new GameDialogConfig(
                new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes)),
                new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No)),
                TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Select_Mission_Menu)),
                this
        );

        idDialogSelect = dialog.gameObject.GetInstanceID();
    }

    public void onClickExit() {
        GameDialog dialog = DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation,
            new GameDialogConfig(
                new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes)),
                new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No)),
                TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Menu)),
                this
        );

        idDialogExit = dialog.gameObject.GetInstanceID();
    }

    public void setActionOwner(ActionButtonsHandler bt) {
        btOwner = bt;
    }

    public void setIsBlocked(bool b) {
        isBlocked = b;
    }

    /// <summary>
    /// BUTTON_1 is the first button config, labelled Yes: it closes the dialog and runs the save
    /// that matches its stored ID. BUTTON_2, labelled No, only closes it. A dialog matching no
    /// stored ID stays open on BUTTON_1.
    /// </summary>
    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn) {
        if(clicked == GameDialogButton.BUTTON_1) {
            if (who.gameObject.GetInstanceID() == idDialogExit) {
                who.close();
                SceneController.instance.saveByExit();
            }
            else if (who.gameObject.GetInstanceID() == idDialogRestart) {
                who.close();
                SceneController.instance.saveByRestart();
            }
            else if (who.gameObject.GetInstanceID() == idDialogSelect) {
                who.close();
                SceneController.instance.saveBySelectMission();
            }
        }else if(clicked == GameDialogButton.BUTTON_2) {
            who.close();
        }
    }
}
