/*
 * Drives one exploding zombie in defensive mode: it walks into a defensive waypoint area, follows
 * a path target there, then heads for an access point, chases the player once a raycast sees them,
 * and steers around anything it bumps into. Each frame updateZombie first checks whether the
 * player is close enough to explode. If not, it picks the current target from a set of mutually
 * exclusive mode flags, then rotates and moves toward that target. The collision and trigger
 * callbacks rewrite the shared target and flags between frames. startZombie must run first,
 * because every other method reads contextZombie.
 */
using UnityEngine;

/// <summary>
/// I a explode defensive mode baheviorzombie.
/// </summary>
public class IAExplodeDefensiveModeBaheviorZombie : IIABehaviorZombie {

	/// <summary>
	/// Stays -1 until a defensive waypoint is entered. While it is -1, updateZombie never casts the
	/// periodic player ray.
	/// </summary>
	private int actualWayPointID = -1;
	private int idPath = -1;
	private Vector3 wayPointTarget;
	/// <summary>
	/// Set true by updateTargetRotation. Until a target has been chosen, updateZombie neither moves
	/// nor animates the zombie.
	/// </summary>
	private bool iMove;
	/// <summary>
	/// Cleared on the first exit from a defensive waypoint, so a zombie enters such an area at most
	/// once.
	/// </summary>
	private bool canEnterDefensiveWP = true;

	private Vector3 lastForward;
	private Vector3 nextForward;
	private Vector3 auxVector;
	private Vector3 posTarget;

	private Quaternion to;
	private Quaternion from;

	private bool followingPlayer;
	private bool deviationObject;

	private bool movingToWaypoint;
	private bool attackingPlayer;

	private bool colliderWithPlayer;
	private bool grabPlayer;
	private bool pushedForPlay;
	private bool someoneGrabPlayer;
	private bool changeToPosWayPoint;

	private bool followBlock;
	private bool attackingBlock;
	private bool colliderWithBlock;
	/// <summary>
	/// While false, touching a DynamicBlock makes the zombie explode on it. Once the path target is
	/// reached, it becomes true, and after that such touches only cause a deviation.
	/// </summary>
	private bool blockCollisions;
	private BarrierController collisionBlock;
	
	private Vector3 acessPoint;
	private Vector3 returnPoint;
	private bool followAcessPoint;

	/// <summary>
	/// Becomes true once the path target is reached. From then on the periodic player raycast is
	/// allowed, and finished deviations lead to the access point instead of back to the path.
	/// </summary>
	private bool iCanCheck;
	private bool followReturnPoint;
	private WayPointDefensiveMode wayPoint;
	private bool changePath;
	private bool insideWPArea;
	private float massOfZombie;
	private bool isEnterWayPoint;
	/// <summary>
	/// Starts at float.MaxValue, so the first allowed check runs at once instead of waiting one
	/// full timeShotRayCast interval.
	/// </summary>
	private float timeRestantToShotRayCast = float.MaxValue;

	/// <summary>
	/// Once true, updateZombie only runs verifiesPlayerInArea, which waits for the dead animation
	/// to finish and then explodes.
	/// </summary>
	private bool selfDestruction;
	/// <summary>
	/// These are horizontal distances. The explosion starts within 1.2 units of the player, and the
	/// player takes damage only if still within 1.3 units when it goes off.
	/// </summary>
	private float distanceToExplode = 1.2f;
	private float distanceToDamage = 1.3f;
	/// <summary>
	/// When this is set, the animation-driven explosion in verifiesPlayerInArea is skipped, and the
	/// explosion effects are left to a later destroyZombie call.
	/// </summary>
	private bool iAmDead;
	/// <summary>
	/// Each of these swallows exactly one trigger event after ignoreCollisionObject reconfigures
	/// the area frontier.
	/// </summary>
	private bool ignoreCollisionEnter;
	private bool ignoreCollisionExit;
	/// <summary>
	/// A follow point on the player, picked at random in startZombie. It lets chasing zombies
	/// approach through different points instead of piling onto the player's exact position.
	/// </summary>
	private Transform playerPointFollow;
	private float playerPointFollowDistance;
	private bool followingPointPlayer;
	private float countTimeDistancePoint;
	/// <summary>
	/// Controls how often, in seconds, the zombie rechecks whether it is close enough to switch
	/// from the follow point to the player itself.
	/// </summary>
	private float timeToCalculateDistancePoint = 0.4f;
	private int idDP;

