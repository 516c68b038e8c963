/*
 * Drives the player's melee weapon. Awake loads its saved data and registers it in
 * WeaponReference, or removes it when it has no data or is not equipped, and Start turns the
 * attack rate into an interval and sets up the animations. Each active frame, once the timer fed
 * by shot() reaches the interval, Update plays the swing and enables the weapon collider; when the
 * swing animation ends, it disables the collider again. ZumbiController's static attacking flag is
 * held true only while a swing plays.
 */
using Fenvario;
using UnityEngine;

public class WhiteWeapon : MonoBehaviour, WeaponAction {

	public WEAPON_NAMES weaponName;

	public Transform personHand;
	public Transform weaponBone;
	public Transform spineBone;
	public Transform rootBone;

	public string animationShot;
	public string walkWeaponAnimation;
	public string animationChangingWeapon;
	public string animationIdle;
	public string animationShotPose;

	public float animationShotSpeed = 1.0f;
	public float animationWalkSpeed = 1.0f;
	public float animationChangingWeaponSpeed = 1.0f;
	public float animationIdleSpeed = 1.0f;

	/*
	 *Attacks per minute, 
     *also depends of game scale 1:1 or dx1:dx2, e.g. in frames per second
	 */
	public float disparosPorMinuto;
	public float minRangeCauseDamage = 0.5f;
	public float maxRangeCauseDamage = 0.8f;

	public AudioClip tiroSom;
	public AudioClip collisionSound;

	private float tempoTiro;
	private float tempoDeDisparo;
	private bool canShot;
	private bool canUpdate;
	private bool playingAnimationShot = false;

	private GameObject person;
	private Animation personAnimation;
	private Fenvario.WeaponData data;
	private AudioSource myAudio;
	private Collider myCollider;

	[HideInInspector]
	public AnimationState shotAnimationState;

	void Awake () {
		
		data = SGBD.readObject<Fenvario.WeaponData>(CATEGORY_KEYS.Weapon, weaponName.ToString());

		if (data == null) {
			Destroy (gameObject);
			return;
		}

		if (data.isEquippedWeapon ()) {

			WeaponReference.whiteWeaponReference = this;
			WeaponReference.whiteWeapon = weaponBone.gameObject;
		}else{
			Destroy (gameObject);
		}
	}
		
	void Start () {
		float shotDelay = 0;
		int bulletCartridge = 0;
		int bulletReserve = 0;

		UPGRADE_BONUS.calculateBonusUpgrade (weaponName, data.getUpgrades (), ref shotDelay, ref bulletCartridge, ref bulletReserve);
		// Registers the upgrade delay under this component's own tag, and the third ref value
		// raises the attacks-per-minute rate.
		BulletList.listBulletReference.addUpgradeWhite (tag, shotDelay);

		disparosPorMinuto = disparosPorMinuto + bulletReserve;

		person = PlayerPrincipalReference.PlayerReference;
		personAnimation = PlayerPrincipalReference.playerAnimationReference;

		myAudio = gameObject.GetComponent<AudioSource> ();
		myCollider = weaponBone.GetComponent<Collider> ();
		weaponBone.parent = personHand;

		// 60 / disparosPorMinuto seconds per swing, so 30 per minute gives 2 s.
		tempoDeDisparo = 1000f/(disparosPorMinuto/60f)/1000f;

		shotAnimationState = personAnimation[animationShot];
		shotAnimationState.AddMixingTransform(spineBone);
		shotAnimationState.layer = 3;
		// Equals clip length divided by the interval times animationShotSpeed, so one swing lasts
		// one interval: a 1 s clip with a 2 s interval plays at 0.5.
		shotAnimationState.speed = 1/( (tempoDeDisparo * animationShotSpeed) / personAnimation [animationShot].length);

		personAnimation [animationChangingWeapon].AddMixingTransform (spineBone);
		personAnimation [animationChangingWeapon].layer = 3;
		personAnimation [animationChangingWeapon].speed = animationChangingWeaponSpeed;

		personAnimation [animationShotPose].AddMixingTransform (spineBone);
		personAnimation [animationShotPose].layer = 2;

		personAnimation [walkWeaponAnimation].AddMixingTransform (rootBone);
		personAnimation [walkWeaponAnimation].layer = 1;
		personAnimation [walkWeaponAnimation].speed = animationWalkSpeed;


		personAnimation [animationIdle].AddMixingTransform (rootBone);
		personAnimation [animationIdle].layer = 1;
		personAnimation [animationIdle].speed = animationIdleSpeed;


		ZumbiController.collisionSoundWeapon = collisionSound;

		myAudio.clip = tiroSom;
	}

