/*
 * Which of three menus is selected: main, config or achievements.
 */
using UnityEngine;

public enum SELECTED_MENU {
	Main_Menu, Config_Menu, Achieviment_Menu
}
