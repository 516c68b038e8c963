using UnityEngine;

public class ConstantVelocity : MonoBehaviour {

	public float velocity = 10f;
	public float timeToDestroy = 3f;
	public float timeToStopEmit = 2f;
	private float counter;
	private float counterDestroy;
	private ParticleEmitter emit;
	private Rigidbody myRigidBody;

	// Use this for initialization
	void Start () {
		emit = gameObject.GetComponent<ParticleEmitter>();
		myRigidBody = gameObject.GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {
		// The speed is given in units per second, so it does not depend on frame rate. A
		// velocity of 10 gives 10 units per second.
		myRigidBody.velocity = transform.forward * velocity;

		// There are two phases: emit until timeToStopEmit, then wait a further timeToDestroy
		// before destroying. With the defaults, that is 2 s of emitting plus 3 s of waiting.
		if (counter>=timeToStopEmit){
			emit.emit = false;

			if (counterDestroy>=timeToDestroy){
				Destroy(gameObject);
			}
			else{
				counterDestroy = counterDestroy + Time.deltaTime;
			}
		}

		else{
			counter = counter + Time.deltaTime;
		}
	}
}
