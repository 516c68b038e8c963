using UnityEngine;

/// <summary>
/// Turns this object toward target every frame.
/// </summary>
public class LookAt : MonoBehaviour {
    public Transform target;
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(target);
	}
}
