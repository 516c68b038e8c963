/*
 * Eight directions a guide option can point, including four diagonal corners.
 */
using UnityEngine;

public enum GuideOptionPointing {
	RIGHT, LEFT, TOP, RIGHT_TOP, LEFT_TOP, RIGHT_BOTTOM, LEFT_BOTTOM, BOTTOM
}
