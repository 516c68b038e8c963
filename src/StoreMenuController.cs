/*
 * Runs the top-level store tabs. On Start it hides the banner, may show an interstitial, creates
 * the store guide if the tutorial isn't done, saves each tab button's original color and selects
 * tab 0. selectMenu highlights one button and selects the matching StoreSubMenuObject, after
 * deselecting the previous one, so buttonsImage and subMenus must line up by index. The static
 * TP_RETURN, set through setTypeReturn before the store opens, decides which scene exitStore
 * offers and how onClick handles the confirmation dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreMenuController : MonoBehaviour, GameDialogListener {

    /// <summary>
    /// Static, so it outlives this component. onClick reads it and then clears it when returning to
    /// a loading mission.
    /// </summary>
    public static string MISSION_TO_LOADINNG_ON_RETURN = string.Empty;

    /// <summary>
    /// Defaults to MAIN_MENU and is reset to MAIN_MENU after leaving for the main menu or after any
    /// confirmed exit that isn't a loading mission.
    /// </summary>
    private static TypeStoreReturn TP_RETURN = TypeStoreReturn.MAIN_MENU;
    public static StoreMenuController instance;
	public Image[] buttonsImage;
	public StoreSubMenuObject[] subMenus;
	/// <summary>
	/// -1 means no tab is selected yet, so the first selectMenu call has nothing to deselect.
	/// </summary>
	public int selectIndex = -1;
	public Color hitColor;
	public GameObject panelInfoPremium;
	public GameObject guideStore;

	private Color[] buttonsColor;

	void Awake()
	{
		instance = this;
	}

	void Start () 
	{
        AdvertisingFactory.getInstance().getOperation().hideBanner();
        //INTERSTICIAL TYPE:
        AdvertisingFactory.getInstance().getOperation().showAleatoryInstersticial(50);
        if (!SGBD.getMetadata().getStoreTutorialDone())
        {
            GameObject guideGO = (GameObject)Instantiate(guideStore);
        }

		// The original colors are saved before selectMenu(0), because selectMenu restores
		// unselected buttons from this array.
		buttonsColor = new Color[buttonsImage.Length];
		for (int i=0;i<buttonsImage.Length;i++) {
			buttonsColor[i] = buttonsImage[i].color;
		}
        
		selectMenu (0);
	}

	void selectMenu(int index)
	{
		// Choosing the tab that is already selected does nothing, so its sub menu doesn't fade
		// again.
		if (index != selectIndex) {
			if(selectIndex != -1)
				subMenus[selectIndex].deselectSubMenu();

			for (int i=0;i<buttonsImage.Length;i++) {
				if(i == index)
				{
					buttonsImage[i].color = hitColor;
					subMenus[i].selectSubMenu();
					selectIndex = i;
				}
				else
				{
					buttonsImage[i].color = buttonsColor[i];
				}
			}
		}
	}

    public void hitMenuButton(int index)
    {
		// Tab 2 alone shows the premium panel and calls PremiumBillingController. Every other tab
		// hides the panel.
		if ( index == 2 ) {
            panelInfoPremium.SetActive(true);
            PremiumBillingController.instance.onClickPremium();
        } else {
			panelInfoPremium.SetActive(false);
        }
        selectMenu (index);
    }//fim hitMenuButton
	
	/// <summary>
	/// Same tab change as hitMenuButton(2) but without calling onClickPremium.
	/// </summary>
	public void hitPremiumButtonWithoutLoad()
	{
		panelInfoPremium.SetActive(true);
		selectMenu(2);
	}

    public void RedirectsToBuyGold()
    {
        hitMenuButton(2);
        // selectMenu has just selected tab 2's sub menu, so its isSelected check passes and its
        // first button gets selected.
        subMenus[selectIndex].getSubMenuController().hitMenuButton(0);
    }

    public static void setTypeReturn(TypeStoreReturn tpReturn)
    {
        TP_RETURN = tpReturn;
    }

    public void exitStore()
    {
        switch (TP_RETURN)
        {
            case TypeStoreReturn.SELECT_MISSION:
                SceneLoadFunctions.instance.loadSceneWithDialogConfirm((int)TagUtils.SceneIndexes.SELECT_MISSION, TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Select_Mission_Menu, this);
            break;

            case TypeStoreReturn.LOADING_MISSION:
                SceneLoadFunctions.instance.loadSceneWithDialogConfirm((int)TagUtils.SceneIndexes.SELECT_MISSION, TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Game, this);
            break;


            case TypeStoreReturn.MAIN_MENU:
            default:
                // Unlike the other cases, this call does not pass this as a listener.
                SceneLoadFunctions.instance.loadSceneWithDialogConfirm((int)TagUtils.SceneIndexes.MAIN_MENU);
                TP_RETURN = TypeStoreReturn.MAIN_MENU;
            break;
        }
    }

    public void onClick( GameDialog who, GameDialogButton clicked, int operationReturn )
    {
        // For LOADING_MISSION, a confirmed exit loads the stored mission, clears it, closes the
        // dialog, shows the loading dialog and returns early without forwarding the click.
        if (who.whoIAM() == DIALOG_TYPE.Confirmation && clicked == GameDialogButton.BUTTON_1)
        {
            if(TP_RETURN == TypeStoreReturn.LOADING_MISSION)
            {
                LoadingMissionManager.loadMission(StoreMenuController.MISSION_TO_LOADINNG_ON_RETURN);
                StoreMenuController.MISSION_TO_LOADINNG_ON_RETURN = string.Empty;
                SceneLoadFunctions.existDialog = false;
                who.close();
                DIALOG_BOX.SHOW_LOADING_DIALOG();
                return;
            }

            TP_RETURN = TypeStoreReturn.MAIN_MENU;
        }

        // Every other click, and every confirmed exit that isn't a loading mission, goes on to
        // SceneLoadFunctions.
        SceneLoadFunctions.instance.onClick(who, clicked, operationReturn);
    }
}//fim StoreMenuController
