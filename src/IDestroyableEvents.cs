/*
 * Lifecycle hooks for start, per-update and death events on an object.
 */
using UnityEngine;

public interface IDestroyableEvents {

	void startObject ();

	void updateObject ();

	void dieObject ();
}
