/*
 * On any trigger entry, switches every listed ragdoll into physics mode by enabling its colliders
 * and rigidbodies.
 */
using UnityEngine;

public class RagdollActivateTrigger : TriggerManager
{
	public RagDollController[] ragdolls;

	protected override void triggerEnter (Collider hit)
	{
		for (int i = 0; i < ragdolls.Length; i++) {
			ragdolls [i].setActivate (true);
		}
	}
}
