/*
 * Runs a zombie's defensive-mode behaviour as a per-frame state machine held in boolean flags.
 * updateZombie picks a movement target in priority order: an access point, a path target inside a
 * defensive waypoint area, the player or a follow point near them, or a detour point. It then
 * rotates, moves and animates, or runs the block-attack or player-attack/grab branches instead.
 * Collision and trigger callbacks change those flags: entering a DefensiveWayPoint trigger loads a
 * path, touching the player or a DynamicBlock starts an attack, and other obstacles produce detour
 * targets. startZombie must run first, because it stores the context and the rigidbody mass that
 * every attack branch later restores.
 */
using UnityEngine;
public class IADefensiveModeBehaviorZombie : IIABehaviorZombie
{

    /// <summary>
    /// Stays -1 until the first DefensiveWayPoint trigger sets it, and updateZombie skips its
    /// periodic player raycast while it is -1.
    /// </summary>
    private int actualWayPointID = -1;
    private int idPath = -1;
    private Vector3 wayPointTarget;
    private bool iMove;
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
    private bool blockCollisions;
    /// <summary>
    /// Cleared in triggerExit and never set back, so a zombie can enter a defensive waypoint area
    /// at most once.
    /// </summary>
    private bool canEnterDefensiveWP = true;

    private BarrierController collisionBlock;
    private Vector3 acessPoint;
    private Vector3 returnPoint;
    private bool followAcessPoint;
    /// <summary>
    /// Set true only when a followBlock leg ends in updateZombie; until then the periodic raycast
    /// does not run, and deviationObjectBehavior returns to the path target instead of the access
    /// point.
    /// </summary>
    private bool iCanCheck;
    private bool followReturnPoint;
    private WayPointDefensiveMode wayPoint;
    private bool changePath;
    private bool insideWPArea;
    /// <summary>
    /// Starts at float.MaxValue, so the first frame on which a raycast is allowed fires it at once
    /// instead of waiting timeShotRayCast seconds.
    /// </summary>
    private float timeRestantToShotRayCast = float.MaxValue;
    /// <summary>
    /// Rigidbody mass captured in startZombie; attacks raise the mass to massOnAttack (or double
    /// that while grabbing), and every attack exit writes this value back.
    /// </summary>
    private float massOfZombie;
    /// <summary>
    /// Seconds between the distance checks that decide when to stop aiming at playerPointFollow and
    /// aim at the player directly.
    /// </summary>
    private float timeToCalculateDistancePoint = 0.4f;
    private bool isEnterWayPoint;

    /// <summary>
    /// Detour angle in degrees used by simpleDeviation when the zombie is stuck against an object;
    /// startZombie re-rolls it between 90 and 120.
    /// </summary>
    private float angleToDeviation = 90;
    /// <summary>
    /// Both are set by ignoreCollisionObject, so the next triggerEnter and the next triggerExit are
    /// each swallowed once instead of being handled.
    /// </summary>
    private bool ignoreCollisionEnter = false;
    private bool ignoreCollisionExit = false;

    /// <summary>
    /// Point near the player reserved through idDP; chasing aims here first until the zombie gets
    /// close to the player.
    /// </summary>
    private Transform playerPointFollow;
    private float playerPointFollowDistance;
    private bool followingPointPlayer;
    private float countTimeDistancePoint;
    private int idDP;
    private float minDistanceBound;
    private float maxDistanceBound;

    /// <summary>
    /// Instance ID of the object collisionStay is timing; 0 means nothing is tracked, and
    /// timeSameOnStayObjectID holds when tracking started.
    /// </summary>
    private int lastOnStayObjectID;
    private float timeSameOnStayObjectID;

