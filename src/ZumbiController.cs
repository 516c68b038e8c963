/*
 * Runs one zombie enemy. Start picks an IIABehaviorZombie class by reflection from zombieBehavior,
 * fills a ZombieContext with scene-scaled stats, components and animation names, and hands it to
 * that listener, which then drives normal movement and attacks. Update runs a state machine in
 * estadoZumbi: 0 defers to the listener, 2 plays a hit reaction, 3 waits out a delayed explosive
 * death, and anything else plays the death animation and then destroys the object. Melee triggers,
 * onHit and explosionDamage all lower contextZombie.life and choose between iGotShot and iDead.
 * Animations freeze while the player cannot move.
 */
using UnityEngine;

using System.Reflection;

public class ZumbiController : MonoBehaviour, IShotable
{
	public enum behaviorZombie
	{
		Peaceful,
		Agressive,
		BossChapterOne,
		AgressiveExplode,
		PeacefulExplode,
		DefensiveMode,
		GrabbedDefensiveMode,
		ExplodeDefensiveMode
    }
	
	/// <summary>
	/// Shared by every zombie. While it is false, Update re-arms canDamage, so one melee swing
	/// damages a given zombie at most once until this flag drops back to false.
	/// </summary>
	public static bool whiteWeaponAttackingState;
	public static AudioClip collisionSoundWeapon;
	
	public behaviorZombie zombieBehavior;
	public float vida = 100;
	public int dano;
	public float velocidadeMovimento;
	public float velocityVariation = 1f;
	public float timeToDestroy = 1;
	public float backVelocity;
	public GameObject[] specialObjects;

	public Transform rayCastExit;
	public Transform mouthPosition;
	public Transform exitSound; 

	public string animacaoAndar;
	public string animacaoAtaque;
	public string grabAnimation;
	public string pushedAnimation;
	public string grabAttackAnimation;
	public string idleAnimation;
	public string[] animacaoLevaTiro;
	public string[] animacaoMorto;
	public string[] specialAnimations;
	public float[] speedSpecialAnimations;
	public float speedGrabAnimation = 1;
	public float speedPushedAnimation = 1;
	public float speedGrabAttackAnimation = 1;
	public float speedIdleAnimation = 1;

	public float speedAnimacaoAndar;
	public float speedAnimacaoAtaque;
	public float speedAnimacaoLevaTiro;
	public float speedAnimacaoMorto;
	public float distanceAttackPlayer = 40.0f;
	public float speedRotation = 1.0f;
	public float timeShotRayCast = 1.8f;
	public float marginObjectDeviation = 1;
	public float marginToHitTarget = 1;
	public float distanceToValidateCollision = 6f;
	public float distanceToPlayerTakeDamage = 1f;
	public int countTouchesToPushedZombie = 20;
	public float massOnAttack = 8000; 
	public float distanceMoveOnStay = 3.5f;
	public float timeToMoveOnStay = 4.5f;
	public LayerMask layerMaskIgnoreRayCast;
	public Color hitMaterialColor = new Color(1,0.39f,0.39f,1f);
	public float timeHitColor = 0.32f;

	public  int dropItemBonus = 1;
	public bool deleteZombieBug = true;
	public float timeToverifyBug = 30.0f;
	public float areaVerifyBug = 1.5f;
	public float scoreReward = 5;
	public float goldReward = 5;
	public bool canAttackPlayer = true;
	public bool gotShot = true;
	public bool accountsInSpawn = true;
	public bool applySpawnCoef = true;
	public int fixedItemIndex = -1;

	public bool hasAudio = true;
	public bool showLifeBar = true;
	public AudioClip[] sounds;

	bool canDamage = true;
	bool playLevaTiro = true;
	/// <summary>
	/// Index of the last hit animation played. It starts at -1 so that the first call to
	/// sortedAnimationShot returns index 0.
	/// </summary>
	int randomShot = -1;
	bool isPlay = true;

	public bool optimizeZombie;
	public GameObject renderZombie;

