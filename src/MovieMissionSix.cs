/*
 * Drives the mission six cutscene car. It stays idle until resumeMovie sets status. After that,
 * each frame sets the car's forward velocity and steers it: either a steady yaw turn once turnCar
 * is called, or a wobble that flips direction every timeRandomRotate seconds at a random rate
 * between minRotate and maxRotate. colliderWithPharmacy, called from a trigger, stops the car,
 * hides its renderers, and leaves a wreck and fire under pharmacyObjects.
 */
using UnityEngine;

public class MovieMissionSix : MonoBehaviour
{
	/// <summary>
	/// Set in Start, and the triggers reach the car through it. If more than one instance exists,
	/// the last one to start is the one they reach.
	/// </summary>
	public static MovieMissionSix instance;

	public Rigidbody car;
	public float velocity = 2f;
	public float rotatePerSecond = 15f;
	public float timeRandomRotate = 0.3f;
	public float maxRotate = 3f;
	public float minRotate = 1f;
	public Collider pharmacyCollider;

	public GameObject explosionParticle;
	public GameObject fireParticle;

	public GameObject destroyedCar;
	public Transform pharmacyObjects;

	private bool moveCar = true;
	private byte status;
	private bool turnCarRight;
	/// <summary>
	/// Starts below zero so that the first wobble frame picks a rate right away. coef then flips
	/// from 1 to -1, so the first wobble turns with negative yaw.
	/// </summary>
	private float countTime = -1f;
	private float rotateAmount;
	private sbyte coef = 1;

	void Start(){
		instance = this;
		ignoreCollisionPharmacy ();
	}

	void Update(){
		if (status == 0) {
			return;
		}
		if (moveCar) {
			car.velocity = car.transform.forward * velocity;
		}
		if (turnCarRight) {
			car.transform.Rotate (new Vector3 (0f, rotatePerSecond * Time.deltaTime, 0f));
		} else {
			countTime -= Time.deltaTime;
			if (countTime < 0f) {
				coef *= -1;
				countTime = timeRandomRotate;
				rotateAmount = Random.Range (minRotate, maxRotate);
			}
			car.transform.Rotate (new Vector3 (0f, rotateAmount * Time.deltaTime * coef, 0f));
		}
	}

	public void resumeMovie(){
		status = 1;
		car.GetComponent<AudioSource> ().Play ();
	}

	public void pauseMovie(){
		status = 0;
	}

	public void turnCar(){
		turnCarRight = true;
	}

	/// <summary>
	/// The car's root collider and every child collider are set to pass through the pharmacy
	/// collider. Passing through triggers does not depend on this; only physical contacts are
	/// ignored.
	/// </summary>
	private void ignoreCollisionPharmacy(){
		Collider carCollider = car.GetComponent<Collider> ();
		Collider[] colliders = car.GetComponentsInChildren<Collider> ();
		Physics.IgnoreCollision (pharmacyCollider, carCollider);
		for (int i = 0; i < colliders.Length; i++) {
			Physics.IgnoreCollision (pharmacyCollider, colliders [i]);
		}
	}

	/// <summary>
	/// Hides the car's renderers instead of destroying the car, then spawns the wreck at the car's
	/// position and rotation.
	/// </summary>
	private void spawnDestroyedCar(){
		car.GetComponent<Renderer> ().enabled = false;
		Renderer[] renderers = car.GetComponentsInChildren<Renderer>();
		for (int i = 0; i < renderers.Length; i++) {
			renderers [i].enabled = false;
		}
		GameObject c = Instantiate (destroyedCar, car.transform.position, car.transform.rotation) as GameObject;
		c.transform.SetParent (pharmacyObjects);
	}

	public void colliderWithPharmacy(){
		spawnDestroyedCar ();
		moveCar = false;
		turnCarRight = false;
		car.velocity = Vector3.zero;
		// The explosion and fire take the car's x and z but keep the height of their own prefabs.
		// Both spawns use the fire prefab's rotation.
		Instantiate(explosionParticle, new Vector3(car.transform.position.x, explosionParticle.transform.position.y, car.transform.position.z), fireParticle.transform.rotation);
		GameObject a = Instantiate(fireParticle, new Vector3(car.transform.position.x, fireParticle.transform.position.y, car.transform.position.z), fireParticle.transform.rotation) as GameObject;
		a.transform.SetParent (pharmacyObjects);
	}
}
