/*
 * Offers the main-menu tutorials once per run. The static askTutorial flag stops the question from
 * being asked again, so later calls open the next unfinished tutorial directly. Tutorials run in a
 * fixed order (main menu, then play, then store), and each is started by instantiating its prefab
 * from PlayGamesInitializer.
 */
using UnityEngine;

public class TutorialGuideAction : GameDialogListener {

	/// <summary>
	/// Because it is static, it stays set across instances for the rest of the session.
	/// </summary>
	public static bool askTutorial = false;

    /// <summary>
    /// When all three tutorials are done, nothing is shown and askTutorial stays false.
    /// </summary>
    public virtual  void doSomeThing()
	{
        if (!askTutorial)
        {
            if (!SGBD.getMetadata().getMainMenuTutorialDone())
            {
                GameDialogButtonConfig gdbc = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
                GameDialogButtonConfig gdbc2 = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
                GameDialogConfig gdc = new GameDialogConfig(gdbc, gdbc2, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_want_make_the_tutorial));
                DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation, gdc, this);

                askTutorial = true;

            }
            else if (!SGBD.getMetadata().getHistoryGameTutorialDone() || !SGBD.getMetadata().getStoreTutorialDone())
            {
                GameDialogButtonConfig gdbc = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
                GameDialogButtonConfig gdbc2 = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
                GameDialogConfig gdc = new GameDialogConfig(gdbc, gdbc2, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_want_continue_the_tutorial));
                DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation, gdc, this);

                askTutorial = true;
            }

            

        }
        else
        {
            internalDo();
        }
	}

    /// <summary>
    /// Instantiates at most one prefab, the one for the first unfinished tutorial in order.
    /// </summary>
    protected void internalDo()
    {
        if (!SGBD.getMetadata().getMainMenuTutorialDone())
        {
            GameObject.Instantiate(PlayGamesInitializer.instance.tutorialMainMenu);
        }
        else if (!SGBD.getMetadata().getHistoryGameTutorialDone())
        {
            GameObject.Instantiate(PlayGamesInitializer.instance.tutorialPlayMainMenu);
        }
        else if (!SGBD.getMetadata().getStoreTutorialDone())
        {
            GameObject.Instantiate(PlayGamesInitializer.instance.tutorialStoreMainMenu);
        }

       
        
    }

    /// <summary>
    /// Yes starts the first unfinished tutorial. No marks all three tutorials done and saves, so
    /// the prompt does not return on later starts.
    /// </summary>
    public virtual void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
    {
        if (clicked == GameDialogButton.BUTTON_1)
        {

            who.close();
            internalDo();

        }
        else
        {
            who.close();
                   
            SGBD.getMetadata().setMainMenuTutorialDone(true);
            SGBD.getMetadata().setHistoryGameTutorialDone(true);
            SGBD.getMetadata().setStoreTutorialDone(true);


            
            SGBD.saveDataIncludeGoogleNoMaintenceLast();

        }
    }
}