	/// <summary>
	/// Lower and upper clamp on the obstacle radius used by generatePointForDeviationFromCollision.
	/// Both are set in startZombie.
	/// </summary>
	private float minDistanceBound;
	private float maxDistanceBound;
	private float angleToDeviation = 90f; // 0 + 90

	/// <summary>
	/// Instance ID of the one object collisionStay is timing. A value of 0 means no object is being
	/// tracked.
	/// </summary>
	private int lastOnStayObjectID;
	private float timeSameOnStayObjectID;

	/// <summary>
	/// Updates the zombie.
	/// </summary>
	public override void updateZombie() {

		// This runs even while self-destructing, because it is also the code that sets the
		// explosion off when the dead animation ends.
		verifiesPlayerInArea();

		if(!selfDestruction){
			// The player raycast is throttled to once per timeShotRayCast seconds. It runs only
			// after the zombie has entered a waypoint and reached its path target.
			if(timeRestantToShotRayCast >= contextZombie.timeShotRayCast && !attackingPlayer 
		   	    && iCanCheck && actualWayPointID != -1){
	
				checkFollowPlayerAndPossibleCollision();
				timeRestantToShotRayCast = 0f;
		
			}else{
				timeRestantToShotRayCast += Time.deltaTime;
			}


			if( iMove && !attackingPlayer){

				if(followAcessPoint && !followingPlayer){

					// The access point is flattened to the zombie's height, so distance and
					// steering stay in the horizontal plane.
					acessPoint.y = contextZombie.zombieTransform.position.y;
					target = acessPoint; // new targetPoint
					followingPlayer = false;

					float myDist = UtilsClass.euclidianDistance(acessPoint.x, contextZombie.zombieTransform.position.x,
					                                                  acessPoint.z, contextZombie.zombieTransform.position.z);
					// On arrival, with 0.09 units as the tolerance, the zombie immediately looks
					// for the player. If the player is not found, the zombie keeps its current
					// target.
					if(myDist <= 0.09f){
						followAcessPoint = false;
						checkFollowPlayerAndPossibleCollision();
					}
				}else if(followBlock && !followingPlayer){

					target.y = contextZombie.zombieTransform.position.y;
					
					float myDist = UtilsClass.euclidianDistance(target.x, contextZombie.zombieTransform.position.x,
					                                            target.z, contextZombie.zombieTransform.position.z);
					// The path target counts as reached once the zombie is within 0.03 units or
					// has left the area. Frontier collisions are then restored and later checks
					// are enabled, and the zombie either chases the player or heads for the access
					// point.
					if(!insideWPArea || myDist <= 0.03f){
												
						checkFollowPlayerAndPossibleCollision();
						ignoreCollisionObject(false);
						blockCollisions = true;
						iCanCheck = true;
						if(followingPlayer){
							followBlock = false;
						}else{
							target = acessPoint;
							followAcessPoint = true;
							followBlock = false;
						}
					}
				}else if(followingPlayer){
					if(followingPointPlayer){
						target = playerPointFollow.position;
						// Every 0.4 s the zombie measures its horizontal distance to the player.
						// Once that distance is under the follow-point distance plus 0.3, it drops
						// the follow point and chases the player directly.
						if(countTimeDistancePoint >= timeToCalculateDistancePoint){
							float dist = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x,
							                                          contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
							if(dist < playerPointFollowDistance + 0.3f){
								followingPointPlayer = false;
								updateTargetRotation();
							}
							countTimeDistancePoint = 0f;
						}else{
							countTimeDistancePoint += Time.deltaTime;
						}
					}else{
						target = contextZombie.playerTransform.position;
					} 
				}else if(deviationObject){
					deviationObjectBehavior();
				}
				playStaySound();
				// Rotation is refreshed every frame, after the branches above may have changed
				// target or followingPlayer.
				updateTargetRotation();
				moveZombie();
				// The walk animation is cross-faded only when the camera can see the zombie, or
				// when optimisation is turned off.
				if(contextZombie.visibleByCamera || !contextZombie.optimizeZombie){
					contextZombie.myAnimation.CrossFade(contextZombie.walkAnimation);
				}
			}
		}

	}