	/// <summary>
	/// State read by Update: 0 is driven by the listener, 2 is a hit reaction, 3 is a pending
	/// explosion, and -1 is dead, set by iDead.
	/// </summary>
	private int estadoZumbi;
	private string sortedAnimationDeadCurrent;
	private string sortedAnimationShotCurrent;
	private float timeRestantToDestroy;
	private Vector3 lastPosition;
	private Vector3 auxVector;
	private IIABehaviorZombie listener;
	private ZombieContext contextZombie;
	private float timeDelayExplode;
	private GameObject bloodExplodeParticle;
	private Color actualColorMaterial;
	private float countTimeHitColor;
	/// <summary>
	/// Seconds between forwards of OnCollisionStay to the listener. The same value is passed along
	/// as the interval.
	/// </summary>
	private readonly float updateTimeStayCollision = 0.4f;
	private float initialMass;
	private Vector3 lastZombiePosition;
	private float countTimeBugVerify;
	private bool animationsIsRunning = true;
	private Animation myAnimation;
    private Collider myCollider;
	private AudioSource exitAudio;
	private Rigidbody myRigidbody;
	private Renderer myRenderer;
	private bool isHitColor;
	public LifeBarController lifeBar;
	private float stayUpdateCount;
	private bool canUpdateStayCollision;
	
	void Start ()
	{
		// An empty name means no enum case matched, so a listener of type NullableZombieListener
		// is used and reflection is skipped.
		string nameClass = getBehaviorByEnum();
		
		if(string.Equals(nameClass, string.Empty))
		{
			listener = new NullableZombieListener ();
		}else
		{
			// The class is looked up by its plain name in this assembly. Renaming a behavior class
			// therefore requires changing its string in getBehaviorByEnum.
			Assembly assem = Assembly.GetExecutingAssembly();
			object classInsance =   assem.CreateInstance(nameClass);
			listener = ( IIABehaviorZombie ) classInsance;
		}
		
		myRigidbody = gameObject.GetComponent<Rigidbody> ();
		myAnimation = gameObject.GetComponent<Animation> ();
        myCollider =  gameObject.GetComponent<Collider>();
		myRenderer = renderZombie.GetComponent<Renderer>();
		exitAudio  = exitSound.GetComponent<AudioSource> ();
		exitAudio.enabled = hasAudio;


		contextZombie = new ZombieContext ();
		// With applySpawnCoef, stats scale by the scene factors: vida 100 and lifeFactorScene 1.5
		// give 150 life. Velocity also gains a random extra, so velocidadeMovimento 2, factor 1
		// and velocityVariation 1 give a speed between 2 and 3.
		contextZombie.life = vida * (applySpawnCoef? ConfigurationZombieScene.lifeFactorScene : 1);
		contextZombie.damage = dano * (applySpawnCoef? ConfigurationZombieScene.damageFactorScene : 1);
		contextZombie.velocity = velocidadeMovimento * (applySpawnCoef? ConfigurationZombieScene.velocityFactorScene :  1) + (velocityVariation * Random.value);
		contextZombie.distanceToPlayerTakeDamage = distanceToPlayerTakeDamage * (applySpawnCoef? ConfigurationZombieScene.playerTakeDamage: 1);
		contextZombie.walkAnimation = animacaoAndar;
		contextZombie.attackAnimation = animacaoAtaque;
		contextZombie.zombieObject = this.gameObject;
		contextZombie.distanceToAttackPlayer = distanceAttackPlayer;
		contextZombie.zombieSpeedRotation = speedRotation;
		contextZombie.rayCastExitPoint = rayCastExit;
		contextZombie.timeShotRayCast = timeShotRayCast;
		contextZombie.marginObjectDeviation = marginObjectDeviation;
		contextZombie.distanceToValidateCollision = distanceToValidateCollision;
		contextZombie.grabAnimation = grabAnimation;
		contextZombie.pushedAnimation = pushedAnimation;
		contextZombie.countTouchesToPushedZombie = countTouchesToPushedZombie;
		contextZombie.grabAttackAnimation = grabAttackAnimation;
		contextZombie.mouthPosition = mouthPosition;
		contextZombie.backVelocity = backVelocity;
		contextZombie.zombieControllerReference = this;
		contextZombie.marginToHitTarget = marginToHitTarget;
		contextZombie.layerMaskIgnoreRayCast = layerMaskIgnoreRayCast;
		contextZombie.massOnAttack = massOnAttack;
		contextZombie.distanceMoveOnStay = distanceMoveOnStay;
		contextZombie.timeToMoveOnStay = timeToMoveOnStay;
		contextZombie.optimizeZombie = optimizeZombie;
		contextZombie.idleAnimation = idleAnimation;
		// Grabbing needs both grab animation names. An empty attack animation makes the zombie
		// grab-only.
		contextZombie.canGrab = !string.Equals(grabAnimation, string.Empty) && !string.Equals(grabAttackAnimation, string.Empty);
		contextZombie.canPushed = !string.Equals(pushedAnimation, string.Empty);
		contextZombie.justGrab = string.Equals(animacaoAtaque, string.Empty);
		contextZombie.specialAnimations = specialAnimations;
		contextZombie.specialObjects = specialObjects;
		contextZombie.sounds = sounds;
		contextZombie.deadAnimations = animacaoMorto;

		contextZombie.myRigidbody = gameObject.GetComponent<Rigidbody>();
		contextZombie.myAnimation = gameObject.GetComponent<Animation>();
		contextZombie.myAudio = gameObject.GetComponent<AudioSource>();
		contextZombie.myCollider =  gameObject.GetComponent<Collider>();
		contextZombie.canAttackPlayer = canAttackPlayer;
		
		contextZombie.zombieTransform = this.transform;
		contextZombie.playerTransform = PlayerPrincipalReference.PlayerTransformReference;

		// The context has to be fully filled before the listener starts, because the listener
		// works from its fields from here on.
		listener.start (contextZombie);

		if(accountsInSpawn)
		{
			SpawnController.reference.addZombieInScene ();
		}
		
		initializeAnimationSpeed (false);
		
		// Without hit animations the zombie never enters state 2, so Update itself must fade the
		// hit color back.
		playLevaTiro = animacaoLevaTiro.Length > 0;
		

		actualColorMaterial = myRenderer.material.color;


		// Saved so that updateLevaTiro can restore the mass after iGotShot raises it to
		// massOnAttack.
		initialMass =  myRigidbody.mass;
		lastZombiePosition = transform.position;
				
		if (lifeBar != null) {
			lifeBar.setLife(contextZombie.life);
			lifeBar.setShowBar(showLifeBar);

		}
	
	}

