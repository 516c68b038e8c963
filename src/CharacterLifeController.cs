/*
 * Tracks the player's health in the shared scene stats and drives the feedback around it: a
 * heartbeat whose pitch rises as life falls, a blood overlay whose alpha rises with damage and
 * fades over time, a brief hit tint on every renderer material, damage sounds and the death
 * sequence. Damage arrives at once through decLife or after a delay through decLifeInTime, which
 * Update completes. Each path that changes life writes it back to stats. Update rereads stats
 * every frame, so changes made elsewhere are picked up. Awake publishes the instance in
 * lifeCharacterReference for other scripts.
 */
using UnityEngine;

public class CharacterLifeController : MonoBehaviour
{
		public float life = 100;
		public string animationDead;

		public AudioClip[] personDamage;
		public AudioClip[] personDead;

		public Color hitColor = Color.red;
		public float timeHitColor = 0.15f;
		public Renderer characterRenderer;

		public GUITexture blood_GUI;

		public AudioSource heart;

		public float minLifeHeartBeat;
		public float minPitchBeat;
		public float maxPitchBeat;

		/// <summary>
		/// Set in Awake; if several instances exist, the last one to wake is the one other scripts
		/// reach.
		/// </summary>
		public  static CharacterLifeController lifeCharacterReference;
		private float lifeCharacter;
		private bool sleepDamage;
		private float timeToDamage;
		private float timeCount;
		private float damageSleep;

		private bool hitMaterial;
		private float countTimeHit;
		private Color[] actualMaterialColor;

		private Color bloodGUIColor;

		public float fade_in = 0.03f;
		public float fade_out = 0.2f;
		private float bloodGUITransparency;
		private float pitchCoeficient;
		private float delayCoeficient;

		private bool canMoveVar = true;
		private float maxAlphaBlood = 1;
		private AudioSource myAudio;

		void Awake ()
		{
				lifeCharacterReference = this;

				heart.pitch = minPitchBeat;
				// Pitch gained per point of life below minLifeHeartBeat; with minPitchBeat 1,
				// maxPitchBeat 2 and minLifeHeartBeat 20 this is 0.05, so life 10 gives pitch 1.5
				// and life near 0 approaches 2.
				pitchCoeficient = (maxPitchBeat - minPitchBeat) / minLifeHeartBeat;
				
		}

		void Start ()
		{
				// The starting life from stats also becomes the cap that acrLife heals up to.
				life = SceneController.instance.stats.getLife ();
				lifeCharacter = life;
				updateCanMove ();

				myAudio = gameObject.GetComponent<AudioSource> ();

				blood_GUI.enabled = true;
				// The inspector alpha of the overlay becomes the ceiling for later damage, and the
				// overlay then starts fully transparent.
				maxAlphaBlood = blood_GUI.color.a;
				bloodGUIColor = blood_GUI.color;
				bloodGUIColor.a = bloodGUITransparency;
				blood_GUI.color = bloodGUIColor;

				// Material colours as they are at Start are saved so Update can undo the hit tint.
				actualMaterialColor = new Color[characterRenderer.materials.Length];

				for (int i = 0; i < characterRenderer.materials.Length; i++) {
						actualMaterialColor [i] = characterRenderer.materials [i].color;
				}
		}

		void Update ()
		{
				lifeCharacter = SceneController.instance.stats.getLife ();
				// The heartbeat plays only while alive and at or below the threshold; at 0 or
				// above the threshold it is stopped.
				if (lifeCharacter <= minLifeHeartBeat && lifeCharacter > 0) {

						if (!SceneController.instance.isPaused ()) {
								float aux = minLifeHeartBeat - lifeCharacter;

								heart.pitch = minPitchBeat + pitchCoeficient * aux;
			
								if (!heart.isPlaying) {
										heart.Play ();
								}
						}

				} else {
						heart.Stop ();
				}

				// Fade-out runs every frame; with fade_out 0.2 an alpha of 0.3 clears in 1.5
				// seconds. The clamp keeps bursts of damage from pushing past the inspector alpha.
				bloodGUITransparency -= fade_out * Time.deltaTime;

				if (bloodGUITransparency > maxAlphaBlood) {
						bloodGUITransparency = maxAlphaBlood;
				} else if (bloodGUITransparency < 0) {
						bloodGUITransparency = 0;
				}
		
				bloodGUIColor.a = bloodGUITransparency;
				blood_GUI.color = bloodGUIColor;
		
				if (hitMaterial) {
						// The tint lasts timeHitColor seconds; a new hit resets countTimeHit and
						// so extends it.
						if (countTimeHit >= timeHitColor) {
								hitMaterial = false;
								for (int i = 0; i < characterRenderer.materials.Length; i++) {
										characterRenderer.materials [i].color = actualMaterialColor [i];
								}
						} else {
								countTimeHit += Time.deltaTime;
						}
				}
		
				// Completes a delayed hit armed by decLifeInTime once timeToDamage seconds have
				// passed; while movement is disabled the timer does not advance and the hit stays
				// pending.
				if (sleepDamage && canMove ()) {
						if (timeCount >= timeToDamage) {
								SettingsController.instance.deviceVibrate ();
								sleepDamage = false;
								lifeCharacter -= damageSleep;
								SceneController.instance.stats.setLife (lifeCharacter);
				
								bloodGUITransparency += fade_in * damageSleep;
				
								if (damageSleep > 0) {
										sortedDamageAudio ();
								}
				
								updateCanMove ();
				
								countTimeHit = 0;
								hitMaterial = true;
				
								for (int i = 0; i < characterRenderer.materials.Length; i++) {
										characterRenderer.materials [i].color = hitColor;
								}
						} else {
								timeCount += Time.deltaTime;
						}
				}

				// Switches the scene to its dead save mode once the death cross-fade has finished
				// and life is below 1; this is set again on every later frame.
				if (!canMove () &&
						!PlayerPrincipalReference.playerAnimationReference.IsPlaying (animationDead) &&
			    lifeCharacter < 1) {
						SceneController.instance.saveMode = SceneController.SAVE_MODE.DEAD;
				}
		}
		
