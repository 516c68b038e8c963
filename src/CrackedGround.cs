/*
 * When this object enters a trigger tagged "Mapa", spawns a CrackedPlane copy at its x/z position
 * and optionally plays soundCracked.
 */
using UnityEngine;

public class CrackedGround : MonoBehaviour {
	public GameObject CrackedPlane;
	public float variation = .03f;

	Vector3 instancePos;

	public AudioClip soundCracked;
	
	public bool playSound;

	AudioSource myAudio;
	
	// Use this for initialization
	void Start () {
		instancePos = new Vector3 ();
		myAudio = gameObject.GetComponent <AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Moving out and straight back leaves the position the same by the end of each frame.
		gameObject.transform.Translate (1, 0, 1);
		gameObject.transform.Translate (-1, 0, -1);
	}
	
	public void OnTriggerEnter (Collider obj){
		if (obj.tag.Equals ("Mapa")) {
			instancePos.x = transform.position.x;
			instancePos.z = transform.position.z;
			
			// The plane goes at the hit object's height plus variation.
			instancePos.y = obj.transform.position.y + variation;
			
			Instantiate (CrackedPlane, instancePos, CrackedPlane.transform.rotation);

			if(playSound){
				myAudio.clip = soundCracked;
				myAudio.Play();
			}
		}
	}
}