	/// <summary>
	/// Sets each configured animation to its speed, or to 0 when pauseAll is true. An optional
	/// animation is touched only when its name is set. Grab speeds are set only when both grab and
	/// push are possible. Special speeds are set only when both arrays have equal length.
	/// </summary>
	private void initializeAnimationSpeed(bool pauseAll)
	{
		this.myAnimation [animacaoAndar].speed = pauseAll ? 0 : speedAnimacaoAndar;

		if (!contextZombie.justGrab) {
			this.myAnimation [animacaoAtaque].speed = pauseAll ? 0 : speedAnimacaoAtaque;
		}

		if (contextZombie.canGrab && contextZombie.canPushed) {
			myAnimation [grabAnimation].speed = pauseAll ? 0 : speedGrabAnimation;
			myAnimation [grabAttackAnimation].speed = pauseAll ? 0 : speedGrabAttackAnimation;
		}
		if (contextZombie.canPushed) {
			myAnimation [pushedAnimation].speed = pauseAll ? 0 : speedPushedAnimation;
		}
		if(!string.Equals(idleAnimation, string.Empty)){
			myAnimation [idleAnimation].speed = pauseAll ? 0 : speedIdleAnimation;
		}

		if(this.speedSpecialAnimations.Length == this.specialAnimations.Length)
		{
			for(int i = 0; i < specialAnimations.Length; i ++)
			{
				this.myAnimation [specialAnimations[i]].speed = pauseAll ? 0 :this.speedSpecialAnimations[i];
			}
		}

		for (int i=0; i<this.animacaoLevaTiro.Length; i++) {
			this.myAnimation [animacaoLevaTiro[i]].speed = pauseAll ? 0 :this.speedAnimacaoLevaTiro;
		}
		
		for (int i=0; i<this.animacaoMorto.Length; i++) {
			this.myAnimation [animacaoMorto[i]].speed = pauseAll ? 0 :this.speedAnimacaoMorto;
		}
	}

