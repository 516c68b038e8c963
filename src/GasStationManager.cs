/*
 * Links the gas station to the step sequence. The first fire report advances StepManager once.
 * explodeMySelf spawns explosion and fire effects at posInstantiate and calls SmoothFollowCSharp's
 * vibrate.
 */
using UnityEngine;

public class GasStationManager : MonoBehaviour {

	public GameObject particleExplosion;
	public GameObject particleFire;
	public Transform posInstantiate;

	private bool iAmInFire;

	public void iFired() {
		// This guard means a second report, such as from the other tank, does not advance the step
		// again.
		if (!iAmInFire) {
			iAmInFire = true;
			StepManager.instance.nextStep();
		}
	}

	public void explodeMySelf() {
		Instantiate (particleExplosion, posInstantiate.position, particleExplosion.transform.rotation);
		Instantiate (particleFire, posInstantiate.position, particleFire.transform.rotation);
		SmoothFollowCSharp.reference.vibrate ();
	}
}
