/*
 * Drives a boss zombie's movement, chasing, obstacle avoidance, timed roar and ground-punch attack
 * from a per-frame update. The zombie moves toward one shared `target` vector, which the waypoint
 * trigger, line-of-sight checks, collision handlers and deviation helpers each overwrite. A set of
 * boolean flags (`followingPlayer`, `deviationObject`, `movingToWaypoint`, `attackingPlayer`,
 * `iRoar`, `iMove`) selects which of these may change the target at a given moment. `startZombie`
 * must run before any other call, because every method reads `contextZombie`. Physics callbacks
 * feed obstacle and waypoint events into the same state that `updateZombie` reads each frame.
 */
using UnityEngine;

/// <summary>
/// Boss variant of the zombie behaviour; `target`, `contextZombie`, `updateTarget` and `moveZombie`
/// come from the base class.
/// </summary>
public class IABossBehaviorZombie : IIABehaviorZombie
{
    private Vector3 wayPointTarget = new Vector3();

    /// <summary>
    /// ID of the last waypoint trigger entered; -1 until the first one, and line-of-sight checks
    /// stay off until it changes.
    /// </summary>
    private int actualWayPointID = -1;
    /// <summary>
    /// Lets the movement branch of `updateZombie` run; `updateTargetRotation` sets it back to true,
    /// and the roar and the attack clear it.
    /// </summary>
    private bool iMove;

    private float rotationPercent;
    private Vector3 lastForward = new Vector3();
    private Vector3 nextForward = new Vector3();
    private Vector3 auxVector = new Vector3();
    private Vector3 posTarget = new Vector3();

    /// <summary>
    /// Seconds since the last line-of-sight check; starting at float.MaxValue makes the first
    /// eligible frame check at once.
    /// </summary>
    private float timeRestantToShotRayCast = float.MaxValue;

    private Quaternion to = new Quaternion();
    private Quaternion from = new Quaternion();


    /// <summary>
    /// Mode flags that decide who may overwrite `target`; the deviation helpers set
    /// `deviationObject` and clear `followingPlayer` as a side effect.
    /// </summary>
    private bool followingPlayer = false;
    private bool deviationObject = false;
    private bool movingToWaypoint = false;
    private bool attackingPlayer = false;
    /// <summary>
    /// True while the player is within `radiusPlayer` on the XZ plane; `verifiesPlayerInArea`
    /// recomputes it each frame except during a roar.
    /// </summary>
    private bool colliderWithPlayer = false;
    /// <summary>
    /// Rigidbody mass captured in `startZombie`, restored when an attack ends with the player out
    /// of range.
    /// </summary>
    private float massOfZombie = 0;


    /// <summary>
    /// Set on waypoint entry: once the current target is reached, `updateZombie` switches `target`
    /// to `posTarget`.
    /// </summary>
    private bool changeToPosWayPoint = false;
    private bool isEnterWayPoint = false;

    /// <summary>
    /// One-shot guards that stop the impact and the attack roar from firing on every frame of a
    /// single attack animation.
    /// </summary>
    private bool punchGround = false;
    private bool roarOnAttack = false;
    private bool iRoar = false;

    /// <summary>
    /// Roar period in seconds; `countTimeRoar` is reset to -5 after each roar, so later roars come
    /// every 30 seconds of accumulated time.
    /// </summary>
    private float timeToRoar = 25;
    private float countTimeRoar = 0;

    /// <summary>
    /// XZ distance at which the player counts as touching and an attack starts.
    /// </summary>
    private float radiusPlayer = 1;
    /// <summary>
    /// Turn angle used by `simpleDeviation`; `startZombie` picks it at random per zombie.
    /// </summary>
    private float angleToDeviation = 90f;

    /// <summary>
    /// Clamp range for an obstacle's centre-to-corner distance when deviation offsets are computed.
    /// </summary>
    private float minDistanceBound = 0;
    private float maxDistanceBound = 0;
    /// <summary>
    /// Instance ID of the obstacle being timed in `collisionStay`; 0 means none is tracked.
    /// </summary>
    private int lastOnStayObjectID = 0;
    private float timeSameOnStayObjectID = 0;

    public IABossBehaviorZombie() { }