	void Update ()
	{
		if(!isPlay)
		{
			return;
		}
		// canUpdateStayCollision is true for a single frame roughly every 0.4 s. At 60 fps that is
		// about every 25th frame.
		this.canUpdateStayCollision = false;
		this.stayUpdateCount += Time.deltaTime;
		if(this.stayUpdateCount > this.updateTimeStayCollision)
		{
			this.stayUpdateCount = 0;
			this.canUpdateStayCollision = true;
		}

		if(!whiteWeaponAttackingState)
		{
			this.canDamage = true;
		}

		if(!playLevaTiro)
		{
			if( this.isHitColor){
				if(this.countTimeHitColor >= this.timeHitColor)
				{
					this.myRenderer.material.color = actualColorMaterial;
					this.isHitColor = false;
				}else{
					this.countTimeHitColor += Time.deltaTime;
				}
			}
		}


		// While the player cannot move, animations are frozen once, and the state machine and the
		// position check both pause. They resume together, with speeds restored once.
		if(CharacterLifeController.lifeCharacterReference.canMove())
		{

			if(!animationsIsRunning)
			{
				initializeAnimationSpeed(false);
				animationsIsRunning = true;
			}

			contextZombie.visibleByCamera = myRenderer.isVisible;

			switch (estadoZumbi) {
			case 0:
				listener.update ();
				break;
			case 2:
				updateLevaTiro ();
				break;
			case 3:
				updateExplosionExplode ();
				break;
			default:
				updateMorto ();
				break;
			}

			if(deleteZombieBug)
			{
				// Every timeToverifyBug seconds the distance travelled since the last check is
				// measured. A zombie that moved no more than areaVerifyBug while off camera is
				// removed.
				if(this.countTimeBugVerify >= timeToverifyBug)
				{
					this.countTimeBugVerify = 0;
					float distance = Vector3.Distance(this.lastZombiePosition, this.transform.position);
					if(distance <= areaVerifyBug && !contextZombie.visibleByCamera)
					{
						// A dead zombie (state -1) already left the spawn count in iDead, so the
						// count is not reduced a second time here.
						if(accountsInSpawn && estadoZumbi != -1)
						{
							SpawnController.reference.removeZombieInScene();
						}
						Destroy(this.gameObject);
						listener.destroyZombie();
						listener = null;

					}else{
						lastZombiePosition = contextZombie.zombieTransform.position;
					}
				}else{
					this.countTimeBugVerify += Time.deltaTime;
				}
			}
		} 
		else
		{
			if(animationsIsRunning)
			{
				initializeAnimationSpeed(true);
				animationsIsRunning = false;
			}
		}
	}	

	public void FixedUpdate()
	{
		// Runs even while paused by pauseZombie, since only Update checks isPlay.
		listener.fixedUpdate ();
	}
	
	/// <summary>
	/// Holds the zombie still, with zero velocity, at the spot where it was hit. When the hit
	/// animation ends, it restores color and mass and hands control back to the listener.
	/// </summary>
	private void updateLevaTiro()
	{
		this.myRigidbody.velocity = Vector3.zero;
		this.myRigidbody.position = this.lastPosition;

		if( this.isHitColor){
				if(this.countTimeHitColor >= this.timeHitColor)
				{
					this.myRenderer.material.color = actualColorMaterial;
					this.isHitColor = false;
				}else{
					this.countTimeHitColor += Time.deltaTime;
				}
			}

		
		if (!myAnimation.IsPlaying (this.sortedAnimationShotCurrent)) {
			this.myRenderer.material.color = actualColorMaterial;
			this.estadoZumbi = 0;
			this.myRigidbody.mass = this.initialMass;
		}
	}
	
	/// <summary>
	/// Pins the body in place. Once the death animation ends, it waits a further timeToDestroy
	/// seconds, counted in timeRestantToDestroy, before destroying the object.
	/// </summary>
	private void updateMorto()
	{

		myRigidbody.position = this.lastPosition;
		if( this.isHitColor){
				if(this.countTimeHitColor >= this.timeHitColor)
				{
					this.myRenderer.material.color = actualColorMaterial;
					this.isHitColor = false;
				}else{
					this.countTimeHitColor += Time.deltaTime;
				}
			}

		
		if (!myAnimation.IsPlaying (this.sortedAnimationDeadCurrent)) {
			this.myRenderer.material.color = actualColorMaterial;
			if(timeRestantToDestroy > timeToDestroy)
			{
				Destroy(this.gameObject);
				listener.destroyZombie();
				listener = null;
			}else{
				timeRestantToDestroy += Time.deltaTime;
			}
		}
	}
	
