/*
 * destroyParticle stops the emitter on this object from emitting. timeToDestroy seconds later it
 * destroys the GameObject, so particles already emitted stay until then.
 */
using UnityEngine;

public class ParticleDestroyer : MonoBehaviour {
	public float timeToDestroy = 3;
	EllipsoidParticleEmitter particleEmiter;

	bool run = false;
	float currentTime = 0;

	void Start () {
		particleEmiter = gameObject.GetComponent <EllipsoidParticleEmitter>();
	}

	// Update is called once per frame
	void Update () {
		if (run) {
			if (currentTime > timeToDestroy) {
				Destroy (gameObject);
			} else {
				currentTime += Time.deltaTime;
			}
		}
	}

	public void destroyParticle () {
		run = true;
		particleEmiter.emit = false;
	}
}
