/*
 * Starts scene loads and the quit prompt behind one static flag, existDialog, which blocks every
 * other request while a load or dialog is pending. Confirmation and quit dialogs report to
 * onClick, which acts on the first button and clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneLoadFunctions : MonoBehaviour, GameDialogListener {
	public static SceneLoadFunctions instance;
	public static bool existDialog;
	public TRANSLATABLE_TERMS title;
	public FadeVolumeAudio background;
	private int indexScene = -1;
	
	void Awake () {
		instance = this;
		// Each new instance clears the flag, so a newly loaded scene accepts requests again.
		existDialog = false;
	}
	
	void Start () {
	}
	
	public void loadSceneWithDialog (int index) {
		if (!existDialog) {
			DIALOG_BOX.SHOW_LOADING_DIALOG (index);
			background.playFadeOut ();
			existDialog = true;
		}
	}
	/// <summary>
	/// The direct load methods set the flag and never clear it, so only Awake in the next scene
	/// resets it.
	/// </summary>
	public void loadSceneAsync (int index) {
		if (!existDialog) {
			Application.LoadLevelAsync (index);
			existDialog = true;
		}
	}
	
	public void loadScene (int index) {
		if (!existDialog) {
			Application.LoadLevel (index);
			existDialog = true;
		}
	}

	public void quitGame () {
		if (!existDialog) {
			GameDialogButtonConfig positiveOptions = new GameDialogButtonConfig (true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
			GameDialogButtonConfig negativeOptions = new GameDialogButtonConfig (true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
			// The quit prompt uses the More_Gold dialog type, which is how onClick tells it apart
			// from a scene confirmation.
			DIALOG_BOX.SHOW_DIALOG (DIALOG_TYPE.More_Gold, new GameDialogConfig (positiveOptions, negativeOptions, TranslatorFactory.getTranslater ().getTerm (title)), this);
			existDialog = true;
		}
	}
	
	public void loadSceneWithDialogConfirm (int index) {
		loadSceneWithDialogConfirm (index, title, this);
	}

	/// <summary>
	/// When another listener is passed, the click goes to that listener instead of onClick here, so
	/// this class does not load the scene stored in indexScene.
	/// </summary>
	public void loadSceneWithDialogConfirm (int index, TRANSLATABLE_TERMS titleD, GameDialogListener listener) {
		if (!existDialog) {
			GameDialogButtonConfig positiveOptions = new GameDialogButtonConfig (true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
			GameDialogButtonConfig negativeOptions = new GameDialogButtonConfig (true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
			
			DIALOG_BOX.SHOW_DIALOG (DIALOG_TYPE.Confirmation, new GameDialogConfig (positiveOptions, negativeOptions,
				TranslatorFactory.getTranslater().getTerm(titleD)),
				listener);
			indexScene = index;
			existDialog = true;
		}
	}

	public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
		if (who.whoIAM () == DIALOG_TYPE.Confirmation) {
			if (clicked == GameDialogButton.BUTTON_1) {
				background.playFadeOut ();
				DIALOG_BOX.SHOW_LOADING_DIALOG (indexScene);
			}
			existDialog = false;
			who.close ();
		}else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
			if (clicked == GameDialogButton.BUTTON_1) {
				Application.Quit(); //APENAS FECHA O JOGO
			}
			existDialog = false; //LIBERA PARA CARREGAR A PROXIMA CENA
			who.close ();
		}
	}

}
