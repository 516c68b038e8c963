/*
 * A scene-wide emitter, reached through instance, that jumps to a hit point and emits four
 * particles there on each call.
 */
using UnityEngine;

public class BulletCollisionParticle : MonoBehaviour {

	public static BulletCollisionParticle instance;

	private ParticleEmitter emitter;


	void Awake(){
		instance = this;
	}


	// Use this for initialization
	void Start () {
		emitter = this.GetComponent<ParticleEmitter>();
		emitter.emit = false;
	}

	public void showParticle(Vector3 pos, Quaternion rot){
		transform.rotation = rot;
		transform.position = pos;

		emitter.Emit(4);
	}
}
