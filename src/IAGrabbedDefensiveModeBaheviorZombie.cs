/*
 * Runs one zombie each frame as a set of flag-driven modes: walking to an access point, to a path
 * target inside a defensive waypoint area, toward the player, or to a sidestep point around an
 * obstacle; being pushed back by a block; and attacking or grabbing the player. startZombie must
 * run first, because it sets contextZombie, the rest mass and the player follow point that every
 * other method uses. The physics callbacks change target and the mode flags. updateZombie reads
 * those flags each frame, then turns and moves toward target, or plays the attack and push
 * sequences. Player raycasts start only after the zombie has entered a defensive waypoint and then
 * finished its block stage.
 */
using UnityEngine;

public class IAGrabbedDefensiveModeBaheviorZombie : IIABehaviorZombie
{

    /// <summary>
    /// Throttled player check first, then exactly one of four branches: movement (iMove and not
    /// attacking), block push-back, grab, or plain attack. Within movement, the priority is access
    /// point, then block path, then player, then sidestep point.
    /// </summary>
    public override void updateZombie()
    {
        if (iCanCheck)
        {
            // timeRestantToShotRayCast starts at float.MaxValue, so the first eligible frame
            // raycasts at once. The timer keeps growing while attacking, so a check also fires on
            // the first frame after an attack ends.
            if (timeRestantToShotRayCast >= contextZombie.timeShotRayCast && attackingPlayer == false && actualWayPointID != -1)
            {
                checkFollowPlayerAndPossibleCollision();
                timeRestantToShotRayCast = 0.0f;
            }
            else
            {
                timeRestantToShotRayCast += Time.deltaTime;
            }
        }

        if (iMove && attackingPlayer == false)
        {
            if (followAcessPoint == true && followingPlayer == false)
            {
                // The access point is flattened to the zombie's height so rotation and distance
                // stay planar. Arrival means within 0.09 units on XZ; the zombie then re-checks
                // for the player right away instead of waiting for the timer.
                acessPoint.y = contextZombie.zombieTransform.position.y;
                target = acessPoint;
                followingPlayer = false;
                float dist = UtilsClass.euclidianDistance(acessPoint.x, contextZombie.zombieTransform.position.x, acessPoint.z, contextZombie.zombieTransform.position.z);

                if (dist <= 0.09f)
                {
                    followAcessPoint = false;
                    checkFollowPlayerAndPossibleCollision();
                }
            }
            else if (followBlock && followingPlayer == false)
            {
                target.y = contextZombie.zombieTransform.position.y;

                float dist = UtilsClass.euclidianDistance(target.x, contextZombie.zombieTransform.position.x, target.z, contextZombie.zombieTransform.position.z);
                // The block stage ends on leaving the waypoint area or coming within 0.03 of the
                // path target. Frontier collision is restored, and blockCollisions makes later
                // DynamicBlock contacts sidestep instead of push. iCanCheck turns on the timed
                // raycasts, and the zombie then either chases the player or heads to the access
                // point.
                if (insideWPArea == false || dist <= 0.03f)
                {
                    checkFollowPlayerAndPossibleCollision();
                    ignoreCollisionObject(false);
                    blockCollisions = true;
                    iCanCheck = true;
                    if (followingPlayer == true)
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
            else if (followingPlayer == true)
            {
                if (followingPointPlayer == true)
                {
                    // The zombie heads for its reserved point beside the player. Every 0.4 s
                    // (timeToCalculateDistancePoint) it measures XZ distance to the player itself.
                    // With playerPointFollowDistance 1.0, it switches to the player once that
                    // distance is under 1.3.
                    target = playerPointFollow.position;
                    if (countTimeDistancePoint >= timeToCalculateDistancePoint)
                    {
                        float distToPointPlayer = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
                        if (distToPointPlayer < (playerPointFollowDistance + 0.3f))
                        {                        
                            followingPointPlayer = false;
                            updateTargetRotation();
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
            else if (deviationObject == true)
            {
                deviationObjectBehavior();

            }

            playStaySound();

            updateTargetRotation();
            moveZombie();

            // Rotation and movement always run; only the walk cross-fade is skipped for off-camera
            // zombies when optimisation is on.
            if (contextZombie.visibleByCamera || !contextZombie.optimizeZombie)
            {
                contextZombie.myAnimation.CrossFade(contextZombie.walkAnimation);
            }

        }
        else if (attackingBlock)
        {
            // The zombie backs off until the pushed animation stops. It then gets back the mass
            // stored in startZombie and resumes the waypoint path target with followBlock set.
            if (contextZombie.myAnimation.IsPlaying(contextZombie.pushedAnimation) == false)
            {
                contextZombie.myRigidbody.mass = massOfZombie;
                attackingBlock = false;
                iMove = true;
                target = wayPoint.getTargetPath(idPath);
                followAcessPoint = false;
                followBlock = true;
            }
            else
            {
                backMoveZombie();
            }

            playStaySound();
        }
        else if (attackingPlayer == true)
        {
            // While PushedButton still reports a grab, each time both grab animations have
            // finished the zombie spawns an object at its mouth, deals damage and replays the grab
            // attack. This calls decLife directly, so damagePerson is not consulted. Once the grab
            // is released, the first frame starts the pushed animation. Later frames back off
            // until it ends, then clear the attack flags and restore mass.
            if (grabPlayer == true)
            {

                if (PushedButton.referenceButton.isGrabPlayer())
                {
                    if (!contextZombie.myAnimation.IsPlaying(contextZombie.grabAnimation) && !contextZombie.myAnimation.IsPlaying(contextZombie.grabAttackAnimation))
                    {
                        contextZombie.zombieControllerReference.InstantiateObject(contextZombie.mouthPosition);
                        CharacterLifeController.lifeCharacterReference.decLife(contextZombie.damage);
                        playHitSound();
                        contextZombie.myAnimation.CrossFade(contextZombie.grabAttackAnimation);
                    }
                }
                else
                {
                    if (pushedForPlay == true)
                    {
                        if (contextZombie.myAnimation.IsPlaying(contextZombie.pushedAnimation) == false)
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
                        pushedForPlay = true;
                        someoneGrabPlayer = false;
                        grabPlayer = false;
                        contextZombie.myAnimation.CrossFade(contextZombie.pushedAnimation);
                    }
                }
            }
            else
            {
                // A pushable zombie waiting while someone else grabs the player is pushed once
                // that grab ends. A justGrab zombie is also pushed while it still touches the
                // player. Otherwise the shared grab state is just re-read each frame.
                if (contextZombie.canPushed && someoneGrabPlayer == true)
                {
                    if (!PushedButton.referenceButton.isGrabPlayer() || (contextZombie.justGrab && colliderWithPlayer == true))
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

                if (pushedForPlay == true)
                {
                    if (contextZombie.myAnimation.IsPlaying(contextZombie.pushedAnimation) == false)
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
                    if (colliderWithPlayer)
                    {
                        decLifePerson(contextZombie.damage);
                        contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform);
                        contextZombie.myAnimation.CrossFade(contextZombie.attackAnimation);
                        contextZombie.damagePerson = true;
                    }
                    else
                    {
                        float distToPerson = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
                        if (distToPerson <= contextZombie.distanceToPlayerTakeDamage)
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
    
    private Vector3 wayPointTarget;

    /// <summary>
    /// Gates the movement branch; updateTargetRotation sets it, and contact with the player or a
    /// block clears it.
    /// </summary>
    private bool iMove = false;

    private Vector3 lastForward, nextForward, auxVector;

    private Vector3 posTarget;
    private Quaternion to, from;

    private bool followingPlayer = false, deviationObject = false;

    private bool movingToWaypoint = false;

    /// <summary>
    /// While true, movement stops and the attack branches run. It also suppresses sidesteps from
    /// Enemy and Objetos contacts and from collisionStay.
    /// </summary>
    private bool attackingPlayer = false;

    private bool colliderWithPlayer = false;

    private bool grabPlayer = false;

    private bool pushedForPlay = false;

    /// <summary>
    /// Cached result of PushedButton's grab query. It marks that another grab is active, so this
    /// zombie may be pushed once that grab ends.
    /// </summary>
    private bool someoneGrabPlayer = false;

    private bool changeToPosWayPoint = false;

    /// <summary>
    /// True while heading to the path target inside the defensive waypoint area.
    /// </summary>
    private bool followBlock = false;

    private bool attackingBlock = false;

    private bool colliderWithBlock = false;

    /// <summary>
    /// Stays false until the block stage first ends. Until then, touching a DynamicBlock starts a
    /// push instead of a sidestep.
    /// </summary>
    private bool blockCollisions = false;

    private BarrierController collisionBlock;

    private Vector3 acessPoint;

    private Vector3 returnPoint;

    private bool followAcessPoint = false;

    /// <summary>
    /// -1 until a defensive waypoint is entered; the timed raycast stays off while it is -1.
    /// </summary>
    private int actualWayPointID = -1;
    private bool iCanCheck = false;
    private bool followReturnPoint = false;
    private WayPointDefensiveMode wayPoint;
    private bool changePath;

    private bool insideWPArea = false;

    private int idPath = -1;

    /// <summary>
    /// Cleared on leaving the waypoint trigger, so a zombie enters a defensive waypoint area at
    /// most once.
    /// </summary>
    private bool canEnterDefensiveWP = true;

    private float timeRestantToShotRayCast = System.Single.MaxValue;
    private float timeToCalculateDistancePoint = 0.4f;

    /// <summary>
    /// Randomised to 90–120 in startZombie. Zombies stuck together therefore tend to sidestep at
    /// different angles.
    /// </summary>
    private float angleToDeviation = 90f;

    /// <summary>
    /// Rest mass captured at start. Attacks and pushes raise the rigidbody mass, and the end of
    /// each attack or push sets it back to this value.
    /// </summary>
    private float massOfZombie;
    private bool isEnterWayPoint;
    /// <summary>
    /// One-shot flags set by ignoreCollisionObject. The next trigger enter and the next trigger
    /// exit are each discarded once after the frontier collision changes.
    /// </summary>
    private bool ignoreCollisionEnter = false;
    private bool ignoreCollisionExit = false;

    private Transform playerPointFollow;
    private float playerPointFollowDistance;
    private bool followingPointPlayer = false;
    private float countTimeDistancePoint;
    private int idDP;

    /// <summary>
    /// Clamp range for an obstacle's half-diagonal when computing sidestep distance; both bounds
    /// are set in startZombie.
    /// </summary>
    float minDistanceBound = 0.0f;
    float maxDistanceBound = 0.0f;

    /// <summary>
    /// Instance ID of the object tracked by collisionStay, with 0 meaning none; the float holds the
    /// time tracking began.
    /// </summary>
    int lastOnStayObjectID = 0;
    float timeSameOnStayObjectID = 0;

    /// <summary>
    /// Reserves a follow point id on the player, which destroyZombie releases. It also reads that
    /// point's transform and distance once, for use by the player-follow logic.
    /// </summary>
    public override void startZombie(ZombieContext context)
    {
        contextZombie = context;
		target = contextZombie.zombieTransform.position;
        massOfZombie = contextZombie.myRigidbody.mass;

        idDP = PlayerPrincipalReference.playerReferenceObject.randomizeIDPointZombieFollow();
        playerPointFollow = PlayerPrincipalReference.playerReferenceObject.getPointZombieFollow(idDP);
        playerPointFollowDistance = PlayerPrincipalReference.playerReferenceObject.getDistancePointZombieFollow(idDP);

        minDistanceBound = 0.316229f;
        maxDistanceBound = 0.98488f;
        angleToDeviation = Random.Range(90f, 120f);
    }

    /// <summary>
    /// Besides releasing the follow point, a zombie that dies mid-grab tells PushedButton so the
    /// grab state can end.
    /// </summary>
    public override void destroyZombie()
    {
        PlayerPrincipalReference.playerReferenceObject.releaseDP(idDP);
        if (grabPlayer)
        {
            PushedButton.referenceButton.grabbedZombieDead();
        }
    }

    public override void collisionEnter(Collision obj)
    {

        // Player contact always zeroes velocity, but is ignored while the zombie is being pushed
        // away.
        if (obj.gameObject.tag == "Player")
        {
            contextZombie.myRigidbody.velocity = Vector3.zero;

            if (pushedForPlay == false)
            {
                onCollisionEnterWithPlayer(obj);
            }
        }
        else if (obj.gameObject.tag.Equals("DynamicBlock"))
        {
            // Before the block stage ends, contact starts a push. After it, the zombie sidesteps
            // 90° by 1.5 collider widths.
            if (blockCollisions == false)
            {
                contextZombie.myRigidbody.velocity = Vector3.zero;
                onCollisionWithBlock(obj);
            }
            else
            {
                wayPointTarget = target;
                target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 90f, 1.5f);
                updateTargetRotation();
            }
        }
        else if (obj.gameObject.tag == "Home")
        {
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 180f, 1.5f);
            updateTargetRotation();
        }
        else if (obj.gameObject.tag == "Enemy")
        {
            // preventZombieBug runs on every Enemy contact and may already set a sidestep for a
            // head-on meeting. When it does, the mass-based 68° sidestep is skipped.
            bool sameMass = UtilsClass.comparisonFloatValues(obj.rigidbody.mass, contextZombie.massOnAttack, 0.2f);
            bool visibleZombie = preventZombieBug(obj);

            if (!visibleZombie && sameMass && deviationObject == false && attackingPlayer == false)
            {
                wayPointTarget = target;
                target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 68f, 1f);
                updateTargetRotation();
            }
        }
        else if (obj.gameObject.tag.Equals("RoadBlock"))
        {
            // colliderWithBlock is true only while touching a DynamicBlock during a push, so
            // RoadBlock sidesteps wait until that contact ends. Inside the area, the zombie also
            // drops its current path and takes a new path id and access point.
            if (colliderWithBlock == false)
            {
                if (insideWPArea == true)
                {                 
                    followBlock = false;

                    idPath = wayPoint.getIDPath();
                    acessPoint = wayPoint.getAcessPoint(idPath);
                    attackingBlock = false;
                    followAcessPoint = false;
                    followingPlayer = false;
                }
                
                target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 180f, 1.5f);
                updateTargetRotation();
            }
        }
        else if (obj.gameObject.tag == "Objetos" && attackingPlayer == false)
        {
            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 110f, 1.5f);
            updateTargetRotation();
        }
    }

    /// <summary>
    /// Leaving the tracked stay object resets tracking to 0 so collisionStay can pick a new object.
    /// A DynamicBlock exit only clears the block-contact flag.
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
        else if (lastOnStayObjectID == obj.gameObject.GetInstanceID())
        {
            resetOnCollisionStay(0);
        }
    }

    public override void triggerEnter(Collider obj)
    {
        if (ignoreCollisionEnter == true)
        {
            ignoreCollisionEnter = false;
        }
        else
        {
            // First entry only: the waypoint component is stored, frontier collision is turned off
            // and a path id and access point are chosen. The zombie then heads to that path's
            // target. ignoreCollisionObject sets the one-shot flags, so the trigger events its own
            // change causes are dropped.
            if (obj.tag == "DefensiveWayPoint" && insideWPArea == false && canEnterDefensiveWP == true)
            {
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
    }

    public override void triggerExit(Collider obj)
    {
        if (ignoreCollisionExit == true)
        {
            ignoreCollisionExit = false;
        }
        else
        {
            // Restores frontier collision and blocks any later entry into a defensive waypoint.
            if (obj.tag == "DefensiveWayPoint")
            {
                ignoreCollisionObject(false);                
                insideWPArea = false;
                canEnterDefensiveWP = false;
            }
        }
            
    }

    /// <summary>
    /// Also re-enables movement; rotation is slow when chasing the player and fast for every other
    /// target.
    /// </summary>
    private void updateTargetRotation()
    {
        iMove = true;
        
        if (followingPlayer == true)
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
    /// The raycast runs only when the player is within distanceToAttackPlayer on XZ. It goes from
    /// rayCastExitPoint toward the player, limited to that range and to the layer mask. Hitting the
    /// player switches to chase mode and plays the look sound only on the transition. Hitting
    /// anything else except a block starts a 50° sidestep, unless one is already in progress.
    /// </summary>
    private void checkFollowPlayerAndPossibleCollision()
    {
        RaycastHit hit;

        Vector3 dir = UtilsClass.createForwardFromTwoVectors(contextZombie.rayCastExitPoint.position, contextZombie.playerTransform.position);
        float distanceAttack = contextZombie.distanceToAttackPlayer;

        float distanceToPlayer = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
        if (distanceToPlayer <= distanceAttack && Physics.Raycast(contextZombie.rayCastExitPoint.position, dir, out hit, distanceAttack, contextZombie.layerMaskIgnoreRayCast))
        {
            if (hit.transform.tag == "Player")
            {
                if (followingPlayer == false)
                {
                    playToAttackSound();
                }

                followingPlayer = true;

                // The squared hit distance is compared with playerPointFollowDistance. A hit at
                // 0.8 gives 0.64, so with a value of 1 the zombie goes straight at the player.
                if ((hit.distance * hit.distance) <= playerPointFollowDistance)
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
            else if (deviationObject == false && !hit.transform.tag.Equals("RoadBlock") && !hit.transform.tag.Equals("DynamicBlock"))
            {
                target = generatePointForDeviationFromCollision(hit.collider, hit.point, contextZombie.zombieTransform.right, 50f, 1.5f);
                followingPlayer = false;
                updateTargetRotation();
            }        
        }
    }
        
    private Vector3 generatePointForDeviation(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection)
    {
        float distPointCollisionProj = ((collisionPoint.x * rightDirection.x) + (collisionPoint.z * rightDirection.z));
        float distObjectCenterProj = (colliderObj.bounds.center.x * rightDirection.x) + (colliderObj.bounds.center.z * rightDirection.z);
        float halfObjectSize = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max) + contextZombie.myCollider.bounds.extents.x;
        float targetOrientation = 0f;

        if (distPointCollisionProj > distObjectCenterProj)
        {
            targetOrientation = 90f;
        }
        else
        {
            targetOrientation = -90f;
        }

        float valueNewTarget = (contextZombie.zombieTransform.rotation.eulerAngles.y + targetOrientation) * Mathf.Deg2Rad;

        float newTargetH = Mathf.Cos(valueNewTarget);
        float newTargetV = Mathf.Sin(valueNewTarget);

        Vector3 novoTarget = new Vector3(newTargetV, 0, newTargetH);

        deviationObject = true;
        followingPlayer = false;
        followAcessPoint = false;
        followBlock = false;

        halfObjectSize = verifiesDirectionHasCollision(novoTarget, halfObjectSize);

        return (novoTarget * halfObjectSize + collisionPoint);
    }

    private void getNewWayPointbetweenZombiePlayer()
    {

    }

    /// <summary>
    /// Contact raises mass to massOnAttack and snaps rotation toward the player. A grab needs
    /// justGrab or canGrab, no damage immunity, and PushedButton accepting the grab. A grab doubles
    /// the attack mass; otherwise a plain attack starts. In that case someoneGrabPlayer is set when
    /// another grab or immunity is active, so the zombie can be pushed away later.
    /// </summary>
    private void onCollisionEnterWithPlayer(Collision obj)
    {
        contextZombie.damagePerson = true;

        contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
        target = contextZombie.playerTransform.position;

        updateTargetRotationImmediately();

        if ((contextZombie.justGrab == true && SceneController.instance.stats.hasDamageImmune() == false && PushedButton.referenceButton.zombieGrabPlayer(contextZombie.countTouchesToPushedZombie, contextZombie.zombieTransform.position))
            || (contextZombie.canGrab == true && SceneController.instance.stats.hasDamageImmune() == false && PushedButton.referenceButton.zombieGrabPlayer(contextZombie.countTouchesToPushedZombie, contextZombie.zombieTransform.position)))
        {
            contextZombie.myAnimation.CrossFade(contextZombie.grabAnimation);

            iMove = false;

            attackingPlayer = true;

            colliderWithPlayer = true;

            grabPlayer = true;

            pushedForPlay = false;

            contextZombie.myRigidbody.mass = contextZombie.massOnAttack * 2;
        }
        else
        {
            someoneGrabPlayer = (PushedButton.referenceButton.isGrabPlayer() == true || SceneController.instance.stats.hasDamageImmune() == true);

            iMove = false;

            attackingPlayer = true;

            colliderWithPlayer = true;

            pushedForPlay = false;

            if (contextZombie.iamAlive())
            {
                grabPlayer = false;
            }
        }        
    }
    /// <summary>
    /// Only pushable zombies react. Others keep the zeroed velocity set by collisionEnter and carry
    /// on. The attackingBlock branch of updateZombie then waits for the pushed animation.
    /// </summary>
    private void onCollisionWithBlock(Collision obj)
    {
        if (contextZombie.canPushed == true)
        {
            collisionBlock = obj.gameObject.GetComponent<BarrierController>();

            contextZombie.damagePerson = true;

            contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
            target = obj.transform.position;

            updateTargetRotation();

            contextZombie.myAnimation.CrossFade(contextZombie.pushedAnimation);

            iMove = false;

            attackingBlock = true;

            colliderWithBlock = true;

            followBlock = false;
        }        
    }

    /// <summary>
    /// Damage is applied only while damagePerson is true; contact with the player and each attack
    /// set it true.
    /// </summary>
    private void decLifePerson(float damage)
    {
        if (contextZombie.damagePerson == true)
        {
            CharacterLifeController.lifeCharacterReference.decLife(damage);
            playHitSound();
        }
    }

    /// <summary>
    /// The side is chosen by projecting the contact point and the obstacle centre onto the zombie's
    /// right vector. A contact right of centre turns by +rotValue, otherwise by -rotValue. The new
    /// yaw becomes the direction (sin, 0, cos). Distance is the obstacle's XZ half-diagonal,
    /// clamped to the bounds, plus collider width times diameter. Example: yaw 0, rotValue 90,
    /// contact right of centre gives (1,0,0). A half-diagonal of 2 clamps to 0.98488; width 0.5 ×
    /// 1.5 adds 0.75, so the target is contact + (1.73488, 0, 0), shortened if the ray hits
    /// something.
    /// </summary>
    private Vector3 generatePointForDeviationFromCollision(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection, float rotValue, float diameter)
    {
        float distPointCollisionProj = ((collisionPoint.x * rightDirection.x) + (collisionPoint.z * rightDirection.z));
        float distObjectCenterProj = (colliderObj.bounds.center.x * rightDirection.x) + (colliderObj.bounds.center.z * rightDirection.z);
        float halfObjectSize = 0;
        float obstacleLength = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max);
        
        if (obstacleLength < minDistanceBound)
        {
            halfObjectSize = minDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
        }
        else if (obstacleLength > maxDistanceBound)
        {
            halfObjectSize = maxDistanceBound + contextZombie.myCollider.bounds.size.x * diameter;
        }
        else
        {
             halfObjectSize = obstacleLength + contextZombie.myCollider.bounds.size.x * diameter;
        }

        float targetOrientation = 0f;

        if (distPointCollisionProj > distObjectCenterProj)
        {
            targetOrientation = rotValue;
        }
        else
        {
            targetOrientation = -rotValue;
        }

        float valueNewTarget = (contextZombie.zombieTransform.rotation.eulerAngles.y + targetOrientation) * Mathf.Deg2Rad;

        float newTargetH = Mathf.Cos(valueNewTarget);
        float newTargetV = Mathf.Sin(valueNewTarget);

        Vector3 novoTarget = new Vector3(newTargetV, 0, newTargetH);

        // Entering sidestep mode clears the player, block and access-point modes.
        // deviationObjectBehavior later decides where to go once the point is reached.
        deviationObject = true;
        followingPlayer = false;
        followBlock = false;
        followAcessPoint = false;

        halfObjectSize = verifiesDirectionHasCollision(novoTarget, halfObjectSize);

        return (novoTarget * halfObjectSize + collisionPoint);
    }

    /// <summary>
    /// Casts from rayCastExitPoint with no layer mask. On a hit, it returns the distance from the
    /// zombie's own position to the hit point; otherwise it returns the requested distance.
    /// </summary>
    private float verifiesDirectionHasCollision(Vector3 direction, float distance)
    {
        RaycastHit hit;
        
        if(Physics.Raycast(contextZombie.rayCastExitPoint.position, direction, out hit, distance))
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
    /// ||a − b| − 180| is near 0 when the two zombies face opposite ways. Yaws 10 and 195 give 5,
    /// while 350 and 10 give 160. Within zombieBugRotVariation, this zombie sidesteps 50° and the
    /// caller skips its own sidestep.
    /// </summary>
    private bool preventZombieBug(Collision other)
    {
        bool visibleZombie = false;

        float zbRot = contextZombie.zombieTransform.rotation.eulerAngles.y;
        float otherRot = other.transform.rotation.eulerAngles.y;

        float resultForBug = UtilsClass.Abs(UtilsClass.Abs(zbRot - otherRot) - 180);
        if (resultForBug <= contextZombie.zombieBugRotVariation)
        {

            wayPointTarget = target;
            target = generatePointForDeviationFromCollision(other.collider, other.contacts[0].point, contextZombie.zombieTransform.right, 50f, 1.5f);
            updateTargetRotation();
            visibleZombie = true;
        }

        return visibleZombie;
    }

    private void smoothRotation(float toRotation, float speedRot)
    {
        float actualRotation = contextZombie.zombieTransform.eulerAngles.y;
        toRotation = normalizeRotation(toRotation);
        float dif = difRotations(actualRotation, toRotation);
        int path = minPathRotation(actualRotation, toRotation);
        float variation = 30f * contextZombie.zombieSpeedRotation * Time.deltaTime * path * speedRot;

        float outRot = normalizeRotation(actualRotation + variation);

        float checkNewDif = difRotations(actualRotation, outRot);

        if (checkNewDif >= dif)
        {
            contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x, toRotation - 0.5f, contextZombie.zombieTransform.eulerAngles.z));
        }
        else
        {
            contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x, contextZombie.zombieTransform.eulerAngles.y + variation, contextZombie.zombieTransform.eulerAngles.z));
        }
    }

    private int minPathRotation(float from, float to)
    {
        float add = 0;

        if (from > to)
        {
            add = 360f - from + to;
        }
        else
        {
            add = to - from;
        }

        int path;

        if (add > 180f)
        {
            path = -1;
        }
        else
        {
            path = 1;
        }

        return path;
    }

    private float difRotations(float from, float to)
    {
        float dif = UtilsClass.Abs(from - to);

        if (dif > 180f)
        {
            dif = 360f - dif;
        }

        return dif;
    }

    private float normalizeRotation(float rot)
    {
        if (rot > 360f)
        {
            rot -= 360f;
        }
        else if (rot < 0f)
        {
            rot = 360f + rot;
        }

        return rot;
    }

    /// <summary>
    /// Needs wayPoint, which only triggerEnter assigns. Both one-shot flags are set, so the next
    /// trigger enter and exit are dropped.
    /// </summary>
    private void ignoreCollisionObject(bool ig)
    {
        wayPoint.configFrontier(contextZombie.myCollider, ig);
        ignoreCollisionEnter = true;
        ignoreCollisionExit = true;
    }

    private void deviationObjectBehavior()
    {
        // The sidestep ends within marginObjectDeviation on XZ. Once raycasts are enabled, the
        // zombie looks for the player and falls back to the access point. Before that, it resumes
        // the waypoint path target.
        if (contextZombie.marginObjectDeviation >= UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z))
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

    /// <summary>
    /// Only one object is tracked at a time, and others are ignored until tracking is reset to 0.
    /// Staying against the tracked object longer than timeToColisionStay triggers a sidestep at the
    /// randomised angle and clears tracking. DynamicBlock counts only outside the waypoint area,
    /// and the no-collider tag only inside it.
    /// </summary>
    public override void collisionStay(Collision obj, float callStepTime)
    {
        if (attackingPlayer == false)
        {
            if (obj.gameObject.tag == "Enemy" || obj.gameObject.tag == "Player" || obj.gameObject.tag == "Objetos"
            || obj.gameObject.tag == "Home" || obj.gameObject.tag == "RoadBlock" || (insideWPArea == true && obj.gameObject.tag == TagUtils.GameTags.OBJECT_ZOMBIE_NO_COLLIDER)
            || insideWPArea == false && obj.gameObject.tag == "DynamicBlock")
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

    void resetOnCollisionStay(int newInstanceID)
    {
        lastOnStayObjectID = newInstanceID;
        timeSameOnStayObjectID = Time.time;
    }

    void simpleDeviation(Collision obj)
    {
        wayPointTarget = target;
        target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, angleToDeviation, 1f);
        updateTargetRotation();
    }

    /// <summary>
    /// Inside the waypoint area, nothing is ignored; outside, the base class decides.
    /// </summary>
    public override bool ignoreCollisionObjects(Collider zombieCollider, Collision hit)
    {
        if (insideWPArea == false)
        {
            return base.ignoreCollisionObjects(zombieCollider, hit);
        }
        else
        {
            return false;
        }
    }

}
