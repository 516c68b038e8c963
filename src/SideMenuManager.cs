/*
 * Slides a side menu between two x positions set in the inspector and mirrors the arrow to match.
 * The power button toggles the menu; the inventory and objective buttons open their screens and
 * toggle the menu too. Button availability is refreshed on Start and each time the menu opens:
 * inventory only when the scene reports items, objectives only when MissionObjectives.instance
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Classe para controlar o menu lateral
/// </summary>
public class SideMenuManager : MonoBehaviour
{
	public RectTransform arrowSideMenu;
	public RectTransform backgroundMenu;
	public Button powerButton;
	public Button inventoryButton;
	public Button objectiveButton;
	public int posXOpened;
	public int posXClosed;
	public GameObject objectiveDialog;
	
	private bool opened = false;
	private Vector3 closedPosition;
	private Vector3 openedPosition;

	//++++++++++++++++++++++++++ Unity methods +++++++++++++++++++++++++++

	void Start ()
	{
		// Both positions keep the menu's starting y and z, so only x changes.
		closedPosition = new Vector3 (posXClosed, backgroundMenu.anchoredPosition3D.y, backgroundMenu.anchoredPosition3D.z);
		openedPosition = new Vector3 (posXOpened, backgroundMenu.anchoredPosition3D.y, backgroundMenu.anchoredPosition3D.z);

		checkEnabledButtons ();
		hideMenu ();
	}

	/**
	 * Botão para abrir e fechar o menu
	 * */
	public void clickPowerButton(){
		changeStatus ();
	}

	/**
	 * Botão para abrir o inventário
	 * */
	public void clickInventoryButton(){
		// Does nothing if the scene has no items, and also updates the button's interactable
		// state.
		if (checkEnableInventory ()) {
			changeStatus ();
			SceneController.instance.createInventory ();
			// These icons are shown again by InventoryHandler.clickExitButton when the stats still
			// have the effect.
			StatsBarHandler.instance.hideInfinityBullets ();
			StatsBarHandler.instance.hideStructuralEngineering ();
		} 
	}
	/**
	 * Botão para abrir os objetivos
	*/
	public void clickObjectiveButton(){
		Instantiate (objectiveDialog);
		changeStatus ();
	}

	public void changeStatus ()
	{
		if (opened) {
			hideMenu ();
		} else {
			showMenu ();
		}
	}

	private void hideMenu ()
	{
		backgroundMenu.anchoredPosition3D = closedPosition;
		arrowSideMenu.localScale = new Vector3 (1f, 1f, 1f);
		opened = false;
	}



	private void showMenu ()
	{
		backgroundMenu.anchoredPosition3D = openedPosition;
		// A negative x scale mirrors the arrow while the menu is open.
		arrowSideMenu.localScale = new Vector3 (-1f, 1f, 1f);
		opened = true;
		checkEnabledButtons ();
	}

	private bool checkEnableInventory(){

		if (SceneController.instance.getExistsItems ()) {
			inventoryButton.interactable = true;
			return true;
		} else {
			inventoryButton.interactable = false;
			return false;
		}
	}

	private void checkEnabledButtons(){
		checkEnableInventory ();
		objectiveButton.interactable = MissionObjectives.instance!=null;
	}

	/**
	 * Retorna true caso o menu esteja aberto
	 * */
	public bool isOpened ()
	{
		return opened;
	}
}
