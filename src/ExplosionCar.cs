/*
 * Gives a vehicle health that drops from shots and melee triggers, with a red flash on each hit.
 * At zero it spawns an explosion, shakes the camera and, after a delay, replaces itself with a
 * wrecked model. infinityLife or setDamageLife can switch damage off.
 */
using UnityEngine;

public class ExplosionCar : MonoBehaviour, IShotable
{
	public GameObject explosionParticle;
	public GameObject destroyedCar;
	
	public float life = 200;
	public LifeBarController lifeBar;
	public bool showLifeBar = true;
	
	public Color hitColor = Color.red;
	public float timeHitColor = 0.15f;
	public float delayInstantieateCar = 1f;
	
	public bool infinityLife;
	private bool damageLife = true;
	
	private Color actualColorCar;
	private float countTimeHit;
	
	private float countDelayCar;
	private bool hitCar;
	private bool iExplode;
	
	private Renderer myRenderer;
	
	void Start ()
	{
		// Applies the scene-wide vehicle health multiplier before the life bar is set, so the two
		// agree.
		life*=ConfigurationZombieScene.vehiclesLife;
		
		myRenderer = gameObject.GetComponent<Renderer>();
		actualColorCar = myRenderer.material.color;
		lifeBar.setLife (life);
		// infinityLife turns damage off from the start; setDamageLife can change it later.
		damageLife = damageLife && !infinityLife;
		
		string s = gameObject.GetComponent<Renderer>().name;

		BoxCollider bc = gameObject.GetComponent<BoxCollider>();
		Vector3 v;
		
		// Renderers whose name starts with this prefix get a box collider 2 units longer along z;
		// all others get one 2 units taller along y.
		if(s.StartsWith("Pontiac"))
		{
			v = new Vector3(bc.size.x, bc.size.y, bc.size.z+2);
		}else
		{
			v = new Vector3(bc.size.x, bc.size.y+2, bc.size.z);
		}

		bc.size = v;
	}

	void Update ()
	{
		if (hitCar)
		{
			if (countTimeHit >= timeHitColor)
			{
				myRenderer.material.color = actualColorCar;
				hitCar = false;
			}
			else
			{
				countTimeHit += Time.deltaTime;
			}
		}
		
		if (iExplode)
		{
			// The wreck appears delayInstantieateCar seconds after the explosion, 1 s by default.
			if (countDelayCar >= delayInstantieateCar) 
			{
				Instantiate (destroyedCar, transform.position, transform.rotation);
				Destroy(gameObject);
			} 
			else 
			{
				countDelayCar += Time.deltaTime;
			}
		}
	}
	
	void OnCollisionEnter (Collision hit)
	{
		
	}
	
	void OnTriggerEnter (Collider hit)
	{
		if(BulletList.listBulletReference.isExistsListWhiteWeapon(hit.gameObject.tag)) {
			int valor = (int)BulletList.listBulletReference.getValueListWhiteWeapon(hit.gameObject.tag);
			decLife(valor);
		}
	}

	public void decLife(float value)
	{
		if(!damageLife){
			return;
		}
		
		// Hits stop counting once life reaches zero, so explodeThisCar runs once.
		if (life > 0)
		{
			life -= value;
			if(showLifeBar) {
				lifeBar.decLife(value);
			}
			myRenderer.material.color = hitColor;
			hitCar = true;
			countTimeHit = 0;
			if(life <= 0)
			{
				explodeThisCar();
			}
		}
	}
	
	public float getLife() {
		return life;
	}
	
	public void setDamageLife(bool value) {
		damageLife = value;
	}
	
	private void explodeThisCar()
	{
		iExplode = true;
		Instantiate(explosionParticle, transform.position, transform.rotation);
		SmoothFollowCSharp.reference.vibrate();
		countDelayCar = 0;
	}
	
	public void onHit(float damage, Vector3 contactPos, Vector3 direction) {
		if(!infinityLife) {
			decLife(damage);
		}
		return;
	}
}
