/*
 * Movement callbacks carrying power and two angles, stationary and grabbed events, and checks for
 * moving and returning to normal.
 */
using UnityEngine;

public interface IPersonMovementListener  {

	void initialize ( MonoBehaviour sender );

	void onMove ( float power, float anglePMC, float angleSC );

	void onStationary (  );

	void onGrabbed( Vector3 zombieGrabbed );

	bool canMove();

	bool canReturnNormal();

}
