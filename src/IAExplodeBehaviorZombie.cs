/*
 * Steers a zombie that blows itself up near the player. Each updateZombie call first runs
 * verifiesPlayerInArea. Once the player is within distanceToExplode, steering stops, a death
 * animation plays, and when it ends the zombie spawns an effect, shakes the camera, damages a
 * nearby player and asks its controller to self-destruct. Until then the shared target is switched
 * between the player, a sidestep point around an obstacle and a waypoint-derived point. Casts,
 * collisions and waypoint triggers choose among these, guided by the deviationObject,
 * followingPlayer and movingToWaypoint flags. startZombie must run first, because every other
 * method reads contextZombie.
 */
using UnityEngine;

public class IAExplodeBehaviorZombie : IIABehaviorZombie
{
	/// <summary>
	/// Copy of target saved each time a sidestep point replaces it.
	/// </summary>
	private Vector3 wayPointTarget;
	/// <summary>
	/// Stays -1 until the first waypoint trigger; while it is -1, the timed check in updateZombie
	/// is skipped.
	/// </summary>
	private int actualWayPointID = -1;
	/// <summary>
	/// Starts at MaxValue so the timed check fires on the first frame after a waypoint is known.
	/// </summary>
	private float timeRestantToShotRayCast = float.MaxValue;
	/// <summary>
	/// Set only by updateTargetRotation, so the zombie stands still until a waypoint switch or a
	/// collision gives it a target.
	/// </summary>
	private bool iMove;
	private float rotationPercent;
	private Vector3 lastForward;
	private Vector3 nextForward;
	private Vector3 auxVector;
	/// <summary>
	/// Route point chosen at the last waypoint trigger; the zombie returns to it after a sidestep
	/// ends.
	/// </summary>
	private Vector3 posTarget;
	private Quaternion to;
	private Quaternion from;
	private bool followingPlayer;
	private bool deviationObject;
	private bool movingToWaypoint;
	private bool attackingPlayer;
	private bool changeToPosWayPoint;
	private bool isEnterWayPoint;
	/// <summary>
	/// Set on the first step of dying, by proximity or by destroyZombie; from then on updateZombie
	/// does no steering.
	/// </summary>
	private bool selfDestruction;
	/// <summary>
	/// When true, the explosion at the end of the death animation in verifiesPlayerInArea is
	/// skipped and destroyZombie explodes instead.
	/// </summary>
	private bool iAmDead;
	/// <summary>
	/// Clamp range for an obstacle's XZ half-size in generatePointForDeviationFromCollision.
	/// </summary>
	private float minDistanceBound;
	private float maxDistanceBound;
	/// <summary>
	/// Instance ID of the object whose continuous contact is being timed; 0 means no object is
	/// tracked.
	/// </summary>
	private int lastOnStayObjectID = 0;
	private float timeSameOnStayObjectID = 0;

	/// <summary>
	/// The damage radius is larger than the trigger radius, so a player who moves a little during
	/// the death animation can still be hit.
	/// </summary>
	private float distanceToExplode = 1.2f;
	private float distanceToDamage = 1.3f;
	private float angleToDeviation = 90;
	
	public IAExplodeBehaviorZombie ()
	{

	}

