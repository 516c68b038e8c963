/*
 * On start, asks the welcome tutorial question in a yes/no confirmation dialog. BUTTON_1 advances
 * the tutorial and any other button loads the first story episode scene. Either answer closes the
 * dialog and destroys this object.
 */
using UnityEngine;

public class ShowDialogTutorial : MonoBehaviour, GameDialogListener {

    void Start() {
        GameDialogButtonConfig leftButton = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
        GameDialogButtonConfig rightButton = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
        GameDialogConfig config = new GameDialogConfig(leftButton, rightButton, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Welcome_Tutorial_Question));
        DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation, config, this);
    }

    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn) {
        // Only confirmation dialogs are handled, so a click from any other dialog type is ignored
        // and leaves the object alive.
        if (who.whoIAM() == DIALOG_TYPE.Confirmation) {
            if (clicked == GameDialogButton.BUTTON_1) {
                TutorialManager.instance.nextStep();
            } else {
                DIALOG_BOX.SHOW_LOADING_DIALOG((int)TagUtils.SceneIndexes.INGRIVILLE_HISTORY_EPISODE_ONE);
            }
            who.close();
            Destroy(gameObject);
        }
    }

}
