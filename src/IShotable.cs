/*
 * Something hittable that receives damage, a contact position and a direction.
 */
using UnityEngine;

public interface IShotable {

	void onHit ( float damage, Vector3 contactPos, Vector3 direction );
}
