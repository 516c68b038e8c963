/*
 * Copies two parallel inspector arrays into DIALOG_BOX.dialogs, pairing dialogsType[i] with
 * dialogsInstance[i], then destroys its own object.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogLoader : MonoBehaviour {

	public GameObject[] dialogsInstance;
	public DIALOG_TYPE[] dialogsType;

	void Awake () {

		if(DIALOG_BOX.dialogs == null){

			DIALOG_BOX.dialogs = new Dictionary<DIALOG_TYPE, GameObject>();

			for(int i=0; i<dialogsInstance.Length; i++){

				// Dictionary.Add throws if a type appears twice. dialogsType must be at least as
				// long as dialogsInstance.
				DIALOG_BOX.dialogs.Add(dialogsType[i], dialogsInstance[i]);
			}
		}

		Destroy(gameObject);
	}
	
}
