/*
 * Stops every listed ParticleEmitter from emitting until timeToStart seconds have passed, then
 * turns emission on for all of them.
 */
using UnityEngine;

public class DelayStartParticle : MonoBehaviour {
	public ParticleEmitter[] particle;
	public float timeToStart = 5f;
		
	float countTime;
	
	// Use this for initialization
	void Start () {
		for(int i = 0; i < particle.Length; i++){
			particle[i].emit = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (countTime >= timeToStart) {
			for(int i = 0; i < particle.Length; i++){
				particle[i].emit = true;
				particle.Initialize();
			}
			
			// Removing the component stops Update, so emission is enabled only once.
			Destroy (this);
		}else{
			countTime += Time.deltaTime;
		}
	}
}
