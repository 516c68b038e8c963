/*
 * A static factory that clones dialog prefabs by DIALOG_TYPE and sets up the component on each
 * clone. The type-to-prefab map is the static dialogs field. When getDialogObject finds it null,
 * it fills it by instantiating a loader prefab whose Awake populates it. Each SHOW_ method then
 * instantiates the prefab, initialises its component and usually returns it so callers can keep
 * control of it. The loading variants that take a scene also start an asynchronous scene load
 * right after showing the overlay.
 */
using UnityEngine;
using GooglePlayGames.BasicApi.SavedGame;
using System.Collections.Generic;
using System;

public static class DIALOG_BOX {

	//controla chamada de todos dialogs da aplicação
	public static Dictionary<DIALOG_TYPE, GameObject> dialogs = null;

	public static GameDialog SHOW_DIALOG(DIALOG_TYPE type, GameDialogConfig config, 
	                                     GameDialogListener listener) {

		// The prefab for this type must carry a GameDialog or a subclass of it. init also marks a
		// dialog as open through SceneLoadFunctions.existDialog.
		GameDialog gameDialog = ((GameObject)MonoBehaviour.Instantiate(getDialogObject(type))).GetComponent<GameDialog>();
		
		gameDialog.init(listener, config, type);
		
		return gameDialog;
	}

	public static GameObject SHOW_DIALOG(DIALOG_TYPE type){
		//caso queira controlar alguns aspcetos externos
		return (GameObject)MonoBehaviour.Instantiate(getDialogObject(type));
	}

	//mostra dialog de compra multipla de um recuso do jogo
	//é uma evolução do dialog GameDialog
	public static void SHOW_AMOUNT_PURCHASE(DIALOG_TYPE type, GameDialogConfig config, 
	                                        GameDialogListener listener,
	                                        float piecePrice, 
	                                        float totalGold,
	                                        sbyte limit) {
		
		// The price, gold and limit setters run right after Instantiate, so they are already set
		// when PurchaseAmountDialog.Start first clamps the amount on the next frame.
		PurchaseAmountDialog gameDialog = ((GameObject)MonoBehaviour.Instantiate(getDialogObject(type))).GetComponent<PurchaseAmountDialog>();
		
		gameDialog.init(listener, config, type);

		gameDialog.setPiecePrice(piecePrice);

		gameDialog.setTotalGold(totalGold);

		// Any limit below 0 or above 99 becomes 99 inside setCountLimit.
		gameDialog.setCountLimit(limit);
		
	}

	//mostra dialog que informa ao Jogador que existe acao de save parelo nas nuvem
	public static ConflictDialog SHOW_CONFLICT_SAVE_DIALOG(ISavedGameMetadata cloud, byte[] cloudData, ISavedGameMetadata local, byte[] localData, ConflictDialogListener listener){
	
		return ((GameObject)MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Conflict_save_dialog))).GetComponent<ConflictDialog>().setValues(cloud, cloudData, local, localData, listener);

	}

	//mostra dialog que informa ao Jogador que existe acao de save parelo nas nuvem
	public static ConflictDialog SHOW_CONFLICT_SAVE_DIALOG(DateTime cloudDateTime, byte[] cloudData, ConflictDialogListener listener){
		
		return ((GameObject)MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Conflict_save_dialog))).GetComponent<ConflictDialog>().setValues(cloudDateTime, cloudData, listener);
		
	}

	public static LoadingGeneralDialog SHOW_LOADING_GENERAL_DIALOG(DIALOG_TYPE t){

			return ((GameObject)MonoBehaviour.Instantiate(getDialogObject(t))).GetComponent<LoadingGeneralDialog>();
		
		}

	//mostra uma dialog de loading de cena. Ele tem duas versões: com painel e sem painel
	public static GameObject SHOW_LOADING_DIALOG(){

		return ((GameObject)MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Loading)));
	}

	//mostra uma dialog de loading de cena. Ele tem duas versões: com painel e sem painel
	public static GameObject SHOW_LOADING_DIALOG_WITHOUT_PANEL(){
		
		return ((GameObject)MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Loading_Without_Panel)));
	}

	public static LoadingCancelDialog SHOW_LOADING_CANCEL_DIALOG(LoadingCancelDialogListener listener){

		LoadingCancelDialog cancelDialog = ((GameObject)MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Loading_Cancel))).GetComponent<LoadingCancelDialog>();

		cancelDialog.initialize(listener);

		return cancelDialog;
	}

	public static void SHOW_LOADING_DIALOG(int indexSceneLoad){

		MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Loading));

		// The loading overlay is created before the async load starts, so it is on screen while
		// the scene loads. Nothing here destroys it.
		Application.LoadLevelAsync(indexSceneLoad);
	}

	public static void SHOW_LOADING_DIALOG(string nameSceneLoad){

		MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Loading));

		Application.LoadLevelAsync(nameSceneLoad);
	}



	//mostra dilog que só tem 1 botão que é OK
	public static void SHOW_DIALOG_NOTIFICATION(string msg, GameDialogListener listener){

		// The same button config is passed for both buttons, so both show the translated Ok text
		// and both stay visible. With a null listener, clicking either button destroys the dialog
		// and clears existDialog.
		GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Ok));

		GameDialogConfig config = new GameDialogConfig(buttonConfig, buttonConfig, msg);

		SHOW_DIALOG(DIALOG_TYPE.Notification, config, listener);

	}

	public static GameObject SHOW_GUIDE_DIALOG(string msg, GameDialogListener listener){


		GuideDialog gameDialog = ((GameObject)MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Guide))).GetComponent<GuideDialog>();
		
		// Unlike the Ok label in the notification dialog, "Close" is a literal and is not
		// translated.
		GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true, "Close");

		GameDialogConfig config = new GameDialogConfig(buttonConfig, buttonConfig, msg);

		gameDialog.init(listener, config, DIALOG_TYPE.Guide);

		return gameDialog.gameObject;

	}

	public static GameObject SHOW_GUIDE_DIALOG(string msg, GameDialogListener listener, float timeToDestroy){
		
		GuideDialog gameDialog = ((GameObject)MonoBehaviour.Instantiate(getDialogObject(DIALOG_TYPE.Guide))).GetComponent<GuideDialog>();
		
		GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true, "Close");
		
		GameDialogConfig config = new GameDialogConfig(buttonConfig, buttonConfig, msg);
		
		gameDialog.init(listener, config, DIALOG_TYPE.Guide, true, timeToDestroy);

		return gameDialog.gameObject;
		
	}

	private static GameObject getDialogObject(DIALOG_TYPE type){

		if(dialogs == null){

			// Instantiating the prefab runs the Awake of its active components during the call
			// itself. That is how dialogs is expected to be filled before it is indexed below.
			GameObject dialogGenerator = Resources.Load("dialog_loader/dialog_loader_prefab") as GameObject;

			MonoBehaviour.Instantiate(dialogGenerator);
		}

		// The dictionary indexer throws KeyNotFoundException if no prefab was registered for this
		// type.
		return dialogs[type];
	}
	
}
