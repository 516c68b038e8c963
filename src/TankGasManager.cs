/*
 * A shootable fuel tank. It ignites when hit through onHit or touched by an object whose tag is in
 * BulletList's white-weapon list. Ignition spawns fire at firePos and reports to the
 * GasStationManager, and happens at most once, only while isHit is enabled.
 */
using UnityEngine;

public class TankGasManager : MonoBehaviour, IShotable {

	public Transform firePos;
	public GameObject fireParticle;
	public GasStationManager manager;
	public bool isHit = true;

	private bool iAmFired;

	public void onHit(float damage, Vector3 contactPos, Vector3 direction) {
		iHitted ();
	}

	void OnTriggerEnter(Collider hit) {
		if (BulletList.listBulletReference.isExistsListWhiteWeapon (hit.gameObject.tag)) {
			iHitted();
		}
	}

	public void enableHit(bool value) {
		isHit = value;
	}

	void iHitted() {
		if (isHit && !iAmFired) {
			iAmFired = true;
			Instantiate(fireParticle, firePos.position, Quaternion.identity);
			manager.iFired();
		}
	}
}
