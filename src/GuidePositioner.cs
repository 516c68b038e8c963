/*
 * Steps through a tutorial guide. positions[i], terms[i] and options[i] describe step i: where the
 * dialog box sits, which translated text it shows and which pointer arrow is active. clickNext,
 * fired by a button or by Escape, first runs the side effect for the step being left. It then
 * advances and redraws through make, or after the last step destroys the guide and records
 * completion. While running, the guide raises existDialog and hides the ad banner, and
 * internalDestroy restores both.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuidePositioner : MonoBehaviour {

	public GuideType typeGuide;
	public RectTransform[] positions;
	public TRANSLATABLE_TERMS[] terms;
	public GuideOptionPointing[] options;
	public GameObject leftOpt;
	public GameObject leftTopOpt;
	public GameObject leftBottomOpt;
	public GameObject rightOpt;
	public GameObject rightTopOpt;
	public GameObject rightBottomOpt;
	public GameObject topOpt;
	public GameObject bottomOpt;
	public RectTransform dialog;
	public Text dialogText;

	public bool removeLastGuide = true;

	private int actualIndex = 0;


	void Awake () {
		
		// Set before Start, so code that checks existDialog, such as the Escape handling in
		// ActionButtonsHandler, treats the guide as an open dialog.
		SceneLoadFunctions.existDialog = true;

		AdvertisingFactory.getInstance().getOperation().hideBanner();

		if(positions == null || terms == null || options == null){

			throw new UnityException("Positions, terms or options dont be null");
		}

		// The three arrays must have the same length because make indexes all of them with the
		// same actualIndex.
		if(positions.Length != terms.Length || options.Length != positions.Length){

			throw new UnityException("Positions, terms or options dont be different");
		}



	}

	void Start(){
		
		make();

		// Main-menu guide types leave only one menu button enabled (the ninth or tenth argument)
		// and clear existDialog again straight away.
		if(typeGuide == GuideType.MAIN_MENU_PLAY){

			MainMenuButtons.instance.enableButtons(false, false, false, false, false, false, false, false, true, false, false);
			
			SceneLoadFunctions.existDialog = false;

		} else if (typeGuide == GuideType.MAIN_MENU_STORE){

			MainMenuButtons.instance.enableButtons(false, false, false, false, false, false, false, false, false, true, false);
			
			SceneLoadFunctions.existDialog = false;
		}
	}

	void Update(){
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			this.clickNext();
			
		}
	}

	private void internalDestroy(){

		SceneLoadFunctions.existDialog = false;

		// The banner comes back for every guide type except STORE.
		if(this.typeGuide != GuideType.STORE){

			AdvertisingFactory.getInstance().getOperation().showBanner();
		}

		if(typeGuide == GuideType.MAIN_MENU_PLAY){
			
			SGBD.getMetadata().setMainMenuTutorialDone(true);
			SGBD.saveData();

			// Finishing the main-menu play guide saves its done flag, then spawns the next
			// tutorial prefab.
			Instantiate(PlayGamesInitializer.instance.tutorialPlayMainMenu);

		} else if(this.typeGuide == GuideType.STORE){

			SGBD.getMetadata().setStoreTutorialDone(true);
			SGBD.saveData();
		}
	}

	public void clickNext(){

		this.onNext(actualIndex);

		this.actualIndex  = this.actualIndex + 1;

		// actualIndex is clamped to Length after the last step. Example with 3 steps: a click at
		// index 2 gives 3, which is greater than 2, so it stays at 3.
		if(this.actualIndex > positions.Length -1 ){
			
			this.actualIndex = positions.Length;
			
			// When removeLastGuide is false, the guide stays on screen after the last step. Each
			// later click calls onNext with index Length and plays the click sound.
			if(this.removeLastGuide){

				// Destroy is deferred to the end of the frame, so internalDestroy still runs on
				// this object.
				Destroy(this.gameObject);

				this.internalDestroy();
				
			} else{

				if(ButtonClickSound.instanceTap != null){
					
					ButtonClickSound.instanceTap.playClickButton();
				}
			}
			
		} else {

			if(ButtonClickSound.instanceTap != null){
				
				ButtonClickSound.instanceTap.playClickButton();
			}

			make();
		}
	}

	private void make(){

		RectTransform rect = this.positions[actualIndex];

		TRANSLATABLE_TERMS term = this.terms[actualIndex];

		GuideOptionPointing option = this.options[actualIndex];

		this.dialog.anchoredPosition = rect.anchoredPosition;

		this.dialogText.text = TranslatorFactory.getTranslater().getTerm(term);

		// Exactly one arrow is active per step. makeOpt skips any arrow left null in the
		// inspector.
		switch(option){

			case GuideOptionPointing.LEFT: { this.makeOpt(true, false, false, false, false, false, false ,false); break; }
			case GuideOptionPointing.RIGHT: { this.makeOpt(false, true, false, false, false, false, false ,false); break; }
			case GuideOptionPointing.TOP: { this.makeOpt(false, false, true, false, false, false, false ,false); break; }
			case GuideOptionPointing.LEFT_TOP: { this.makeOpt(false, false, false, true, false, false, false ,false); break; }
			case GuideOptionPointing.RIGHT_TOP: { this.makeOpt(false, false, false, false, true, false, false ,false); break; }
			case GuideOptionPointing.LEFT_BOTTOM: { this.makeOpt(false, false, false, false, false, true, false ,false); break; }
			case GuideOptionPointing.RIGHT_BOTTOM: { this.makeOpt(false, false, false, false, false, false, true ,false); break; }
			case GuideOptionPointing.BOTTOM: { this.makeOpt(false, false, false, false, false, false, false ,true); break; }
		}

	}

	private void makeOpt(bool left, bool right, bool top, bool leftTop,bool rightTop, bool leftBottom, bool rightBottom, bool bottom){

		if(this.leftOpt != null){	
			this.leftOpt.SetActive(left);			
		}

		if(this.rightOpt != null){		
			this.rightOpt.SetActive(right);			
		}

		if(this.topOpt != null){			
			this.topOpt.SetActive(top);			
		}

		if(this.leftTopOpt != null){			
			this.leftTopOpt.SetActive(leftTop);			
		}

		if(this.rightTopOpt != null){	
			this.rightTopOpt.SetActive(rightTop);			
		}

		if(this.leftBottomOpt != null){
			this.leftBottomOpt.SetActive(leftBottom);			
		}

		if(this.rightBottomOpt != null){
			this.rightBottomOpt.SetActive(rightBottom);			
		}

		if (this.bottomOpt != null) {			
			this.bottomOpt.SetActive(bottom);			
		}

	}

	private void onNext(int index){

		// Only STORE guides have per-step side effects; other guide types just advance.
		switch (typeGuide) {

			case GuideType.STORE : {
					this.onNextGuideStore(index);
					break;
				}
		
		}

	}

	private void onNextGuideStore(int index){
		
		// The index is the step being left. For example, leaving step 3 presses button 1 of the
		// first store submenu, so step 4 is shown with that tab open. Leaving step 14 returns to
		// the first menu and shows the final message.
		switch(index){
		
			case 3 : {

					StoreMenuController.instance.subMenus[0].subMenuController.hitMenuButton(1);
					break;
				}

			case 4 : {

					StoreMenuController.instance.subMenus[0].subMenuController.hitMenuButton(2);
					break;
				}

			case 5 : {
				
					StoreMenuController.instance.hitMenuButton(1);
					break;
				}

			case 10 : {

					StoreMenuController.instance.hitPremiumButtonWithoutLoad();
					break;
				}

			case 12 : {
				
					StoreMenuController.instance.subMenus[2].subMenuController.hitMenuButton(1);
					break;
				}

			case 13 : {
				
					StoreMenuController.instance.subMenus[2].subMenuController.hitMenuButton(2);
					break;
				}

			case 14: {
					
					StoreMenuController.instance.hitMenuButton(0);
					StoreMenuController.instance.subMenus[0].subMenuController.hitMenuButton(0);

					DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_guide_final_message), null);

					break;
				}
		}
	}
}
