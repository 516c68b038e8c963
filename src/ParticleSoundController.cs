using UnityEngine;

/// <summary>
/// Keeps a looping sound in step with the legacy particle emitter: it plays while emitting and
/// stops when emission stops.
/// </summary>
public class ParticleSoundController : MonoBehaviour {

	ParticleEmitter particle;
	AudioSource myAudio;

	// Use this for initialization
	void Start () {

		particle = GetComponent<ParticleEmitter>();
		myAudio = GetComponent <AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if (particle.emit) {
			// Checked first so Play is not restarted every frame.
			if(!myAudio.isPlaying){
				myAudio.Play();
			}
		}else{
			myAudio.Stop();
		}
	}
}
