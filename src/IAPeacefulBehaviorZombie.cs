/*
 * Drives one zombie as a small state machine that runs once per frame from updateZombie. While
 * idle it wanders near its spot. Once a ray toward the player hits the player, it chases, first
 * through an assigned follow point and then directly. It steers around obstacles by picking side
 * points, and on touching the player it runs a hit or grab attack that the player can push back.
 * Movement and turning are only requested here through moveZombie, backMoveZombie and
 * updateTarget, and the base class applies them in its next fixedUpdate. The flags stay, iMove,
 * followingPlayer, deviationObject and attackingPlayer choose the branch each frame, and the
 * collision callbacks change them between frames.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using ZombieSystems;

public class IAPeacefulBehaviorZombie : IIABehaviorZombie
{
	Vector3 wayPointTarget;
	bool iMove;
	bool stayMoving;
	float rotationPercent;
	Vector3 lastForward;
	Vector3 nextForward;
	Vector3 auxVector;
	Vector3 posTarget;
	Quaternion to;
	Quaternion from;
	bool followingPlayer;
	bool deviationObject;
	bool attackingPlayer;
	bool colliderWithPlayer;
	bool grabPlayer;
	bool pushedForPlay;
	bool someoneGrabPlayer;
	float timeRestantToStayMoving;
	float massOfZombie;
	/// <summary>
	/// Starts at the maximum so the first update runs the player and obstacle check at once instead
	/// of waiting timeShotRayCast seconds.
	/// </summary>
	float timeRestantToShotRayCast = float.MaxValue;
	float timeCountIdleSound;
	float timePlayIdleSound = 8;
	
	Transform playerPointFollow;
	float    playerPointFollowDistance;
	bool     followingPointPlayer;
	float    countTimeDistancePoint;
	int      idDP;

	/// <summary>
	/// Seconds between the distance checks that decide when to leave the follow point and go
	/// straight for the player.
	/// </summary>
	float    timeToCalculateDistancePoint = 0.1f;
	/// <summary>
	/// Clamp range for an obstacle's horizontal half-diagonal in
	/// generatePointForDeviationFromCollision, so very small and very large colliders give side
	/// points at a bounded distance.
	/// </summary>
	float    minDistanceBound, maxDistanceBound;
	/// <summary>
	/// Angle used by simpleDeviation; startZombie replaces it with a random value from 90 to 120,
	/// so zombies stuck together turn by different amounts.
	/// </summary>
	float    angleToDeviation = 90;
	/// <summary>
	/// Instance ID of the single object whose continuous contact collisionStay is timing, with 0
	/// meaning none is tracked; timeSameOnStayObjectID holds the Time.time when that timing began.
	/// </summary>
	int      lastOnStayObjectID;
	float    timeSameOnStayObjectID;

	/// <summary>
	/// Zombies begin idle and only leave this state when checkFollowPlayerAndPossibleCollision sees
	/// the player.
	/// </summary>
	bool stay = true;

	public IAPeacefulBehaviorZombie()
	{

	}

	public override void updateZombie()
	{
		// The sight and obstacle check is throttled to once per timeShotRayCast seconds and
		// skipped during an attack, so it can't retarget a zombie that is hitting the player.
		if (timeRestantToShotRayCast >= contextZombie.timeShotRayCast && attackingPlayer == false) {
			checkFollowPlayerAndPossibleCollision();
			timeRestantToShotRayCast = 0;
		} else {
			timeRestantToShotRayCast += Time.deltaTime;
		}

		// Walking branch: iMove is set by updateTargetRotation, so the zombie walks only after
		// something has given it a target.
		if (iMove == true && stay == false && attackingPlayer == false) {
			if (followingPlayer == true) {
				if (followingPointPlayer == true) {
					target = playerPointFollow.position;
					updateTargetRotation ();

					// Every 0.1 s the horizontal distance to the player is measured; once it drops
					// below the follow point's distance plus 0.3, the zombie stops heading for the
					// point and targets the player directly from the next frame on.
					if (countTimeDistancePoint >= timeToCalculateDistancePoint) {
						float distanceTarget = UtilsClass.euclidianDistance (contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
						if (distanceTarget < (playerPointFollowDistance + 0.3f)) {
							followingPointPlayer = false;
							updateTargetRotation ();
						}
						countTimeDistancePoint = 0;
					} else {
						countTimeDistancePoint += Time.deltaTime;
					}
				} else {
					target = contextZombie.playerTransform.position;
					updateTargetRotation ();
				}
			} else if (deviationObject == true) {
				float distanceTarget = UtilsClass.euclidianDistance (contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z);
				if (contextZombie.marginObjectDeviation >= distanceTarget) {
					deviationObject = false;
					checkFollowPlayerAndPossibleCollision ();
				}
			}

			// Requested again every frame because the base class clears the pending rotation after
			// each fixedUpdate.
			updateTargetRotation ();
			moveZombie();

			// Off-camera zombies skip the walk animation when optimizeZombie is set, but they
			// still move.
			if (contextZombie.visibleByCamera == true || contextZombie.optimizeZombie == false) {
				contextZombie.myAnimation .CrossFade (contextZombie.walkAnimation);
			}
		} else if (attackingPlayer == true) {

			// Grab attack: while the player stays grabbed, a new bite (object spawned at the
			// mouth, damage, grab attack animation) starts each time neither grab animation is
			// playing.
			if (grabPlayer == true) {
				if (PushedButton.referenceButton.isGrabPlayer() == true) {
					if (contextZombie.myAnimation.IsPlaying (contextZombie.grabAnimation) == false
				    && contextZombie.myAnimation.IsPlaying (contextZombie.grabAttackAnimation) == false) {
						contextZombie.zombieControllerReference.InstantiateObject (contextZombie.mouthPosition);
						CharacterLifeController.lifeCharacterReference.decLife (contextZombie.damage);
						contextZombie.myAnimation.Play (contextZombie.grabAttackAnimation);
					}
				}else if(pushedForPlay == true){
					if(contextZombie.myAnimation.IsPlaying(contextZombie.pushedAnimation) == false){
						iMove = true;
						attackingPlayer = false;
						colliderWithPlayer = false;
						grabPlayer = false;
						pushedForPlay = false;
						contextZombie.myRigidbody.mass = massOfZombie;
					}else{
						//  movimiento hacia atras del enemigo
						backMoveZombie();
					}
				}else{
					pushedForPlay = true;
					//  play pushed animation
					contextZombie.myAnimation.Play(contextZombie.pushedAnimation);
				}
			} else {

				// If canPushed allows it, a hitting zombie that saw the player grabbed is pushed
				// back as soon as that grab ends; otherwise the grab state is sampled again each
				// frame.
				if (contextZombie.canPushed == true && someoneGrabPlayer == true) {
					if (PushedButton.referenceButton.isGrabPlayer () == false) {
	
						//  pushed
						pushedForPlay = true;
						someoneGrabPlayer = false;
						//  play pushed animation
						contextZombie.myAnimation.Play(contextZombie.pushedAnimation);
					}

				} else {
					someoneGrabPlayer = PushedButton.referenceButton.isGrabPlayer ();
				}

				if (pushedForPlay == true) {
					if (contextZombie.myAnimation.IsPlaying (contextZombie.pushedAnimation) == false) {
						iMove = true;
						attackingPlayer = false;
						colliderWithPlayer = false;
						grabPlayer = false;
						pushedForPlay = false;
						contextZombie.myRigidbody.mass = massOfZombie;
					} else {
						//  movimiento hacia atras del enemigo
						backMoveZombie ();
					}
				} else {

					// A new hit is decided only after the previous attack animation has ended.
					// While the zombie still touches the player it deals damage and swings again;
					// after contact is lost it deals damage only if the player is within
					// distanceToPlayerTakeDamage, then goes back to walking.
					if (contextZombie.myAnimation.IsPlaying (contextZombie.attackAnimation) == false) {
						if (colliderWithPlayer == true) {
							decLifePerson (contextZombie.damage);
							contextZombie.zombieControllerReference.InstantiateObject (contextZombie.playerTransform);
							contextZombie.myAnimation.Play (contextZombie.attackAnimation);
							contextZombie.damagePerson = true;
						} else {
							float distanceTarget = UtilsClass.euclidianDistance (contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
							if (distanceTarget <= contextZombie.distanceToPlayerTakeDamage) {
								decLifePerson (contextZombie.damage);
								contextZombie.damagePerson = true;
							}
							iMove = true;
							attackingPlayer = false;
							contextZombie.myRigidbody.mass = massOfZombie;
						}
					}
				}
			}
		} else if (stay == true) {

			// Idle wandering runs only when the zombie is visible or optimization is off, so
			// optimized off-camera zombies stand still.
			if (contextZombie.optimizeZombie == false || (contextZombie.optimizeZombie == true && contextZombie.visibleByCamera == true)) {
				if (stayMoving == true) {
					float distanceTarget = UtilsClass.euclidianDistance (contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z);
					// A wander step ends within 0.4 units of its target, and the idle timer then
					// starts counting again.
					if (0.4f > distanceTarget) {
						stayMoving = false;
					} else {

						updateTargetRotation ();
						// Clears the flag that updateTargetRotation just set, so iMove stays false
						// while wandering.
						iMove = false;
						moveZombie ();
						contextZombie.myAnimation .CrossFade (contextZombie.walkAnimation);
					}
				} else {
					// After timeToMoveOnStay seconds of idling, stayMoves picks a new random
					// wander target.
					if (timeRestantToStayMoving >= contextZombie.timeToMoveOnStay) {
						stayMoves ();
						contextZombie.myAnimation .Stop ();
						timeRestantToStayMoving = 0;
					} else {
						timeRestantToStayMoving += Time.deltaTime;
						contextZombie.myAnimation.Play (contextZombie.idleAnimation);
					}
				}
			}
			playStaySound ();
		} else {
			timeCountIdleSound = 0;
		}
	}

	public override void startZombie(ZombieContext context)
	{
		contextZombie = context;
		target = contextZombie.zombieTransform.position;
		// The normal mass is kept so that each exit from an attack can restore it after
		// massOnAttack was applied.
		massOfZombie = contextZombie.myRigidbody.mass;
		timePlayIdleSound += UnityEngine.Random.value * 7;

		// Claims one of the player's follow points; destroyZombie releases the same idDP.
		idDP = PlayerPrincipalReference.playerReferenceObject.randomizeIDPointZombieFollow ();
		playerPointFollow = PlayerPrincipalReference.playerReferenceObject.getPointZombieFollow (idDP);
		playerPointFollowDistance = PlayerPrincipalReference.playerReferenceObject.getDistancePointZombieFollow (idDP);
		
		minDistanceBound = 0.316229f;
		maxDistanceBound = 0.98488f;
		angleToDeviation = UnityEngine.Random.Range(90f, 120f);
	}

	public override void destroyZombie()
	{
		PlayerPrincipalReference.playerReferenceObject.releaseDP(idDP);

		// A zombie that dies while holding the player notifies PushedButton so the grab state
		// there can end.
		if (grabPlayer == true) {
			PushedButton.referenceButton.grabbedZombieDead();
		}
	}

	public override void collisionEnter(Collision obj)
	{
		if (obj.gameObject.tag == "Player") {
			// Contact with the player stops the body at once, and a zombie that is being pushed
			// back does not start a new attack.
			contextZombie.myRigidbody.velocity = Vector3.zero;

			if (pushedForPlay == false) {
				onCollisionEnterWithPlayer (obj);
			}
		}else if (obj.gameObject.tag == "Home") {
			//  posible positions
			wayPointTarget = target;
			// Houses turn the zombie back: a 180 degree turn gives the same reversed heading on
			// either side, and the point is placed 1.5 zombie widths beyond the obstacle's extent.
			target = generatePointForDeviationFromCollision (obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 180, 1.5f);
			
			updateTargetRotation();
		}else if (obj.gameObject.tag == "Enemy") {

			// The other body's mass is compared with massOnAttack, the mass an attacking zombie of
			// this behavior carries, using 0.2 as the margin; a true result makes this zombie step
			// aside by 55 degrees unless it is already detouring or attacking.
			bool compareMass = UtilsClass.comparisonFloatValues (obj.rigidbody.mass, contextZombie.massOnAttack, 0.2f);
			// Runs first and may already have set a 50 degree detour for a head-on meeting, in
			// which case the mass rule is skipped.
			bool  preventZombiesBugs = preventZombieBug (obj);
		
			if (preventZombiesBugs == false) {
				if (compareMass == true) {
                    if (deviationObject == false && attackingPlayer == false)
					{
						//  deviation of enemy
						wayPointTarget = target;
						target = generatePointForDeviationFromCollision (obj.collider, obj.contacts [0].point, contextZombie.zombieTransform.right, 55, 1.0f);

						updateTargetRotation ();
					}
				} 
			}

		}
		else if (obj.gameObject.tag == "Objetos" && attackingPlayer == false) {

			wayPointTarget = target;
			// Props force a 90 degree side step, except while the zombie is attacking.
			target = generatePointForDeviationFromCollision (obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 90, 1.5f);

			updateTargetRotation();
		}
	}

	public override void collisionExit(Collision obj)
	{
		if (obj.gameObject.tag == "Player") {
			// Losing contact makes the attack branch check distance instead of hitting again.
			colliderWithPlayer = false;
			// Contact timing for collisionStay restarts when the tracked object separates.
			if(lastOnStayObjectID == obj.gameObject.GetInstanceID())
				resetOnCollisionStay(0);
		}
		else if(lastOnStayObjectID == obj.gameObject.GetInstanceID())
			resetOnCollisionStay(0);
	}

	public override void triggerEnter(Collider obj)
	{
	}

	public override void triggerExit(Collider obj)
	{
	}

	void updateTargetRotation()
	{
		// Any target change marks the zombie as moving. The rotation itself is applied in the next
		// fixedUpdate, slowly while the zombie chases the player and four times faster otherwise.
		iMove = true;
		if (followingPlayer == true) {
			updateTarget (ROTATION_STATE.Smooth_Slow);
		} else {
			updateTarget (ROTATION_STATE.Smooth_Fast);
		}
	}

	void updateTargetRotationImmediately(){
		updateTarget (ROTATION_STATE.Immediatly);
	}

	void checkFollowPlayerAndPossibleCollision()
	{
		// Zombies that can't attack keep their current state, because this check returns before
		// doing anything.
		if (contextZombie.canAttackPlayer == false) {
			return;
		}

		Vector3 forward = UtilsClass.createForwardFromTwoVectors (contextZombie.rayCastExitPoint.position, contextZombie.playerTransform.position);
		float distanceToImpact = contextZombie.distanceToAttackPlayer;
		float distanceBetweenPlayerAndZombieSqrt = UtilsClass.euclidianDistance (contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);


		RaycastHit hit;
		// The ray is cast only when the player is within distanceToAttackPlayer horizontally, and
		// only that far, so anything the ray hits first blocks sight.
		if (distanceBetweenPlayerAndZombieSqrt <= distanceToImpact && Physics.Raycast (contextZombie.rayCastExitPoint.position, forward, out hit, distanceToImpact, contextZombie.layerMaskIgnoreRayCast)) {
        
			if (hit.transform.tag == "Player") {
				// The attack sound plays only on the check where the chase begins.
				if (followingPlayer == false) {
					playToAttackSound ();
				}
				followingPlayer = true;

				// The squared hit distance is compared with the follow point's distance: close
				// zombies go straight for the player, and the others head for their follow point
				// first.
				if ((hit.distance * hit.distance) <= playerPointFollowDistance) {
					followingPointPlayer = false;
				} else {
					followingPointPlayer = true;
					countTimeDistancePoint = 0;
				}

				stay = false;
				stayMoving = false;
				target = contextZombie.playerTransform.position;
                updateTargetRotation ();
            }
            else
            {
				// Something other than the player blocks the line, so the zombie drops back to
				// idling.
				followingPlayer = false;
				deviationObject = false;
				stay = true;
				iMove = false;
				stayMoving = false;
			}
		} else {
			// Player out of range or not hit: a moving zombie stops and idles, and an idle one is
			// left as it is.
			if (stay == false) {
				followingPlayer = false;
				stay = true;
				iMove = false;
				stayMoving = false;
			}
		}

		// Only moving zombies probe ahead, sweeping a sphere with the capsule's radius along the
		// heading; myCollider must be a CapsuleCollider or the cast throws.
		if (stay == false) {
			// detecta los posibles objetos con los que puede colisionar el zombie
			if (Physics.SphereCast (contextZombie.rayCastExitPoint.position, ((CapsuleCollider)contextZombie.myCollider).radius, contextZombie.zombieTransform.forward, out hit, contextZombie.distanceToValidateCollision)) {

				// Road blocks and houses ahead stop a zombie that is neither chasing nor
				// detouring.
				if (hit.transform.tag == "RoadBlock" && deviationObject == false && followingPlayer == false) {
					//  cancel the path
					followingPlayer = false;
					deviationObject = false;
					stay = true;
					iMove = false;
					stayMoving = false;
				}else if (hit.transform.tag == "Home" && deviationObject == false && followingPlayer == false) {
					//  cancel the path
					followingPlayer = false;
					deviationObject = false;
					stay = true;
					iMove = false;
					stayMoving = false;
				}else if (deviationObject == false && hit.transform.tag != "Player" 
				          && hit.transform.tag != "Enemy" && hit.transform.tag != "Home"
				          && hit.transform.tag != TagUtils.GameTags.OBJECT_ZOMBIE_NO_COLLIDER) {
					//  posible positions
					wayPointTarget = target;
					// Any other obstacle ahead, except players, zombies, houses and no-collider
					// objects, starts a 50 degree detour.
					target = generatePointForDeviationFromCollision (hit.collider, hit.point, contextZombie.zombieTransform.right, 50, 1.5f);
					
					updateTargetRotation ();
				}
			}
		}
	}
    
    Vector3 generatePointForDeviation(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection){

		float distanceWithPoint = (collisionPoint.x * rightDirection.x + collisionPoint.z * rightDirection.z);
		float distanceWithCenterBounds = (colliderObj.bounds.center.x * rightDirection.x + colliderObj.bounds.center.z * rightDirection.z);

		float distanceOfCenterBoundsToFar = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max) + contextZombie.myCollider.bounds.extents.x;
   
		float angleYToDeviation = 0;
		if(distanceWithPoint > distanceWithCenterBounds){
			angleYToDeviation = 90;
		}else{
			angleYToDeviation = -90;
		}

		var deviationToRad = (contextZombie.zombieTransform.rotation.eulerAngles.y + angleYToDeviation) * Mathf.Deg2Rad;
		float sin = Mathf.Cos (deviationToRad);
		float cos = Mathf.Sin (deviationToRad);

		Vector3 forwardDeviation = new Vector3 (cos, 0, sin);
		deviationObject = true;
		followingPlayer = false;

		distanceOfCenterBoundsToFar = verifiesDirectionHasCollision (forwardDeviation, distanceOfCenterBoundsToFar);
		return (forwardDeviation * distanceOfCenterBoundsToFar) + collisionPoint;
	}

	void onCollisionEnterWithPlayer(Collision obj)
	{
		// Random.value ranges over 0 to 1 inclusive, so this gives 0 to 15, and only 5 allows a
		// chance grab, roughly one contact in fifteen.
		int randomValue = (int) (UnityEngine.Random.value * 15);

		contextZombie.damagePerson = true;
		// The heavier mass makes the zombie harder to shove while it attacks; each of the three
		// exits from the attack restores massOfZombie.
		contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
		target = contextZombie.playerTransform.position;

		updateTargetRotationImmediately ();

		// A grab is tried on every contact for justGrab zombies and on a random 5 for canGrab
		// zombies. zombieGrabPlayer is only called when that first part holds, and the grab
		// happens only if it accepts.
		if ((contextZombie.justGrab == true && PushedButton.referenceButton.zombieGrabPlayer (contextZombie.countTouchesToPushedZombie, contextZombie.zombieTransform.position) == true) ||
			(contextZombie.canGrab == true && randomValue == 5 && PushedButton.referenceButton.zombieGrabPlayer (contextZombie.countTouchesToPushedZombie, contextZombie.zombieTransform.position) == true)) {

			contextZombie.myAnimation.CrossFade (contextZombie.grabAnimation);
			iMove = false;
			attackingPlayer = true;
			colliderWithPlayer = true;
			grabPlayer = true;
			pushedForPlay = false;

			// A grabbing zombie gets twice the attack mass.
			contextZombie.myRigidbody.mass = contextZombie.massOnAttack * 2;
		} else {
			contextZombie.myAnimation.CrossFade (contextZombie.attackAnimation);
			iMove = false;
			attackingPlayer = true;
			colliderWithPlayer = true;
			// Records whether the player is already grabbed, which lets later frames push this
			// zombie back when that grab ends.
			someoneGrabPlayer = PushedButton.referenceButton.isGrabPlayer ();
			pushedForPlay = false;

			if (contextZombie.iamAlive() == true) {
				grabPlayer = false;
			}
		}
	}

	void lookAtPosition(Vector3 positionLook)
	{
		contextZombie.zombieTransform.LookAt (positionLook);
		auxVector = contextZombie.zombieTransform.forward;
		auxVector.y = 0;
		contextZombie.zombieTransform.rotation = Quaternion.LookRotation (auxVector);
	}

	Quaternion lookAtPositionReturns(Vector3 positionLook)
	{
		contextZombie.zombieTransform.LookAt (positionLook);
		auxVector = contextZombie.zombieTransform.forward;
		auxVector.y = 0;

		return Quaternion.LookRotation (auxVector);
	}

	void decLifePerson(float damage)
	{
		// Damage and the hit sound happen only while damagePerson is set, which happens on contact
		// and in the attack branch.
		if (contextZombie.damagePerson == true) {
			CharacterLifeController.lifeCharacterReference.decLife (damage);
			playHitSound ();
		}
	}
    
    /// <summary>
    /// Builds a detour point beside an obstacle. The contact point and the bounds center are
    /// projected on the zombie's right vector, and the heading turns by +rotValue if the contact
    /// lies further right, else by -rotValue. The offset from the contact point is the clamped
    /// half-diagonal plus zombie width times diameter, cut short by verifiesDirectionHasCollision.
    /// Also sets deviationObject and clears followingPlayer.
    /// </summary>
    Vector3 generatePointForDeviationFromCollision(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection, float rotValue, float diameter){ 
		float distanceWithPoint = (collisionPoint.x * rightDirection.x + collisionPoint.z * rightDirection.z);
		float distanceWithCenterBounds = (colliderObj.bounds.center.x * rightDirection.x + colliderObj.bounds.center.z * rightDirection.z);
     
		float distanceOfCenterBoundsToFar = 0;
		float euclidianDistanceIgnoreY = UtilsClass.euclidianDistanceIgnoreY (colliderObj.bounds.center, colliderObj.bounds.max);
		// Example: a half-diagonal of 2.0 is clamped to 0.98488, and with a zombie 0.5 wide and
		// diameter 1.5 the distance is 0.98488 + 0.75 = 1.73488.
		if (euclidianDistanceIgnoreY < minDistanceBound) {
			distanceOfCenterBoundsToFar = minDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
		} else if(euclidianDistanceIgnoreY > maxDistanceBound){
			distanceOfCenterBoundsToFar = maxDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
		} else{
			distanceOfCenterBoundsToFar = euclidianDistanceIgnoreY + contextZombie.myCollider.bounds.size.x * diameter;
		}
         
		float angleYToDeviation = 0;
		if(distanceWithPoint > distanceWithCenterBounds){
			angleYToDeviation = rotValue;
		}else{
			angleYToDeviation = -rotValue;
		}
         
		var deviationToRad = (contextZombie.zombieTransform.rotation.eulerAngles.y + angleYToDeviation) * Mathf.Deg2Rad;
		// Yaw to XZ direction: x gets the sine and z the cosine of the angle, as Unity's forward
		// does, so yaw 0 plus 90 gives (1, 0, 0).
		float sin = Mathf.Cos (deviationToRad);
		float cos = Mathf.Sin (deviationToRad);

		Vector3 forwardDeviation = new Vector3 (cos, 0, sin);
		deviationObject = true;
        followingPlayer = false;

		distanceOfCenterBoundsToFar = verifiesDirectionHasCollision (forwardDeviation, distanceOfCenterBoundsToFar);
		return (forwardDeviation * distanceOfCenterBoundsToFar) + collisionPoint;
	}

	/// <summary>
	/// Turns the zombie to a random yaw, keeping pitch and roll, and sets a target
	/// distanceMoveOnStay ahead, or nearer if a raycast hits something first. The turn is requested
	/// immediately, and stayMoving makes the idle branch walk there.
	/// </summary>
	void stayMoves()
	{
		auxVector.x = contextZombie.zombieTransform.rotation.eulerAngles.x;
		auxVector.y = UnityEngine.Random.value * 360;
		auxVector.z = contextZombie.zombieTransform.rotation.eulerAngles.z;

		contextZombie.zombieTransform.rotation = Quaternion.Euler(auxVector);

		float distanceMoveToStay = verifiesDirectionHasCollision (contextZombie.zombieTransform.forward, contextZombie.distanceMoveOnStay);
		target = contextZombie.zombieTransform.position + contextZombie.zombieTransform.forward * distanceMoveToStay;

		updateTargetRotationImmediately ();
		iMove = false;
		stayMoving = true;
	}

	/// <summary>
	/// Returns how far to go along direction: the full distance when nothing is hit, else the
	/// distance from the zombie's position to the hit point. The ray starts at rayCastExitPoint and
	/// uses no layer mask. Example: distance 3 with a wall hit 1.2 from the zombie gives 1.2.
	/// </summary>
	float verifiesDirectionHasCollision(Vector3 direction, float distance)
	{
		RaycastHit hit;
		if (Physics.Raycast (contextZombie.rayCastExitPoint.position, direction, out hit, distance)) {
			return Vector3.Distance(contextZombie.zombieTransform.position, hit.point);
		}
		return distance;
	}

	void playToAttackSound()
	{
		getSoundSystem ().playAudio (ZombieSoundsManager.ZOMBIE_SOUND_TYPE.LOOK_PLAYER);
	}

	void playHitSound()
	{
		getSoundSystem().playAudio (ZombieSoundsManager.ZOMBIE_SOUND_TYPE.ATTACK);
	}

	void playStaySound()
	{
		getSoundSystem().playLoopAudio (ZombieSoundsManager.ZOMBIE_SOUND_TYPE.STAY);
	}

	/// <summary>
	/// Detects two bodies meeting head-on by how far their yaw difference is from 180. Yaws 10 and
	/// 185 give |175 - 180| = 5, and 350 and 170 give 0. At or under zombieBugRotVariation the
	/// zombie detours by 50 degrees and returns true, so collisionEnter skips its mass rule.
	/// </summary>
	bool preventZombieBug(Collision other){
	
		//  verifico si la rotacion son iguales y toman chocar
		bool state = false;
		float myRot = contextZombie.zombieTransform.rotation.eulerAngles.y;
		float otherRot = other.transform.rotation.eulerAngles.y;

		float variation = UtilsClass.Abs(UtilsClass.Abs (myRot - otherRot) - 180);
		if (variation <= contextZombie.zombieBugRotVariation) {
			wayPointTarget = target;
			target = generatePointForDeviationFromCollision (other.collider, other.contacts [0].point, contextZombie.zombieTransform.right, 50, 1.5f);
			updateTargetRotation ();
			state = true;
		}
		return state;
	}

    void smoothRotation(float toRotation, float speedRot){

		float from = contextZombie.zombieTransform.eulerAngles.y;
		toRotation = normalizeRotation (toRotation);
		
		float difToPercent = difRotations (from, toRotation);
		int path = minPathRotation (from, toRotation);
		
		//  calculate the deg to move
		float move = 30 * contextZombie.zombieSpeedRotation * Time.deltaTime * path * speedRot;
		float toDamp = normalizeRotation (from + move);
		float difFromDamp = difRotations (from, toDamp);
		if (difFromDamp >= difToPercent) {
			contextZombie.zombieTransform.rotation = Quaternion.Euler (new Vector3 (contextZombie.zombieTransform.eulerAngles.x, toRotation - 0.5f, contextZombie.zombieTransform.eulerAngles.z));
		} else {
			contextZombie.zombieTransform.rotation = Quaternion.Euler (new Vector3 (contextZombie.zombieTransform.eulerAngles.x, contextZombie.zombieTransform.eulerAngles.y + move, contextZombie.zombieTransform.eulerAngles.z));
		}
	}
    
    int minPathRotation(float from, float to){
		
		float best = 0;
		if (from > to) {
			best = (360f - from + to);
		} else {
			best = (to - from);
			
		}
		
		return (best > 180f) ? -1 : 1;
	}
	
	float difRotations(float from, float to){
		float dif = UtilsClass.Abs (from - to);
		if (dif > 180f) {
			dif = 360f - dif;
		}
		return dif;
	}
    
    float normalizeRotation(float rot){
		if (rot > 360f) {
			rot -= 360f;
		} else if (rot < 0f) {
			rot = 360f + rot;
		}
		return rot;
	}

	/// <summary>
	/// Detours out of a contact that lasts too long, timing one object at a time. The first
	/// relevant contact is recorded when none is tracked, and contacts with other objects are
	/// ignored meanwhile. Once the same object has touched for more than timeToColisionStay
	/// seconds, the zombie turns by angleToDeviation and tracking is cleared.
	/// </summary>
	public override void collisionStay(Collision obj, float callStepTime)
	{
		if (!attackingPlayer &&
		    (obj.gameObject.tag == "Enemy" || obj.gameObject.tag == "Player" ||
			 obj.gameObject.tag == "Objetos" || obj.gameObject.tag == "Home" ||
			 obj.gameObject.tag == "RoadBlock"))
		{
			if(lastOnStayObjectID == obj.gameObject.GetInstanceID())
			{
				if(Time.time - timeSameOnStayObjectID > ZombieContext.timeToColisionStay)
				{
					simpleDeviation(obj);
					resetOnCollisionStay(0);
				}
			}
			else if(lastOnStayObjectID == 0)
			{
				resetOnCollisionStay(obj.gameObject.GetInstanceID());
			}

		}
	}

	void resetOnCollisionStay(int newInstanceID)
	{
		lastOnStayObjectID = newInstanceID;
		timeSameOnStayObjectID = Time.time;
	}

	void simpleDeviation(Collision obj)
	{
		wayPointTarget = target;
		// Diameter 1 gives a smaller offset than the 1.5 used for most first contacts.
		target = generatePointForDeviationFromCollision (obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, angleToDeviation, 1);
		updateTargetRotation();
	}
}