	public override void updateZombie ()
	{
		// Runs before steering so that a zombie that has just started dying stops moving in the
		// same frame.
		verifiesPlayerInArea ();

		if (!selfDestruction) {

			//VALIDATE TARGET TO WAYPOINT
			if (changeToPosWayPoint) {
				// The switch waits until the current target is reached on the XZ plane; then the
				// zombie heads for the waypoint-derived posTarget.
				if (contextZombie.marginToHitTarget >= UtilsClass.euclidianDistance (contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z)) {
					target = posTarget;
					updateTargetRotation ();
					deviationObject = false;
					movingToWaypoint = true;
					changeToPosWayPoint = false;
				}
			}

			// Periodic check, every timeShotRayCast seconds, for the player and for blockages
			// ahead; the timer goes back to 0 after each check.
			if (timeRestantToShotRayCast >= contextZombie.timeShotRayCast && !attackingPlayer && actualWayPointID != -1) {
				checkFollowPlayerAndPossibleCollision ();
				timeRestantToShotRayCast = 0;
			} else {
				timeRestantToShotRayCast += Time.deltaTime;
			}
			if (iMove && !attackingPlayer) {
				if (followingPlayer) {
					target = contextZombie.playerTransform.position;
				} else if (deviationObject) {
					if (contextZombie.marginObjectDeviation >= UtilsClass.euclidianDistance (contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z)) {
						deviationObject = false;
						if (actualWayPointID != -1) {
							checkFollowPlayerAndPossibleCollision ();
						}
						if (!followingPlayer && !deviationObject) {
							target = posTarget;
							updateTargetRotation ();
						}
					}
				} else {
					// With no chase and no sidestep in progress, the check runs on every frame
					// rather than on the timer.
					checkFollowPlayerAndPossibleCollision ();
					timeRestantToShotRayCast = 0;
				}
				
				playStaySound ();
				updateTargetRotation ();
				moveZombie ();
				
				// The walk animation plays only while the camera can see the zombie or when
				// optimization is off.
				if (contextZombie.visibleByCamera || !contextZombie.optimizeZombie) {
					contextZombie.myAnimation.CrossFade (contextZombie.walkAnimation);
				}
			}
		}
	}

	public override void startZombie (ZombieContext context)
	{
		contextZombie = context;
		

		target = contextZombie.zombieTransform.position;

		// These bounds keep sidestep distances within the range set by the smallest and largest
		// models.
		minDistanceBound = 0.316229f;//Explode size based in low size model
		maxDistanceBound = 0.98488f;//Explode size based in big size model

		// Each zombie rolls its own angle for collisionStay sidesteps, which spreads out zombies
		// stuck together.
		angleToDeviation = Random.Range(90f, 120f);
	}

	public override void destroyZombie ()
	{
		// The first call only arms the zombie and raises its mass, with no explosion. After a
		// proximity trigger (iAmDead still false), a call sets iAmDead, which stops the
		// end-of-animation explosion, and the next call explodes.
		if (!selfDestruction) {
			selfDestruction = true;
			iAmDead = true;
			contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
		} else {
			if (iAmDead) {
				// Enables decLifePerson, which does nothing while damagePerson is false.
				contextZombie.damagePerson = true;
				contextZombie.zombieControllerReference.InstantiateObject (contextZombie.specialObjects [0], contextZombie.mouthPosition);
				SmoothFollowCSharp.reference.vibrate ();
				float distance = UtilsClass.euclidianDistanceIgnoreY (contextZombie.zombieTransform.position, contextZombie.playerTransform.position);
				if (distance <= distanceToDamage) {
					decLifePerson (contextZombie.damage);
					contextZombie.zombieControllerReference.InstantiateObject (contextZombie.playerTransform);
				}
			} else {
				iAmDead = true;
			}

		}
	}

	/// <summary>
	/// Each tag gets its own sidestep angle from the current heading. Home turns back 180° with
	/// width factor 1.5. Enemy turns 55° with factor 1.0, only when the other body's mass is within
	/// 0.2 of massOnAttack and preventZombieBug has not already sidestepped. Objetos turns 90°.
	/// Every branch reads the first contact point.
	/// </summary>
	public override void collisionEnter (Collision obj)
	{		
		if (obj.gameObject.tag == "Home") {	
			wayPointTarget = target;
			target = generatePointForDeviationFromCollision (obj.collider, obj.contacts [0].point, contextZombie.zombieTransform.right, 180, 1.5f);
			updateTargetRotation ();
		} else if (obj.gameObject.tag == "Enemy") {	
			bool massIsEqual = UtilsClass.comparisonFloatValues (obj.rigidbody.mass, contextZombie.massOnAttack, 0.2f);
			bool preventBug = preventZombieBug (obj);
			if (!preventBug && massIsEqual && !deviationObject && !attackingPlayer) {
				wayPointTarget = target;
				target = generatePointForDeviationFromCollision (obj.collider, obj.contacts [0].point, contextZombie.zombieTransform.right, 55, 1.0f);
				updateTargetRotation ();
			}
		} else if (obj.gameObject.tag == "Objetos") {
			if (!attackingPlayer) {
				wayPointTarget = target;
				target = generatePointForDeviationFromCollision (obj.collider, obj.contacts [0].point, contextZombie.zombieTransform.right, 90, 1.5f);
				updateTargetRotation ();
			}
		}
	}

