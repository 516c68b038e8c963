/*
 * configure sets damage and range; shot fires using a direction and a position.
 */
using UnityEngine;

public interface IShotManager  {

	void configure( float damage, float rangeShot );

	void shot ( Vector3 direction, Vector3 position );
}
