/*
 * On trigger entry, advances the rummage sequence. If a car is set, it also clears that car's
 * infinite life and calls setDamageLife(true).
 */
using UnityEngine;

public class RummagePointTrigger : TriggerManager
{
	public ExplosionCar car;

	protected override void triggerEnter (Collider hit)
	{
		((MissionSixManager)MissionSixManager.instance).rummagePointEnter ();
		if (car != null) {
			car.infinityLife = false;
			car.setDamageLife(true);
		}
	}
}