	public override void collisionExit (Collision obj)
	{
		// Only contact with the tracked object ends the timing; leaving other objects changes
		// nothing.
		if (lastOnStayObjectID == obj.gameObject.GetInstanceID ()) {
			resetOnCollisionStay (0);
		}
	}

	public override void triggerEnter (Collider obj)
	{
		if (obj.tag == "WayPoint") {
			// The WayPointContext sits on the trigger's parent object, not on the trigger itself.
			WayPointContext wayPoint = obj.transform.parent.gameObject.GetComponent<WayPointContext> ();
			actualWayPointID = wayPoint.getID ();
			// The route point comes from this waypoint, the player's last waypoint and the
			// zombie's position; updateZombie moves to it once the current target is reached.
			posTarget = TracePathWayPoint.TPWPInstance.GetTargetZombieMovement (actualWayPointID, PlayerWayPoint.PlayerWaypointReference.getLastWayPoint (), contextZombie.zombieTransform.position);
			movingToWaypoint = true;
			changeToPosWayPoint = true;
			isEnterWayPoint = true;
		}
	}

	public override void triggerExit (Collider obj)
	{
		if (obj.tag == "WayPoint") {
			isEnterWayPoint = false;
		}
	}

	/// <summary>
	/// Marks the zombie as moving and turns slowly while chasing the player, quickly otherwise.
	/// </summary>
	private void updateTargetRotation ()
	{
		iMove = true;
		
		if (followingPlayer) {
			updateTarget (ROTATION_STATE.Smooth_Slow);
		} else {
			updateTarget (ROTATION_STATE.Smooth_Fast);
		}
	}

	private void updateTargetRotationImmediately ()
	{
		updateTarget (ROTATION_STATE.Immediatly);
	}

