/*
 * Holds both button configs, the message and a flag that tells GameDialog.close whether to leave
 * existDialog set. A null button config becomes a hidden button with empty text, so the getters
 * never return null.
 */
using System;

public class GameDialogConfig {

	private GameDialogButtonConfig button1_cfg;
	private GameDialogButtonConfig button2_cfg;
	
	private string dialogText;

	private bool dontRemoveExistDialogOnClose;

	public GameDialogConfig (GameDialogButtonConfig button1Cfg, GameDialogButtonConfig button2Cfg, string dialogText){

		button1_cfg = button1Cfg;

		if(button1_cfg == null){

			button1_cfg = new GameDialogButtonConfig(false, String.Empty);
		}

		button2_cfg = button2Cfg;

		if(button2_cfg == null){
			
			button2_cfg = new GameDialogButtonConfig(false, string.Empty);
		}

		this.dialogText = dialogText;

		// Defaults to false, so closing clears existDialog unless a caller opts out through
		// setDontRemoveExistDialogOnClose.
		this.dontRemoveExistDialogOnClose = false;
		
	}

	public string getDialogText(){

		return dialogText;
	}

	public GameDialogButtonConfig getButton1Config(){

		return button1_cfg;
	}

	public GameDialogButtonConfig getButton2Config(){

		return button2_cfg;
	}

	public void setDontRemoveExistDialogOnClose(bool v){

		this.dontRemoveExistDialogOnClose = v;
	}

	public bool getDontRemoveExistDialogOnClose(){

		return this.dontRemoveExistDialogOnClose;
	}
}
