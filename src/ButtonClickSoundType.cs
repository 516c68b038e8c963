/*
 * Two kinds of button click sound: TAP and MONEY.
 */
using UnityEngine;

public enum ButtonClickSoundType {
	TAP, MONEY
}