	/// <summary>
	/// Runs two checks. First, a ray toward the player, cast only when the player is within
	/// distanceToAttackPlayer on XZ, starts a chase when it hits the player and no sidestep is
	/// running. Otherwise, when the zombie is neither sidestepping nor on a waypoint leg, it picks
	/// a point between itself and the player. Second, a sphere of the capsule's radius is cast
	/// forward to find blockages.
	/// </summary>
	private void checkFollowPlayerAndPossibleCollision ()
	{
		//Verifies if zombie track player
		Vector3 dir = UtilsClass.createForwardFromTwoVectors (contextZombie.rayCastExitPoint.position, contextZombie.playerTransform.position);
		float dist = contextZombie.distanceToAttackPlayer;
		float distanceToValidatePlayer = UtilsClass.euclidianDistance (contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);

		RaycastHit hit;

		//Fixed visibility rayCast
		if (distanceToValidatePlayer <= dist && Physics.Raycast (contextZombie.rayCastExitPoint.position, dir, out hit, dist, contextZombie.layerMaskIgnoreRayCast)) {
			if (hit.transform.tag == "Player" && !deviationObject) {
				//Have you seen the player
				followingPlayer = true;
				deviationObject = false;
				movingToWaypoint = false;
				playToAttackSound ();
				target = contextZombie.playerTransform.position;
				updateTargetRotation ();

			} else if (!deviationObject && !movingToWaypoint) {
				//Get new point for future perspective of player direction
				getNewWayPointbetweenZombiePlayer ();
				followingPlayer = false;
				movingToWaypoint = true;
			}

		} else if (!deviationObject && !movingToWaypoint) {
			getNewWayPointbetweenZombiePlayer ();
			followingPlayer = false;
			movingToWaypoint = true;
		}
		
		if (Physics.SphereCast (contextZombie.rayCastExitPoint.position, ((CapsuleCollider)contextZombie.myCollider).radius, contextZombie.zombieTransform.forward, out hit, contextZombie.distanceToValidateCollision)) {			
			
			// In effect, RoadBlock and untagged-for-exclusion hits start a sidestep whenever none
			// is running. Home hits do so only when the zombie is also not on a waypoint leg and
			// not chasing, because the last branch excludes Home.
			if (hit.transform.tag == "RoadBlock" && !deviationObject && !movingToWaypoint && !followingPlayer) {
				wayPointTarget = target;
				target = generatePointForDeviationFromCollision (hit.collider, hit.point, contextZombie.zombieTransform.right, 50, 1.5f);
				updateTargetRotation ();
			} else if (hit.transform.tag == "Home" && !deviationObject && !movingToWaypoint && !followingPlayer) {
				wayPointTarget = target;
				target = generatePointForDeviationFromCollision (hit.collider, hit.point, contextZombie.zombieTransform.right, 50, 1.5f);
				updateTargetRotation ();
			} else if (!deviationObject && hit.transform.tag != "Player" && hit.transform.tag != "Enemy" && hit.transform.tag != "Home") {				
				wayPointTarget = target;
				target = generatePointForDeviationFromCollision (hit.collider, hit.point, contextZombie.zombieTransform.right, 50, 1.5f);
				updateTargetRotation ();
			}
		}
	}
	
	/// <summary>
	/// Finds the obstacle side by projecting the contact point and the bounds center onto the right
	/// vector on XZ. A contact right of center turns +90°, otherwise -90°. (sin, 0, cos) of the new
	/// yaw is that direction; e.g. yaw 0 with +90 gives (1,0,0). The distance is the obstacle's XZ
	/// half-diagonal plus the zombie's half-width, shortened by a ray.
	/// </summary>
	private Vector3 generatePointForDeviation (Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection)
	{
		float posPoint = (collisionPoint.x * rightDirection.x) + (collisionPoint.z * rightDirection.z);
		float posCenter = (colliderObj.bounds.center.x * rightDirection.x) + (colliderObj.bounds.center.z * rightDirection.z);
		float diameter = UtilsClass.euclidianDistanceIgnoreY (colliderObj.bounds.center, colliderObj.bounds.max) + contextZombie.myCollider.bounds.extents.x;
		float rotation = 0;
		
		if (posPoint > posCenter) {
			rotation = 90;
		} else {
			rotation = -90;
		}
		
		float rotInRad = (contextZombie.zombieTransform.rotation.eulerAngles.y + rotation) * Mathf.Deg2Rad;
		float cosRot = Mathf.Cos (rotInRad);
		float sinRot = Mathf.Sin (rotInRad);
		Vector3 forwardDiff = new Vector3 (sinRot, 0, cosRot);
		
		deviationObject = true;
		followingPlayer = false;
		
		diameter = verifiesDirectionHasCollision (forwardDiff, diameter);
		
		return (forwardDiff * diameter) + collisionPoint;
	}

