/*
 * Gives a shootable object health that drops from shots and melee-weapon triggers, with a
 * hit-colour flash. At zero it spawns a wreck and dust and removes itself. Optional event hooks
 * come from a class created by name through reflection and are called on start, every frame and on
 * death.
 */
using UnityEngine;
using System.Reflection;
using System;

public class DestroyableObject : MonoBehaviour, IShotable
{
	
	public float life = 100;
	public LifeBarController lifeBar;
	public GameObject destroyObject;
	public GameObject dustParticle;
	
	private Color originalColor;
	public float timeHitColor = 0.1f;
	public Renderer objectRender;
	public Color hitColor;
	private bool isHitColor;
	private float countTime;
	
	//Listener:
	public string listenerName;
	private IDestroyableEvents listener;

	void Start ()
	{
		string lsNameTrim = listenerName.Trim();
		if(lsNameTrim.Equals(string.Empty)) {
			listener = new nullableDestroyableEvents();
		} else {
			// listenerName must be a full type name in this assembly, with a parameterless
			// constructor, that implements IDestroyableEvents.
			Assembly assm = Assembly.GetExecutingAssembly();
			object obj = assm.CreateInstance(lsNameTrim);
			listener = (IDestroyableEvents)obj;
		}
		lifeBar.setLife (life);
		originalColor = objectRender.material.color;
		isHitColor = false;
		listener.startObject();
	}

	void Update () 
	{
		if(isHitColor) {
			countTime -= Time.deltaTime;
			if(countTime<=0) {
				objectRender.material.color = originalColor;
				isHitColor = false;
			}
		}
		listener.updateObject();
	}

 	void OnTriggerEnter (Collider hit)
	{
		if(BulletList.listBulletReference.isExistsListWhiteWeapon(hit.gameObject.tag)) {
			decLife(BulletList.listBulletReference.getValueListWhiteWeapon(hit.tag));
		}
	}
	
	//IShotable
	public void onHit(float damage, Vector3 contactPos, Vector3 direction) {
		decLife(damage);
		
		return;
	}
	
	private void decLife(float damage)
	{
		// Hits after life reaches zero are ignored, so iAmDied runs once.
		if(life>0) {
			life -= damage;
			lifeBar.decLife(damage);
			if(life<=0) {
				iAmDied();
			}
			objectRender.material.color = hitColor;
			countTime = timeHitColor;
			isHitColor = true;
		}
	}

	private void iAmDied()
	{
		Instantiate (destroyObject, transform.position, transform.rotation);
		
		Instantiate (dustParticle, transform.position, Quaternion.identity);
		
		// Destroy takes effect at the end of the frame, so the listener's dieObject call below
		// still runs.
		Destroy (gameObject);
		listener.dieObject();
	}
}
