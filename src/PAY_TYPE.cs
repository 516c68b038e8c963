/*
 * Two payment kinds, NORMAL and PREMIUM, told apart by this enum.
 */
using UnityEngine;

public enum PAY_TYPE {
	NORMAL, PREMIUM
}
