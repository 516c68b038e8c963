/*
 * Shows a single flash at a point for hideTime seconds. showParticle places the object and reveals
 * the renderer, and Update counts down and hides it. A new call restarts the countdown.
 */
using UnityEngine;

public class ShotExplosionParticle : MonoBehaviour {

	public static ShotExplosionParticle instance;

	public float hideTime = 0.1f;


	private Renderer myRender;
	private float count;

	void Awake(){
		instance = this;
	}

	// Use this for initialization
	void Start () {
		myRender = this.GetComponent<Renderer>();
		myRender.enabled = false;
	}

	public void showParticle(Vector3 pos){
		transform.position = pos;
		myRender.enabled = true;
		count = hideTime;
	}
	
	// Update is called once per frame
	void Update () {
	// Counting only while visible means a flash hidden by time stays hidden until the next
	// showParticle.
	if (myRender.enabled){
		count = count - Time.deltaTime;

		if (count<=0){
				myRender.enabled = false;
			}
		}
	}
}
