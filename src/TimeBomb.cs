/*
 * While the scene is not paused, counts down timeToDestroy and toggles the halo at intervals that
 * shrink by 15% each time. At zero it spawns the explosion, shakes the follow camera and destroys
 * itself.
 */
using UnityEngine;

public class TimeBomb : MonoBehaviour {
	public Behaviour halo;
	public GameObject particleExplosion;
	
	public float timeToDestroy = 4f;
	public float changeState = 0.3f;
	
	float timeChange;

	// Use this for initialization
	void Start () {
		timeChange = changeState; 
	}
	
	// Update is called once per frame
	void Update () {
		if (!SceneController.instance.isPaused ()) {
			if(timeToDestroy > 0){
				timeToDestroy -= Time.deltaTime;

				if(timeChange > 0){
					timeChange -= Time.deltaTime;
				}else{
					// Example: intervals of 0.3, then 0.255, then about 0.217 seconds.
					timeChange = changeState * 0.85f;
					changeState = timeChange;

					halo.enabled	= !halo.enabled;
				}

			}else{
				Instantiate(particleExplosion, transform.position, Quaternion.identity);

				SmoothFollowCSharp.reference.vibrate ();

				Destroy (gameObject);
			}
		}
	}
}
