/*
 * Turns movement events from PersonMovementController into animation choices for the player model:
 * walk clips by direction relative to aim, weapon and idle clips, and the grab and push-back
 * sequence. initialize must run before any other call because it caches the controller and sets up
 * clip layers. The grab flow works through two flags: firstEntryInNormal lets canReturnNormal
 * report true once after a grab pose, and firstPlayPushed lets Pushed_Zombie start once until
 * onMove runs again.
 */
using UnityEngine;

public class MovementListener : IPersonMovementListener
{
		private PersonMovementController character;
		private Animation characterAnimations;

		private Transform perna1;
		public static bool reloadedGun = false;
		private bool firstEntryInNormal;
		private bool firstPlayPushed;
		private Vector3 auxVector;

		public void initialize (MonoBehaviour sender)
		{
				character = (PersonMovementController)sender;
				characterAnimations = character.GetComponent <Animation> ();

				// Searches every child transform for the named one; if several match, the last one
				// wins.
				Transform[] childs = character.gameObject.GetComponentsInChildren<Transform> ();	

				for (int i = 0; i < childs.Length; i++) {
						if (childs [i].name == "jonh_makehuman_export|hips") {
								perna1 = childs [i];
						}
				}

				// Walk clips sit on layer 1 and blend only that transform and its children, so
				// they override lower-layer clips on that part of the skeleton only.
				characterAnimations ["Walk_Forward"].AddMixingTransform (perna1);
				characterAnimations ["Walk_Forward"].layer = 1;
				characterAnimations ["Walk_Forward"].speed = 1.3f;

				characterAnimations ["Walk_Back"].AddMixingTransform (perna1);
				characterAnimations ["Walk_Back"].layer = 1;
				characterAnimations ["Walk_Back"].speed = 1.7f;

				characterAnimations ["Walk_Right"].AddMixingTransform (perna1);
				characterAnimations ["Walk_Right"].layer = 1;
				characterAnimations ["Walk_Right"].speed = 3f;

				characterAnimations ["Walk_Left"].AddMixingTransform (perna1);
				characterAnimations ["Walk_Left"].layer = 1;
				characterAnimations ["Walk_Left"].speed = 3f;

				// Grab clips on layer 5 sit above the walk layer, so they take precedence while
				// playing.
				characterAnimations ["Grab_Defense"].layer = 5;
				characterAnimations ["Grab_Defense"].speed = 1.7f;

				characterAnimations ["Pushed_Zombie"].layer = 5;
				characterAnimations ["Pushed_Zombie"].speed = 7.5f;
		}

