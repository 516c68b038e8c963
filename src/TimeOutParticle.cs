/*
 * Stops emission on all child ellipsoid emitters after timeToDisableParticle seconds and destroys
 * the object after timeToDestroyParticle seconds; for example, values of 2 and 5 stop emission at
 * 2 s and remove the object at 5 s.
 */
using UnityEngine;

public class TimeOutParticle : MonoBehaviour {
	
	public float timeToDisableParticle;
	public float timeToDestroyParticle;
	
	private EllipsoidParticleEmitter[] particleEmitter;
	
	// Use this for initialization
	void Start () 
	{
		particleEmitter = GetComponentsInChildren<EllipsoidParticleEmitter>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (timeToDisableParticle <= 0f) 
		{
			for (int i = 0; i < particleEmitter.Length; i++) 
			{
				particleEmitter[i].emit = false;
			}
			// Pushed past the destroy time so emission is switched off only once.
			timeToDisableParticle = timeToDestroyParticle * 2;
		}
		else
		{
			timeToDisableParticle -= Time.deltaTime;
		}
		
		if (timeToDestroyParticle <= 0f) 
		{
			Destroy(this.gameObject);
		}
		else
		{
			timeToDestroyParticle -= Time.deltaTime;
		}
	}
}