	/// <summary>
	/// Starts the zombie.
	/// </summary>
	/// <param name="context">Context.</param>
	public override void startZombie(ZombieContext context) {
		contextZombie = context;
		// Starting with its own position as the target keeps the zombie from steering anywhere
		// before a real target is given.
		target = contextZombie.zombieTransform.position;
		massOfZombie = contextZombie.myRigidbody.mass;

		idDP = PlayerPrincipalReference.playerReferenceObject.randomizeIDPointZombieFollow();
		playerPointFollow = PlayerPrincipalReference.playerReferenceObject.getPointZombieFollow(idDP);
		playerPointFollowDistance = PlayerPrincipalReference.playerReferenceObject.getDistancePointZombieFollow(idDP);
		minDistanceBound = 0.316229f;
		maxDistanceBound = 0.98488f;

		// Each zombie gets its own turn angle, between 90 and 120 degrees, for getting unstuck in
		// collisionStay.
		angleToDeviation = Random.Range(90f, 120f);
	}

	/// <summary>
	/// Destroys the zombie.
	/// </summary>
	public override void destroyZombie(){
		// First call starts self-destruction and sets iAmDead. The next call, now with both flags
		// set, plays the explosion effects and damages the player if within 1.3 units. If the
		// zombie was already self-destructing without iAmDead, the first call only sets iAmDead,
		// and a second call is needed for the effects.
		if(!selfDestruction){
			selfDestruction = true;
			iAmDead = true;
			contextZombie.myRigidbody.mass = contextZombie.massOnAttack; 
		}else if(iAmDead){
			contextZombie.damagePerson = true;
			contextZombie.zombieControllerReference.InstantiateObject(contextZombie.specialObjects[0],
			                                                          contextZombie.mouthPosition); // Instantiate Punch
			// Vibrate
			SmoothFollowCSharp.reference.vibrate();

			float dist = UtilsClass.euclidianDistanceIgnoreY(contextZombie.zombieTransform.position,
			                                                 contextZombie.playerTransform.position);

			if(dist <= distanceToDamage){
                decLifePerson(contextZombie.damage);
                contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform); // Instantiate Splash
            }
		}else{
			iAmDead = true;
		}
	}

	/// <summary>
	/// Collisions the enter.
	/// </summary>
	/// <param name="obj">Object.</param>
	public override void collisionEnter(Collision obj){

		if(obj.gameObject.tag.Equals("DynamicBlock")){

			// Before the path target is reached, hitting a DynamicBlock stops the zombie and makes
			// it explode on that block. Afterwards it only turns 90 degrees away from the block.
			if(!blockCollisions){ // if this bool i have collisions with blockDynamic
				contextZombie.myRigidbody.velocity = Vector3.zero;
				onCollisionWithBlock(obj);
			}else{
				wayPointTarget = target;
				target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point,
				                                                contextZombie.zombieTransform.right,90f, 1.5f);

				updateTargetRotation();
			}

		}else if(obj.gameObject.tag == "Home"){ // Player and bad
			wayPointTarget = target;
			target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point,
			                                                contextZombie.zombieTransform.right,180f, 1.5f);
			
			updateTargetRotation();
			
		}else if(obj.gameObject.tag == "Enemy"){ // Greate and Ayz and bad
			
			// The other rigidbody counts as a match when its mass is within 0.2 of massOnAttack.
			// preventZombieBug runs before the test and may already have set a deviation, in which
			// case this 68-degree turn is skipped.
			bool sameMass = UtilsClass.comparisonFloatValues(obj.rigidbody.mass, contextZombie.massOnAttack, 0.2f);
			bool badPath = preventZombieBug(obj);

			if( !badPath && sameMass && !deviationObject && !attackingPlayer){
				wayPointTarget = target;
				target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point,
				                                                contextZombie.zombieTransform.right,68f, 1.0f);
				
				updateTargetRotation();
			}
		}else if (obj.gameObject.tag.Equals("RoadBlock")){

			if(!colliderWithBlock){

				// Inside the area, a road block makes the zombie ask the waypoint for a path ID
				// and its access point. It also clears all follow modes before turning 105 degrees
				// away.
				if(insideWPArea){
					followBlock = false;
					idPath = wayPoint.getIDPath();
					acessPoint = wayPoint.getAcessPoint(idPath);
					attackingBlock = false;
					followAcessPoint = false;
					followingPlayer = false;
				}

				target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point,
				                                                contextZombie.zombieTransform.right,105f, 1.5f);
				
				updateTargetRotation();
			}

		}else if(obj.gameObject.tag == "Objetos" && !attackingPlayer){
			wayPointTarget = target;
			target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point,
			                                                contextZombie.zombieTransform.right,110f, 1.5f);

			updateTargetRotation();
		}
	}

	/// <summary>
	/// Collisions the exit.
	/// </summary>
	/// <param name="obj">Object.</param>
	public override void collisionExit(Collision obj){

		if(obj.gameObject.tag.Equals("DynamicBlock")){

			colliderWithBlock = false;

		}else if(lastOnStayObjectID == obj.gameObject.GetInstanceID()){
			resetOnCollisionStay(0);
		}
	}

	/// <summary>
	/// Triggers the enter.
	/// </summary>
	/// <param name="obj">Object.</param>
	public override void triggerEnter(Collider obj){
		
		// This skips the one trigger event that comes after a frontier change.
		if(ignoreCollisionEnter){
			ignoreCollisionEnter = false;
		}else if(obj.tag == "DefensiveWayPoint" && !insideWPArea && canEnterDefensiveWP){
			wayPoint = obj.transform.gameObject.GetComponent<WayPointDefensiveMode>();
			ignoreCollisionObject(true);
			followBlock = true;
			idPath = wayPoint.getIDPath();
			actualWayPointID = idPath;
			acessPoint = wayPoint.getAcessPoint(idPath);
			acessPoint.y = contextZombie.zombieTransform.position.y;
			target = wayPoint.getTargetPath(idPath);
			updateTargetRotation();
			insideWPArea = true;
		}
	}

	/// <summary>
	/// Triggers the exit.
	/// </summary>
	/// <param name="obj">Object.</param>
	public override void triggerExit(Collider obj){
		
		if(ignoreCollisionExit){
			ignoreCollisionExit = false;
		}else if (obj.tag == "DefensiveWayPoint"){
			ignoreCollisionObject(false);
			insideWPArea = false;
			// insideWPArea and canEnterDefensiveWP both become false here, so no later
			// DefensiveWayPoint trigger is accepted.
			canEnterDefensiveWP = false;
		}
	}

	/// <summary>
	/// Updates the target rotation.
	/// </summary>
	private void updateTargetRotation(){
		iMove = true;
		// The zombie turns slowly while chasing the player and quickly for every other target.
		if(followingPlayer){
			updateTarget(ROTATION_STATE.Smooth_Slow);
		}else{
			updateTarget(ROTATION_STATE.Smooth_Fast);
		}
	}

	/// <summary>
	/// Updates the target rotation immediately.
	/// </summary>
	private void updateTargetRotationImmediately(){
		updateTarget(ROTATION_STATE.Immediatly);
	}

	/// <summary>
	/// Checks the follow player and possible collision.
	/// </summary>
	private void checkFollowPlayerAndPossibleCollision(){
		RaycastHit hit;
		Vector3 playerFwd = UtilsClass.createForwardFromTwoVectors(contextZombie.rayCastExitPoint.position,
		                                                           contextZombie.playerTransform.position);

		float distToAttack = contextZombie.distanceToAttackPlayer;

		// The distance is measured only in the horizontal plane. The ray is cast only when the
		// player is within attack range, and the same range limits how far the ray goes.
		float dist = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x,
		                                          contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);

		if (dist <= distToAttack){

			if (Physics.Raycast(contextZombie.rayCastExitPoint.position, playerFwd, out hit, distToAttack,
			                    contextZombie.layerMaskIgnoreRayCast)) {

				if (hit.transform.tag == "Player") {
					followingPlayer = true;

					// The squared hit distance is compared with playerPointFollowDistance. For
					// example, with a follow distance of 1, a hit at 0.8 gives 0.64 and the zombie
					// chases the player directly. A hit at 1.5 gives 2.25, so the zombie goes via
					// the follow point.
					if(hit.distance * hit.distance <= playerPointFollowDistance){
						followingPointPlayer = false;
					}else{
						followingPointPlayer = true;
						countTimeDistancePoint = 0f;
					}

					deviationObject = false;
					movingToWaypoint = false;
					followAcessPoint = false;
					followBlock = false;

					playToAttackSound();
					target = contextZombie.playerTransform.position;			
					updateTargetRotation();
				}else if(!deviationObject && !hit.transform.tag.Equals("RoadBlock") && !hit.transform.tag.Equals("DynamicBlock")){
					
					target = generatePointForDeviationFromCollision(hit.collider, hit.point,
					                                                contextZombie.zombieTransform.right,50f, 1.5f);
					followingPlayer = false;
					updateTargetRotation();
				}
			}
		}
	}

	/// <summary>
	/// Generates the point for deviation in center.
	/// </summary>
	/// <returns>The point for deviation.</returns>
	/// <param name="colliderObj">Collider object.</param>
	/// <param name="collisionPoint">Collision point.</param>
	/// <param name="rightDirection">Right direction.</param>
	private Vector3 generatePointForDeviation(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection){

		// These are dot products with the right vector in the XZ plane. They show which side of
		// the obstacle's centre the contact point lies on, and the turn is made to that side.
		float rightDot = (collisionPoint.x*rightDirection.x) + (collisionPoint.z*rightDirection.z);
		float rightDotCenter = (colliderObj.bounds.center.x*rightDirection.x) + (colliderObj.bounds.center.z*rightDirection.z);

		// The offset equals the distance from the bounds centre to the bounds max corner, plus the
		// zombie's half-width.
		float myDiameter = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max)
			+ contextZombie.myCollider.bounds.extents.x;
		
		float angle = 0f;
		if(rightDot > rightDotCenter){
			angle = 90f;
		}else{
			angle = -90f;
		}
		
		float radY = ((contextZombie.zombieTransform.rotation.eulerAngles.y + angle) * Mathf.Deg2Rad);
		
		float zD = Mathf.Cos(radY);
		float xD = Mathf.Sin(radY);
		
		Vector3 myForward = new Vector3(xD, 0, zD);
		
		deviationObject = true;
		followingPlayer = false;
		followAcessPoint = false;
		followBlock = false;

		myDiameter = verifiesDirectionHasCollision(myForward, myDiameter);

		// The deviation point lies on a line from the contact point, at yaw plus or minus 90
		// degrees, shortened by any collider in that direction.
		Vector3 dist = ((myForward * myDiameter) + collisionPoint);
		
		return dist;
	}

	/// <summary>
	/// Gets the new way point betweenZombie player.
	/// </summary>
	private void getNewWayPointbetweenZombiePlayer(){

	}

	/// <summary>
	/// Ons the collision with block.
	/// </summary>
	/// <param name="obj">Object.</param>
	private void onCollisionWithBlock(Collision obj){
		collisionBlock = obj.gameObject.GetComponent<BarrierController>();
		// The zombie starts exploding on the block without setting iAmDead. verifiesPlayerInArea
		// therefore sets off the explosion once the dead animation ends.
		selfDestruction = true;
		contextZombie.myAnimation.CrossFade(contextZombie.deadAnimations[0]);
		contextZombie.myRigidbody.mass = contextZombie.massOnAttack; 

		// Dec Life - block
		collisionBlock.decLife(contextZombie.damage, 1);

	}

	/// <summary>
	/// Verifiess the player in area.
	/// </summary>
	private void verifiesPlayerInArea(){

		if(!selfDestruction){

			float dist = UtilsClass.euclidianDistanceIgnoreY(contextZombie.zombieTransform.position,
			                                                 contextZombie.playerTransform.position);

			// Within 1.2 horizontal units the zombie stops moving, plays the dead animation and
			// raises its mass to massOnAttack.
			if(dist <= distanceToExplode){

               selfDestruction = true;
               contextZombie.myAnimation.CrossFade(contextZombie.deadAnimations[0]);
               contextZombie.myRigidbody.mass = contextZombie.massOnAttack; 

			 } // threshold
		}else if(!iAmDead && !contextZombie.myAnimation.IsPlaying(contextZombie.deadAnimations[0])){
			contextZombie.damagePerson = true;
			contextZombie.zombieControllerReference.InstantiateObject(contextZombie.specialObjects[0],
			                                                          contextZombie.mouthPosition); // Instantiate Punch
			// Vibrate
			SmoothFollowCSharp.reference.vibrate();

			float dist = UtilsClass.euclidianDistanceIgnoreY(contextZombie.zombieTransform.position,
			                                                 contextZombie.playerTransform.position);



			if(dist <= distanceToDamage){

				decLifePerson(contextZombie.damage);

				contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform); // Instantiate Splash
			}

			// The zombie controller is asked to self-destruct after the effects and any damage.
			contextZombie.zombieControllerReference.selfDestruction();
		}
	}

	/// <summary>
	/// Damage reaches the player only if damagePerson is set. Both explosion paths set it just
	/// before calling this method.
	/// </summary>
	private void decLifePerson(float damage){

		if(contextZombie.damagePerson){
			CharacterLifeController.lifeCharacterReference.decLife(damage);
		}
	}

	/// <summary>
	/// Generates the point for deviation from object trajetory.
	/// </summary>
	/// <returns>The point for deviation from collision.</returns>
	/// <param name="colliderObj">Collider object.</param>
	/// <param name="collisionPoint">Collision point.</param>
	/// <param name="rightDirection">Right direction.</param>
	private Vector3 generatePointForDeviationFromCollision(Collider colliderObj, Vector3 collisionPoint,
	                                                       Vector3 rightDirection, float rotValue, float diameter){
		
		float rightDot = (collisionPoint.x*rightDirection.x) + (collisionPoint.z*rightDirection.z);
		float rightDotCenter = (colliderObj.bounds.center.x*rightDirection.x) + (colliderObj.bounds.center.z*rightDirection.z);

		float myDiameter = 0f;
		float euclidDiameter = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max);
			
		// The obstacle radius is clamped to the two bounds before the zombie's width, scaled by
		// the diameter factor, is added. For example, a radius of 0.2 is raised to 0.316229, and
		// with a width of 0.5 and a factor of 1.5 the total becomes 0.316229 + 0.75 = 1.066229.
		if(euclidDiameter < minDistanceBound){
			myDiameter = minDistanceBound + (contextZombie.myCollider.bounds.size.x * diameter);
		}else if(euclidDiameter > maxDistanceBound){
			myDiameter = maxDistanceBound + (contextZombie.myCollider.bounds.size.x * diameter);
		}else{
			myDiameter = euclidDiameter + (contextZombie.myCollider.bounds.size.x * diameter);
		}
		
		float angle = 0f;
		// If the contact point lies to the right of the centre, the turn is +rotValue from the
		// current yaw; otherwise it is -rotValue.
		if(rightDot > rightDotCenter){
			angle = rotValue;
		}else{
			angle = -rotValue;
		}

		// The heading is built as sin for x and cos for z, so a yaw of 0 points along +Z. For
		// example, a yaw of 0 plus 90 degrees gives (1, 0, 0), which is the zombie's right.
		float radY = ((contextZombie.zombieTransform.rotation.eulerAngles.y + angle) * Mathf.Deg2Rad);
		
		float zD = Mathf.Cos(radY);
		float xD = Mathf.Sin(radY);
		
		Vector3 myForward = new Vector3(xD, 0, zD);
		
		// Any new deviation point cancels all other follow modes, so updateZombie handles it
		// through deviationObjectBehavior.
		deviationObject = true;
		followingPlayer = false;
		followBlock = false;
		followAcessPoint = false;

		myDiameter = verifiesDirectionHasCollision(myForward, myDiameter);

		return((myForward * myDiameter) + collisionPoint);
	}

	/// <summary>
	/// Verifiess the direction has collision.
	/// </summary>
	/// <returns>The direction has collision.</returns>
	/// <param name="direction">Direction.</param>
	/// <param name="distance">Distance.</param>
	private float verifiesDirectionHasCollision(Vector3 direction, float distance){
		
		RaycastHit hit;
		
		// The ray uses no layer mask, so any collider along the way counts. The distance returned
		// is measured from the zombie's position to the hit point, not from where the ray starts.
		if(Physics.Raycast(contextZombie.rayCastExitPoint.position, direction, out hit, distance)){
			return(Vector3.Distance(contextZombie.zombieTransform.position, hit.point));
		}
		
		return distance;
	}

	/// <summary>
	/// Plaies the tossing sound.
	/// </summary>
	private void playToAttackSound(){
		getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.LOOK_PLAYER);
	}

	/// <summary>
	/// Plaies the stay sound.
	/// </summary>
	private void playStaySound(){
		getSoundSystem().playLoopAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.STAY);
	}

	/// <summary>
	/// Prevents the zombie bug.
	/// </summary>
	/// <returns><c>true</c>, if zombie bug was prevented, <c>false</c> otherwise.</returns>
	/// <param name="other">Other.</param>
	private bool preventZombieBug(Collision other){ // and similar rotation evite ficar preso dois zombies 

		bool forceExit = false;

		float myRot = contextZombie.zombieTransform.rotation.eulerAngles.y;
		float otherRot = other.transform.rotation.eulerAngles.y;

		// diffRot is near zero when the two headings are about 180 degrees apart, meaning the
		// zombies face each other. For example, headings of 10 and 190 give |180 - 180| = 0.
		float diffRot = UtilsClass.Abs(UtilsClass.Abs(myRot - otherRot) - 180);

		if(diffRot <= contextZombie.zombieBugRotVariation){ // same rotation

			wayPointTarget = target;
			target = generatePointForDeviationFromCollision(other.collider, other.contacts[0].point,
			                                                contextZombie.zombieTransform.right, 50f, 1.5f);
			updateTargetRotation();

			// Returning true tells collisionEnter that a 50-degree deviation has already been set.
			forceExit = true;
		}

		return forceExit;
	}

	/// <summary>
	/// Smooths the rotation.
	/// </summary>
	/// <returns>The rotation.</returns>
	/// <param name="fromRotation">From rotation.</param>
	/// <param name="toRotation">To rotation.</param> 
	private void smoothRotation(float toRotation, float speedRot){ // Funciona como Slerp, porém não tem o mesmo comportamento do Slerp.
		float fromRotation = contextZombie.zombieTransform.eulerAngles.y;
		toRotation = normalizeRotation(toRotation);
	
		float fallbackRotation = difRotations(fromRotation, toRotation);
		int pathRot = minPathRotation(fromRotation, toRotation);
		// The step per frame is 30 × zombieSpeedRotation × deltaTime × speedRot, and
		// minPathRotation gives it the shorter turning direction.
		float possRotationSubSpeed = 30 * contextZombie.zombieSpeedRotation * Time.deltaTime * pathRot * speedRot;
		float senderPossRot = normalizeRotation(fromRotation + possRotationSubSpeed);
		float senderPossRotAux = difRotations(fromRotation, senderPossRot);

		// If this step would reach or pass the target heading, the rotation snaps to half a degree
		// short of the target. Otherwise it advances by one step.
		if(senderPossRotAux >= fallbackRotation){
			contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x,
			                                                                      toRotation-0.5f, contextZombie.zombieTransform.eulerAngles.z));
		}else{
			contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x,
			                                                                      contextZombie.zombieTransform.eulerAngles.y
			                                                                      + possRotationSubSpeed, contextZombie.zombieTransform.eulerAngles.z));
		}
	}

	/// <summary>
	/// Mins the path rotation.
	/// </summary>
	/// <returns>The path rotation.</returns>
	/// <param name="from">From.</param>
	/// <param name="to">To.</param>
	private int minPathRotation(float from, float to){ // multiplicar por esse valor
		// se tem que ir a direita ou a esquerda
		float totalRotations = 0f;

		// This measures the clockwise distance from from to to. For example, 350 to 10 gives 20,
		// so the method returns +1. Going 10 to 350 gives 340, which is over 180, so it returns
		// -1.
		if(from > to){
			totalRotations = (360f - from) + to;
		}else{
			totalRotations = to - from;
		}

		int minPath;

		if(totalRotations > 180){
			minPath = -1; // esquerda
		}else {
			minPath = 1; // direita
		}

		return minPath;
	}

	/// <summary>
	/// Difs the rotations.
	/// </summary>
	/// <returns>The rotations.</returns>
	/// <param name="from">From.</param>
	/// <param name="to">To.</param>
	private float difRotations(float from, float to){

		float result = UtilsClass.Abs(from - to);
		
		// The result is the shorter of the two arcs. For example, 10 and 350 give 340, which
		// becomes 20.
		if(result > 180){ // verifica se fica mais perto por outro caminho
			result = 360 - result;
		}
		
		return result;
	}

	/// <summary>
	/// Normalizes the rotation.
	/// </summary>
	/// <returns>The rotation.</returns>
	/// <param name="rot">Rot.</param>
	private float normalizeRotation(float rot){
		
		// The value is wrapped by one turn at most. Inputs from -360 to 720 come back within 0 to
		// 360, and 360 itself stays 360.
		if(rot > 360){
			rot -= 360;
		}else if(rot < 0){
			rot = 360 + rot;
		}
		
		return rot;
	}
 
	/// <summary>
	/// Ignores the collision walls.
	/// </summary>
	/// <param name="ig">If set to <c>true</c> ig.</param>
	private void ignoreCollisionObject(bool ig){
		// After the frontier is reconfigured, both skip flags are set so that the next trigger
		// enter and the next trigger exit are ignored.
		wayPoint.configFrontier(contextZombie.myCollider, ig);
		ignoreCollisionEnter = true;
		ignoreCollisionExit = true;
	}

	/// <summary>
	/// Deviations the object behavior.
	/// </summary>
	private void deviationObjectBehavior(){
		// The deviation ends when the zombie comes within marginObjectDeviation of the deviation
		// point, measured in the horizontal plane.
		if( contextZombie.marginObjectDeviation >= UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, target.x,
		                                              							   contextZombie.zombieTransform.position.z, target.z) ){

			deviationObject = false;

    		// After the path target has been reached, the zombie looks for the player and
    		// otherwise heads for the access point. Before that, it goes back to the path target.
    		if(iCanCheck){
				checkFollowPlayerAndPossibleCollision();
				
				if(!followingPlayer){
					target = acessPoint;
					followAcessPoint = true;
				}
			}else{
				target = wayPoint.getTargetPath(idPath);
				followBlock = true;
			}
		}
	}

	public override void collisionStay(Collision obj, float callStepTime){ // Problema Rotation Bug tb ...

		if(!attackingPlayer){
			// OBJECT_ZOMBIE_NO_COLLIDER contacts count only inside the area, and DynamicBlock
			// contacts count only outside it.
			if( obj.gameObject.tag == "Enemy" || obj.gameObject.tag == "Player" ||
			   (obj.gameObject.tag == "Objetos") || (obj.gameObject.tag == "Home")	||
			   (obj.gameObject.tag == "RoadBlock")
			   || ( insideWPArea && obj.gameObject.tag == TagUtils.GameTags.OBJECT_ZOMBIE_NO_COLLIDER )
			   || ( !insideWPArea && obj.gameObject.tag == "DynamicBlock") ){

			    // Only one object is timed at a time. If the same object is still touching after
			    // ZombieContext.timeToColisionStay seconds, the zombie turns by its
			    // angleToDeviation and stops tracking. Other objects are ignored until tracking is
			    // cleared.
			    if(lastOnStayObjectID == obj.gameObject.GetInstanceID()){

					if(Time.time - timeSameOnStayObjectID > ZombieContext.timeToColisionStay){
						simpleDeviation(obj);
						resetOnCollisionStay(0); // clean
					}
				}else if(lastOnStayObjectID == 0){ // first assignment
					resetOnCollisionStay(obj.gameObject.GetInstanceID());
				}
			}
		}
	}

	/// <summary>
	/// Passing 0 clears the tracked object and restarts the timer.
	/// </summary>
	private void resetOnCollisionStay(int newInstanceID){
		lastOnStayObjectID = newInstanceID;
		timeSameOnStayObjectID = Time.time;
	}

	private void simpleDeviation(Collision obj){ 
		wayPointTarget = target;
		target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point,
		                                                contextZombie.zombieTransform.right,angleToDeviation, 1.0f);
		updateTargetRotation();
	}

	public override bool ignoreCollisionObjects(Collider zombieCollider, Collision hit){ // Just Greater and player
		// Outside the area the base class decides which collisions to ignore. Inside it, this
		// method always returns false.
		if(!insideWPArea){
			return base.ignoreCollisionObjects(zombieCollider, hit);
		}
		return false;
	}
}
