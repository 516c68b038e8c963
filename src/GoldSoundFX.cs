/*
 * Gives static access to this object's AudioSource; playGoldSound works only after Start has
 * cached it.
 */
using UnityEngine;

public class GoldSoundFX : MonoBehaviour {

	public static GoldSoundFX instance;
	private AudioSource myAudio;
	

	void Awake () {
		instance = this;
	}

	void Start(){
		myAudio = GetComponent<AudioSource> ();
	}

	public void playGoldSound(){
		myAudio.Play ();
	}
}
