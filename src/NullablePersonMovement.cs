/*
 * Listener that ignores every movement event and reports true for both canMove and
 * canReturnNormal; the controller uses it when no listener name is given.
 */
using UnityEngine;

public class NullablePersonMovement : IPersonMovementListener
{
		public void initialize (MonoBehaviour sender)
		{
		}

		public void onMove (float power, float anglePMC, float angleSC)
		{
		}

		public void onGrabbed (Vector3 zombieGrabbed)
		{
		}

		public void onStationary ()
		{
		}

		public bool canMove ()
		{
				return true;
		}

		public bool canReturnNormal ()
		{
				return true;
		}
}
