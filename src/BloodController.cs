/*
 * Keeps a blood emitter parked at hidePos and, on request, moves it to a given pose and emits one
 * particle there. The static reference can be switched between the normal emitter and a hiper one.
 */
using UnityEngine;

public class BloodController : MonoBehaviour {

	public static BloodController reference;
	public static BloodController referenceNormalBlood;

	public Vector3 hidePos;
	public bool hiperBlood = false;

	private float countTimeHide;

	private EllipsoidParticleEmitter particleEmit;

	void Awake(){
		// Only a non-hiper instance registers in Awake, so referenceNormalBlood keeps the normal
		// emitter for selfDisableHiperBlood to restore.
		if (!hiperBlood) {
						reference = this;
						referenceNormalBlood = this;
				}
	}

	// Use this for initialization
	void Start () {
		transform.position = hidePos;
		particleEmit = gameObject.GetComponent<EllipsoidParticleEmitter>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showParticle(Vector3 pos, Quaternion rot){
		transform.position = pos;
		transform.rotation = rot;
		particleEmit.Emit(1);
	}

	public void selfEnableHiperBlood(){
		reference = this;
	}

	public void selfDisableHiperBlood(){
		reference = referenceNormalBlood;
	}
}