    /// <summary>
    /// Called every frame. Movement is blocked while attacking a block or the player, and within
    /// movement the if-chain order gives the access point priority over the path target, then the
    /// player, then a detour.
    /// </summary>
    public override void updateZombie()
    {
        if (iCanCheck)
        {

            // The raycast runs at most once per timeShotRayCast seconds, only when not attacking
            // the player and only after a waypoint was entered.
            if (timeRestantToShotRayCast >= contextZombie.timeShotRayCast && !attackingPlayer && actualWayPointID != -1)
            {
                checkFollowPlayerAndPossibleCollision();
                timeRestantToShotRayCast = 0;
            }
            else
            {
                timeRestantToShotRayCast += Time.deltaTime;
            }
        }

        

        if (iMove && !attackingPlayer && !attackingBlock)
        {
            if (followAcessPoint && !followingPlayer)
            {
                // The target is kept at the zombie's own height, and arrival is judged on the
                // horizontal distance only.
                acessPoint.y = contextZombie.zombieTransform.position.y;
                target = acessPoint;
                followingPlayer = false;
                float distance = UtilsClass.euclidianDistance(acessPoint.x, contextZombie.zombieTransform.position.x,
                  acessPoint.z, contextZombie.zombieTransform.position.z);
                // An arrival radius of 0.09 ends the access-point leg; an immediate raycast then
                // decides whether to chase the player.
                if (distance <= 0.09f)
                {
                    followAcessPoint = false;
                    checkFollowPlayerAndPossibleCollision();
                }
            }
            else if (followBlock && !followingPlayer)
            {


                target.y = contextZombie.zombieTransform.position.y;
                float distance = UtilsClass.euclidianDistance(target.x, contextZombie.zombieTransform.position.x,
                  target.z, contextZombie.zombieTransform.position.z);
                // Leaving the area or getting within 0.03 of the path target ends this leg:
                // frontier collisions are restored, DynamicBlock contacts become obstacles to
                // avoid rather than attack, and periodic checks are turned on.
                // ignoreCollisionObject also arms the flags that swallow the next trigger
                // callbacks.
                if ((!insideWPArea || distance <= 0.03f))
                {
                    checkFollowPlayerAndPossibleCollision();
                    ignoreCollisionObject(false);
                    blockCollisions = true;
                    iCanCheck = true;

                    if (followingPlayer)
                    {
                        followBlock = false;
                    }
                    else
                    {
                        target = acessPoint;
                        followAcessPoint = true;
                        followBlock = false;
                    }
                }

            }
            else if (followingPlayer)
            {

                // The follow point is kept until the zombie is closer to the player than
                // playerPointFollowDistance + 0.09, checked every timeToCalculateDistancePoint
                // seconds; with a follow distance of 1.5 the switch happens once the gap drops
                // below 1.59.
                if (followingPointPlayer)
                {
                    target = playerPointFollow.position;
                    if (countTimeDistancePoint >= timeToCalculateDistancePoint)
                    {
                        float distance = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x,
                           contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
                        if (distance < playerPointFollowDistance + 0.09f)
                        {
                            followingPointPlayer = false;
                        }
                        countTimeDistancePoint = 0;
                    }
                    else
                    {
                        countTimeDistancePoint += Time.deltaTime;
                    }

                }
                else
                {
                    target = contextZombie.playerTransform.position;
                }
            }
            else if (deviationObject)
            {
                deviationObjectBehavior();
            }

            // These run every frame while moving, after the branch above has settled target, so
            // the rotation and movement use this frame's target.
            playStaySound();
            updateTargetRotation();
            moveZombie();

            // The walk animation is skipped for optimized zombies that the camera cannot see.
            if (contextZombie.visibleByCamera || !contextZombie.optimizeZombie)
            {
                contextZombie.myAnimation.CrossFade(contextZombie.walkAnimation);
            }


        }
        else if (attackingBlock)
        {
            // Nothing happens until the attack animation finishes, so the block takes at most one
            // hit per animation cycle.
            if (!contextZombie.myAnimation.IsPlaying(contextZombie.attackAnimation))
            {
                if (colliderWithBlock)
                {
                    if (contextZombie.damagePerson)
                    {
                        // decLife's result becomes colliderWithBlock, so a false return ends the
                        // attack in the block just below.
                        colliderWithBlock = collisionBlock.decLife(contextZombie.damage);
                    }
                    contextZombie.myAnimation.CrossFade(contextZombie.attackAnimation);
                    contextZombie.damagePerson = true;
                    // Block finished: mass is restored and blockCollisions is set so later
                    // DynamicBlock contacts are detoured around instead of attacked; unless the
                    // player is in sight, the zombie resumes its path target.
                    if (!colliderWithBlock)
                    {
                        contextZombie.myRigidbody.mass = massOfZombie;
                        blockCollisions = true;
                        attackingBlock = false;
                        followBlock = false;
                        iMove = true;
                        checkFollowPlayerAndPossibleCollision();
                        if (!followingPlayer)
                        {

                            target = wayPoint.getTargetPath(idPath);
                            followAcessPoint = false;
                            followBlock = true;
                        }
                    }
                }
                else
                {

                    // Contact was lost (collisionExit cleared colliderWithBlock), so the attack
                    // stops without a hit and the zombie returns to its path target.
                    contextZombie.damagePerson = true;
                    iMove = true;
                    attackingBlock = false;
                    target = wayPoint.getTargetPath(idPath);
                    followAcessPoint = false;
                    followBlock = true;
                    contextZombie.myRigidbody.mass = massOfZombie;
                }

            }
            playStaySound();
        }
        else if (attackingPlayer)
        {
            if (grabPlayer)
            {
                // While PushedButton still reports the grab, the player is hit once each time the
                // grab and grab-attack animations have both finished, and an object is spawned at
                // mouthPosition.
                if (PushedButton.referenceButton.isGrabPlayer())
                {
                    if (!contextZombie.myAnimation.IsPlaying(contextZombie.grabAnimation) &&
                        !contextZombie.myAnimation.IsPlaying(contextZombie.grabAttackAnimation))
                    {

                        contextZombie.zombieControllerReference.InstantiateObject(contextZombie.mouthPosition);
                        CharacterLifeController.lifeCharacterReference.decLife(contextZombie.damage);
                        contextZombie.myAnimation.CrossFade(contextZombie.grabAttackAnimation);
                    }
                }
                else if (pushedForPlay)
                {

                    // Pushed away: the zombie backs off while the pushed animation plays, then
                    // returns to moving with all attack flags cleared and its mass restored.
                    if (!contextZombie.myAnimation.IsPlaying(contextZombie.pushedAnimation))
                    {
                        iMove = true;
                        attackingPlayer = false;
                        colliderWithPlayer = false;
                        grabPlayer = false;
                        pushedForPlay = false;
                        contextZombie.myRigidbody.mass = massOfZombie;

                    }
                    else
                    {
                        backMoveZombie();
                    }
                }
                else
                {
                    // The grab has ended, so the pushed animation starts and the next frames take
                    // the pushedForPlay branch.
                    pushedForPlay = true;
                    contextZombie.myAnimation.CrossFade(contextZombie.pushedAnimation);
                }

            }
            else
            {
                // someoneGrabPlayer remembers that another zombie's grab was active; for a zombie
                // with canPushed, the end of that grab pushes this zombie away too.
                if (contextZombie.canPushed && someoneGrabPlayer)
                {
                    if (!PushedButton.referenceButton.isGrabPlayer())
                    {
                        pushedForPlay = true;
                        someoneGrabPlayer = false;
                        contextZombie.myAnimation.CrossFade(contextZombie.pushedAnimation);
                    }
                }
                else
                {
                    someoneGrabPlayer = PushedButton.referenceButton.isGrabPlayer();

                }
                if (pushedForPlay)
                {

                    if (!contextZombie.myAnimation.IsPlaying(contextZombie.pushedAnimation))
                    {
                        iMove = true;
                        attackingPlayer = false;
                        colliderWithPlayer = false;
                        grabPlayer = false;
                        pushedForPlay = false;
                        contextZombie.myRigidbody.mass = massOfZombie;

                    }
                    else
                    {
                        backMoveZombie();
                    }
                }
                else if (!contextZombie.myAnimation.IsPlaying(contextZombie.attackAnimation))
                {
                    // Still touching the player: one hit and one spawned object per
                    // attack-animation cycle.
                    if (colliderWithPlayer)
                    {
                        decLifePerson(contextZombie.damage);
                        contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform);
                        contextZombie.myAnimation.CrossFade(contextZombie.attackAnimation);
                        contextZombie.damagePerson = true;
                    }
                    else
                    {
                        // Contact was lost, so one last hit lands only if the zombie is still
                        // within distanceToPlayerTakeDamage; movement then resumes either way.
                        float distance = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x,
                         contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
                        if (distance <= contextZombie.distanceToPlayerTakeDamage)
                        {
                            decLifePerson(contextZombie.damage);
                            contextZombie.damagePerson = true;
                        }
                        iMove = true;
                        attackingPlayer = false;
                        contextZombie.myRigidbody.mass = massOfZombie;

                    }
                }
            }
        }
    }

    /// <summary>
    /// Must run before any other member, since the other members read contextZombie and
    /// massOfZombie. It reserves a follow point on the player whose id destroyZombie later
    /// releases.
    /// </summary>
    public override void startZombie(ZombieContext context)
    {
        contextZombie = context;
        target = contextZombie.zombieTransform.position;
        massOfZombie = contextZombie.myRigidbody.mass;
        idDP = PlayerPrincipalReference.playerReferenceObject.randomizeIDPointZombieFollow();
        playerPointFollow = PlayerPrincipalReference.playerReferenceObject.getPointZombieFollow(idDP);
        playerPointFollowDistance = PlayerPrincipalReference.playerReferenceObject.getDistancePointZombieFollow(idDP);
        // These bounds clamp the obstacle half-size used by
        // generatePointForDeviationFromCollision, so tiny and huge colliders give detours of
        // bounded length.
        minDistanceBound = 0.316229f;
        maxDistanceBound = 0.98488f;
        angleToDeviation = Random.Range(90f, 120f);
    }

    /// <summary>
    /// Gives the reserved follow point back to the player, and tells PushedButton when a zombie
    /// that was grabbing is removed.
    /// </summary>
    public override void destroyZombie()
    {
        PlayerPrincipalReference.playerReferenceObject.releaseDP(idDP);
        if (grabPlayer)
        {
            PushedButton.referenceButton.grabbedZombieDead();
        }
    }

    /// <summary>
    /// Dispatches on the other object's tag. Obstacles only change target to a detour point, and
    /// each tag uses its own turn angle: DynamicBlock 90, Home 180, Enemy 68, RoadBlock 105,
    /// Objetos 110.
    /// </summary>
    public override void collisionEnter(Collision obj)
    {

        if (obj.gameObject.tag == "Player")
        {
            contextZombie.myRigidbody.velocity = Vector3.zero;
            // During a push, touching the player does not restart the attack.
            if (!pushedForPlay)
            {
                onCollisionEnterWithPlayer(obj);

            }
        }
        else if (obj.gameObject.tag.Equals("DynamicBlock"))
        {
            // blockCollisions stays false until the first path leg ends, so DynamicBlocks are
            // attacked on the way in and only avoided after that.
            if (!blockCollisions)
            {
                contextZombie.myRigidbody.velocity = Vector3.zero;
                onCollisionWithBlock(obj);
            }
            else
            {
                // The current target is saved into wayPointTarget before it is replaced with the
                // detour point.
                wayPointTarget = target;
                target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 90, 1.5f);
                updateTargetRotation();
            }

        }
        else if (obj.gameObject.tag == "Home")
        {
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 180, 1.5f);
            updateTargetRotation();
        }
        else if (obj.gameObject.tag == "Enemy")
        {

            // The other zombie's mass is compared with massOnAttack within a tolerance of 0.2.
            // preventZombieBug runs first and may already have set a detour, in which case this
            // second detour is skipped.
            bool colliddingHighMass = UtilsClass.comparisonFloatValues(obj.rigidbody.mass, contextZombie.massOnAttack, 0.2f);
            bool preventedBug = preventZombieBug(obj);

            if (!preventedBug && colliddingHighMass && !deviationObject && !attackingPlayer)
            {
                wayPointTarget = target;
                target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 68, 1f);
                updateTargetRotation();

            }
        }
        else if (obj.gameObject.tag.Equals("RoadBlock"))
        {
            // Inside the area, hitting a RoadBlock picks a fresh path id and access point and
            // cancels the current legs; the target then becomes a detour point.
            if (!colliderWithBlock)
            {
                if (insideWPArea)
                {
                    followBlock = false;
                    idPath = wayPoint.getIDPath();
                    acessPoint = wayPoint.getAcessPoint(idPath);
                    attackingBlock = false;
                    followAcessPoint = false;
                    followingPlayer = false;
                }
                target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 105, 1.5f);

                updateTargetRotation();
            }


        }
        else if (obj.gameObject.tag == "Objetos" && !attackingPlayer)
        {
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 110, 1.5f);
            updateTargetRotation();
        }
    }

    /// <summary>
    /// Clears the contact flags that the attack branches read. If the object collisionStay was
    /// timing leaves, tracking is reset to none.
    /// </summary>
    public override void collisionExit(Collision obj)
    {
        if (obj.gameObject.tag == "Player")
        {
            colliderWithPlayer = false;
            if (lastOnStayObjectID == obj.gameObject.GetInstanceID())
            {
                resetOnCollisionStay(0);
            }
        }
        else if (obj.gameObject.tag.Equals("DynamicBlock"))
        {
            colliderWithBlock = false;
        }
        else if(lastOnStayObjectID == obj.gameObject.GetInstanceID())
        {
            resetOnCollisionStay(0);
        }

    }

    /// <summary>
    /// The first call after ignoreCollisionObject is swallowed. Otherwise, entering a defensive
    /// waypoint area loads a path, opens the frontier for this collider and starts the followBlock
    /// leg toward the path target.
    /// </summary>
    public override void triggerEnter(Collider obj)
    {
        if (ignoreCollisionEnter)
        {
            ignoreCollisionEnter = false;
        }
        else
        {
            if (obj.tag == "DefensiveWayPoint" && !insideWPArea && canEnterDefensiveWP)
            {
                // The path id is drawn once here and then used for both the access point and the
                // path target.
                wayPoint = obj.transform.gameObject.GetComponent<WayPointDefensiveMode>();
                ignoreCollisionObject(true);
                idPath = wayPoint.getIDPath();
                actualWayPointID = idPath;
                acessPoint = wayPoint.getAcessPoint(idPath);
                acessPoint.y = contextZombie.zombieTransform.position.y;

                target = wayPoint.getTargetPath(idPath);


                followBlock = true;
                updateTargetRotation();
                insideWPArea = true;

            }
        }

    }

    /// <summary>
    /// The first call after ignoreCollisionObject is swallowed. Otherwise, leaving the area
    /// restores frontier collisions and blocks any re-entry.
    /// </summary>
    public override void triggerExit(Collider obj)
    {
        if (ignoreCollisionExit)
        {
            ignoreCollisionExit = false;
        }
        else if (obj.tag == "DefensiveWayPoint")
        {
            ignoreCollisionObject(false);
            insideWPArea = false;
            canEnterDefensiveWP = false;

        }
    }

    /// <summary>
    /// Also sets iMove, so any change of target resumes movement; the turn is slow while chasing
    /// the player and fast otherwise.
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

    /// <summary>
    /// Acts only when the player is within distanceToAttackPlayer on the horizontal plane. A masked
    /// raycast from rayCastExitPoint toward the player starts a chase if it hits the player. If it
    /// hits another obstacle that is not a road or dynamic block, and no detour is running, it sets
    /// a 50° detour. If it hits nothing, the state is left unchanged.
    /// </summary>
    private void checkFollowPlayerAndPossibleCollision()
    {
        Vector3 forward = UtilsClass.createForwardFromTwoVectors(contextZombie.rayCastExitPoint.position, contextZombie.playerTransform.position);
        float distanceToHitPlayer = contextZombie.distanceToAttackPlayer;
        float euclidianDistance = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
        if (euclidianDistance <= distanceToHitPlayer)
        {
            if (Physics.Raycast(contextZombie.rayCastExitPoint.position, forward, out RaycastHit hit, distanceToHitPlayer, contextZombie.layerMaskIgnoreRayCast))
            {


                if (hit.transform.tag == "Player")
                {
                    if (!followingPlayer)
                    {
                        // The sighting sound plays only when the zombie switches to following, not
                        // on every repeated sighting.
                        playToAttackSound();
                    }
                    followingPlayer = true;                    
                    // The hit distance is squared before the comparison: a hit at 1.2 gives 1.44,
                    // and against a follow distance of 1.5 the zombie goes straight for the player
                    // instead of the follow point.
                    if(hit.distance * hit.distance <= playerPointFollowDistance)
                    {
                        followingPointPlayer = false;
                    }
                    else
                    {
                        followingPointPlayer = true;
                        countTimeDistancePoint = 0;
                    }   

                    deviationObject = false;
                    movingToWaypoint = false;
                    followAcessPoint = false;
                    followBlock = false;
                    target = contextZombie.playerTransform.position;
                    updateTargetRotation();
                }
                else if (!deviationObject && !hit.transform.tag.Equals("RoadBlock") && !hit.transform.tag.Equals("DynamicBlock"))
                {

                    posTarget = target;
                    target = generatePointForDeviationFromCollision(hit.collider, hit.point, contextZombie.zombieTransform.right, 50, 1.5f);
                    followingPlayer = false;
                    updateTargetRotation();


                }
            }
        }
    }

    private Vector3 generatePointForDeviation(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection)
    {
        float fwVectorCollision = collisionPoint.x * rightDirection.x + collisionPoint.z * rightDirection.z;
        float fwVectorObject = colliderObj.bounds.center.x * rightDirection.x + colliderObj.bounds.center.z * rightDirection.z;
        float diameterObject = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max) + contextZombie.myCollider.bounds.extents.x;
        float directionRot = 0;
        if (fwVectorCollision > fwVectorObject)
        {
            directionRot = 90;
        }
        else
        {
            directionRot = -90;
        }
        float zombieRotation = (contextZombie.zombieTransform.rotation.eulerAngles.y + directionRot) * Mathf.Deg2Rad;
        float cosrot = Mathf.Cos(zombieRotation);
        float sinrot = Mathf.Sin(zombieRotation);
        Vector3 newDirectionVec = new Vector3(sinrot, 0, cosrot);

        deviationObject = true;
        followingPlayer = false;
        followAcessPoint = false;
        followBlock = false;
        diameterObject = verifiesDirectionHasCollision(newDirectionVec, diameterObject);
        return (newDirectionVec * diameterObject) + collisionPoint;
    }

    /// <summary>
    /// Raises the mass, faces the player immediately, then tries a grab through PushedButton when
    /// justGrab or canGrab is set; because of short-circuit &amp;&amp;, zombieGrabPlayer is not
    /// called when both flags are false.
    /// </summary>
    private void onCollisionEnterWithPlayer(Collision obj)
    {
        contextZombie.damagePerson = true;
        contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
        target = contextZombie.playerTransform.position;
        updateTargetRotationImmediately();
        if ((contextZombie.justGrab && PushedButton.referenceButton.zombieGrabPlayer(contextZombie.countTouchesToPushedZombie, contextZombie.zombieTransform.position)) ||
            (contextZombie.canGrab && PushedButton.referenceButton.zombieGrabPlayer(contextZombie.countTouchesToPushedZombie, contextZombie.zombieTransform.position)))
        {

            contextZombie.myAnimation.CrossFade(contextZombie.grabAnimation);
            iMove = false;
            attackingPlayer = true;
            colliderWithPlayer = true;
            grabPlayer = true;
            pushedForPlay = false;
            // Grabbing zombies get twice the attack mass until a push ends the grab and
            // massOfZombie is written back.
            contextZombie.myRigidbody.mass = contextZombie.massOnAttack * 2;

        }
        else
        {
            contextZombie.myAnimation.CrossFade(contextZombie.attackAnimation);
            iMove = false;
            attackingPlayer = true;
            colliderWithPlayer = true;
            // This snapshot lets updateZombie notice when another zombie's grab ends, which
            // triggers the push for canPushed zombies.
            someoneGrabPlayer = PushedButton.referenceButton.isGrabPlayer();
            pushedForPlay = false;
        }
    }

    /// <summary>
    /// Stores the BarrierController that updateZombie damages each cycle, turns to face the block
    /// at once and stops movement until the block attack ends.
    /// </summary>
    private void onCollisionWithBlock(Collision obj)
    {
        collisionBlock = obj.gameObject.GetComponent<BarrierController>();
        contextZombie.damagePerson = true;
        contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
        target = obj.transform.position;
        updateTargetRotationImmediately();
        contextZombie.myAnimation.CrossFade(contextZombie.attackAnimation);
        iMove = false;
        attackingBlock = true;
        colliderWithBlock = true;
        followBlock = false;
    }

    /// <summary>
    /// Damage and hit sound happen only while damagePerson is set.
    /// </summary>
    private void decLifePerson(float damage)
    {
        if (contextZombie.damagePerson)
        {
            CharacterLifeController.lifeCharacterReference.decLife(damage);
            playHitSound();
        }
    }

    /// <summary>
    /// The detour side comes from projecting the contact point and the obstacle's centre onto the
    /// zombie's right axis (an XZ dot product). If the contact lies further right, the heading
    /// turns by +rotValue, otherwise by -rotValue. The length is the obstacle's horizontal
    /// centre-to-max distance, clamped to the min/max bounds, plus the zombie collider's width
    /// times diameter. For example, 0.2 is clamped to 0.316229, and with a width of 0.4 and a
    /// diameter of 1.5 the length is 0.916229. A raycast may shorten it, and the point is offset
    /// from the contact point.
    /// </summary>
    private Vector3 generatePointForDeviationFromCollision(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection, float rotValue, float diameter)
    {
        float fwVectorCollision = collisionPoint.x * rightDirection.x + collisionPoint.z * rightDirection.z;
        float fwVectorObject = colliderObj.bounds.center.x * rightDirection.x + colliderObj.bounds.center.z * rightDirection.z;

        float diameterObject = 0;
        float euclidianDistance = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max);
        if (euclidianDistance < minDistanceBound)
        {
            diameterObject = minDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
        }
        else if (euclidianDistance > maxDistanceBound)
        {
            diameterObject = maxDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
        }
        else
        {
            diameterObject = euclidianDistance + contextZombie.myCollider.bounds.size.x * diameter;
        }

        float directionRot = 0;
        if (fwVectorCollision > fwVectorObject)
        {
            directionRot = rotValue;
        }
        else
        {
            directionRot = -rotValue;
        }
        // The yaw plus the signed turn is converted to a flat heading (sin, 0, cos); for example,
        // yaw 0 with +90 gives (1, 0, 0).
        float zombieRotation = (contextZombie.zombieTransform.rotation.eulerAngles.y + directionRot) * Mathf.Deg2Rad;
        float cosrot = Mathf.Cos(zombieRotation);
        float sinrot = Mathf.Sin(zombieRotation);
        Vector3 newDirectionVec = new Vector3(sinrot, 0, cosrot);
        // Starting a detour cancels the player, block and access-point legs, so updateZombie's
        // deviation branch runs until deviationObjectBehavior ends it.
        deviationObject = true;
        followingPlayer = false;
        followBlock = false;
        followAcessPoint = false;
        diameterObject = verifiesDirectionHasCollision(newDirectionVec, diameterObject);
        return (newDirectionVec * diameterObject) + collisionPoint;

    }

    /// <summary>
    /// Raycasts from rayCastExitPoint along the direction for up to the given distance on default
    /// layers. On a hit it returns the distance from the zombie's position to the hit point;
    /// otherwise it returns the distance unchanged.
    /// </summary>
    private float verifiesDirectionHasCollision(Vector3 direction, float distance)
    {
        if (Physics.Raycast(contextZombie.rayCastExitPoint.position, direction, out RaycastHit hit, distance))
        {
            return Vector3.Distance(contextZombie.zombieTransform.position, hit.point);
        }
        return distance;

    }

    private void playToAttackSound()
    {
        getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.LOOK_PLAYER);


    }

    private void playHitSound()
    {
        getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.ATTACK);

    }

    private void playStaySound()
    {
        getSoundSystem().playLoopAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.STAY);
    }

    /// <summary>
    /// Detects two zombies facing almost opposite ways, using |(|rot − other| − 180)| ≤
    /// zombieBugRotVariation; for example, yaws of 10 and 185 give |175 − 180| = 5. On a match it
    /// sets a 50° detour and returns true, so collisionEnter skips its own detour.
    /// </summary>
    private bool preventZombieBug(Collision other)
    {
        bool preventBug = false;
        float rot = contextZombie.zombieTransform.rotation.eulerAngles.y;
        float vetorRot = other.transform.rotation.eulerAngles.y;
        float verifyAlmostSimForwardX = UtilsClass.Abs(UtilsClass.Abs(rot - vetorRot) - 180);
        if (verifyAlmostSimForwardX <= contextZombie.zombieBugRotVariation)
        {
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(other.collider, other.contacts[0].point, contextZombie.zombieTransform.right, 50, 1.5f);
            updateTargetRotation();

            preventBug = true;

        }

        return preventBug;
    }

    private void smoothRotation(float toRotation, float speedRot)
    {
        float actualRot = contextZombie.zombieTransform.eulerAngles.y;
        toRotation = normalizeRotation(toRotation);
        float difActual = difRotations(actualRot, toRotation);
        int directionRot = minPathRotation(actualRot, toRotation);
        float calcRot = 30f * contextZombie.zombieSpeedRotation * Time.deltaTime * directionRot * speedRot;
        float actualPos = normalizeRotation(actualRot + calcRot);
        float newDifActual = difRotations(actualRot, actualPos);
        if (newDifActual >= difActual)
        {
            contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x,
              toRotation - 0.5f, contextZombie.zombieTransform.eulerAngles.z));
        }
        else
        {
            contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x, contextZombie.zombieTransform.eulerAngles.y
            + calcRot, contextZombie.zombieTransform.eulerAngles.z));
        }
    }

    private int minPathRotation(float from, float to)
    {
        float value = 0;
        if (from > to)
        {
            value = 360 - from + to;
        }
        else
        {
            value = to - from;
        }
        int direction;
        if (value > 180)
        {
            direction = -1;
        }
        else
        {
            direction = 1;
        }
        return direction;
    }

    private float difRotations(float from, float to)
    {
        float dif = UtilsClass.Abs(from - to);
        if (dif > 180)
        {
            dif = 360 - dif;
        }
        return dif;
    }

    private float normalizeRotation(float rot)
    {
        if (rot > 360)
        {
            rot -= 360;
        }
        else if (rot < 0)
        {
            rot = 360 + rot;
        }
        return rot;
    }


    /// <summary>
    /// Sets the waypoint frontier for this collider (true on entering the area, false on finishing
    /// the leg) and arms the flags so the next trigger enter and exit are each swallowed once.
    /// </summary>
    private void ignoreCollisionObject(bool ig)
    {
        wayPoint.configFrontier(contextZombie.myCollider, ig);
        ignoreCollisionEnter = true;
        ignoreCollisionExit = true;
    }

    /// <summary>
    /// Once the zombie is within marginObjectDeviation of the detour point, the detour ends. With
    /// checks enabled, it raycasts for the player and otherwise heads to the access point; before
    /// checks are enabled, it returns to the path target.
    /// </summary>
    private void deviationObjectBehavior()
    {
        if (contextZombie.marginObjectDeviation >= UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x,
            target.x, contextZombie.zombieTransform.position.z, target.z))
        {
            deviationObject = false;
            if (iCanCheck)
            {
                checkFollowPlayerAndPossibleCollision();
                if (!followingPlayer)
                {
                    target = acessPoint;
                    followAcessPoint = true;
                }
            }
            else
            {
                target = wayPoint.getTargetPath(idPath);
                followBlock = true;
            }
        }
    }

    private string toString()
    {
        return "followblock = " + followBlock + "\nfollowacesspoint = " + followAcessPoint + "\ndeviation = " + deviationObject + "\n followingplayer = " + followingPlayer + "\n icancheck = " + iCanCheck + "\n target = " + target;
    }

    /// <summary>
    /// Detects a zombie stuck against one object. Only one object is timed at a time, and if it
    /// stays in contact for longer than ZombieContext.timeToColisionStay seconds, a random-angle
    /// detour is set and tracking is cleared. Objects tagged OBJECT_ZOMBIE_NO_COLLIDER count only
    /// inside the area, and DynamicBlock only outside it.
    /// </summary>
    public override void collisionStay(Collision obj, float callStepTime)
    {
        if (!attackingPlayer && !attackingBlock)
        {
            if (obj.gameObject.tag == "Enemy" || obj.gameObject.tag == "Player" || obj.gameObject.tag == "Objetos" || obj.gameObject.tag == "Home"
                || obj.gameObject.tag == "RoadBlock" ||
                (insideWPArea && obj.gameObject.tag == TagUtils.GameTags.OBJECT_ZOMBIE_NO_COLLIDER)
                || (!insideWPArea && obj.gameObject.tag == "DynamicBlock"))
            {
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
                    resetOnCollisionStay(obj.gameObject.GetInstanceID());
                }
            }

        }
    }

    /// <summary>
    /// Passing 0 clears tracking; any call also restarts the timer from the current time.
    /// </summary>
    private void resetOnCollisionStay(int newInstanceID)
    {
        lastOnStayObjectID = newInstanceID;
        timeSameOnStayObjectID = Time.time;

    }

    /// <summary>
    /// Saves the current target, then detours by the per-zombie random angle with a diameter factor
    /// of 1.
    /// </summary>
    private void simpleDeviation(Collision obj)
    {
        wayPointTarget = target;
        target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, angleToDeviation, 1f);
        updateTargetRotation();
    }

    /// <summary>
    /// Inside a waypoint area this always returns false; outside, the decision is left to the base
    /// class.
    /// </summary>
    public override bool ignoreCollisionObjects(Collider zombieCollider, Collision hit)
    {
        if (!insideWPArea)
        {
            return base.ignoreCollisionObjects(zombieCollider, hit);

        }
        return false;
    }
}
