/*
 * The base dialog component. init stores the listener, config and type and raises the global
 * existDialog flag. Start then binds the config to the UI, or destroys the dialog if there is no
 * config. When a listener is set, button clicks are only reported to it and the dialog stays up.
 * Without a listener, a click destroys the dialog itself. Escape both notifies the listener and
 * closes.
 */
using UnityEngine;

using UnityEngine.UI;

public class GameDialog : MonoBehaviour {

	public Text dialogText;
	public GameObject button1;
	public GameObject button2;

	protected GameDialogListener listener;
	protected GameDialogConfig config;

	protected DIALOG_TYPE dialogType;

	public virtual void init(GameDialogListener listener, GameDialogConfig config, DIALOG_TYPE type){

		this.listener = listener;

		this.config = config;

		this.dialogType = type;

		SceneLoadFunctions.existDialog = true;

	}

	void Start () {
		
		// A dialog instantiated without init has no config, so it clears the flag and removes
		// itself instead of binding.
		if(config == null){

			SceneLoadFunctions.existDialog = false;
			DestroyImmediate(gameObject);

		} else {

			bindDialogSettings();

		}
		
	}

	/// <summary>
	/// A nonzero value makes later close calls and Escape presses do nothing, so the destroy and
	/// the flag clearing happen only once.
	/// </summary>
	private byte closedCount = 0;

	public virtual void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape) && closedCount == 0){

			if(listener != null){
			
				listener.onClick(this, GameDialogButton.Escape, -1);
			}

			this.close();
		}

	}

	private void bindDialogSettings(){
		
		// When exactly one button is visible, it is moved to localPosition zero, the origin of its
		// parent.
		if(!config.getButton1Config().isVisible()){

			button1.SetActive(false);

			if(config.getButton2Config().isVisible()){
				
				RectTransform button2RectTransform = button2.GetComponent<RectTransform>();
				
				button2RectTransform.localPosition = Vector3.zero;
			}
			
		} else {
			
			Text button1Text = button1.GetComponentInChildren<Text>();
			
			if(button1Text != null){
			
				button1Text.text = config.getButton1Config().getText();
			}
		}
		
		if(!config.getButton2Config().isVisible()){
			
			button2.SetActive(false);

			if(config.getButton1Config().isVisible()){

				RectTransform button1RectTransform = button1.GetComponent<RectTransform>();

				button1RectTransform.localPosition = Vector3.zero;
			}
			
		} else {

			Text button2Text = button2.GetComponentInChildren<Text>();
			
			if(button2Text != null){
				
				button2Text.text = config.getButton2Config().getText();
			}
		}

		dialogText.text = config.getDialogText();
	}

	public virtual void onClickButton1(){

		if(listener != null){

			listener.onClick(this, GameDialogButton.BUTTON_1, -1);

		} else 
		{
			SceneLoadFunctions.existDialog = false;
			DestroyImmediate(gameObject);
		}
	}

	public virtual void onClickButton2(){
		
		if(listener != null){
			
			listener.onClick(this, GameDialogButton.BUTTON_2, -1);
		} else {

			SceneLoadFunctions.existDialog = false;
			DestroyImmediate(gameObject);

		}
	}

	public void close(){

		if(closedCount <= 0){
			
			closedCount = 1;

			// When the config asks to keep the flag, existDialog stays true after this dialog
			// closes.
			if(!config.getDontRemoveExistDialogOnClose()){
				
				SceneLoadFunctions.existDialog = false;

			}
			
			DestroyImmediate(gameObject);
		}


	}

	public DIALOG_TYPE whoIAM(){
	
		return dialogType;
	}
	
}