		public void killCharacter ()
		{
				// float.MinValue is far below 1, so updateCanMove runs the death sequence.
				lifeCharacter = float.MinValue;
				updateCanMove ();
				SceneController.instance.stats.setLife (lifeCharacter);
		}

		public void decLife (float value)
		{
				if (canMove ()) {
						
						// Damage is scaled by the defence coefficient from stats before anything
						// else uses it; with coefficient 0.5 a hit of 20 removes 10 life and adds
						// fade_in * 10 to the overlay alpha.
						float aux = value * SceneController.instance.stats.getEffectiveCoeficientDefense ();
			
						SettingsController.instance.deviceVibrate ();
						lifeCharacter -= aux;
						bloodGUITransparency += fade_in * aux;
		
						if (aux > 0) {
								sortedDamageAudio ();
						}
		
						updateCanMove ();
			
						countTimeHit = 0;
						hitMaterial = true;
			
						for (int i = 0; i < characterRenderer.materials.Length; i++) {
								characterRenderer.materials [i].color = hitColor;
						}
			
						SceneController.instance.stats.setLife (lifeCharacter);
				}
		}

		public void decLifeInTime (float value, float time)
		{
				if (canMove ()) {
			
						// The first call only arms a pending hit for Update to apply after time
						// seconds. A call while one is pending applies the stored amount at once
						// and re-arms the timer; damageSleep keeps the amount from the arming
						// call.
						if (!sleepDamage) {
								sleepDamage = true;
								timeToDamage = time;
								timeCount = 0;
				
								damageSleep = value * SceneController.instance.stats.getEffectiveCoeficientDefense ();
				
						} else {
								SettingsController.instance.deviceVibrate ();
								lifeCharacter -= damageSleep;
								SceneController.instance.stats.setLife (lifeCharacter);
				
								bloodGUITransparency += fade_in * damageSleep;

								if (damageSleep > 0) {
										sortedDamageAudio ();
								}
				
								updateCanMove ();

								countTimeHit = 0;
								hitMaterial = true;
				
								for (int i = 0; i < characterRenderer.materials.Length; i++) {
										characterRenderer.materials [i].color = hitColor;
								}
				
								sleepDamage = true;
								timeToDamage = time;
								timeCount = 0;
						}
				}
		}
		
		/// <summary>
		/// Healing is capped at the starting life and written back to stats, which Update reads.
		/// </summary>
		public void acrLife (float value)
		{
				lifeCharacter += value;
				
				if (lifeCharacter > life) {
						lifeCharacter = life;
				}
				updateCanMove ();
				SceneController.instance.stats.setLife (lifeCharacter);
		}
		
		private void updateCanMove ()
		{
				// Anything under 1 counts as dead, so 0.5 life already triggers iDead.
				if (lifeCharacter < 1) {
						iDead ();
				} else {
						canMoveVar = true;
				}
		}
		
		public bool canMove ()
		{
				return canMoveVar && SceneController.instance.enable;
		}
		
		private void sortedDeadAudio ()
		{
		
				int sorted = personDead.Length;
		
				// Random.value can return exactly 1, which would index one past the end; the loop
				// redraws until the index is in range.
				while (sorted == personDead.Length) {
						sorted = (int)(Random.value * personDead.Length);
				}
		
				myAudio.clip = personDead [sorted];
				myAudio.Play ();
		}
		
		private void sortedDamageAudio ()
		{
				int sorted = personDamage.Length;

				while (sorted == personDamage.Length) {
						sorted = (int)(Random.value * personDamage.Length);
				}

				// A damage cry does not interrupt a sound already playing on this source.
				if (!myAudio.isPlaying) {
						myAudio.clip = personDamage [sorted];
						myAudio.Play ();
				}
		}
		
		private void iDead ()
		{
				// Clearing canMoveVar inside makes the sequence run once; while the scene is
				// disabled the guard skips it entirely.
				if (canMove ()) {
						canMoveVar = false;
						// All clips are stopped first so the death clip is not blended with
						// walking or weapon clips.
						PlayerPrincipalReference.playerAnimationReference.Stop ();
						PlayerPrincipalReference.playerAnimationReference.CrossFade (animationDead);
						sortedDeadAudio ();
			
						SceneController.instance.stats.setIDead ();
				}
		}
		
		public bool iAmAlive ()
		{
				return lifeCharacter > 1;
		}
}
