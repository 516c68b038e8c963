/*
 * On any trigger entry, crashes the movie car: it stops, is hidden, and a wreck, explosion and
 * fire are spawned.
 */
using UnityEngine;

public class CarColliderPharmacyTrigger : TriggerManager
{
	protected override void triggerEnter (Collider hit)
	{
		MovieMissionSix.instance.colliderWithPharmacy ();
	}
}