	private string sortedAnimationDead()
	{
		// Random.value can be exactly 1, which gives an index equal to the length. The loop wraps
		// that case to 0: three animations and 1.0 give 3, which resets to 0.
		int i = (int)(Random.value * this.animacaoMorto.Length);
		for(;i == this.animacaoMorto.Length;) i = 0;
		return animacaoMorto[i];
	}
	
	/// <summary>
	/// Cycles through the hit animations in order rather than at random. With two of them,
	/// successive calls return 0, 1, 0, 1.
	/// </summary>
	private string sortedAnimationShot()
	{
		this.randomShot ++;
		if (this.randomShot >= animacaoLevaTiro.Length) {
			this.randomShot = 0;
		}
		return animacaoLevaTiro[this.randomShot];
	}

    void OnCollisionEnter(Collision hit)
    {
		if(!iAmAlive())
		{
			return;
		}
		
		if(!listener.ignoreCollisionObjects (contextZombie.myCollider, hit))
		{
			listener.collisionEnter(hit);
		}
		
    }

	void OnCollisionExit(Collision hit)
    {
		if(!iAmAlive())
		{
			return;
		}
		listener.collisionExit(hit);
		
    }

	void OnCollisionStay(Collision hit)
    {
		if(!iAmAlive())
		{
			return;
		}
		// Stay contacts are forwarded only on the frames Update has flagged, which throttles them
		// to one per interval.
		if(canUpdateStayCollision){
			listener.collisionStay(hit, this.updateTimeStayCollision);
		}
		
    }

	void OnTriggerEnter (Collider hit)
	{

		if(!iAmAlive())
		{
			return;
		}
		// A melee hit counts only when the tag is a listed white weapon, canDamage is armed and
		// the bullet list grants the lock. Any white-weapon contact returns here, so it never
		// reaches the listener.
		if (BulletList.listBulletReference.isExistsListWhiteWeapon(hit.gameObject.tag) && this.canDamage) {
			if(BulletList.listBulletReference.lockZombieDamageWitheWeapon())
			{
				this.canDamage = false;
				if (this.contextZombie.life > 0) {
					// Damage is truncated to an int. With gotShot off the hit still flashes, plays
					// its sound and reacts, but deals 0.
					int valueDamage = (int) BulletList.listBulletReference.getValueListWhiteWeapon(hit.gameObject.tag);
					valueDamage = gotShot? valueDamage:0;
					this.contextZombie.life = this.contextZombie.life - valueDamage;
					if(this.lifeBar != null) this.lifeBar.decLife(valueDamage);
					this.countTimeHitColor = 0;
					this.myRenderer.material.color = hitMaterialColor;
					this.isHitColor = true;
					this.listener.getSoundSystem().playAudio(ZumbiController.collisionSoundWeapon, 1, true);
					// Death uses life < 1, so a zombie left at 0.5 life dies here.
					if(this.contextZombie.life < 1){
						this.iDead(hit.gameObject.transform.position);
					}else{
						this.iGotShot(hit.gameObject.transform.position);
					}
				}
			}
			return;
		}
		
		if (this.contextZombie.life <= 0) {
			return;
		}

		listener.triggerEnter (hit);
	}
	
