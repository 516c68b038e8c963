/*
 * Four stages of the light short-circuit effect, from Disabled to Second_enabled.
 */
using UnityEngine;

public enum LIGHT_SHORT_CIRCUIT_STAGES  {
	Disabled, First_enabled, Fast_disabled, Second_enabled
}
