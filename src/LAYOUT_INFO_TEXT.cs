/*
 * Six info text layout shapes, named by grouping, such as Two_Two_One.
 */
using UnityEngine;

public enum LAYOUT_INFO_TEXT {
	Two_Two_Two, Two_Two_One, Two_Two, Two_One, Two, One
}
