/*
 * A component that exposes a static instance, starts the Play Games flow, and hosts the coroutines
 * and UI entry points for it. On Start it creates PlayGamesAccess if none exists, and that flow
 * restarts services and the leaderboard refresh when it ends. If the access object already exists,
 * this component does those steps itself. Either way it then offers the tutorial.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System.Collections.Generic;

public class PlayGamesInitializer : MonoBehaviour, GameDialogListener {

	public static PlayGamesInitializer instance;

	public InAppBillingSynchronismService serviceApp;

    public GameObject tutorialMainMenu,tutorialPlayMainMenu,tutorialStoreMainMenu;

	void Awake()
	{
		// Set in Awake so PlayGamesAccess and TutorialGuideAction can reach this component by the
		// time Start runs.
		instance=this;
	}

	// Use this for initialization
	void Start () {
	
		if(!PlayGamesAccess.hasInstance())
		{
			PlayGamesAccess.getInstance();
		}
		else
		{
			serviceApp.startImediatly();
			startInternalCourotine(updateLeaderBoardInTimes(10.0f));

            AchievementsGames.getInstance().updateLeaderBoard(UserProfilerLoader.instance.getUserProfile());
		
        }

        new TutorialGuideAction().doSomeThing();

			
	}

    
	// Update is called once per frame
	void Update () {
	
	}

	public void showLeaderBoard()
	{
		// When the user is not signed in, it asks whether to sign in, and onClick handles the
		// answer.
		if(!PlayGamesAccess.getInstance().showLeaderBoard())
		{
			GameDialogButtonConfig gdbc = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
			GameDialogButtonConfig gdbc2 = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
			GameDialogConfig gdc = new GameDialogConfig(gdbc,gdbc2,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_must_be_connected_on_google_account));
			DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation,gdc,this);
		}
	}



    public void onClick( GameDialog who, GameDialogButton clicked, int operationReturn){
		// BUTTON_1 closes the dialog and then starts authentication; any other button only closes
		// the dialog.
		if(clicked == GameDialogButton.BUTTON_1)
		{
			who.close();
			PlayGamesAccess.getInstance().authenticate();
		}
		else
		{
			who.close();
		}

		
	}

	public void showAchievment()
	{
		PlayGamesAccess.getInstance().showAchievment();
	}

	public void showSelectSavedGameUI()
	{
		PlayGamesAccess.getInstance().showSelectSavedGameUI();
	}



	/// <summary>
	/// Loops forever, refreshing the leaderboard every given number of seconds, and ends only when
	/// StopAllCoroutines runs in OnDestroy.
	/// </summary>
	public IEnumerator updateLeaderBoardInTimes(float seconds) 
	{
		while(true)
		{

			if(UserProfilerLoader.instance != null)
			{
				LeaderBoardGames.getInstance().updateLeaderBoard(UserProfilerLoader.instance.getUserProfile());
			}

			yield return new WaitForSeconds(seconds);
		}
				
	}

	public void startInternalCourotine(IEnumerator routine)
	{
		StartCoroutine(routine);
	}

    void OnDestroy()
    {
        StopAllCoroutines();
    }




    public void onClickTutorial()
    {
        new TutorialGuideActionAgain().doSomeThing();
    }




}
