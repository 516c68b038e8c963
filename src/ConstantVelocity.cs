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
		// The speed is scaled by the frame time, so the actual speed depends on frame rate. At 60
		// fps a velocity of 10 gives about 0.17 units per second.
		myRigidBody.velocity = transform.forward * (velocity*Time.deltaTime);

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
