using UnityEngine;

/// <summary>
/// Test helper. Pressing N makes the camera follow this object through FollowTarget.
/// </summary>
public class TesteFollowTarget : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.N)){

			FollowTarget.instance.follow(transform);

		}
	}
}
