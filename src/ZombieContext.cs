/*
 * A plain data holder for one zombie, with tuning numbers, animation names, component and
 * transform references, and flags, all in public fields that other code fills in. The only thing
 * it computes itself is whether the zombie is alive.
 */
using UnityEngine;
using ZombieSystems;

public class ZombieContext{
	
	public float life;
	public float damage;
	public float velocity;
	public float backVelocity;
	public float massOnAttack;
	public float distanceToAttackPlayer;
	public float distanceToValidateCollision;
	public float distanceToPlayerTakeDamage;
	public float zombieSpeedRotation;
	public float timeShotRayCast;
	public float marginObjectDeviation;
	public float marginToHitTarget;
	public int countTouchesToPushedZombie;
	public float distanceMoveOnStay;
	public float timeToMoveOnStay;	

	public bool damagePerson;
	
	public string walkAnimation;
	public string attackAnimation;
	public string grabAnimation;
	public string pushedAnimation;
	public string grabAttackAnimation;
	public string idleAnimation;
	
	public GameObject zombieObject;
	public Rigidbody myRigidbody;
	public Animation myAnimation;
	public AudioSource myAudio;
	public Collider myCollider;
	public ZumbiController zombieControllerReference;
	
	public Transform rayCastExitPoint;
	public Transform mouthPosition;
	public Transform zombieTransform;
	public Transform playerTransform;
	
	public LayerMask layerMaskIgnoreRayCast;
	
	public bool optimizeZombie;
	public bool visibleByCamera;
	public bool justGrab;
	
	public string[] specialAnimations;
	
	public GameObject[] specialObjects;
	
	public AudioClip[] sounds;

	/// <summary>
	/// canGrab, canPushed and canAttackPlayer each start true on every new context.
	/// </summary>
	public bool canGrab =true; 
	public bool canPushed = true;
	public readonly float zombieBugRotVariation = 90;
	public bool canAttackPlayer = true;

	public string[] deadAnimations;
	
	/// <summary>
	/// Static, so every context shares this one value; readonly, so it cannot change after type
	/// initialization.
	/// </summary>
	public static readonly float timeToColisionStay =2;

    /// <summary>
    /// Alive means life strictly above zero: life 0.5 is alive, while 0 or any negative value is
    /// dead.
    /// </summary>
    public bool iamAlive() {

		return life > 0;
    }

	/// <summary>
	/// Sets nothing, so fields keep their initializers or defaults (0, false, null) until assigned.
	/// </summary>
	public ZombieContext()
	{

	}
}
