/*
 * On wake, sets every Light in this object's hierarchy, inactive ones included, to enableLight's
 * on/off value.
 */
using UnityEngine;

public class BarrelLightSettings : MonoBehaviour {

	public bool enableLight = false;

	// Use this for initialization
	void Awake () {
		Light[] childs = gameObject.GetComponentsInChildren<Light> (true);
		for (int i = 0; i < childs.Length; i++) {
			childs [i].enabled = enableLight;
		}
	}
}
