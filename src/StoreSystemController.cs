/*
 * Central store screen, reachable through the static instance. It holds the active
 * StoreCategoryController: next and previous move the selection and read the StoreFormatMenu from
 * the selected item's manager, and the three action buttons go to the category. updateFormatMenu
 * applies that format to the action buttons, texts, tags and info layout. DEACTIVATE_TEXT hides a
 * text and ButtonsType.None disables a button. As InternetTestService listener it also stores the
 * connection state.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreSystemController : MonoBehaviour, InternetTestServiceListener {

	public static StoreSystemController instance;

	public Button leftButton;
	public Button centerButton;
	public Button rightButton; 
	public Button nextButton;
	public Button previousButton;
	public Text topLeftText;
	public Text centerBottomObjectText;
	public Text nameObject;
	public Text priceText;
	public Text info1;
	public Text info2;
	public Text info3;
	public Text info4;
	public Text info5;
	public Text info6;

	/// <summary>
	/// Button sprites are filled in Awake from translateSprite, and getSprite picks one of them by
	/// ButtonsType.
	/// </summary>
	private Sprite Equipe;
	private Sprite Buy;
	private Sprite Upgrades;
	private Sprite Bullets;
	private Sprite Activate;
	private Sprite Deactivate;
	private Sprite Use;
	private Sprite Return;

	public LayoutInfoText layoutTexts;
	public TagController equippedTag;
	public TagController blockedTag;
	public TagController purchasedTag;
	public TagController activatedTag;

	public InternetTestService ieService;
	public TranslateStoreDinamicButtons translateSprite;

	private StoreFormat.StoreFormatMenu menuFormatation;
	private StoreCategoryController categoryController;
	/// <summary>
	/// Stays NOT_VERIFIED_YET until the service calls back or setStoreConnection is called.
	/// </summary>
	private StoreConnection storeConn = StoreConnection.NOT_VERIFIED_YET;
	
	public StoreConnection getStoreConnection()
	{
		return storeConn;
	}//fim getStoreConnection
	
	public void setStoreConnection(StoreConnection st)
	{
		storeConn = st;
	}//fim setStoreConnection
	
	public void hasConnection(InternetTestService service)
	{
		storeConn = StoreConnection.HAS_CONNECTION;
		// Only the success path stops the service. noConnection just records the state.
		service.stopService ();
	}//fim hasConnection

	public void noConnection(InternetTestService service)
	{
		storeConn = StoreConnection.NO_CONNECTION;
	}//fim noConnection
    
    void Awake()
    {
        instance = this;
        // instance and the listener are set in Awake, so StoreSubMenuController.Start in the same
        // scene can already call instance.setCategoryController.
        ieService.setListener(this);
		
		Equipe = translateSprite.getEquipSprite();
		Buy = translateSprite.getBuySprite();
		Upgrades = translateSprite.getUpgradesSprite();
		Bullets = translateSprite.getBulletsSprite();
		Activate = translateSprite.getActivateSprite();
		Deactivate = translateSprite.getDeactivateSprite();
		Use = translateSprite.getUseSprite();
		Return = translateSprite.getReturnSprite();
    }
	
	void Start () 
	{
	}//fim Start

	void OnDestroy()
	{
		StoreBuySystem.finalizeInstance ();
	}//fim OnDestroy

	public void next()
	{
		categoryController.nextObject ();
		// getActualManager may initialize the manager, when it has a billing id, before its format
		// is read.
		setFormat (categoryController.getActualManager ().getFormat ());
		
		// Refreshes the arrows, since moving changes how many items lie on each side.
		showSelectionsButtons ();
	}//fim next
	
	public void previous()
	{
		categoryController.previousObject ();
		setFormat (categoryController.getActualManager ().getFormat ());

		showSelectionsButtons ();
	}//fim previous

	public void leftButtonAction()
	{
		categoryController.leftButtonAction ();
	}//fim leftButtonAction

	public void centerButtonAction()
	{
		categoryController.centerButtonAction ();
    }//fim centerButtonAction
	
	public void rightButtonAction()
	{
		categoryController.rightButtonAction ();
	}//fim rightButtonAction

	public void setFormat(StoreFormat.StoreFormatMenu format)
	{
		this.menuFormatation = format;
		updateFormatMenu ();
	}//fim setFormat

    public StoreFormat.StoreFormatMenu getFormat()
    {
        return this.menuFormatation;
    }

	public void setCategoryController(StoreCategoryController controller, bool initialize)
    {
		// Hides the previous category's items before switching.
		if (this.categoryController != null) {
			this.categoryController.setEnable(false);
		}//fim if
		
		this.categoryController = controller;
		this.categoryController.setEnable (true);

		// The equipped item takes priority. initialize runs only when none is found and the caller
		// asked for it; otherwise the category keeps its current layout and selectedIndex.
		if (!this.categoryController.selectEquipedObject () && initialize)
		{
		    this.categoryController.initialize();
		}//fim if
		
		setFormat(this.categoryController.getActualManager().getFormat());
		showSelectionsButtons();
    }//fim setCategoryController
	
	public StoreCategoryController getCategoryController()
	{
		return categoryController;
	}//fim getCategoryController

	public void updateFormatMenu()
	{
		// A None button is made non-interactable and hidden. Any other type is shown with its
		// sprite.
		if (!menuFormatation.getLeftButton ().Equals (StoreFormat.StoreFormatMenu.ButtonsType.None)) {
			setEnabledButton(this.leftButton, true);
			this.leftButton.image.sprite = getSprite(menuFormatation.getLeftButton());
		} else {
			setEnabledButton(this.leftButton, false);
		}//fim if
		
		if (!menuFormatation.getRightButton ().Equals (StoreFormat.StoreFormatMenu.ButtonsType.None)) {
			setEnabledButton(this.rightButton, true);
			this.rightButton.image.sprite = getSprite (menuFormatation.getRightButton ());
		} else {
			setEnabledButton(this.rightButton, false);
		}//fim if
		
		if (!menuFormatation.getCenterButton ().Equals (StoreFormat.StoreFormatMenu.ButtonsType.None)) {
			setEnabledButton(this.centerButton, true);
			this.centerButton.image.sprite = getSprite(menuFormatation.getCenterButton());
		} else {
			setEnabledButton(this.centerButton, false);
		}//fim if

		if (menuFormatation.getName () != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			this.setEnabledText(nameObject, true);
			this.nameObject.text = menuFormatation.getName();
		} else {
			this.setEnabledText(nameObject, false);
		}//fim if
		
		// get3DTexts fills these three through ref. Each one is compared with DEACTIVATE_TEXT to
		// decide whether its text is shown.
		string value1 = " ", value2 = " ", value3 = " ";
		menuFormatation.get3DTexts (ref value1, ref value2, ref value3);
		
		if (value1 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			this.setEnabledText(topLeftText, true);
			this.topLeftText.text = value1;
		} else {
			this.setEnabledText(topLeftText, false);
		}//fim if
		
		if (value2 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			this.setEnabledText(centerBottomObjectText, true);
			this.centerBottomObjectText.text = value2;
		} else {
			this.setEnabledText(centerBottomObjectText, false);
		}//fim if

		if (value3 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			this.setEnabledText(priceText, true);
			this.priceText.text = value3;
		} else {
			this.setEnabledText(priceText, false);
		}//fim if
		
		
		string value4 = " ", value5 = " ", value6 = " ", value7 = " ", value8 = " ", value9 = " ";
		menuFormatation.getInfoTexts (ref value4, ref value5, ref value6,
		                              ref value7, ref value8, ref value9);
		// Records which of the six info slots are shown, for setLayoutInfo.
		bool if1, if2, if3, if4, if5, if6;
		if1 = if2 = if3 = if4 = if5 = if6 = false;
		
		if (value4 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			if1 = true;
			this.setEnabledText(info1, true);
			this.info1.text = value4;
		} else {
			this.setEnabledText(info1, false);
		}//fim if
		
		if (value5 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			if2 = true;
			this.setEnabledText(info2, true);
			this.info2.text = value5;
		} else {
			this.setEnabledText(info2, false);
		}//fim if
		
		if (value6 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			if3 = true;
			this.setEnabledText(info3, true);
			this.info3.text = value6;
		} else {
			this.setEnabledText(info3, false);
		}//fim if

		if (value7 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			if4 = true;
			this.setEnabledText(info4, true);
			this.info4.text = value7;
		} else {
			this.setEnabledText(info4, false);
		}//fim if
		
		if (value8 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			if5 = true;
			this.setEnabledText(info5, true);
			this.info5.text = value8;
		} else {
			this.setEnabledText(info5, false);
		}//fim if
		
		if (value9 != StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT) {
			if6 = true;
			this.setEnabledText(info6, true);
			this.info6.text = value9;
		} else {
			this.setEnabledText(info6, false);
		}//fim if
		
		this.setLayoutInfo (if1, if2, if3, if4, if5, if6);
		
		this.equippedTag.setEnabled (menuFormatation.getEnabledEquippedTag ());
		this.purchasedTag.setEnabled (menuFormatation.getEnabledPurchasedTag ());
		this.blockedTag.setEnabled (menuFormatation.getEnabledBlockTag ());
		// The block text is set even when the blocked tag is disabled.
		this.blockedTag.setText (menuFormatation.getBlockText ());
		this.activatedTag.setEnabled (menuFormatation.getEnabledActivatedTag ());

	}//fim updateFormatMenu

	private Sprite getSprite(StoreFormat.StoreFormatMenu.ButtonsType type)
	{
		switch (type)
		{
		case StoreFormat.StoreFormatMenu.ButtonsType.Activate:
			return Activate;
			
		case StoreFormat.StoreFormatMenu.ButtonsType.Deactivate:
			return Deactivate;
			
		case StoreFormat.StoreFormatMenu.ButtonsType.Use:
			return Use;
			
		case StoreFormat.StoreFormatMenu.ButtonsType.Bullets:
			return Bullets;
			
		case StoreFormat.StoreFormatMenu.ButtonsType.Upgrades:
			return Upgrades;
			
		case StoreFormat.StoreFormatMenu.ButtonsType.Buy:
			return Buy;
			
		case StoreFormat.StoreFormatMenu.ButtonsType.Equipe:
			return Equipe;
			
		case StoreFormat.StoreFormatMenu.ButtonsType.Return:
			return Return;
		}//fim switch

		// Any ButtonsType without a case, such as None, gets a null sprite. updateFormatMenu never
		// asks for None.
		return null;
	}//fim getSprite
	
	private void setLayoutInfo(bool if1, bool if2,bool if3, bool if4, bool if5, bool if6)
	{
		// Slots 1 to 6 are checked against fixed patterns. Example: with slots 1, 2, 5 and 6 shown
		// and 3 and 4 hidden, the layout is Two_Two. Any combination not listed falls back to
		// Two_Two_Two.
		if (if1 && if2 && if3 && if4 && if5 && if6) {
			layoutTexts.setLayout(LAYOUT_INFO_TEXT.Two_Two_Two);
		} else if(if1 && if2 && if3 && !if4 && if5 && if6) {
			layoutTexts.setLayout(LAYOUT_INFO_TEXT.Two_Two_One);
		} else if(if1 && if2 && !if3 && !if4 && if5 && if6) {
			layoutTexts.setLayout(LAYOUT_INFO_TEXT.Two_Two); 
		} else if(if1 && if2 && !if3 && !if4 && !if5 && if6) {
			layoutTexts.setLayout(LAYOUT_INFO_TEXT.Two_One);
		} else if(if1 && !if2 && !if3 && !if4 && !if5 && if6) {
			layoutTexts.setLayout(LAYOUT_INFO_TEXT.Two);
		} else if(if1 && !if2 && !if3 && !if4 && !if5 && !if6) {
			layoutTexts.setLayout(LAYOUT_INFO_TEXT.One);
		} else {
			layoutTexts.setLayout(LAYOUT_INFO_TEXT.Two_Two_Two);
		}//if
	}//fim setLayoutInfo

	private void setEnabledText(Text elem, bool enable)
	{
		elem.enabled = enable;
	}//fim setEnabledText

	private void setEnabledButton(Button elem, bool enable)
	{
		// All three are set so a disabled button is both unclickable and invisible.
		elem.interactable = enable;
		elem.enabled = enable;
		elem.image.enabled = enable;
	}//fim setEnabledButton

	private void showSelectionsButtons()
	{
		// next is shown only if items remain to the right and previous only if items remain to the
		// left. A category with one item hides both.
		if (categoryController.howRight () > 0) {
			this.setEnabledButton(this.nextButton, true);
		} else {
			this.setEnabledButton(this.nextButton, false);
		}//fim if
		
		if (categoryController.howLeft () > 0) {
			this.setEnabledButton(this.previousButton, true);
		} else {
			this.setEnabledButton(this.previousButton, false);
		}//fim if
	}//fim showSelectionButtons
}//fim StoreSystemController