	private void getNewWayPointbetweenZombiePlayer ()
	{
		// Median point between the current waypoint and the player's last waypoint; if the ray
		// toward it hits something other than the player, the median of the current waypoint with
		// itself is used instead.
		target = TracePathWayPoint.TPWPInstance.GetMedianTargetPlayerAndZombie (actualWayPointID, PlayerWayPoint.PlayerWaypointReference.getLastWayPoint (), contextZombie.zombieTransform.position);
		movingToWaypoint = true;
		followingPlayer = false;

		Vector3 dir = UtilsClass.createForwardFromTwoVectors (contextZombie.rayCastExitPoint.position, target);
		float dist = Vector3.Distance (contextZombie.rayCastExitPoint.position, target);
		
		//Verifies if player is visible on new target
		RaycastHit hit;
		if (Physics.Raycast (contextZombie.rayCastExitPoint.position, dir, out hit, dist, contextZombie.layerMaskIgnoreRayCast)) {
			if (!hit.transform.tag.Equals ("Player")) {
				target = TracePathWayPoint.TPWPInstance.GetMedianTargetPlayerAndZombie (actualWayPointID, actualWayPointID, contextZombie.zombieTransform.position);
			}
		}
		
		movingToWaypoint = true;
		followingPlayer = false;
		updateTargetRotation ();
	}

	/// <summary>
	/// Turns toward a point on yaw only: LookAt may pitch the transform, so forward is flattened
	/// and applied again.
	/// </summary>
	private void lookAtPosition (Vector3 positionLook)
	{
		contextZombie.zombieTransform.LookAt (positionLook);
		auxVector = contextZombie.zombieTransform.forward;
		auxVector.y = 0;
		contextZombie.zombieTransform.rotation = Quaternion.LookRotation (auxVector);
	}

	/// <summary>
	/// Also rotates the transform through LookAt, leaving it pitched, and returns only the
	/// flattened rotation.
	/// </summary>
	private Quaternion lookAtPositionReturns (Vector3 positionLook)
	{
		contextZombie.zombieTransform.LookAt (positionLook);
		auxVector = contextZombie.zombieTransform.forward;
		auxVector.y = 0;
		return Quaternion.LookRotation (auxVector);
	}

	private void decLifePerson (float damage)
	{	
		//Prevents that the strokes cascade
		if (contextZombie.damagePerson) {
			CharacterLifeController.lifeCharacterReference.decLifeInTime (damage, 0.4f);
		}
	}
	
	/// <summary>
	/// Works like generatePointForDeviation, except that the obstacle half-size is clamped and the
	/// zombie's width is scaled. E.g. a half-size of 0.2 (below 0.316229) with width 0.5 and factor
	/// 1.5 gives 0.316229 + 0.75 = 1.066229. rotValue is the turn from the current heading. The
	/// flags set here keep updateZombie walking to the point until it is within
	/// marginObjectDeviation.
	/// </summary>
	private Vector3 generatePointForDeviationFromCollision (Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection, float rotValue, float diameter)
	{
		float posPoint = (collisionPoint.x * rightDirection.x) + (collisionPoint.z * rightDirection.z);
		float posCenter = (colliderObj.bounds.center.x * rightDirection.x) + (colliderObj.bounds.center.z * rightDirection.z);
		float distance = 0;
		float distToObjectCenter = UtilsClass.euclidianDistanceIgnoreY (colliderObj.bounds.center, colliderObj.bounds.max);
		//Focus object collider if is like assets big or small
		if (distToObjectCenter < minDistanceBound) {
			distance = minDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
		} else if (distToObjectCenter > maxDistanceBound) {
			distance = maxDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
		} else {
			distance = distToObjectCenter + (contextZombie.myCollider.bounds.size.x * diameter);
		}

		float rotation = 0;
		
		if (posPoint > posCenter) {
			rotation = rotValue;
		} else {
			rotation = -rotValue;
		}
		
		float rotInRad = (contextZombie.zombieTransform.rotation.eulerAngles.y + rotation) * Mathf.Deg2Rad;
		float cosRot = Mathf.Cos (rotInRad);
		float sinRot = Mathf.Sin (rotInRad);
		Vector3 forwardDiff = new Vector3 (sinRot, 0, cosRot);
		
		deviationObject = true;
		followingPlayer = false;
		
		distance = verifiesDirectionHasCollision (forwardDiff, distance);
		
		return (forwardDiff * distance) + collisionPoint;
	}
	
