/*
 * On any trigger entry, switches the movie car from wobbling to a steady yaw turn.
 */
using UnityEngine;

public class TurnCarTrigger : TriggerManager
{
	protected override void triggerEnter (Collider hit)
	{
		MovieMissionSix.instance.turnCar ();
	}
}
