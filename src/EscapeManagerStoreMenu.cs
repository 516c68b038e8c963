/*
 * Maps the Escape key in the store menu to the current category's right-button action when that
 * button is Return, and otherwise to leaving the store.
 */
using UnityEngine;

public class EscapeManagerStoreMenu : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !SceneLoadFunctions.existDialog) {
			if(getRightButtonType() == StoreFormat.StoreFormatMenu.ButtonsType.Return) {
				StoreSystemController.instance.getCategoryController().rightButtonAction();
			}else{
				StoreMenuController.instance.exitStore();
			}
		}
	}
	
	private StoreFormat.StoreFormatMenu.ButtonsType getRightButtonType() {
		try{
			return StoreSystemController.instance.getCategoryController().getActualManagerWithoutRules().getFormat().getRightButton();
		}catch(System.Exception){
			return StoreFormat.StoreFormatMenu.ButtonsType.None;
		}
	}
	
}