    public override void updateZombie()
    {
        //gambiarra parar qebrar bug no Box2d
        contextZombie.zombieTransform.Translate(1, 0, 0);
        contextZombie.zombieTransform.Translate(-1, 0, 0);

        //Funcao que verifica se player esta no raio de ataque
        verifiesPlayerInArea();

        // Roar overrides everything: it interrupts movement and any attack, and the roar-end block
        // below decides what resumes.
        if (countTimeRoar >= timeToRoar)
        {
            contextZombie.myAnimation.CrossFade(contextZombie.specialAnimations[0]);
            contextZombie.myAudio.clip = contextZombie.sounds[0];
            contextZombie.myAudio.Play();
            iMove = false;
            attackingPlayer = false;
            iRoar = true;
            countTimeRoar = -5;
        }
        else
        {
            countTimeRoar += Time.deltaTime;
        }

        // Keeps the current target until the zombie is within `marginToHitTarget` of it on XZ,
        // then heads for the waypoint position computed on trigger entry.
        if (changeToPosWayPoint)
        {
            if (contextZombie.marginToHitTarget >= UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z))
            {
                target = posTarget;
                updateTargetRotation();
                deviationObject = false;
                movingToWaypoint = true;
                changeToPosWayPoint = false;

            }
        }


        // Throttled sight check: runs every `timeShotRayCast` seconds, but never during an attack
        // or roar, and not before a waypoint has been entered.
        if (timeRestantToShotRayCast >= contextZombie.timeShotRayCast && !attackingPlayer && !iRoar && actualWayPointID != -1)
        {
            checkFollowPlayerAndPossibleCollision();
            timeRestantToShotRayCast = 0;
        }
        else
        {
            timeRestantToShotRayCast += Time.deltaTime;
        }

        // Movement frame: choose the target for the current mode, then rotate and move.
        if (iMove && !attackingPlayer)
        {


            // Chasing re-reads the player's position each frame, so the target tracks a moving
            // player.
            if (followingPlayer)
            {
                target = contextZombie.playerTransform.position;
            }
            else if (deviationObject)
            {
                // Once the deviation point is within `marginObjectDeviation`, the mode is cleared
                // and re-evaluated; if the check chooses neither chasing nor another deviation,
                // the zombie returns to `posTarget`.
                if (contextZombie.marginObjectDeviation >= UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z))
                {
                    deviationObject = false;
                    checkFollowPlayerAndPossibleCollision();

                    if (!followingPlayer && !deviationObject)
                    {
                        target = posTarget;
                        updateTargetRotation();
                    }
                }
            }