		public void onMove (float power, float anglePMC, float angleSC)
		{
				// Any move resets this, so the next release from a grab can play Pushed_Zombie
				// again.
				firstPlayPushed = true;
				if (CharacterLifeController.lifeCharacterReference.canMove ()) {
				
						// An angleSC of exactly 360 selects the weapon clip with footsteps on
						// instead of a directional walk.
						if (angleSC == 360) {
								PlayerPrincipalReference.playerReferenceObject.footStepSound (true);

								if (reloadedGun) {
										characterAnimations.Play (WeaponReference.gerenciadorArma.getNameAnimationWeapon ());
								} else {
										characterAnimations.Play (WeaponReference.gerenciadorArma.getNameAnimationWeapon ());
								}
						} else {
								PlayerPrincipalReference.playerReferenceObject.footStepSound (false);

								// Difference between move and aim directions, wrapped into
								// -180..180; move 10 with aim 300 gives -290, wrapped to 70, which
								// plays Walk_Right. Exact boundaries such as 45, 135 or 180 fall
								// through to Walk_Forward.
								float aux = anglePMC - angleSC;
								if (aux > 180) {
										aux -= 360;
								} else if (aux < -180) {
										aux += 360;
								}
					
					
								if (aux > 45 && aux < 135) {
										characterAnimations.Play ("Walk_Right");
								} else if (aux < -45 && aux > -135) {
										characterAnimations.Play ("Walk_Left");
								} else if ((aux > 135 && aux < 180) || (aux < -135 && aux > -180)) {
										characterAnimations.Play ("Walk_Back");
								} else {
										characterAnimations.Play ("Walk_Forward");
								}
						}
			
				} else if (SceneController.instance.isPaused ()) {
					
						// Reached only when movement is blocked and the scene is paused (the
						// controller sends onMove(0,0,0) each paused frame); walk, weapon and idle
						// clips are stopped so none keeps looping through the pause.
						if (characterAnimations.IsPlaying ("Walk_Right")) {
								characterAnimations.Stop ("Walk_Right");
						}
			
						if (characterAnimations.IsPlaying ("Walk_Left")) {
								characterAnimations.Stop ("Walk_Left");
						}
			
						if (characterAnimations.IsPlaying ("Walk_Back")) {
								characterAnimations.Stop ("Walk_Back");
						}

						if (characterAnimations.IsPlaying ("Walk_Forward")) {
								characterAnimations.Stop ("Walk_Forward");
						}

						if (characterAnimations.IsPlaying (WeaponReference.gerenciadorArma.getNameAnimationWeapon ())) {
								characterAnimations.Stop (WeaponReference.gerenciadorArma.getNameAnimationWeapon ());
						}

						if (characterAnimations.IsPlaying (WeaponReference.gerenciadorArma.getAnimationIdleCurrentWeapon ())) {
								characterAnimations.Stop (WeaponReference.gerenciadorArma.getAnimationIdleCurrentWeapon ());
						}
			
				}
		}

		public void onGrabbed (Vector3 zombieGrabbed)
		{
				PlayerPrincipalReference.playerReferenceObject.footStepSound (false);

				// Faces the zombie, then flattens forward onto the ground plane so the body turns
				// but does not tilt.
				character.myTransform.LookAt (zombieGrabbed);
				auxVector = character.myTransform.forward;
				auxVector.y = 0;

				character.myTransform.rotation = Quaternion.LookRotation (auxVector);

				if (!characterAnimations.IsPlaying ("Grab_Defense") && 
						CharacterLifeController.lifeCharacterReference.canMove ()) {

						// While still grabbed the defence pose holds and firstEntryInNormal is
						// set; after release the controller keeps calling this through
						// canReturnNormal, and Pushed_Zombie plays once.
						if (PushedButton.referenceButton.isGrabPlayer ()) {
								characterAnimations.Stop ("Grab_Defense");

								firstEntryInNormal = true;
								characterAnimations.Play ("Grab_DefensePose");
						} else if (!characterAnimations.IsPlaying ("Pushed_Zombie") && firstPlayPushed) {
								firstPlayPushed = false;
								characterAnimations.Play ("Pushed_Zombie");
						}

				}

		}

		public void onStationary ()
		{
				if (CharacterLifeController.lifeCharacterReference.canMove ()) {
						PlayerPrincipalReference.playerReferenceObject.footStepSound (false);

						string name = WeaponReference.gerenciadorArma.getAnimationIdleCurrentWeapon ();

						// While the current weapon is in its shooting state the idle clip is
						// stopped rather than played.
						if (WeaponReference.gerenciadorArma.getStateShotCurrentWeapon ()) {
								characterAnimations.Stop (name);
						} else {
								characterAnimations.Play (name);		
						}
				}

				// Velocity is zeroed even when movement is blocked, so physics does not leave the
				// player drifting.
				character.gameObject.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		}

		public bool canMove ()
		{
				return CharacterLifeController.lifeCharacterReference.canMove ();
		}

		public bool canReturnNormal ()
		{
				// True once right after a grab pose, then true only while Pushed_Zombie plays;
				// this keeps the controller in its grab branch until the push-back finishes.
				if (firstEntryInNormal) {
						firstEntryInNormal = false;
						return true;
				}

				return characterAnimations.IsPlaying ("Pushed_Zombie");
		}
}
