/*
 * Replays the tutorials. It always asks, and on Yes clears all three tutorial flags before running
 * internalDo, so the main menu tutorial starts again.
 */
using UnityEngine;

public class TutorialGuideActionAgain : TutorialGuideAction, GameDialogListener {

	public override void doSomeThing()
	{
		

		GameDialogButtonConfig gdbc = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
		GameDialogButtonConfig gdbc2 = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
		GameDialogConfig gdc = new GameDialogConfig(gdbc,gdbc2,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_want_make_the_tutorial));
		DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation,gdc,this);


		askTutorial = true;

		
	}

	
	/// <summary>
	/// No only closes the dialog and leaves the tutorial flags unchanged.
	/// </summary>
	public override void onClick( GameDialog who, GameDialogButton clicked, int operationReturn){
		if(clicked == GameDialogButton.BUTTON_1)
		{

			who.close();

			SGBD.getMetadata().setMainMenuTutorialDone(false);
			SGBD.getMetadata().setHistoryGameTutorialDone(false);
			SGBD.getMetadata().setStoreTutorialDone(false);

			base.internalDo();	
		
		}
		else
		{
			who.close();
		}

		
	}
}
