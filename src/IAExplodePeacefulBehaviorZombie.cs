/*
 * Drives one exploding zombie that idles and wanders until it sees the player, then chases and
 * detonates when close. Each updateZombie call first runs the proximity check, which can start the
 * self-destruct sequence; while that has not started, a throttled raycast decides between chasing
 * and staying, and then the zombie either walks toward `target` or runs the idle-wander cycle.
 * Collision callbacks and the forward sphere cast replace `target` with a deviation point beside
 * the obstacle. The deviation code also sets `deviationObject`, which the chase logic reads. The
 * explosion can finish either from the proximity path once the death animation ends, or from a
 * second destroyZombie call.
 */
using UnityEngine;


public class IAExplodePeacefulBehaviorZombie : IIABehaviorZombie
{
    private Vector3 wayPointTarget;

    /// <summary>
    /// Starts true, so a new zombie begins in the idle branch of updateZombie until
    /// checkFollowPlayerAndPossibleCollision sees the player.
    /// </summary>
    private bool stay = true;

    private bool iMove;

    private bool stayMoving;

    private float rotationPercent;

    private Vector3 lastForward;

    private Vector3 nextForward;

    /// <summary>
    /// Starts at float.MaxValue so that the first updateZombie call runs the player check at once
    /// instead of waiting a full timeShotRayCast interval.
    /// </summary>
    private float timeRestantToShotRayCast = float.MaxValue;

    private Vector3 auxVector;

    private Vector3 posTarget;

    private Quaternion to;

    private Quaternion from;

    private bool followingPlayer;

    private bool deviationObject;

    private bool attackingPlayer;

    /// <summary>
    /// The trigger radius is 1.2 and the damage radius is 1.3, both on the XZ plane. A player who
    /// steps up to 0.1 further away during the death animation is still hit.
    /// </summary>
    private float distanceToExplode = 1.2f;

    private float distanceToDamage = 1.3f;

    private float timeRestantToStayMoving;

    private bool selfDestruction;

    private bool iAmDead;

    /// <summary>
    /// This bound and maxDistanceBound are set in startZombie and clamp the obstacle half-size used
    /// for deviation radii.
    /// </summary>
    private float minDistanceBound;

    private float maxDistanceBound;

    private float angleToDeviation = 90.0f;

    /// <summary>
    /// Instance ID of the object currently tracked by collisionStay; 0 means no object is tracked.
    /// </summary>
    private int lastOnStayObjectID;

    /// <summary>
    /// Time.time at which tracking of lastOnStayObjectID began, so collisionStay can tell how long
    /// contact has lasted.
    /// </summary>
    private float timeSameOnStayObjectID;