	void OnTriggerExit (Collider hit)
	{
		if(!iAmAlive())
		{
			return;
		}
		if (this.contextZombie.life <= 0) {
			return;
		}
		listener.triggerExit (hit);
	}

	
	/// <summary>
	/// Ends the zombie: it freezes physics, picks a death animation and disables the collider so no
	/// further contacts arrive. It then releases the listener and the spawn slot, drops an item and
	/// records stats. lastPosition pins the body during updateMorto.
	/// </summary>
	private void iDead (Vector3 hitPos)
	{
		myRigidbody.useGravity = false;
		myRigidbody.isKinematic = true;
		sortedAnimationDeadCurrent = this.sortedAnimationDead ();
	
		myAnimation.CrossFade (sortedAnimationDeadCurrent);

		BloodController.reference.showParticle(hitPos, transform.rotation);
				
		estadoZumbi = -1;
        myCollider.enabled = false;
		listener.destroyZombie ();
		if(accountsInSpawn)
		{
			SpawnController.reference.removeZombieInScene ();
		}

		
		// A negative fixedItemIndex drops an item chosen with dropItemBonus. Otherwise the index
		// is cast to short to request that specific item.
		if(fixedItemIndex < 0 )
		{
			SpawnController.reference.dropItem (transform.position + new Vector3 (0, 0.5f, 0), this.dropItemBonus);
		}else
		{
			SpawnController.reference.dropItem (transform.position + new Vector3 (0, 0.5f, 0), ( short) this.fixedItemIndex); 
		}
		if(SpawnController.reference.getApplyZombieStats())
		{
			SceneController.instance.stats.incDeadZoombies(this);		
		}
		lastPosition.x = myRigidbody.position.x;
		lastPosition.y = myRigidbody.position.y;
		lastPosition.z = myRigidbody.position.z;

		if(this.lifeBar != null) Destroy(this.lifeBar.gameObject);

        this.listener.getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.DIE);
	}
	
	private void iGotShot(Vector3 hitPos)
	{
		BloodController.reference.showParticle(hitPos, transform.rotation);
		// Without hit animations, a non-lethal hit only shows blood.
		if (this.playLevaTiro) {
			myRigidbody.velocity = Vector3.zero;
			// The heavy mass keeps pushes from moving the zombie during the reaction. damagePerson
			// is cleared, so InstantiateObject spawns nothing in the meantime.
			myRigidbody.mass = massOnAttack;
			contextZombie.damagePerson = false;
			this.sortedAnimationShotCurrent = this.sortedAnimationShot ();
			estadoZumbi = 2;
			myAnimation.CrossFade (this.sortedAnimationShotCurrent);

			lastPosition.x = myRigidbody.position.x;
			lastPosition.y = myRigidbody.position.y;
			lastPosition.z = myRigidbody.position.z;
			this.listener.getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.HIT);
		}
	}
	
	/// <summary>
	/// Shows regular blood only while the zombie is dealing damage and the player's effective
	/// defense coefficient is positive.
	/// </summary>
	public void InstantiateObject (Transform positionRotation)
	{
		if(contextZombie.damagePerson  && SceneController.instance.stats.getEffectiveCoeficientDefense() > 0)
		{
			BloodController.referenceNormalBlood.showParticle (positionRotation.position, positionRotation.rotation);
		}
	}

	public void InstantiateObject (GameObject obj, Transform positionRotation)
	{
		if(contextZombie.damagePerson)
		{
			Instantiate (obj, positionRotation.position, positionRotation.rotation);
		}
	}

	/// <summary>
	/// Removes the zombie without death effects or an item drop, but still releases its spawn slot.
	/// </summary>
	public void selfDestruction ()
	{
		if(accountsInSpawn)
		{
			SpawnController.reference.removeZombieInScene ();
		}
		Destroy (this.gameObject);
		listener.destroyZombie ();
		listener = null;
	}

	/// <summary>
	/// Flattens the facing onto the horizontal plane so the zombie never tilts up or down.
	/// </summary>
	public void lockForwardY()
	{
		auxVector = this.transform.forward;
		auxVector.y = 0;
		this.transform.forward = auxVector;
	}

	public void canAttack(bool value)
	{
		this.contextZombie.canAttackPlayer = value;
	}

	/// <summary>
	/// Only Update checks isPlay. Physics callbacks and FixedUpdate keep running while the zombie
	/// is paused.
	/// </summary>
	public void resumeZombie()
	{
		this.isPlay = true;
	}

	public void pauseZombie()
	{
		this.isPlay = false;
	}

	/// <summary>
	/// Unlike onHit, this skips zombies at life 1 or less. On a lethal blow it delays death: state
	/// 3 waits delay plus up to 0.45 s, so delay 0.5 with Random.value 0.2 gives 0.59 s.
	/// </summary>
	public void explosionDamage(float value, GameObject bloodExplosion, float delay)
	{
		this.canDamage = false;
		if (this.contextZombie.life > 1) {
			value = gotShot? value:0;
			this.contextZombie.life = this.contextZombie.life - value;
			if(this.lifeBar != null) this.lifeBar.decLife(value);
			this.countTimeHitColor = 0;
			this.myRenderer.material.color = hitMaterialColor;
			this.isHitColor = true;
			this.listener.getSoundSystem().playAudio(ZumbiController.collisionSoundWeapon, 1, true);
			if(this.contextZombie.life < 1){
				myRigidbody.isKinematic = true;
				sortedAnimationDeadCurrent = this.sortedAnimationDead ();
				this.myAnimation.CrossFade (sortedAnimationDeadCurrent);
				// timeRestantToDestroy is reused as the explosion timer and counted up by
				// updateExplosionExplode.
				timeRestantToDestroy = 0 ;
				this.timeDelayExplode = delay +  Random.value * 0.45f;
				this.bloodExplodeParticle = bloodExplosion;
				this.estadoZumbi = 3;
			}else
			{
				this.iGotShot(this.gameObject.transform.position);
			}
		}
	}

	void updateExplosionExplode()
	{
		// damagePerson is forced true so that InstantiateObject spawns the stored blood explosion.
		// The object is destroyed right after iDead, so updateMorto never runs for it.
		if (this.timeRestantToDestroy >= this.timeDelayExplode) {
			contextZombie.damagePerson = true;
			this.InstantiateObject(this.bloodExplodeParticle,this.transform);
			this.iDead(this.gameObject.transform.position);
			Destroy(this.gameObject);
		} else {
			timeRestantToDestroy += Time.deltaTime;
		}
	}

	/// <summary>
	/// Maps each enum value to the behavior class name that Start creates. An unmatched value
	/// yields an empty string.
	/// </summary>
	private string getBehaviorByEnum()
	{
		if(this.zombieBehavior == behaviorZombie.Peaceful)
		{
			return "IAPeacefulBehaviorZombie";
		}else if(this.zombieBehavior == behaviorZombie.Agressive)
		{
			return "IAAgressiveBehaviorZombie";
		}else if(this.zombieBehavior == behaviorZombie.BossChapterOne)
		{
			return "IABossBehaviorZombie";
		}else if(this.zombieBehavior == behaviorZombie.AgressiveExplode)
		{
			return "IAExplodeBehaviorZombie";
		} else if(this.zombieBehavior == behaviorZombie.PeacefulExplode)
		{
			return "IAExplodePeacefulBehaviorZombie";
		}else if(this.zombieBehavior == behaviorZombie.DefensiveMode)
		{
			return "IADefensiveModeBehaviorZombie";
		}else if(this.zombieBehavior == behaviorZombie.GrabbedDefensiveMode)
		{
			return "IAGrabbedDefensiveModeBaheviorZombie";
		}else if(this.zombieBehavior == behaviorZombie.ExplodeDefensiveMode)
		{
			return "IAExplodeDefensiveModeBaheviorZombie";
		}
		return string.Empty;
	}


	public float getLife ()
	{
		return this.contextZombie.life;
	}

	/// <summary>
	/// False until Start has built the context.
	/// </summary>
	public bool hasContext()
	{
		return contextZombie != null;
	}

	public bool iAmAlive()
	{
		return getLife() > 0;
	}

	public void setGotShot(bool enable)
	{
		this.gotShot = enable;
	}
	
	/// <summary>
	/// Called by shooters through IShotable. It is ignored before Start runs and uses the same life
	/// &lt; 1 death rule as melee hits.
	/// </summary>
	public void onHit (float damage, Vector3 contactPos, Vector3 direction)
	{
		if (this.contextZombie == null) {
			return;
		}
		
		if (this.contextZombie.life > 0) {
			damage = this.gotShot? damage:0;
			this.contextZombie.life = this.contextZombie.life - damage;

			if(this.lifeBar != null) this.lifeBar.decLife(damage);
			this.countTimeHitColor = 0;
			this.myRenderer.material.color = hitMaterialColor;
			this.isHitColor = true;
			
			if(this.contextZombie.life < 1){
				this.iDead(contactPos);
			}else{
				this.iGotShot(contactPos);
			}
		}
	}

	/// <summary>
	/// Heals a living zombie and caps life at the unscaled vida. A zombie whose scene factor raised
	/// its life above vida is cut back to vida when healed.
	/// </summary>
	public void acrLifeZombie (float value)
	{
		if (iAmAlive ()) {
			contextZombie.life += value;
			if(this.lifeBar != null) lifeBar.acrLife (value);
			if (contextZombie.life > vida) {
				contextZombie.life = vida;
			}
		}
	}
}