            updateTargetRotation();
            moveZombie();
            contextZombie.myAnimation.CrossFade(contextZombie.walkAnimation);
        }
        else if (attackingPlayer)
        {

            // Attack progress as a percentage of the attack clip; for example, time 0.34 of length
            // 2.0 gives 17, the impact frame.
            float percent = (contextZombie.myAnimation[contextZombie.attackAnimation].time / contextZombie.myAnimation[contextZombie.attackAnimation].length) * 100;

            // Impact happens once per attack, at 17% of the clip.
            if (percent >= 17 && !punchGround)
            {
                if (colliderWithPlayer)
                {
                    decLifePerson(contextZombie.damage);
                    contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform);
                }
                else
                {
                    // Out of touch range, damage falls off linearly up to 3.2 units on XZ: at 1.6
                    // units the player takes half of `damage`, and at 3.2 or more takes none.
                    float dist = UtilsClass.euclidianDistanceIgnoreY(contextZombie.zombieTransform.position, contextZombie.playerTransform.position);

                    if (dist < 3.2f)
                    {
                        decLifePerson(contextZombie.damage * ((3.2f - dist) / 3.2f));
                        contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform);
                    }
                }

                // Camera shake, the two ground-punch effects at the mouth and the punch sound play
                // on every impact, hit or miss.
                SmoothFollowCSharp.reference.vibrate();
                punchGround = true;


                contextZombie.zombieControllerReference.InstantiateObject(contextZombie.specialObjects[0], contextZombie.mouthPosition);
                contextZombie.zombieControllerReference.InstantiateObject(contextZombie.specialObjects[1], contextZombie.mouthPosition);

                contextZombie.myAudio.clip = contextZombie.sounds[1];
                contextZombie.myAudio.Play();
            }

            // The second roar sound plays once, at 68% of the attack clip.
            if (percent >= 68 && !roarOnAttack)
            {
                contextZombie.myAudio.clip = contextZombie.sounds[0];
                contextZombie.myAudio.Play();
                roarOnAttack = true;
            }


            // When the clip ends, a player still in range starts a new attack at once; otherwise
            // walking resumes and the normal mass is restored.
            if (!contextZombie.myAnimation.IsPlaying(contextZombie.attackAnimation))
            {
                if (colliderWithPlayer)
                {
                    onCollisionEnterWithPlayer(null);
                }
                else
                {
                    iMove = true;
                    attackingPlayer = false;
                    contextZombie.myRigidbody.mass = massOfZombie;
                }
            }
        }


        // After the roar clip finishes, the zombie attacks if the player was last in range,
        // otherwise it walks again.
        if (iRoar && !contextZombie.myAnimation.IsPlaying(contextZombie.specialAnimations[0]))
        {

            if (colliderWithPlayer)
            {
                iRoar = false;
                onCollisionEnterWithPlayer(null);
            }
            else
            {
                iRoar = false;
                iMove = true;
            }

        }
    }



    /// <summary>
    /// Stores the shared context and starts with the target at the zombie's own position, so it
    /// does not move until something sets a new target.
    /// </summary>
    public override void startZombie(ZombieContext context)
    {
        contextZombie = context;
        target = contextZombie.zombieTransform.position;

        // The mass must be saved here, before any attack replaces it with `massOnAttack`.
        massOfZombie = contextZombie.myRigidbody.mass;

        minDistanceBound = 0.316229f;
        maxDistanceBound = 0.98488f;

        // Float Random.Range includes both ends, so each zombie turns between 90 and 120 degrees
        // when stuck.
        angleToDeviation = UnityEngine.Random.Range(90f, 120f);

    }

    public override void destroyZombie()
    {
    }










    //--------------------------- INICIO COLLISION AND TRIGGERS ------------------------------------------------

    public override void collisionEnter(Collision obj)
    {
        // Touching the player only stops the body; attacks start from the distance test in
        // `verifiesPlayerInArea`, not from this callback.
        if (obj.gameObject.tag == "Player")
        {
            contextZombie.myRigidbody.velocity = Vector3.zero;
        }
        else if (obj.gameObject.tag == "Home")
        {
            // Houses get a wide 180-degree turn away from the contact side, with 1.5 times the
            // zombie's width as clearance.
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 180, 1.5f);
            updateTargetRotation();
        }
        else if (obj.gameObject.tag == "Enemy")
        {
            // Compares the other body's mass with `massOnAttack` using a 0.2 tolerance;
            // `onCollisionEnterWithPlayer` sets that mass on an attacking zombie.
            bool comparison = UtilsClass.comparisonFloatValues(obj.rigidbody.mass, contextZombie.massOnAttack, 0.2f);
            bool preventation = false;

            //prevencao contra bug da inversao dos personagems (para qdo o zombie colidir de frente contra outro zombie)
            preventation = preventZombieBug(obj);

            // If `preventZombieBug` has already set a deviation for a head-on meeting, this
            // second, narrower 55-degree deviation is skipped.
            if (!preventation && comparison && !deviationObject && !attackingPlayer)
            {

                wayPointTarget = target;
                target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 55, 1f);
                updateTargetRotation();
            }


        }
        else if (obj.gameObject.tag == "Objetos" && !attackingPlayer)
        {
            // Generic objects give a 90-degree deviation, but only while not attacking, so a swing
            // is not cut short.
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 90, 1.5f);
            updateTargetRotation();
        }
    }

    /// <summary>
    /// Stops the stuck timer only when the tracked obstacle is the one leaving; other exits leave
    /// it running.
    /// </summary>
    public override void collisionExit(Collision obj)
    {
        if (lastOnStayObjectID == obj.gameObject.GetInstanceID())
        {
            resetOnCollisionStay(0);
        }
    }

    /// <summary>
    /// Entering a waypoint records its ID, read from the parent object's `WayPointContext`, and
    /// precomputes the next position toward the player's last waypoint. The switch to that position
    /// waits until the current target is reached.
    /// </summary>
    public override void triggerEnter(Collider obj)
    {
        if (obj.tag == "WayPoint")
        {
            var logWaypoint = obj.transform.parent.gameObject.GetComponent<WayPointContext>();

            actualWayPointID = logWaypoint.getID();
            posTarget = TracePathWayPoint.TPWPInstance.GetTargetZombieMovementWithoutVariation(actualWayPointID, PlayerWayPoint.PlayerWaypointReference.getLastWayPoint(), contextZombie.zombieTransform.position);

            movingToWaypoint = true;
            changeToPosWayPoint = true;
            isEnterWayPoint = true;
        }
    }

    public override void triggerExit(Collider obj)
    {
        if (obj.tag == "WayPoint")
        {
            isEnterWayPoint = false;
        }
    }

    //----------------------------- FIM COLLISION TRIGGERS ----------------------------------------



















    private void updateTargetRotation()
    {
        // Any target refresh also re-enables movement; chasing the player turns slowly, other
        // targets turn fast.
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

    //Chama funcao que faz Raycast em direcao ao player para ver se player esta numa area visivel pelo raycast ou nao
    private void checkFollowPlayerAndPossibleCollision()
    {

        // Direction from the ray origin to the player; the ray runs only when the player is within
        // `distanceToAttackPlayer` on XZ.
        Vector3 forward = UtilsClass.createForwardFromTwoVectors(contextZombie.rayCastExitPoint.position, PlayerPrincipalReference.PlayerTransformReference.position);
        float distance = contextZombie.distanceToAttackPlayer;
        float distZombiePlayer = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);

        RaycastHit hit;

        if (distZombiePlayer <= distance &&
            Physics.Raycast(contextZombie.rayCastExitPoint.position, forward, out hit, distance, contextZombie.layerMaskIgnoreRayCast))
        {
            // The player is chased only when the ray's first hit is the player and no deviation is
            // in progress.
            if (hit.transform.tag == "Player" && !deviationObject)
            {
                followingPlayer = true;
                deviationObject = false;
                movingToWaypoint = false;
                target = contextZombie.playerTransform.position;

                updateTargetRotation();
            }
            else
            {
                // Blocked or out-of-range sight leads to a waypoint route, unless the zombie is
                // already deviating or on one.
                if (!deviationObject && !movingToWaypoint)
                {
                    getNewWayPointbetweenZombiePlayer();
                    followingPlayer = false;
                    movingToWaypoint = true;
                }
            }

        }
        else
        {
            if (!deviationObject && !movingToWaypoint)
            {
                getNewWayPointbetweenZombiePlayer();
                followingPlayer = false;
                movingToWaypoint = true;
            }
        }


        // Probe for obstacles straight ahead, with 30% of the capsule radius; `myCollider` must be
        // a CapsuleCollider or the cast throws InvalidCastException.
        if (Physics.SphereCast(contextZombie.rayCastExitPoint.position, ((CapsuleCollider)contextZombie.myCollider).radius * 0.3f, contextZombie.zombieTransform.forward, out hit, contextZombie.distanceToValidateCollision))
        {
            // Road blocks and houses ahead trigger rerouting only when the zombie is idle in all
            // three modes.
            if (hit.transform.tag == "RoadBlock" && !deviationObject && !movingToWaypoint && !followingPlayer)
            {
                getNewWayPointbetweenZombiePlayer();
                followingPlayer = false;
                movingToWaypoint = true;
                deviationObject = false;
            }
            else if (hit.transform.tag == "Home" && !deviationObject && !movingToWaypoint && !followingPlayer)
            {
                getNewWayPointbetweenZombiePlayer();
                followingPlayer = false;
                movingToWaypoint = true;
                deviationObject = false;
            }
            else
            {
                // Any other obstacle that is not the player, an enemy or a house gets a 50-degree
                // sidestep, unless a deviation is already in progress.
                if (!deviationObject && hit.transform.tag != "Player" && hit.transform.tag != "Enemy" && hit.transform.tag != "Home")
                {
                    wayPointTarget = target;
                    target = generatePointForDeviationFromCollision(hit.collider, hit.point, contextZombie.zombieTransform.right, 50, 1.5f);
                    updateTargetRotation();
                }
            }
        }
    }

    private Vector3 generatePointForDeviation(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection)
    {
        float dotP = collisionPoint.x * rightDirection.x + collisionPoint.z * rightDirection.z;
        float dotZ = colliderObj.bounds.center.x * rightDirection.x + colliderObj.bounds.center.z * rightDirection.z;
        float distanceToAdd = 0;

        float dist = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max);

        if (dist < minDistanceBound)
        {
            distanceToAdd = minDistanceBound + contextZombie.myCollider.bounds.extents.x;
        }
        else if (dist > maxDistanceBound)
        {
            distanceToAdd = maxDistanceBound + contextZombie.myCollider.bounds.extents.x;
        }
        else
        {
            distanceToAdd = dist + contextZombie.myCollider.bounds.extents.x;
        }

        float rotationDeviation = 0;
        if (dotP > dotZ)
        {
            rotationDeviation = 90;
        }
        else
        {
            rotationDeviation = -90;
        }

        float angle = (contextZombie.zombieTransform.rotation.eulerAngles.y + rotationDeviation) * Mathf.Deg2Rad;
        float forwardX = Mathf.Cos(angle);
        float forwardZ = Mathf.Sin(angle);
        Vector3 forward = new Vector3(forwardZ, 0, forwardX);

        deviationObject = true;
        followingPlayer = false;

        distanceToAdd = verifiesDirectionHasCollision(forward, distanceToAdd);



        return ((forward * distanceToAdd) + collisionPoint);
    }

    /// <summary>
    /// Replaces `target` with a point from TracePathWayPoint between the zombie's waypoint and the
    /// player's last waypoint, and checks whether a straight path to it is clear.
    /// </summary>
    private void getNewWayPointbetweenZombiePlayer()
    {
        target = TracePathWayPoint.TPWPInstance.GetMedianTargetPlayerAndZombie(actualWayPointID, PlayerWayPoint.PlayerWaypointReference.getLastWayPoint(), contextZombie.zombieTransform.position);
        movingToWaypoint = true;
        followingPlayer = false;

        Vector3 forward = UtilsClass.createForwardFromTwoVectors(contextZombie.rayCastExitPoint.position, target);
        float distance = Vector3.Distance(contextZombie.rayCastExitPoint.position, target);

        RaycastHit hit;
        // If anything other than the player blocks the path to that point, the target is
        // recomputed with the zombie's own waypoint given as both ends.
        if (Physics.Raycast(contextZombie.rayCastExitPoint.position, forward, out hit, distance, contextZombie.layerMaskIgnoreRayCast))
        {
            if (!hit.transform.tag.Equals("Player"))
            {
                target = TracePathWayPoint.TPWPInstance.GetMedianTargetPlayerAndZombie(actualWayPointID, actualWayPointID, contextZombie.zombieTransform.position);
            }
        }
        movingToWaypoint = true;
        followingPlayer = false;

        updateTargetRotation();

    }


    //Chamada para parar movimento do zombie qnd encontrar o Player
    private void onCollisionEnterWithPlayer(Collider obj)
    {

        // Runs every frame while the player is in range; the animation check stops it from
        // restarting an attack that is still playing.
        colliderWithPlayer = true;

        if (!contextZombie.myAnimation.IsPlaying(contextZombie.attackAnimation))
        {

            contextZombie.damagePerson = true;
            // The heavier attack mass is what the enemy collision branch checks for;
            // `damagePerson` must be true here, or `decLifePerson` deals nothing.
            contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
            contextZombie.myAnimation.CrossFade(contextZombie.attackAnimation);
            updateTargetRotationImmediately();

            iMove = false;
            attackingPlayer = true;

            punchGround = false;
            roarOnAttack = false;
        }
    }


    private void lookAtPosition(Vector3 positionLook)
    {
        contextZombie.zombieTransform.LookAt(positionLook);
        auxVector = contextZombie.zombieTransform.forward;
        auxVector.y = 0;
        contextZombie.zombieTransform.rotation = Quaternion.LookRotation(auxVector);
    }

    private Quaternion lookAtPositionReturns(Vector3 positionLook)
    {
        contextZombie.zombieTransform.LookAt(positionLook);
        auxVector = contextZombie.zombieTransform.forward;
        auxVector.y = 0;
        return Quaternion.LookRotation(auxVector);
    }

    //metodo para controlar dano ao personagem
    private void decLifePerson(float damage)
    {
        // Damage reaches the shared character life controller only while the context flag allows
        // it.
        if (contextZombie.damagePerson)
        {
            CharacterLifeController.lifeCharacterReference.decLife(damage);
        }
    }

    /// <summary>
    /// Picks a sidestep point beside an obstacle: it turns the zombie's heading by `rotValue`
    /// degrees away from the side hit, then moves out from the contact point by the obstacle size
    /// plus clearance.
    /// </summary>
    private Vector3 generatePointForDeviationFromCollision(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection, float rotValue, float diameter)
    {
        // The contact point and the obstacle centre are projected onto the zombie's right axis; a
        // contact to the right of the centre gives a positive turn, otherwise a negative one.
        float dotP = collisionPoint.x * rightDirection.x + collisionPoint.z * rightDirection.z;
        float dotZ = colliderObj.bounds.center.x * rightDirection.x + colliderObj.bounds.center.z * rightDirection.z;
        float distanceToAdd = 0;


        // The obstacle's centre-to-corner distance on XZ is clamped to
        // `minDistanceBound`..`maxDistanceBound`, then the zombie's width times `diameter` is
        // added as clearance.
        float dist = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max);

        if (dist < minDistanceBound)
        {

            distanceToAdd = minDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;

        }
        else if (dist > maxDistanceBound)
        {
            distanceToAdd = maxDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
        }
        else
        {
            distanceToAdd = dist + contextZombie.myCollider.bounds.size.x * diameter;
        }

        float rotationDeviation = 0;
        if (dotP > dotZ)
        {
            rotationDeviation = rotValue;
        }
        else
        {
            rotationDeviation = -rotValue;
        }

        // The deviation angle is added to the current yaw; at yaw 0 with `rotValue` 90 the result
        // is 90 degrees.
        float angle = (contextZombie.zombieTransform.rotation.eulerAngles.y + rotationDeviation) * Mathf.Deg2Rad;
        float forwardX = Mathf.Cos(angle);
        float forwardZ = Mathf.Sin(angle);
        // (sin, 0, cos) of the yaw is Unity's forward direction for that angle, so a yaw of 90
        // gives (1, 0, 0), the world +X direction.
        Vector3 forward = new Vector3(forwardZ, 0, forwardX);


        // These flag changes happen inside the helper, so every caller enters deviation mode and
        // stops chasing just by asking for a point.
        deviationObject = true;
        followingPlayer = false;

        // The offset is shortened when a ray along the new direction hits something first.
        distanceToAdd = verifiesDirectionHasCollision(forward, distanceToAdd);

        return ((forward * distanceToAdd) + collisionPoint);
    }

    //Verifica se a direcao tomada pelo algoritmo de desvio nao incide de encontro com outro obstaculo
    //caso o novo waypoint de desvio ainda colida, este modifica sua distancia com relacao a posicao do zombie
    //podendo aumentar ou diminuir

    private float verifiesDirectionHasCollision(Vector3 direction, float distance)
    {
        // On a hit, the length returned is measured from the zombie's position, not from the ray
        // origin, and the caller adds it to the contact point.
        RaycastHit hit;

        if (Physics.Raycast(contextZombie.rayCastExitPoint.position, direction, out hit, distance))
        {

            return Vector3.Distance(contextZombie.zombieTransform.position, hit.point);
        }

        return distance;
    }

    /// <summary>
    /// Recomputes whether the player is within touch range and starts an attack if so; during a
    /// roar the previous result is kept.
    /// </summary>
    private void verifiesPlayerInArea()
    {
        if (!iRoar)
        {
            float dist = UtilsClass.euclidianDistanceIgnoreY(contextZombie.zombieTransform.position, contextZombie.playerTransform.position);

            if (dist <= radiusPlayer)
            {
                onCollisionEnterWithPlayer(null);
            }
            else
            {
                colliderWithPlayer = false;
            }
        }
    }

    //Faz o check da rotacao dos zombies para os caso em que os zombies colidam de frente um contra o outro
    private bool preventZombieBug(Collision other)
    {
        // Detects two zombies meeting nearly head-on and, if they do, sidesteps by 50 degrees; it
        // returns true so the caller skips its own deviation.
        bool cancellPreventation = false;

        //verifica a angulacao de rotacao da parte de dentro do zombie
        float angleOurObject = contextZombie.zombieTransform.rotation.eulerAngles.y;
        float angleOtherObject = other.transform.rotation.eulerAngles.y;


        // Measures how far the two yaws are from being opposite: 10 and 185 give |175 - 180| = 5,
        // and 350 and 170 give 0.
        float angleResult = UtilsClass.Abs(UtilsClass.Abs(angleOurObject - angleOtherObject) - 180f);

        // At or below `zombieBugRotVariation` degrees from opposite, the meeting counts as
        // head-on.
        if (angleResult <= contextZombie.zombieBugRotVariation)
        {
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(other.collider, other.contacts[0].point, contextZombie.zombieTransform.right, 50, 1.5f);
            updateTargetRotation();
            cancellPreventation = true;
        }

        return cancellPreventation;
    }

    private void smoothRotation(float toRotation, float speedRot)
    {
        float from = contextZombie.zombieTransform.eulerAngles.y;
        toRotation = normalizeRotation(toRotation);

        float difRotOriginal = difRotations(from, toRotation);
        int direction = minPathRotation(from, toRotation);

        float stepRot = 30 * contextZombie.zombieSpeedRotation * Time.deltaTime * direction * speedRot;
        float auxRot = normalizeRotation(from + stepRot);

        float difRotAux = difRotations(from, auxRot);

        if (difRotAux >= difRotOriginal)
        {
            contextZombie.zombieTransform.rotation = Quaternion.Euler(
                new Vector3(contextZombie.zombieTransform.eulerAngles.x,
                toRotation - 0.5f,
                contextZombie.zombieTransform.eulerAngles.z));
        }
        else
        {
            contextZombie.zombieTransform.rotation = Quaternion.Euler(
                new Vector3(contextZombie.zombieTransform.eulerAngles.x,
                contextZombie.zombieTransform.eulerAngles.y + stepRot,
                contextZombie.zombieTransform.eulerAngles.z));
        }
    }

    private int minPathRotation(float from, float to)
    {
        float angle = 0;

        if (from > to)
        {
            angle = 360 - from + to;
        }
        else
        {
            angle = to - from;
        }

        int factor;
        if (angle > 180)
        {
            factor = -1;
        }
        else
        {
            factor = 1;
        }

        return factor;
    }

    private float difRotations(float from, float to)
    {
        float angle = UtilsClass.Abs(from - to);
        if (angle > 180)
        {
            angle = 360 - angle;
        }
        return angle;
    }

    private float normalizeRotation(float rot)
    {
        if (rot > 360)
        {
            rot = rot - 360;
        }
        else if (rot < 0)
        {
            rot = 360 + rot;
        }
        return rot;
    }

    /// <summary>
    /// Times how long the zombie keeps touching one obstacle and forces a sidestep once that time
    /// exceeds `ZombieContext.timeToColisionStay`; it is off during attacks.
    /// </summary>
    public override void collisionStay(Collision obj, float callStepTime)
    {
        if (!attackingPlayer)
        {
            if (obj.gameObject.tag == "Objetos" || obj.gameObject.tag == "Home" || obj.gameObject.tag == "RoadBlock")
            {

                // Only the tracked obstacle is timed; contact with a second obstacle is ignored
                // until the tracked one is released.
                if (lastOnStayObjectID == obj.gameObject.GetInstanceID())
                {
                    if (Time.time - timeSameOnStayObjectID > ZombieContext.timeToColisionStay)
                    {
                        simpleDeviation(obj);
                        resetOnCollisionStay(0);
                    }
                }
                else if (lastOnStayObjectID == 0)
                {                    
                    // No obstacle tracked yet, so this one becomes tracked and its start time is
                    // recorded.
                    resetOnCollisionStay(obj.gameObject.GetInstanceID());
                }
            }
        }
    }
    /// <summary>
    /// Sets the tracked obstacle, where 0 means none, and restarts the timer from the current time.
    /// </summary>
    private void resetOnCollisionStay(int newInstanceID)
    {
        lastOnStayObjectID = newInstanceID;
        timeSameOnStayObjectID = Time.time;
    }

    /// <summary>
    /// Sidestep used when stuck: it turns by this zombie's random `angleToDeviation` and keeps only
    /// the zombie's own width as clearance.
    /// </summary>
    private void simpleDeviation(Collision obj)
    {
        wayPointTarget = target;
        target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, angleToDeviation, 1);
        updateTargetRotation();
    }
}
