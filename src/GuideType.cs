/*
 * Four guide kinds, linked to the main menu, the store and combinations of the two.
 */
using UnityEngine;

public enum GuideType  {
	MAIN_MENU, STORE, MAIN_MENU_PLAY, MAIN_MENU_STORE
}