    public override void updateZombie()
    {

        // Runs before the selfDestruction test so the proximity trigger and the delayed explosion
        // are processed every frame, even while movement logic is skipped.
        verifiesPlayerInArea();

        if (!selfDestruction)
        {

            // Throttles the raycast check: it runs, the timer resets to 0, and the following
            // frames add deltaTime until the timer reaches timeShotRayCast again.
            if (timeRestantToShotRayCast >= contextZombie.timeShotRayCast && !attackingPlayer)
            {
                checkFollowPlayerAndPossibleCollision();
                timeRestantToShotRayCast = 0.0f;
            }
            else
            {
                timeRestantToShotRayCast += Time.deltaTime;
            }

            if (iMove)
            {

                // While chasing, the target is re-read every frame, so the zombie tracks the
                // player's current position rather than where it was first seen.
                if (followingPlayer)
                {
                    target = contextZombie.playerTransform.position;
                }
                else if (deviationObject)
                {
                    // A deviation ends once the zombie is within marginObjectDeviation of the
                    // detour point, measured on X/Z only. The player check then runs again, and if
                    // it leaves the zombie idle, the frame returns before any move call.
                    if (contextZombie.marginObjectDeviation >= UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z))
                    {
                        deviationObject = false;
                        checkFollowPlayerAndPossibleCollision();
                        if (stay)
                        {
                            iMove = false;
                            return;
                        }
                    }
                }

                updateTargetRotation();
                moveZombie();
                if (contextZombie.visibleByCamera || !contextZombie.optimizeZombie)
                {
                    contextZombie.myAnimation.CrossFade(contextZombie.walkAnimation);
                }

            }
            else if (stay)
            {

                // Idle wandering and its animations run only for unoptimized zombies or optimized
                // ones the camera can see; the stay sound below plays either way.
                if (!contextZombie.optimizeZombie || (contextZombie.optimizeZombie && contextZombie.visibleByCamera))
                {

                    if (stayMoving)
                    {

                        // An idle walk counts as finished within 0.4 units of its random target on
                        // the XZ plane.
                        if (0.4f > UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z))
                        {
                            stayMoving = false;
                        }
                        else
                        {

                            updateTargetRotation();
                            // updateTargetRotation sets iMove to true. Clearing it here keeps the
                            // next frame in this idle branch rather than the chase/move branch.
                            iMove = false;
                            moveZombie();
                            contextZombie.myAnimation.CrossFade(contextZombie.walkAnimation);
                        }
                    }
                    else if (timeRestantToStayMoving >= contextZombie.timeToMoveOnStay)
                    {
                        stayMoves();
                        contextZombie.myAnimation.Stop();
                        timeRestantToStayMoving = 0.0f;
                    }
                    else
                    {

                        timeRestantToStayMoving += Time.deltaTime;
                        contextZombie.myAnimation.Play(contextZombie.idleAnimation);
                    }

                }

                playStaySound();
            }

        }
    }

    /// <summary>
    /// The zombie's initial target is its own position. The 90–120° random angle gives each
    /// instance its own turn for simpleDeviation.
    /// </summary>
    public override void startZombie(ZombieContext context)
    {
        contextZombie = context;
        target = contextZombie.zombieTransform.position;
        minDistanceBound = 0.316229f;
        maxDistanceBound = 0.98488f;
        angleToDeviation = Random.Range(90.0f, 120.0f);
    }

    public override void destroyZombie()
    {
        // The first call arms the explosion and marks the zombie dead; the heavier mass matches
        // the proximity trigger. A second call then performs the explosion below.
        if (!selfDestruction)
        {
            selfDestruction = true;
            iAmDead = true;
            contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
        }
        else
        {

            // iAmDead is already true here when the first call came through this method. It is
            // false when proximity started the sequence; in that case it is only set, which stops
            // verifiesPlayerInArea from running its own explosion.
            if (iAmDead)
            {

                contextZombie.damagePerson = true;
                contextZombie.zombieControllerReference.InstantiateObject(contextZombie.specialObjects[0], contextZombie.mouthPosition);
                SmoothFollowCSharp.reference.vibrate();



                // Damage uses the XZ distance against distanceToDamage, so height differences
                // between zombie and player are ignored.
                float distanceToPlayer = UtilsClass.euclidianDistanceIgnoreY(contextZombie.zombieTransform.position, contextZombie.playerTransform.position);
                if (distanceToPlayer <= distanceToDamage)
                {
                    decLifePerson(contextZombie.damage);
                    contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform);
                }

            }
            else
            {
                iAmDead = true;
            }
        }
    }

    public override void collisionEnter(Collision obj)
    {

        if (obj.gameObject.tag == "Home")
        {
            wayPointTarget = target;
            // A house gets a 180° turn and a 1.5× collider-width margin, which sends the zombie
            // back the way it came around the obstacle.
            target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 180.0f, 1.5f);
            updateTargetRotation();

        }
        else if (obj.gameObject.tag == "Enemy")
        {

            // Compares the other zombie's mass with massOnAttack using tolerance 0.2.
            // preventZombieBug is evaluated before the test and may already have set its own
            // detour, in which case no second one is made.
            bool pesado = UtilsClass.comparisonFloatValues(obj.rigidbody.mass, contextZombie.massOnAttack, 0.2f);
            bool isZombieBug = preventZombieBug(obj);

            if (!isZombieBug && pesado && !deviationObject && !attackingPlayer)
            {
                wayPointTarget = target;
                target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 55.0f, 1.0f);
                updateTargetRotation();
            }
        }
        else if (obj.gameObject.tag == "Objetos" && !attackingPlayer)
        {
            // Only while not attacking: ordinary objects get a 90° sidestep with a 1.5× margin.
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 90.0f, 1.5f);
            updateTargetRotation();
        }
    }

    public override void collisionExit(Collision obj)
    {
        // Only the object tracked by collisionStay clears the tracking; exits from other objects
        // leave it running.
        if (lastOnStayObjectID == obj.gameObject.GetInstanceID())
        {
            resetOnCollisionStay(0);
        }
    }

    public override void triggerEnter(Collider obj)
    {

    }

    public override void triggerExit(Collider obj)
    {

    }

    /// <summary>
    /// Chasing the player turns slowly, while detours and idle walks turn fast. Calling this also
    /// marks the zombie as moving.
    /// </summary>
    private void updateTargetRotation()
    {
        iMove = true;

        if (followingPlayer)
        {
            updateTarget(ROTATION_STATE.Smooth_Slow);
        }
        else
        {
            updateTarget(ROTATION_STATE.Smooth_Fast);
        }
    }

    private void updateTargetRotationImmediately()
    {
        updateTarget(ROTATION_STATE.Immediatly);
    }

    private void checkFollowPlayerAndPossibleCollision()
    {

        // Zombies that may not attack keep their current state untouched; no ray or sphere cast is
        // done.
        if (!contextZombie.canAttackPlayer)
        {
            return;
        }

        Vector3 forwardTorage = UtilsClass.createForwardFromTwoVectors(contextZombie.rayCastExitPoint.position, contextZombie.playerTransform.position);

        float distanceToAttackPlayerTorage = contextZombie.distanceToAttackPlayer;

        float distancePlayer = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x,
                                contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);

        RaycastHit hit;
        // The ray is cast only when the player is within distanceToAttackPlayer on the XZ plane.
        // The ray length is the same value, so nothing beyond that range can be hit.
        if ((distancePlayer <= distanceToAttackPlayerTorage) && Physics.Raycast(contextZombie.rayCastExitPoint.position, forwardTorage, out hit, distanceToAttackPlayerTorage, contextZombie.layerMaskIgnoreRayCast))
        {

            // Seeing the player while already on a detour changes nothing: the detour is finished
            // first, then the next check can start the chase.
            if (hit.transform.tag == "Player" && !deviationObject)
            {

                followingPlayer = true;
                deviationObject = false;
                stay = false;
                stayMoving = false;

                playToAttackSound();
                target = contextZombie.playerTransform.position;
                updateTargetRotation();

            }
            else if (hit.transform.tag != "Player")
            {
                followingPlayer = false;
                deviationObject = false;
                stay = true;
                iMove = false;
                stayMoving = false;
            }

        }
        else if (!stay)
        {
            followingPlayer = false;
            stay = true;
            iMove = false;
            stayMoving = false;
        }

        // The forward sphere cast uses the capsule radius, so myCollider must be a CapsuleCollider
        // or the cast throws an InvalidCastException. It runs only while the zombie is not idle.
        if (!stay && Physics.SphereCast(contextZombie.rayCastExitPoint.position, ((CapsuleCollider)contextZombie.myCollider).radius, contextZombie.zombieTransform.forward, out hit, contextZombie.distanceToValidateCollision))
        {

            // A roadblock ahead stops a wandering zombie, but one chasing the player skips this
            // case and falls through to the 50° detour below.
            if (hit.transform.tag == "RoadBlock" && !deviationObject && !followingPlayer)
            {
                followingPlayer = false;
                deviationObject = false;
                stay = true;
                iMove = false;
                stayMoving = false;
            }
            else if (hit.transform.tag == "Home" && !deviationObject && !followingPlayer)
            {
                followingPlayer = false;
                deviationObject = false;
                stay = true;
                iMove = false;
                stayMoving = false;
            }
            else if (!deviationObject && hit.transform.tag != "Player" && hit.transform.tag != "Enemy"
                     && hit.transform.tag != "Home" && hit.transform.tag != TagUtils.GameTags.OBJECT_ZOMBIE_NO_COLLIDER)
            {

                wayPointTarget = target;
                target = generatePointForDeviationFromCollision(hit.collider, hit.point, contextZombie.zombieTransform.right, 50.0f, 1.5f);
                updateTargetRotation();
            }
        }

    }

    private Vector3 generatePointForDeviation(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection)
    {

        // Projects the contact point and the obstacle's center onto the zombie's right vector on
        // the XZ plane; comparing the two shows which side of the center was hit.
        float PosPoint_CollisionRightDir = (collisionPoint.x * rightDirection.x) + (collisionPoint.z * rightDirection.z);
        float PosCenterCube_CollisionRightDir = (colliderObj.bounds.center.x * rightDirection.x) + (colliderObj.bounds.center.z * rightDirection.z);


        // The radius is the obstacle's XZ half-diagonal plus the zombie's own half-width, without
        // clamping, and the turn is fixed at ±90°.
        float radius = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max) + contextZombie.myCollider.bounds.extents.x;

        float rotValue = 0.0f;

        if (PosPoint_CollisionRightDir > PosCenterCube_CollisionRightDir)
        {
            rotValue = 90.0f;
        }
        else
        {
            rotValue = -90.0f;
        }

        float rand = (contextZombie.zombieTransform.rotation.eulerAngles.y + rotValue) * Mathf.Deg2Rad;
        float newX = Mathf.Cos(rand);
        float newZ = Mathf.Sin(rand);

        // Unity's yaw convention puts forward at (sin y, 0, cos y), so X takes the sine and Z the
        // cosine.
        Vector3 newPos = new Vector3(newZ, 0.0f, newX);

        deviationObject = true;
        followingPlayer = false;

        radius = verifiesDirectionHasCollision(newPos, radius);

        return (newPos * radius) + collisionPoint;
    }

    private void lookAtPosition(Vector3 positionLook)
    {
        // LookAt may tilt the transform toward a higher or lower point; zeroing the forward's Y
        // and rebuilding the rotation keeps only the yaw.
        contextZombie.zombieTransform.LookAt(positionLook);
        auxVector = contextZombie.zombieTransform.forward;
        auxVector.y = 0.0f;
        contextZombie.zombieTransform.rotation = Quaternion.LookRotation(auxVector);
    }

    private Quaternion lookAtPositionReturns(Vector3 positionLook)
    {
        // Unlike lookAtPosition, this leaves the transform as LookAt set it, possibly pitched, and
        // only returns the flattened rotation.
        contextZombie.zombieTransform.LookAt(positionLook);
        auxVector = contextZombie.zombieTransform.forward;
        auxVector.y = 0.0f;
        return Quaternion.LookRotation(auxVector);
    }

    private void decLifePerson(float damage)
    {
        // Both explosion paths set damagePerson to true before calling this, so the check blocks
        // damage only when the flag is false.
        if (contextZombie.damagePerson)
        {
            CharacterLifeController.lifeCharacterReference.decLifeInTime(damage, 0.4f);
        }
    }

    private Vector3 generatePointForDeviationFromCollision(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection, float rotValue, float diameter)
    {

        float PosPoint_CollisionRightDir = (collisionPoint.x * rightDirection.x) + (collisionPoint.z * rightDirection.z);
        float PosCenterCube_CollisionRightDir = (colliderObj.bounds.center.x * rightDirection.x) + (colliderObj.bounds.center.z * rightDirection.z);


        float radius = 0.0f;
        // Half the obstacle's XZ diagonal is clamped to [minDistanceBound, maxDistanceBound], then
        // the zombie's collider width times `diameter` is added. Example: half-diagonal 0.2 clamps
        // to 0.316229; with width 0.5 and diameter 1.5 the radius is 0.316229 + 0.75 = 1.066229.
        float distanceToCenter = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max);

        if (distanceToCenter < minDistanceBound)
        {
            radius = minDistanceBound + contextZombie.myCollider.bounds.size.x * (diameter);
        }
        else if (distanceToCenter > maxDistanceBound)
        {
            radius = maxDistanceBound + contextZombie.myCollider.bounds.size.x * (diameter);
        }
        else
        {
            radius = distanceToCenter + contextZombie.myCollider.bounds.size.x * (diameter);
        }

        float auxRotValue = 0.0f;

        // A hit to the right of the obstacle's center turns by +rotValue, otherwise by −rotValue.
        // Example: yaw 0, right side, rotValue 90 gives angle 90°, so newPos = (sin 90, 0, cos 90)
        // = (1, 0, 0), pointing along +X.
        if (PosPoint_CollisionRightDir > PosCenterCube_CollisionRightDir)
        {
            auxRotValue = rotValue;
        }
        else
        {
            auxRotValue = -rotValue;
        }

        float rand = (contextZombie.zombieTransform.rotation.eulerAngles.y + auxRotValue) * Mathf.Deg2Rad;
        float newX = Mathf.Cos(rand);
        float newZ = Mathf.Sin(rand);

        Vector3 newPos = new Vector3(newZ, 0.0f, newX);

        // Generating a detour also ends any chase; updateZombie clears deviationObject once the
        // point is reached.
        deviationObject = true;
        followingPlayer = false;

        // The radius is shortened to the first obstacle along the detour direction, and the result
        // is offset from the contact point, not from the zombie.
        radius = verifiesDirectionHasCollision(newPos, radius);
        return (newPos * radius) + collisionPoint;
    }

    private void stayMoves()
    {

        // Only the yaw is randomized (0–360°); pitch and roll are kept.
        auxVector.x = contextZombie.zombieTransform.rotation.eulerAngles.x;
        auxVector.y = Random.value * 360.0f;
        auxVector.z = contextZombie.zombieTransform.rotation.eulerAngles.z;
        contextZombie.zombieTransform.rotation = Quaternion.Euler(auxVector);

        float distanceMove = verifiesDirectionHasCollision(contextZombie.zombieTransform.forward, contextZombie.distanceMoveOnStay);

        target = contextZombie.zombieTransform.position + contextZombie.zombieTransform.forward * distanceMove;

        updateTargetRotationImmediately();
        // updateTargetRotationImmediately does not go through updateTargetRotation, and iMove is
        // cleared here. stayMoving makes the idle branch walk to the new target on later frames.
        iMove = false;
        stayMoving = true;
    }

    private float verifiesDirectionHasCollision(Vector3 direction, float distance)
    {
        RaycastHit hit;
        // The ray starts at rayCastExitPoint, but a hit returns the distance from the zombie's own
        // position to the hit point. With no hit, the requested distance comes back unchanged.
        if (Physics.Raycast(contextZombie.rayCastExitPoint.position, direction, out hit, distance))
        {
            return Vector3.Distance(contextZombie.zombieTransform.position, hit.point);
        }
        return distance;
    }

    private void verifiesPlayerInArea()
    {

        if (!selfDestruction)
        {

            float distanceToPlayer = UtilsClass.euclidianDistanceIgnoreY(contextZombie.zombieTransform.position, contextZombie.playerTransform.position);
            if (distanceToPlayer <= distanceToExplode)
            {
                selfDestruction = true;
                contextZombie.myAnimation.CrossFade(contextZombie.deadAnimations[0]);
                contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
            }
        }
        else
        {

            // The explosion waits until the death animation has stopped playing. It is skipped
            // when destroyZombie has already marked the zombie dead, so the explosion never runs
            // twice.
            if (!iAmDead && !contextZombie.myAnimation.IsPlaying(contextZombie.deadAnimations[0]))
            {
                contextZombie.damagePerson = true;
                contextZombie.zombieControllerReference.InstantiateObject(contextZombie.specialObjects[0], contextZombie.mouthPosition);
                SmoothFollowCSharp.reference.vibrate();

                float distanceToPlayer = UtilsClass.euclidianDistanceIgnoreY(contextZombie.zombieTransform.position, contextZombie.playerTransform.position);
                if (distanceToPlayer <= distanceToDamage)
                {
                    decLifePerson(contextZombie.damage);
                    contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform);
                }

                contextZombie.zombieControllerReference.selfDestruction();
            }
        }
    }

    private bool preventZombieBug(Collision other)
    {
        bool isZombieBug = false;

        float zombieY = contextZombie.zombieTransform.rotation.eulerAngles.y;
        float otherZombieY = other.transform.rotation.eulerAngles.y;

        // Measures how far the two zombies are from facing exactly opposite ways. Example: yaws 10
        // and 185 give |175 − 180| = 5, so they count as head-on when zombieBugRotVariation ≥ 5.
        float distAngle = UtilsClass.Abs(UtilsClass.Abs(zombieY - otherZombieY) - 180.0f);

        if (distAngle <= contextZombie.zombieBugRotVariation)
        {

            wayPointTarget = target;
            // The head-on case detours by 50° with a 1.5× margin, and the returned true stops
            // collisionEnter from adding a second detour.
            target = generatePointForDeviationFromCollision(other.collider, other.contacts[0].point, contextZombie.zombieTransform.right, 50.0f, 1.5f);
            updateTargetRotation();

            isZombieBug = true;
        }

        return isZombieBug;
    }

    private void smoothRotation(float toRotation, float speedRot)
    {

        float toRot = toRotation;

        float rotate;


        float fromRotation = contextZombie.zombieTransform.eulerAngles.y;
        toRot = normalizeRotation(toRot);

        // lastDifRot is the remaining shortest angle to the goal and pathRot its direction. The
        // step is zombieSpeedRotation × 30 × deltaTime × speedRot, signed by pathRot.
        float lastDifRot = difRotations(fromRotation, toRot);
        int pathRot = minPathRotation(fromRotation, toRot);

        rotate = contextZombie.zombieSpeedRotation * 30.0f * Time.deltaTime * pathRot * speedRot;

        float nextRotation = normalizeRotation(fromRotation + rotate);
        float newDifRot = difRotations(fromRotation, nextRotation);

        // newDifRot equals the step's size, so this branch runs when one step would reach or pass
        // the goal. Example: from 10 toward 12 with a 5° step snaps to 11.5 instead of
        // overshooting.
        if (newDifRot >= lastDifRot)
        {

            contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x, toRot - 0.5f, contextZombie.zombieTransform.eulerAngles.z));

        }
        else
        {

            contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x, contextZombie.zombieTransform.eulerAngles.y + rotate, contextZombie.zombieTransform.eulerAngles.z));

        }

    }

    private int minPathRotation(float from, float to)
    {

        float resultDif = 0.0f;

        // Computes the clockwise gap from `from` to `to`, wrapping through 360. Example: 350→10
        // gives 20, so +1; 10→350 gives 340, over 180, so −1.
        if (from > to)
        {
            resultDif = (360.0f - from) + to;
        }
        else
        {
            resultDif = to - from;
        }


        int rotPath;

        if (resultDif > 180.0f)
        {
            rotPath = -1;
        }
        else
        {
            rotPath = 1;
        }

        return rotPath;
    }

    private float difRotations(float from, float to)
    {

        float resultDif = UtilsClass.Abs(from - to);

        // Folds the difference to the shorter way around: 350 vs 10 gives 340, reported as 20.
        if (resultDif > 180.0f)
        {
            resultDif = 360.0f - resultDif;
        }

        return resultDif;
    }

    private float normalizeRotation(float rot)
    {

        // Only one turn is added or removed, so inputs within (−360, 720) end up in [0, 360];
        // exactly 360 is returned unchanged.
        if (rot > 360.0f)
        {
            rot -= 360.0f;
        }
        else if (rot < 0.0f)
        {
            rot = 360.0f + rot;
        }

        return rot;
    }

    private void playToAttackSound()
    {
        getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.LOOK_PLAYER);
    }

    private void playStaySound()
    {
        getSoundSystem().playLoopAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.STAY);
    }

    public override void collisionStay(Collision obj, float callStepTime)
    {

        if (!attackingPlayer)
        {
            // Only these tags are timed; contact with anything else never forces a sidestep.
            if (obj.gameObject.tag == "Enemy" || obj.gameObject.tag == "Player" || obj.gameObject.tag == "Objetos" ||
                obj.gameObject.tag == "Home" || obj.gameObject.tag == "RoadBlock")
            {
                if (lastOnStayObjectID == obj.gameObject.GetInstanceID())
                {

                    // Contact with the same object for longer than timeToColisionStay forces a
                    // sidestep. Tracking then resets to 0, so the next stay callback starts a
                    // fresh timer.
                    if (Time.time - timeSameOnStayObjectID > ZombieContext.timeToColisionStay)
                    {
                        simpleDeviation(obj);
                        resetOnCollisionStay(0);
                    }

                }
                else if (lastOnStayObjectID == 0)
                {
                    resetOnCollisionStay(obj.gameObject.GetInstanceID());
                }
            }
        }
    }

    private void resetOnCollisionStay(int newInstanceID)
    {
        lastOnStayObjectID = newInstanceID;
        timeSameOnStayObjectID = Time.time;
    }

    private void simpleDeviation(Collision obj)
    {
        wayPointTarget = target;
        // Uses this zombie's random 90–120° angle and a 1.0× margin, smaller than the 1.5× used
        // for houses and objects.
        target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, angleToDeviation, 1.0f);
        updateTargetRotation();
    }

}