	/// <summary>
	/// The ray is cast without a layer mask. On a hit it returns the distance from the zombie's
	/// position, not from the ray origin, to the hit point.
	/// </summary>
	private float verifiesDirectionHasCollision (Vector3 direction, float distance)
	{
		RaycastHit hit;
		
		if (Physics.Raycast (contextZombie.rayCastExitPoint.position, direction, out hit, distance)) {
			return Vector3.Distance (contextZombie.zombieTransform.position, hit.point);
		} else {
			return distance;
		}
	}

	/// <summary>
	/// Runs in two phases: arm when the player is within distanceToExplode, then explode once the
	/// death animation has stopped, unless destroyZombie has already set iAmDead. The second phase
	/// ends in the controller's selfDestruction.
	/// </summary>
	private void verifiesPlayerInArea(){
		if (!selfDestruction){

			float distance = UtilsClass.euclidianDistanceIgnoreY (contextZombie.zombieTransform.position, contextZombie.playerTransform.position);
			if(distance <= distanceToExplode){	
				selfDestruction = true;
				contextZombie.myAnimation.CrossFade (contextZombie.deadAnimations [0]);
				contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
			}

		}else{
			if(!iAmDead && !contextZombie.myAnimation.IsPlaying(contextZombie.deadAnimations[0])){
				contextZombie.damagePerson = true;
				contextZombie.zombieControllerReference.InstantiateObject (contextZombie.specialObjects [0], contextZombie.mouthPosition);
				SmoothFollowCSharp.reference.vibrate ();
				float distance = UtilsClass.euclidianDistanceIgnoreY (contextZombie.zombieTransform.position, contextZombie.playerTransform.position);
				if(distance <= distanceToDamage){
					decLifePerson (contextZombie.damage);
					contextZombie.zombieControllerReference.InstantiateObject (contextZombie.playerTransform);
				}
				contextZombie.zombieControllerReference.selfDestruction();
			}
		}
	}

	private bool preventZombieBug (Collision other)
	{
		bool bugPrevented = false;
		
		//Rotation and position of this object
		float firstRotY = contextZombie.zombieTransform.rotation.eulerAngles.y;		

		//Rotation and position of collider
		float secondRotY = other.transform.rotation.eulerAngles.y;

		//clockwise and anti-clockwise diff
		float distFirstSecondRot = UtilsClass.Abs (UtilsClass.Abs ((firstRotY - secondRotY)) - 180);		
		
		//Margin for that the object enjoy of prevent system and be more clever		
		if (distFirstSecondRot <= contextZombie.zombieBugRotVariation) {
			wayPointTarget = target;
			target = generatePointForDeviationFromCollision (other.collider, other.contacts [0].point, contextZombie.zombieTransform.right, 50, 1.5f);
			updateTargetRotation ();
			// Returning true tells collisionEnter to skip its own 55° sidestep.
			bugPrevented = true;
		}
		return bugPrevented;
	}

	/// <summary>
	/// Steps yaw toward toRotation along the shorter way; a step that would overshoot snaps to
	/// toRotation - 0.5. E.g. from 350 to 10: the gap is 20 and the direction is +1; a step of 5
	/// gives 355, whose gap of 5 is below 20, so the zombie turns 5°.
	/// </summary>
	private void smoothRotation (float toRotation, float speedRot)
	{
		float fromVR = contextZombie.zombieTransform.eulerAngles.y;

		toRotation = normalizeRotation (toRotation);
		float secondDist = difRotations (fromVR, toRotation);		
		int minPath = minPathRotation (fromVR, toRotation);		
		float moveUnit = 30f * contextZombie.zombieSpeedRotation * Time.deltaTime * minPath * speedRot;
		float calcTowardEnd = normalizeRotation (fromVR + moveUnit);

		float calcFirstDist = difRotations (fromVR, calcTowardEnd);

		if (calcFirstDist >= secondDist) {	
			contextZombie.zombieTransform.rotation = Quaternion.Euler (new Vector3 (contextZombie.zombieTransform.eulerAngles.x,
				                                                 toRotation - 0.5f, contextZombie.zombieTransform.eulerAngles.z));
		} else {
			contextZombie.zombieTransform.rotation = Quaternion.Euler (new Vector3 (contextZombie.zombieTransform.eulerAngles.x,
				                                                 contextZombie.zombieTransform.eulerAngles.y + moveUnit, contextZombie.zombieTransform.eulerAngles.z));
		}
	}
	
