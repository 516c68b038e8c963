/*
 * A lazily created singleton that runs Google Play Games sign-in and cloud saved-game sync.
 * getInstance records whether the main menu or the splash scene asked, and initialize activates
 * the platform and then either authenticates or ends the flow at once. Authentication chains into
 * openSavedGame, OnSavedGameOpened, loadGameData and onSavedGameDataRead. A conflict is either
 * settled automatically or sent to a dialog that answers through notify. The successful-sign-in
 * path reaches finishesLoadDataProcess, which reloads data, saves locally, refreshes leaderboards,
 * opens the main menu or restarts services, and resets the per-load flags.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
public class PlayGamesAccess:ConflictDialogListener
{
	/// <summary>
	/// Stays true from construction until clearFlagsProcess runs at the end of a sign-in or skip
	/// path; isProcessingAuthLoad exposes it.
	/// </summary>
	private bool isProcessingLoadAuth=true;

	/// <summary>
	/// Holds the resolver from the last callBackConflict that went past the equal-time check;
	/// notify uses it when a choice arrives with metadata.
	/// </summary>
	private IConflictResolver resolver = null;
	private PlayGamesAccess ()
	{

	}

	private bool logginHasCalled = false;
	/// <summary>
	/// Starts true, so the multiple-devices warning in finishesLoadDataProcess appears only after
	/// authenticate reads ALREADY_LOGGED_ON_GOOGLE as something other than 1.
	/// </summary>
	private bool alreadyLogged = true;
	/// <summary>
	/// Set only when the main menu starts a load; isLoading reports whether it is set, and
	/// finishesLoadDataProcess clears it.
	/// </summary>
	private LoadingGeneralDialog dialog;

	private static PlayGamesAccess instance=null;

	public static bool hasInstance()
	{
		return instance!=null;
	}

	private bool isSign=false;

	private Texture2D userAvatar = null;

	/// <summary>
	/// Copied from the metadata automaticLoggin flag in initialize. While it is true,
	/// onSavedGameDataRead applies cloud data without asking, even when lastSavedGameIsEnabled is
	/// false, unless a pending conflict is flagged.
	/// </summary>
	private bool isFirstTimeUserConnect=false;

	/// <summary>
	/// Decides how the load flow ends: SPLASH loads the main menu scene, and MAIN_MENU closes the
	/// dialog and restarts services.
	/// </summary>
	private WHO_CALLED whoCalled;

	/// <summary>
	/// Set once a conflict dialog has been shown during the current load, so later conflicts repeat
	/// the stored localResolution instead of asking again.
	/// </summary>
	private bool alreadyHadConflict = false;

	/// <summary>
	/// The last choice passed to notify, where true means the local data was kept.
	/// </summary>
	private bool localResolution=false;

	/// <summary>
	/// Holds the LastModifiedTimestamp of the cloud save being read, because the read callback
	/// receives only a status and bytes.
	/// </summary>
	private DateTime loadGameDataDate;

	/// <summary>
	/// Resolves the caller from the active scene's build index on every call, so whoCalled always
	/// follows the latest scene that asked. Only the first call runs initialize, which may start
	/// authentication.
	/// </summary>
	public static PlayGamesAccess getInstance()
	{
		WHO_CALLED who = (SceneManager.GetActiveScene().buildIndex == TagUtils.SceneIndexes.MAIN_MENU) ? WHO_CALLED.MAIN_MENU : WHO_CALLED.SPLASH;

		if (instance == null)
		{
			instance=new PlayGamesAccess();
			instance.whoCalled=who;
			instance.initialize();
			
		}


		instance.whoCalled=who;

		return instance;
	}
	
	public bool getSign()
	{
		if(isSign)
		{
			return true;
		}
		
		return false;
	}

	public bool isProcessingAuthLoad()
	{
		return isProcessingLoadAuth;
	}

	private void initialize()
	{


		// Saved games are enabled in the configuration before Activate so the SavedGame client
		// calls below can run.
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
		PlayGamesPlatform.InitializeInstance(config);
		PlayGamesPlatform.DebugLogEnabled = true;
	  	PlayGamesPlatform.Activate();

		isFirstTimeUserConnect=SGBD.getMetadata().automaticLoggin;

		// Authenticates when automatic login is pending or the user was logged in last time;
		// otherwise it clears the flags and ends the flow straight away for the calling scene.
		if(SGBD.getMetadata().automaticLoggin || SGBD.getMetadata().getLogged())
		{
			authenticate();
		}
		else
		{
			clearFlagsProcess();
			if(whoCalled == WHO_CALLED.SPLASH)
			{
				finalizeSplashProcess();
			}
			//StartServices
			else if(whoCalled == WHO_CALLED.MAIN_MENU)
			{
				PlayGamesInitializer.instance.serviceApp.startImediatly();
			}

			generalFinalize();
		}

	}
	/// <summary>
	/// Authenticate runs asynchronously, so the line that resets automaticLoggin runs right after
	/// the request is sent, before the lambda. On success it stores the logged state, records the
	/// device login flag and opens the saved game; on failure it ends the load and queues a
	/// not-connected dialog.
	/// </summary>
	public void authenticate ()
	{
		startLoadDataProcess();

		Debug.Log("Initialize authentication");
		Social.localUser.Authenticate((bool success) => {

			isSign = success;

			Debug.Log("User is authenticate? "+isSign);

			SGBD.getMetadata().setLogged(isSign);

			if(isSign)
			{

				// Read before the set below, so alreadyLogged is false only on the first
				// successful sign-in after the flag was last cleared.
				alreadyLogged = SGBD.getInt(DataBaseKeys.ALREADY_LOGGED_ON_GOOGLE,0)==1;

				SGBD.setInt(DataBaseKeys.ALREADY_LOGGED_ON_GOOGLE,1);

				openSavedGame(OnSavedGameOpened); 

				
			}
			else
			{
				finishesLoadDataProcess(false);

				DialogSavedGameHandler.addDialogToShow(TRANSLATABLE_TERMS.Problem_on_loggin_google_account_not_connected);	
			}
	
		});

		SGBD.getMetadata().automaticLoggin=false;
	}
	public void signOUT()
	{
		if(getSign())
		{
			isSign=false;
			SGBD.getMetadata().setLogged(false);

			PlayGamesPlatform.Instance.SignOut();
			// Clearing the cached avatar makes getUserAvatar fetch the image of the next user.
			getInstance().setUserAvatar(null);

			Debug.Log ("Log-OFF");
		}
	}

	/// <summary>
	/// Returns false when the user is not signed in, so the caller can offer sign-in.
	/// </summary>
	public bool showLeaderBoard()
	{
		bool result=false;

		if(getSign())
		{
			localShowLeaderBoardUI();
			result=true;
		}

		return result;
	}

	private void localShowLeaderBoardUI()
	{

		// Outside the published build, a not-accessible notice replaces the leaderboard UI.
		if(MetadataContainer.GAME_VERSION_ID == VERSION_ID.PUBLISHED)
		{
			Social.ShowLeaderboardUI();
		}
		else
		{
			DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Not_Accessible),null);
		}
	}
	
	public void showAchievment()
	{
		if(getSign() && MetadataContainer.GAME_VERSION_ID == VERSION_ID.PUBLISHED)
		{
			Social.ShowAchievementsUI();
		}
		else
		{
			DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Not_Accessible),null);
		}

	}

	public TimeSpan getTimeStamp()
	{
		return UtilsClass.getTimeStamp();
	}

	public string getUserName()
	{
		if(Social.localUser != null)
		{
			return Social.localUser.userName;
		}
		else
		{
			return string.Empty;
		}
	}

	public string getUserId()
	{
		if(Social.localUser != null)
		{
			return Social.localUser.id;
		}
		else
		{
			return string.Empty;
		}
	}

	public void setUserAvatar(Texture2D t)
	{
		userAvatar= t;
	}

	/// <summary>
	/// Caches the social user's image. An image that UtilsClass.isTransparent rejects at 0.04 is
	/// dropped, so the result stays null and the next call tries again.
	/// </summary>
	public Texture2D getUserAvatar()
	{
		if(userAvatar==null)
		{

			if(Social.localUser != null)
			{
				userAvatar=Social.localUser.image;

                if (userAvatar != null && UtilsClass.isTransparent(userAvatar, 0.04f))
                {
                    userAvatar = null;
                }
			}
		}
		return userAvatar;
	}

	/////////////////////////////////  SAVED GAME 

	/** Open the saved game named with manual conflict solving */
	public void openSavedGameUsingLocalOnConflict(System.Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback)
	{
		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
		savedGameClient.OpenWithManualConflictResolution(PlayGamesConfig.SAVED_GAME_FILE,
		                                                 DataSource.ReadCacheOrNetwork,
		                                                 true,
		                                                 localConflictResolution,
		                                                 completedCallback);
	}

	/** Handle saved game conflicts locally*/
	public void localConflictResolution(IConflictResolver resolver, 
	                                ISavedGameMetadata original, byte[] originalData, 
	                                ISavedGameMetadata unmerged, byte[] unmergedData)
	{
		// Flags the conflict for a later decision and takes the unmerged copy for now;
		// onSavedGameDataRead treats the flag as needing the user's choice.
		SGBD.setInt(DataBaseKeys.PENDING_CONFLICT_ON_SAVED,1);
		Debug.Log("SET CONFLICT FOR FUTURE RESOLUTION...");
		resolver.ChooseMetadata(unmerged);
	}



	/** Create and save game */
	public void openSavedGame(System.Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback)
	{
		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
        // Opens the configured file from cache or network. The true argument asks the library to
        // prefetch both copies' bytes on conflict, so callBackConflict receives originalData and
        // unmergedData.
        savedGameClient.OpenWithManualConflictResolution(PlayGamesConfig.SAVED_GAME_FILE,
		                                                 DataSource.ReadCacheOrNetwork,
		                                                 true,
                                                         callBackConflict,
                                                         completedCallback);
	}

	public void callBackConflict(IConflictResolver resolver, 
		                               ISavedGameMetadata original, byte[] originalData, 
		                               ISavedGameMetadata unmerged, byte[] unmergedData)
	{
		Debug.Log ("CONFLICT GENERATE, original="+ original.TotalTimePlayed.TotalMilliseconds + ",unmerged=" + unmerged.TotalTimePlayed.TotalMilliseconds);

		// Equal total played time is treated as no real conflict, and the unmerged copy is taken.
		// Otherwise the resolver is kept. The first conflict in a load shows the dialog, and later
		// ones repeat the stored choice: local picks unmerged, otherwise original.
		if(original.TotalTimePlayed.TotalMilliseconds == unmerged.TotalTimePlayed.TotalMilliseconds)
		{
			resolver.ChooseMetadata(unmerged);
		}
		else
		{
			this.resolver=resolver;
			if(!alreadyHadConflict)
			{
				alreadyHadConflict=true;
				DIALOG_BOX.SHOW_CONFLICT_SAVE_DIALOG( original, originalData, unmerged,unmergedData,this);
			}
			else
			{
				Debug.Log("JA ACONTECEU CONFLITO ANTES, COM A RESOLUCAO LOCAL="+localResolution);
				
				if(localResolution)
				{
					notify(unmerged, unmergedData, true,false);	
				}
				else
				{
					notify(original, originalData, false,false);
				}
			}
		}
	}

	/// <summary>
	/// Receives the choice from the conflict dialog, or a repeated stored choice. Cancel signs out,
	/// ends the load and queues a notice. With metadata, a local choice while
	/// lastSavedGameIsEnabled is false ends the load with a forced local save; otherwise the
	/// resolver takes the metadata. Without metadata, as from onSavedGameDataRead, local keeps and
	/// saves the local data, and a cloud choice loads the bytes as the new metadata.
	/// </summary>
	public void notify(ISavedGameMetadata selected, 
	                   byte[] selectedData, 
	                   bool local,
	                   bool cancel)
	{
		this.localResolution=local;

		if(!cancel)
		{
			// Clearing the pending flag stops onSavedGameDataRead from raising the same conflict
			// on a later load.
			SGBD.setInt(DataBaseKeys.PENDING_CONFLICT_ON_SAVED,0);

			Debug.Log ("CONFLICT HANDLED, local="+local+", choose=" + ((selected == null) ? "NULO" : UtilsClass.formatDateTime(selected.LastModifiedTimestamp)) + ", selectedData=" + ((selectedData == null) ? "NULO" : selectedData.Length + ""));
			if (selected != null)
			{
				if(!SGBD.getMetadata().lastSavedGameIsEnabled && local)
				{
					Debug.Log("CONFLITO RESOLVIDO DE FORMA LOCAL");
					finishesLoadDataProcess(false,true);//salvar depois...
				}
				else
				{
					Debug.Log ("CONFLITO RESOLVIDO DE FORMA ChooseMetadata");
					resolver.ChooseMetadata (selected);
				}
				
			}
			else if(local)
			{
				finishesLoadDataProcess(false,true);
			}
			else
			{
				SGBD.changeMetadataByGoogle(UtilsClass.getStringFromByteArray(selectedData));
				finishesLoadDataProcess(true);
			}

		}
		else
		{
			Debug.Log("CANCEL ON CONFLICT DIALOG");
			signOUT();
			finishesLoadDataProcess(false);
			DialogSavedGameHandler.addDialogToShow(TRANSLATABLE_TERMS.Dialog_conflict_has_been_canceled);
		}

	}

	/// <summary>
	/// Compares the cloud save's TotalTimePlayed in milliseconds with two local stamps. A match
	/// with getLastTimeStamp skips the read and ends with a forced local save. A difference from
	/// getTimeStamp reads the cloud data; otherwise nothing loads. Example: last stamp 3000, local
	/// stamp 5000 and cloud 7000 lead to loadGameData.
	/// </summary>
	public void OnSavedGameOpened(SavedGameRequestStatus status, ISavedGameMetadata game)
	{

		if (status == SavedGameRequestStatus.Success)
		{
			Debug.Log("SGBD.getMetadata().getLastTimeStamp()="+SGBD.getMetadata().getLastTimeStamp());
			Debug.Log("SGBD.getMetadata().getTimeStamp().TotalMilliseconds != game.TotalTimePlayed.TotalMilliseconds -->" + (SGBD.getMetadata().getTimeStamp().TotalMilliseconds != game.TotalTimePlayed.TotalMilliseconds));
			Debug.Log("SGBD.getMetadata().getLastTimeStamp() == game.TotalTimePlayed.TotalMilliseconds -->" + (SGBD.getMetadata().getLastTimeStamp() == game.TotalTimePlayed.TotalMilliseconds));

			Debug.Log("Saved Game OPENED, game.TotalTimePlayed.TotalMilliseconds="+game.TotalTimePlayed.TotalMilliseconds+",SGBD.getMetadata().getTimeStamp().TotalMilliseconds="+SGBD.getMetadata().getTimeStamp().TotalMilliseconds);
			if(SGBD.getMetadata().getLastTimeStamp()==game.TotalTimePlayed.TotalMilliseconds)
			{
				//no need load, JUST UPDATE....
				//THIS EXISTS BECAUSE NETWORK PROBLEMS ON OPENING SAVED GAME
				Debug.Log("Sem necessidade de carregar, BASTA APENAS ATUALZIAR LA, DEU PROBLEMA ANTES...");
				finishesLoadDataProcess(false,true);
			}
			else if(SGBD.getMetadata().getTimeStamp().TotalMilliseconds != game.TotalTimePlayed.TotalMilliseconds)
			{
				loadGameData(game);
			}
			else
			{
				Debug.Log("Sem necessidade de carregar");
				finishesLoadDataProcess(false);
			}
		}
		else
		{
			Debug.Log("Saved Game NONE, ERROR");
			finishesLoadDataProcess(false);
		}

		
		
	}

	public void loadGameData(ISavedGameMetadata game)
	{
		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
		this.loadGameDataDate=game.LastModifiedTimestamp;
		savedGameClient.ReadBinaryData(game, onSavedGameDataRead);
	}

	public void onSavedGameDataRead(SavedGameRequestStatus status, byte[] data)
	{
		if (status == SavedGameRequestStatus.Success)
		{
			Debug.Log("this.isFirstTimeUserConnect="+this.isFirstTimeUserConnect);
			Debug.Log("SGBD.getMetadata().lastSavedGameIsEnabled="+SGBD.getMetadata().lastSavedGameIsEnabled);
			Debug.Log("SGBD.getInt(DataBaseKeys.PENDING_CONFLICT_ON_SAVED, 0)="+SGBD.getInt(DataBaseKeys.PENDING_CONFLICT_ON_SAVED,0));
			Debug.Log("this.alreadyHadConflict="+this.alreadyHadConflict);

			Debug.Log("SAVED GAME LOADED: " + ((data == null) ? "NULO" : data.Length + ""));

			// Missing or empty data ends the load without changes. The local copy is kept in play
			// when this is not a first automatic connect and saving was off, or a conflict is
			// pending. In that case the stored choice is repeated if a dialog was already shown;
			// otherwise a date-and-bytes dialog is raised. In all other cases the cloud bytes
			// replace the local metadata.
			if(data != null && data.Length > 0)
			{
				if((!this.isFirstTimeUserConnect && !SGBD.getMetadata().lastSavedGameIsEnabled) || SGBD.getInt(DataBaseKeys.PENDING_CONFLICT_ON_SAVED, 0)==1)
				{
					Debug.Log("SGBD.getInt(DataBaseKeys.PENDING_CONFLICT_ON_SAVED, 0) ="+ SGBD.getInt(DataBaseKeys.PENDING_CONFLICT_ON_SAVED, 0));
					if(this.alreadyHadConflict)
					{
						Debug.Log("JA ACONTECEU UM CONFLITO ANTES, COM DECISAO="+localResolution);

						notify(null,data,this.localResolution,false);
					}
					else
					{
						Debug.Log("GERANDO CONFLITO LOCAL, POIS, ULTIMAMENTE NAO ESTOU SALVANDO E TENHO MEUS DADOS, E NA NUVEM TEM ALGO.. TENHO QUE DECIDIR!!!");
						this.alreadyHadConflict=true;
						DIALOG_BOX.SHOW_CONFLICT_SAVE_DIALOG( loadGameDataDate.ToLocalTime(),data,this);
					}

				}
				else
				{
					SGBD.changeMetadataByGoogle(UtilsClass.getStringFromByteArray(data));
					finishesLoadDataProcess(true);
				}
			}
			else
			{
				finishesLoadDataProcess(false);
			}

		}
		else
		{
			Debug.Log("NOT LOADED");
			finishesLoadDataProcess(false);
		}
	}

	// SELECT WHICH GOOGLE METADATA I WOULD LOAD

	/** Let's the user select which saved game to use. */
	public void showSelectSavedGameUI()
	{
		Debug.Log ("CALL showSelectSavedGameUI");
		// Lists up to 5 saves and allows creating and deleting them; OnSavedGameSelected only logs
		// the result.
		uint maxNumToDisplay = 5;
		bool allowCreateNew = true;
		bool allowDelete = true;

		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
		savedGameClient.ShowSelectSavedGameUI("Select saved game",
		                                      maxNumToDisplay,
		                                      allowCreateNew,
		                                      allowDelete,
		                                      OnSavedGameSelected);
	}
	
	public void OnSavedGameSelected(SelectUIStatus status, ISavedGameMetadata game)
	{
		
		if (status == SelectUIStatus.SavedGameSelected)
		{
			Debug.Log("SAVED GAME SELECTED:"+game.Filename);
		}
		else
		{
			Debug.Log("NO SAVED GAME SELECTED!!");
		}
		
	}

	public bool isLoading()
	{
		return dialog!=null;
	}

	private void startLoadDataProcess()
	{

		// The splash scene shows no loading dialog.
		if(whoCalled == WHO_CALLED.SPLASH)
		{
			return;
		}

		dialog=DIALOG_BOX.SHOW_LOADING_GENERAL_DIALOG(DIALOG_TYPE.Loading_data);
	}

	private void finishesLoadDataProcess(bool sucess)
	{
		finishesLoadDataProcess(sucess,false);
	}

	/// <summary>
	/// The order of steps matters here. It closes the dialog, and on success it reloads profiles
	/// before resetting ads and reloading settings. Then it restarts services, gives the
	/// first-login warning and clears the flags. It saves when sucess or saveData is true,
	/// refreshes leaderboards, loads the main menu for splash and finally runs generalFinalize.
	/// </summary>
	private void finishesLoadDataProcess(bool sucess, bool saveData)
	{
        
		

		if(whoCalled == WHO_CALLED.MAIN_MENU)
		{
			dialog.close();
		}

		dialog=null;

        

		if(sucess)
		{

			if(UserProfilerLoader.instance!=null)
			{

				UserProfilerLoader.instance.loadProfiles();

				if(whoCalled == WHO_CALLED.MAIN_MENU)
				{

					AdvertisingFactory.getInstance().reset(UserProfilerLoader.instance.getUserProfile());

					UserProfilerLoader.instance.setContainerChanged(true);
				}


			}

			
			if(whoCalled == WHO_CALLED.MAIN_MENU)
			{
				if(SyncronizedSettings.instance!=null)
				{

					if(SettingsController.instance != null)
					{
						SettingsController.instance.resetData();
					}



					SyncronizedSettings.instance.loadData();
				}

				MessageSystemService.reloadData();

				
			}

		}

		if(whoCalled == WHO_CALLED.MAIN_MENU)
		{

			PlayGamesInitializer.instance.serviceApp.startImediatly();

		}



		// Warns about multiple devices once after the first successful sign-in. If sign-in failed,
		// the stored flag is reset to 0, so the next successful sign-in warns again.
		if(!alreadyLogged)
		{
			
			
			if(getSign())
			{
				DialogSavedGameHandler.addDialogToShow(TRANSLATABLE_TERMS.Alert_can_occur_problem_multiple_devices_on_saved_cloud);
				alreadyLogged=true;
			}
			else
			{
				SGBD.setInt(DataBaseKeys.ALREADY_LOGGED_ON_GOOGLE,0);
			}
			
		}
		
		
		// Clearing the flags here lets a later authenticate start with no conflict state, and
		// isProcessingAuthLoad then reports false.
		clearFlagsProcess();
		

		//forcar o salvamento localmente
		if(sucess || saveData)
		{
			// Both the data just applied from the cloud and the local data kept in a conflict are
			// marked changed and written locally.
			SGBD.getMetadata().setHasChanges(true);
            Debug.Log("Finalize process SAVE!!");
			SGBD.saveData();

		}

		if(whoCalled == WHO_CALLED.MAIN_MENU)
		{
			// Runs the repeating 10-second leaderboard refresh as a coroutine on the
			// PlayGamesInitializer component.
			PlayGamesInitializer.instance.startInternalCourotine(PlayGamesInitializer.instance.updateLeaderBoardInTimes(10.0f));
			AchievementsGames.getInstance().updateLeaderBoard(UserProfilerLoader.instance.getUserProfile());
            
		}
		else if(whoCalled == WHO_CALLED.SPLASH)
		{
			LeaderBoardGames.getInstance().updateLeaderBoard(UserProfilerLoader.instance.getUserProfile());
			AchievementsGames.getInstance().updateLeaderBoard(UserProfilerLoader.instance.getUserProfile());
			finalizeSplashProcess();
		}

		generalFinalize();

	}


	private void finalizeSplashProcess()
	{
		Application.LoadLevelAsync((int)TagUtils.SceneIndexes.MAIN_MENU);

	}

	private void generalFinalize()
	{
		// Every flow that reaches this point, signed in or not, sets the Beretta weapon data to
		// int.MaxValue bullets and saves it.
		Fenvario.WeaponData awd = Fenvario.WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Beretta);
		awd.setBullets(int.MaxValue);
		Fenvario.WeaponData.SAVE_WEAPON_DATA(awd, false);
		
	}

	private void clearFlagsProcess()
	{
		// Resets the per-load state so the next sign-in starts with no conflict history.
		this.isFirstTimeUserConnect=false;
		this.alreadyHadConflict=false;
		this.isProcessingLoadAuth=false;
		this.localResolution=false;
	}
}
