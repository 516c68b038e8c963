/*
 * Seven callbacks; onEnter and onExit receive the Collider that was hit.
 */
using UnityEngine;

public interface TriggerEvents {

	void onAwake();
	void onStart();
	void onEnter(Collider hit);
	void onExit(Collider hit);
	void onGuideCreate();
	void onGuideClose();
	void onGuideNext();
}
