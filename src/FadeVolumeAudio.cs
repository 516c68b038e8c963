/*
 * Ramps the AudioSource volume linearly between zero and its Awake volume over timeFade seconds.
 * playFadeIn counts countTime up from 0, playFadeOut counts it down from timeFade, and Update
 * scales the volume by countTime/timeFade. A fade-in starts at Awake.
 */
using UnityEngine;

public class FadeVolumeAudio : MonoBehaviour {

	public float timeFade = 1;
	
	float volume;

	AudioSource myAudio;
	
	float alpha;
	float countTime;

	bool fadeIn;
	bool fadeOut;
	
	// Use this for initialization
	void Awake () {
		myAudio = GetComponent <AudioSource> ();
		volume = myAudio.volume;

		alpha = 0;
		playFadeIn ();
	}
	
	// Update is called once per frame
	void Update () {
		if (fadeIn) {
			if(countTime >= timeFade){
				myAudio.volume = volume;
				fadeIn = false;
			}else{
				countTime += Time.deltaTime;
				alpha = countTime / timeFade;
				myAudio.volume = volume * alpha;
			}

		}else if(fadeOut){
			if(countTime <= 0){
				myAudio.volume = 0;
				fadeOut = false;
			}else{
				countTime -= Time.deltaTime;
				// Example: timeFade 1, stored volume 0.8 and countTime 0.25 give a volume of 0.2.
				alpha = countTime / timeFade;
				myAudio.volume = volume * alpha;
			}
		}
	}
	
	public void playFadeIn () {
		fadeIn = true;
		fadeOut = false;
		
		alpha = 0;
		countTime = 0;
		
		myAudio.volume = 0;
	}
	
	public void playFadeOut () {
		fadeOut = true;
		fadeIn = false;
		
		alpha = 1;
		countTime = timeFade;
		
		myAudio.volume = volume;
	}
}
