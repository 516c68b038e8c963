/*
 * Keeps a barrier's health, hit flash, delayed damage, repair and destruction. Zombie-attack
 * barriers are hurt only through decLife and decLifeExplosion, report hits and destruction to the
 * DABS manager, and can be repaired while the player touches them. Player-attack barriers are hurt
 * by shots and melee triggers instead. Update drives every timer and freezes them all while the
 * scene is paused. Every health change is mirrored on the LifeBarController, which Start expects
 * on the same object.
 */
using UnityEngine;

public enum barrierType
{
	ZombieAttackBarrier = 0,
	PlayerAttackBarrier = 1
}

public class BarrierController : MonoBehaviour, IShotable 
{
	public barrierType typeBarrier = barrierType.PlayerAttackBarrier;
	/**
	 * Device barrier's auto-repair. Option For a barrier, Mobs attack?
	 */
	public bool isRepair = true; 
	public float life = 200f;
	public float repairPerSecond = 5f;
	public GameObject dustParticle;
	public GameObject destroyedBarrier;
	public Transform instantiatePosY;
	public ParticleEmitter repairParticle;

	public Color hitColor = Color.red;
	public float timeHitColor = 0.15f;

	public DABSManager.BARRIER_POS positionBarrier = DABSManager.BARRIER_POS.NONE;
	
	public Renderer[] renderObj;
	private float actualLife;
	private Color actualColor;
	private float countTimeHit;
	private float countDelay;
	private bool hit;
	private bool isZombieDamage;
	private bool playerIsCollider;

	private LifeBarController lifeBar;

	//Variáveis pra completar o Damage Effects
	bool pendingDamage;
	float pendingDamageTime;
	float pendingDamageValue;

	public bool hasSoundImpact;
	public AudioClip[] impactsSound;
	private AudioSource myAudio;


    /// <summary>
    /// Shared by every barrier: each unpaused Update of any barrier consumes one count and heals
    /// that barrier by its full life. A count of 3 therefore heals the next three barrier updates,
    /// and one barrier may take more than one of them.
    /// </summary>
    public static int countRecoveryTotalLife = 0;

	void Start () 
	{
		actualLife = life;
		lifeBar = GetComponent <LifeBarController> ();
		lifeBar.setLife (life);
		actualColor = renderObj [0].material.color;
		if(typeBarrier == barrierType.ZombieAttackBarrier) {
			isZombieDamage = true;
		}
		// Repair can only be on for zombie-attack barriers; the inspector flag can switch it off
		// for them but never on for player-attack ones.
		isRepair = isZombieDamage && isRepair;
		if(isZombieDamage && positionBarrier != DABSManager.BARRIER_POS.NONE) 
        {
			SceneController.instance.getDABSInstance().setBarrierOfIndicator(positionBarrier, transform);
		}
		
		if(hasSoundImpact) {
			myAudio = GetComponent<AudioSource> ();
		}
	}
	
	void Update ()
	{
		if(SceneController.instance.isPaused()) 
		{
			// Returning here also freezes the flash, repair and delayed-damage timers until the
			// pause ends.
			repairParticle.emit=false;
			return;
		}
        // Recovery Nexus =]
        if (countRecoveryTotalLife > 0)
        {
            countRecoveryTotalLife--;            
            // acrMyLife scales and clamps this amount, so the barrier ends at full life.
            acrMyLife(life);
        }
		if (hit) 
		{
			if (countTimeHit >= timeHitColor) 
			{
				changeRenderColor(actualColor);
				hit = false;
			} 
			else 
			{
				countTimeHit += Time.deltaTime;
			}
		}
		
		// At 5 per second and a 0.02 s frame this adds 0.1 life before the reconstruction
		// coefficient.
		if(isRepair && playerIsCollider) {
			acrMyLife(repairPerSecond * Time.deltaTime);
		}
		
		//Damage Efect's controller...
		if (pendingDamage)
		{
			if (pendingDamageTime <= 0f)
			{
				// This goes through decLife, so delayed damage only lands on zombie-attack
				// barriers.
				decLife (pendingDamageValue);
				pendingDamage = false;
			}
			else
			{
				pendingDamageTime -= Time.deltaTime;
			}
		}
	}
	
	void OnCollisionEnter (Collision hit)
	{
		if (hit.transform.tag.Equals ("Player")) {
			playerIsCollider = true;
		}
	}
	