	void Update () {
		if (WeaponReference.gerenciadorArma != null) {
			if (canUpdate 
				&& CharacterLifeController.lifeCharacterReference.canMove () 
				&& !WeaponReference.gerenciadorArma.getStateChangingWeapon())
			{
				// The flag is set here rather than in the fire branch below. It therefore first
				// turns on the frame after a swing begins and is re-set on each later frame of the
				// swing.
				if (playingAnimationShot) {
					ZumbiController.whiteWeaponAttackingState = true;
				}

				if (tempoTiro >= tempoDeDisparo && canShot == true) {
					BulletList.listBulletReference.releaseZombieDamageWitheWeapon ();
					ZumbiController.whiteWeaponAttackingState = false;

					playingAnimationShot = true;

					myAudio.Play ();

					// Stopping before CrossFade restarts the swing from its beginning even while
					// the previous swing still plays.
					personAnimation.Stop (animationShot);
					personAnimation.CrossFade (animationShot);

					tempoTiro = 0;

					// The weapon collider is enabled only while a swing plays; the end-of-swing
					// branch below and pauseUpdate turn it off.
					if (!myCollider.enabled) {
						myCollider.enabled = true;
					}

				}

				if (!personAnimation.IsPlaying (animationShot) && playingAnimationShot) {
					ZumbiController.whiteWeaponAttackingState = false;
					playingAnimationShot = false;
					myCollider.enabled = false;
					BulletList.listBulletReference.releaseZombieDamageWitheWeapon ();
				}

			} else {
				ZumbiController.whiteWeaponAttackingState = false;
			}

		}
	}

	/// <summary>
	/// The timer advances by frame time times power while the trigger is held, and the fire check
	/// in Update uses &gt;=.
	/// </summary>
	public void shot(float power){

		tempoTiro += Time.deltaTime * power;
		canShot = true;
		personAnimation.Play (animationShotPose);
	}

	public void notShot(){

		canShot = false;

		// Caps the carried-over timer at 0.8 of an interval without raising it: with a 1 s
		// interval, 1.3 becomes 0.8 and 0.5 stays 0.5.
		if (tempoTiro >= (tempoDeDisparo * 0.8f)) {
			tempoTiro = tempoDeDisparo * 0.8f;
		}

		personAnimation.Stop (animationShotPose);

	}

	/// <summary>
	/// The melee weapon never accepts ammo.
	/// </summary>
	public bool addCartridge(int valor){
		return false;
	}

	public void resumeUpdate(){
		canUpdate = true;
		LaserCollisionDetection.enable = false;
	}

	/// <summary>
	/// Turns the collider off so it is not left enabled mid-swing while updates stop.
	/// </summary>
	public void pauseUpdate(){ 
		canUpdate = false;

		myCollider.enabled = false;

	}

	public bool getCanUpdate(){
		return canUpdate;
	}

	public string getAnimation(){
		return walkWeaponAnimation;
	}

	public string getAnimationChangingWeapon(){
		return animationChangingWeapon;
	}

	public string getAnimationIdle(){
		return animationIdle;
	}

	public string getAnimationPose(){
		return animationShotPose;
	}

	public bool getShotState(){
		return personAnimation.IsPlaying(animationShot);
	}

	public Fenvario.WeaponData getWeaponData(){
		return data;
	}
}
