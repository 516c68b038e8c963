/*
 * Four settings submenus: sound, graphics and video, controls, and about.
 */
using UnityEngine;

public enum SETTINGS_SUBMENU  {
	Sound, Graphics_Video, Controls, About
}