	/// <summary>
	/// Measures the clockwise gap from from to to; e.g. from 350 to 10 gives 360 - 350 + 10 = 20.
	/// Above 180 the other way is shorter; exactly 180 picks clockwise.
	/// </summary>
	private int minPathRotation (float from, float to)
	{
		//1 is clockwise rotation
		//-1 is anti-clockwise rotation
		//clockWise is preferential based in 0 or anti-clockwise if is equals
		float clockWise = 0;		
		
		if (from > to) {
			clockWise = 360 - from + to;
		} else {
			clockWise = to - from;
		}		
		
		int moveValue;
		
		if (clockWise > 180) {
			moveValue = -1;
		} else {
			moveValue = 1;
		}		
		return moveValue;
	}
	
	/// <summary>
	/// Shortest unsigned angle between two yaws; both are assumed to lie in 0..360.
	/// </summary>
	private float difRotations (float from, float to)
	{
		float selfMinPathRotation = UtilsClass.Abs (from - to);
		
		if (selfMinPathRotation > 180) {
			selfMinPathRotation = 360 - selfMinPathRotation;
		}		
		return selfMinPathRotation;
	}
	
	/// <summary>
	/// Wraps only once, so inputs from -360 to 720 land in 0..360; exactly 360 is left as is.
	/// </summary>
	private float normalizeRotation (float rot)
	{
		if (rot > 360) {
			rot -= 360;
		} else if (rot < 0) {
			rot = 360 + rot;
		}
		return rot;
	}

	private void playToAttackSound() {
		getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.LOOK_PLAYER);
	}

	private void playStaySound() {
		getSoundSystem().playLoopAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.STAY);
	}

	public override void collisionStay (Collision obj, float callStepTime)
	{
		// A contact held with the same tagged object for longer than timeToColisionStay triggers a
		// sidestep at the random angle, and then the timing is cleared. A new object starts timing
		// only when nothing is tracked; others are ignored meanwhile.
		if (!attackingPlayer) {
			if (obj.gameObject.tag == "Enemy" || obj.gameObject.tag == "Player" || obj.gameObject.tag == "Objetos" || obj.gameObject.tag == "Home" || obj.gameObject.tag == "RoadBlock") {
				if (lastOnStayObjectID == obj.gameObject.GetInstanceID ()) {
					if ((Time.time - timeSameOnStayObjectID) > ZombieContext.timeToColisionStay) {
						simpleDeviation (obj);
						resetOnCollisionStay (0);
					}
				} else if (lastOnStayObjectID == 0) {
					resetOnCollisionStay (obj.gameObject.GetInstanceID ());
				}
			}
		}
	}

	private void resetOnCollisionStay (int newInstanceID)
	{
		lastOnStayObjectID = newInstanceID;
		// The clock restarts even when clearing to 0, so the next contact is timed from now.
		timeSameOnStayObjectID = Time.time;
	}
	
	private void simpleDeviation (Collision obj)
	{
		wayPointTarget = target;
		// Uses width factor 1, a smaller sidestep than collisionEnter's obstacle cases.
		target = generatePointForDeviationFromCollision (obj.collider, obj.contacts [0].point, contextZombie.zombieTransform.right, angleToDeviation, 1);
		updateTargetRotation ();
	}
}
