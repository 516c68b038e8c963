/*
 * Shot input callbacks with power and angle, a stationary event and a move permission check.
 */
using UnityEngine;

public interface IShotListener  {

	void initialize ( MonoBehaviour sender );

	void onMove ( float power, float angle );

	void onStationary (  );

	bool canMove ();
}