	void OnCollisionExit (Collision hit)
	{
		if (hit.transform.tag.Equals ("Player")) {
			playerIsCollider = false;
			repairParticle.emit = false;
		}
	}
	
	void OnTriggerEnter (Collider hit)
	{
		if(!isZombieDamage && BulletList.listBulletReference.isExistsListWhiteWeapon(hit.gameObject.tag)) 
		{
			// The cast truncates the weapon value, so 12.7 becomes 12.
			int valor = (int)BulletList.listBulletReference.getValueListWhiteWeapon (hit.gameObject.tag);
			decMyLife (valor);
		}
	}
	
	/// <summary>
	/// Returns whether the barrier is still standing; non-positive values, and any value on
	/// player-attack barriers, leave life unchanged.
	/// </summary>
	public bool decLife(float value)
	{
		if(isZombieDamage&&value>0) {
			decMyLife(value);
		}
		
		return actualLife>0;
	}
	
	/// <summary>
	/// Unlike decLife, this applies to both barrier types.
	/// </summary>
	public bool decLifeExplosion(float value)
	{
		if(value>0) {
			decMyLife(value);
		}
		
		return actualLife>0;
	}
	public void decLife(float dmg, float time)
	{
		// An earlier queued hit is applied at once so the new one does not overwrite it.
		if(pendingDamage) {
			decLife(pendingDamageValue);
		}
		pendingDamage = true;
		pendingDamageTime = time;
		pendingDamageValue = dmg;
	}
	
	private void decMyLife(float value) {
		// Hits on an already destroyed barrier are ignored, so selfDestroyed runs once.
		if(actualLife>0) {
			if(isZombieDamage && positionBarrier != DABSManager.BARRIER_POS.NONE) {
				SceneController.instance.getDABSInstance().barrierAttacked(positionBarrier);
			}
			
			playImpactSound();
			
			actualLife -= value;
			lifeBar.decLife(value);
			changeRenderColor(hitColor);
			hit = true;
			countTimeHit = 0;
			// With 30 life left, a 50 hit leaves -20 and destroys the barrier.
			if (actualLife <= 0) {
				selfDestroyed();
			}
		}
	}
	
	public void acrMyLife(float value) 
	{
		if(isRepair && value>0) {
            value *= SceneController.instance.stats.getEffectiveCoeficientVelocityBarrierReconstruction();
            
			actualLife += value;
			lifeBar.acrLife(value);			
			
			// Only the amount actually restored is recorded: 198 of 200 plus 5 reaches 203, so it
			// records 5 - 3 = 2 and clamps to 200.
			if(actualLife>life) {
                SceneController.instance.stats.addAmountLifeBarrierRecovery(value - (actualLife-life));
				actualLife = life;
                             
				repairParticle.emit = false;
			} else {
                SceneController.instance.stats.addAmountLifeBarrierRecovery(value);
				repairParticle.emit = true;
			}
		}
	}
	
	private void selfDestroyed ()
	{
		if(isZombieDamage && positionBarrier != DABSManager.BARRIER_POS.NONE) 
		{
			SceneController.instance.getDABSInstance().destroyedBarrier(positionBarrier);
		}
		
		Vector3 pos=transform.position;
		// The wreck keeps the barrier's x and z but takes its height from instantiatePosY.
		pos.y=instantiatePosY.position.y;
		
		Instantiate (dustParticle, transform.position, Quaternion.identity);
		Instantiate (destroyedBarrier, pos, transform.rotation);
		Destroy (gameObject);
	}
	
	private void changeRenderColor (Color c) 
	{
		for(int i=0; i<renderObj.Length; i++) {
			renderObj[i].material.color = c;
		}
	}

	public float getLife() {
		return actualLife;
	}
	
	public void setLife(float life) {
		// Sets life directly, bypassing the clamp to the maximum and the recovery stats.
		actualLife = life;
		lifeBar.setLife (life);
	}

	public void onHit(float damage, Vector3 contactPos, Vector3 direction )
	{
		if(!isZombieDamage) {
			decMyLife(damage);
		}
		
		return;
	}

	private void playImpactSound()
	{
		if(!hasSoundImpact) {
			return;
		}
		// Random.value can be exactly 1, which gives an index equal to the length; that index
		// wraps to 0.
		int i = (int)(Random.value*impactsSound.Length);
		if(i>=impactsSound.Length) {
			i = 0;
		}
		
		myAudio.clip = impactsSound[i];
		myAudio.Play();
	}
}
