/*
 * Drives the startup check for the expansion file. Start hands the DownloadController a fresh
 * OBBLoaderConfig with this object as listener, then waits timeToLoadOBB seconds. In the editor it
 * then shows a loading dialog and loads the main menu; otherwise it activates obbHandler so the
 * controller can run. The controller reports back through the listener methods, and the answer to
 * the yes/no dialog is kept in canMakeDownloadOBB for canMakeDownload to return.
 */
using UnityEngine;
using System.Collections;

public class OBBLoaderHandler : MonoBehaviour, DownloadControllerListener, GameDialogListener {

	public GameObject obbHandler;
	
	private GameObject loadingDialog;
	/// <summary>
	/// False until the user accepts the download dialog; nothing in this class resets it.
	/// </summary>
	private bool canMakeDownloadOBB;

	/// <summary>
	/// Seconds to wait before starting; the default is 8.
	/// </summary>
	public float timeToLoadOBB = 8;
	
	void Start () {
		//inicialliza o verificador de OBBs
		obbHandler.GetComponent<DownloadController>().SetupController(new OBBLoaderConfig(),this);

		StartCoroutine(runOBBTimed());
	}
	private void runOBB(){
		// Guarded so that a handler which is already active is left as it is.
		if(!obbHandler.activeSelf){
			obbHandler.SetActive(true);
		}
	}
	IEnumerator runOBBTimed(){
		//bundle oculto no unity tem um erro que consome mto tempo quando roda direto, deixar um tempo antes de carregar o bundle
		yield return new WaitForSeconds(timeToLoadOBB);
		if(Application.isEditor){
			//se esta no editor nao ativa o obb
			loadingDialog = DIALOG_BOX.SHOW_LOADING_DIALOG_WITHOUT_PANEL();
			Application.LoadLevelAsync((int)TagUtils.SceneIndexes.MAIN_MENU);
		}else{
			runOBB();
		}
		yield return null;
	}
	
	#region GameDialogListener implementation
	public void onClick (GameDialog who, GameDialogButton clicked, int operationReturn)
	{
		if(clicked == GameDialogButton.BUTTON_1){
			who.close();
			// The flag is not acted on here; it is only reported through canMakeDownload.
			canMakeDownloadOBB = true;
		}else if (clicked == GameDialogButton.BUTTON_2 || clicked == GameDialogButton.Escape){
			who.close();
			Application.Quit();
		} 
	}
	#endregion
	#region DownloadControllerListener implementation
	public void onStartLoad ()
	{
		loadingDialog = DIALOG_BOX.SHOW_LOADING_DIALOG_WITHOUT_PANEL();
	}
	public void onNeedMakeDownload ()
	{
		DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation,
		                       new GameDialogConfig(new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes)),
		                                            new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No)),
		                                            TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_Need_Download_Message)),
		                       this);
	}
	
	public void onStartDownload ()
	{
	}
	
	public void onLoadError (string msgError)
	{
		// The raw error goes only to the log, and the user sees a translated generic message.
		Debug.LogError("ERROR ON LOAD OBB:" + msgError);
		DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.An_problem_ocurred_load_obb),null);
	}
	
	public bool canMakeDownload(){
		return canMakeDownloadOBB;
	}

	public void onLoadSuccessfull(){
		//inicializa o login
		PlayGamesAccess.getInstance();
	}
	#endregion
}
