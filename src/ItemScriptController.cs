/*
 * Drives a pickup object in the scene. On Start it builds the ItemSceneBase named by action
 * through reflection, then waits for the player to stay in its trigger for a short delay before
 * passing that effect to SceneController.addItem. A lifetime counter destroys the pickup after
 * timeToDestroy seconds of unpaused play. While inside a DefensiveWayPoint trigger, its rigidbody
 * is pushed toward a target.
 */
using UnityEngine;
using System.Reflection;

public class ItemScriptController : MonoBehaviour {
	
	public GameObject 		particleGive;
	public GameObject 		deadParticle;
	public float 			timeToDestroy = 20;
	public string 			action = string.Empty;
	public bool 			persistItem = false;

	
	private ItemSceneBase 	impl;
	private bool 			playerStay = false;
	private float 			countTimePlayerStay = 0;
	private float  			delayToGive = 0.05f;
	private float  			countDestroyTime = 0;
	
	//física do movimento
	private Vector3 		forwardAcess;
	private bool 			pushMe;
	private float  			acceleration = 1400f;
	private float 			alpha = 0;
	private Rigidbody 		myRigidBody;


	// Use this for initialization
	void Start () {
			// Randomises the push force per pickup between 1400 and 1820, since Random.value lies
			// between 0 and 1.
			acceleration = acceleration + (acceleration*0.3f)*Random.value;
			
			myRigidBody = gameObject.GetComponent<Rigidbody>();
			
			
			string fullyQualifiedName = action.Trim();
			if (fullyQualifiedName.Equals (string.Empty)) {
				impl = new EmptyAction();
			} else {
				
				try {
					Assembly assembly = Assembly.GetExecutingAssembly();
					// CreateInstance returns null when no type has that name and throws when the
					// type lacks a public parameterless constructor. A type that isn't an
					// ItemSceneBase fails the cast and also lands in the catch. Each of these
					// cases leaves an EmptyAction.
					object instance = assembly.CreateInstance(fullyQualifiedName);
					impl = (ItemSceneBase) instance;
					if (impl == null) {
						impl = new EmptyAction();
					}
					else {
						// persistItem reaches only effects built from a name, never the
						// EmptyAction fallbacks.
						impl.setPersist(persistItem);
					}
				}
				catch (System.Exception ex) 
				{
					Debug.Log("Error in create instance by reflection (ItemSceneBase), on ItemScriptController:" + ex.Message);
					Debug.Log("EmptyAction create by default");
					impl = new EmptyAction();
				}
				
				
			}
			
			impl.initialize();

	}
	
	// Update is called once per frame
	void Update () {
		if (playerStay) {
			if (countTimePlayerStay >= delayToGive){
				SceneController.instance.parentPosition = transform.position;
				SceneController.instance.parentRotation = transform.rotation;
				// Position and rotation are stored on SceneController before addItem runs. The
				// pickup is removed only when addItem accepts the effect; otherwise it retries
				// every frame while the player stays.
				if (SceneController.addItem(impl)){
					Instantiate(particleGive, transform.position, Quaternion.identity);
					Destroy(gameObject);
				}
			}
			else {
				countTimePlayerStay = countTimePlayerStay + Time.deltaTime;
			}
		}

		
		
		if (countDestroyTime >= timeToDestroy){
			Instantiate(deadParticle, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		else {
			// The lifetime stops counting while the scene is paused, whereas the pickup delay
			// above keeps counting.
			if (!SceneController.instance.isPaused()) {
					countDestroyTime = countDestroyTime + Time.deltaTime;
			}
		}
		
	}
	
	void FixedUpdate () {	
		if (pushMe) {
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the force is scaled by
			// that step.
			myRigidBody.AddForce(forwardAcess*acceleration*Time.deltaTime);
		}
	}
	
	void OnTriggerEnter(Collider obj) {
		if (obj.tag.Equals("Player")){
			playerStay = true;
			countTimePlayerStay = 0;
		}
		else
		if (obj.tag.Equals("DefensiveWayPoint")){
			pushMe = true;
			if (WayPointDefensiveMode.reference != null) {
				// Aims from the item toward the waypoint's first access point, or toward the
				// player when no waypoint reference is set; the direction is fixed at the moment
				// of entry.
				forwardAcess = UtilsClass.createForwardFromTwoVectors(this.transform.position,WayPointDefensiveMode.reference.getAcessPoint(0));
			}
			else {
				forwardAcess = UtilsClass.createForwardFromTwoVectors(this.transform.position,PlayerPrincipalReference.PlayerTransformReference.position);
			}
		}
	}
	
	void OnTriggerExit(Collider obj) {
		if (obj.tag.Equals("Player")){
			playerStay = false;
			countTimePlayerStay = 0;
		}
		else
		if (obj.tag.Equals("DefensiveWayPoint")){
			pushMe = false;
		}
	}
	
}
