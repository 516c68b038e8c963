/*
 * Collects translatable terms from any caller in a static queue. Every 1.5 seconds it shows each
 * queued term as a notification, but only once no dialog is open and the store tutorial is done,
 * then it empties the queue. Because the queue is static, terms added before this object starts
 * still wait their turn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DialogSavedGameHandler : MonoBehaviour {

	private float timeToShow = 1.5f;

	private static List<TRANSLATABLE_TERMS> dialogsToShow = new List<TRANSLATABLE_TERMS>();

	public static void addDialogToShow(TRANSLATABLE_TERMS dialogTerm){

		dialogsToShow.Add(dialogTerm);
	}

	void Start () {
	
		StartCoroutine(showDialogs());
	}

	IEnumerator showDialogs(){

		while(true){
		
			yield return new WaitForSeconds(timeToShow);

			if((dialogsToShow.Count > 0) && (!SceneLoadFunctions.existDialog) &&  (SGBD.getMetadata().getStoreTutorialDone())){

				for(int i=0; i < dialogsToShow.Count; i++){

					// Every queued notification is instantiated in this one pass, even though the
					// first one already sets existDialog.
					DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(dialogsToShow[i]), null);
				}

				dialogsToShow.Clear();
			}
		}
	}

}
