/*
 * The six buttons a game dialog can report as clicked.
 */
using UnityEngine;

public enum GameDialogButton {
	BUTTON_1, BUTTON_2, Buy, Cancel, Escape, Close
}
