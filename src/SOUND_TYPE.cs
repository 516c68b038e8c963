/*
 * Two sound categories, FX and Background, used to tell them apart.
 */
using UnityEngine;

public enum SOUND_TYPE  {
	FX, Background
}
