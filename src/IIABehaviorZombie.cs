/*
 * Base for zombie behaviors: start builds the sound system and calls startZombie, update ticks
 * sound and then runs updateZombie, and fixedUpdate applies what the behavior requested. Behaviors
 * request motion through moveZombie, backMoveZombie and updateTarget, which set one-shot flags and
 * a rotation request toward the protected target that fixedUpdate consumes and clears. start must
 * run before update or fixedUpdate, since both read state it sets up.
 */
using System;
using UnityEngine;
using ZombieSystems;
using Object = UnityEngine.Object;

public abstract class IIABehaviorZombie
{
	ZombieSoundSystem soundSystem;

	protected ZombieContext contextZombie;
    /// <summary>
    /// Pending rotation request: the last value set before fixedUpdate wins, and fixedUpdate resets
    /// it to Off.
    /// </summary>
    private ROTATION_STATE updateTargetState;
    /// <summary>
    /// One-shot movement flags that each last for one fixedUpdate; setting one clears the other.
    /// </summary>
    private bool move, backMove;
	protected Vector3 target;

    protected enum ROTATION_STATE {
        Off, Smooth_Slow, Smooth_Fast, Immediatly
    }

	public abstract void updateZombie();
	public abstract void startZombie(ZombieContext context);
	public abstract void destroyZombie();
	public abstract void collisionEnter(Collision obj);
	public abstract void collisionExit(Collision obj);
	public abstract void collisionStay(Collision obj, float callStepTime);
	public abstract void triggerEnter(Collider obj);
	public abstract void triggerExit(Collider obj);

	public void start(ZombieContext context)
	{
		soundSystem = new ZombieSoundSystem (context.zombieControllerReference);
		startZombie (context);
	}

	protected void beforeUpdate()
	{
		getSoundSystem().updateSystem ();
	}

	protected void afterUpdate()
	{
		
	}

	public void update()
	{
		beforeUpdate ();
		updateZombie ();
		afterUpdate ();
	}

    public void fixedUpdate()
    {
        if (move)
        {
            // Velocity is replaced, not added to, so collision pushes are overwritten on every
            // tick that has a movement request.
            contextZombie.myRigidbody.velocity = contextZombie.zombieTransform.forward * contextZombie.velocity;
            move = false;
        }else if(backMove)
        {
            contextZombie.myRigidbody.velocity = contextZombie.zombieTransform.forward * contextZombie.backVelocity * -1;
            backMove = false;
        }

        // Immediatly sets the rigidbody rotation in one go, while the smooth modes rotate the
        // transform by one step per physics tick.
        if (updateTargetState != ROTATION_STATE.Off) {
			switch (updateTargetState) {
				
				case ROTATION_STATE.Immediatly:
					{
						updateTargetRotationImmediately ();
					}
					break;
				case ROTATION_STATE.Smooth_Fast:
					{
						updateTargetRotationSmoothFast ();
					}
					break;
				
				case ROTATION_STATE.Smooth_Slow:
					{
						updateTargetRotationSmoothSlow ();
					}
					break;
			}
			updateTarget(ROTATION_STATE.Off);
		}
    }

	public ZombieSoundSystem getSoundSystem()
	{
		return soundSystem;
	}

    protected void updateTarget(ROTATION_STATE state)
    {
        updateTargetState = state;
    }

    protected void moveZombie()
    {
        move = true;
        backMove = false;
    }

    protected void backMoveZombie()
    {
        backMove = true;
        move = false;
	}

    private void updateTargetRotationSmoothSlow()
    {
        float targetRotation = UtilsClass.getAngleXZ(contextZombie.zombieTransform.position, target);
        smoothRotation(targetRotation, 1f);
    }

    private void updateTargetRotationSmoothFast()
    {
        float targetRotation = UtilsClass.getAngleXZ(contextZombie.zombieTransform.position, target);
        smoothRotation(targetRotation, 4f);
    }

    private void updateTargetRotationImmediately()
    {
        float targetRotation = UtilsClass.getAngleXZ(contextZombie.zombieTransform.position, target);
        contextZombie.myRigidbody.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x, normalizeRotation(targetRotation), contextZombie.zombieTransform.eulerAngles.z));
    }

    /// <summary>
    /// Turns one step toward toRotation along the shorter way; called from fixedUpdate, where
    /// Time.deltaTime is the fixed step. If the step would reach or pass the target, yaw is set to
    /// the target minus 0.5. Example: going from 350 to 10, the short way is +20, and a 5 degree
    /// step moves to 355.
    /// </summary>
    private void smoothRotation(float toRotation, float speedRot)
    {
        float from = contextZombie.zombieTransform.eulerAngles.y;
        toRotation = normalizeRotation(toRotation);

        float difToPercent = difRotations(from, toRotation);
        int path = minPathRotation(from, toRotation);

        //  calculate the deg to move
        float move = 30 * contextZombie.zombieSpeedRotation * Time.deltaTime * path * speedRot;
        float toDamp = normalizeRotation(from + move);
        float difFromDamp = difRotations(from, toDamp);
        if (difFromDamp >= difToPercent)
        {
            contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x, toRotation - 0.5f, contextZombie.zombieTransform.eulerAngles.z));
        }
        else
        {
            contextZombie.zombieTransform.rotation = Quaternion.Euler(new Vector3(contextZombie.zombieTransform.eulerAngles.x, contextZombie.zombieTransform.eulerAngles.y + move, contextZombie.zombieTransform.eulerAngles.z));
        }
    }

    /// <summary>
    /// Returns +1 when the increasing-angle distance from from to to is at most 180, else -1; 350
    /// to 10 gives 360 - 350 + 10 = 20, so +1.
    /// </summary>
    private int minPathRotation(float from, float to)
    {

        float best = 0;
        if (from > to)
        {
            best = (360f - from + to);
        }
        else
        {
            best = (to - from);

        }

        return (best > 180f) ? -1 : 1;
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

    /// <summary>
    /// Wraps only once, so inputs must lie between -360 and 720 for a result from 0 to 360.
    /// </summary>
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

    public virtual bool ignoreCollisionObjects(Collider zombieCollider, Collision hit)
    {
		// Objects with the no-collider tag stop colliding with this zombie from then on, and the
		// call returns true.
		if (hit.gameObject.tag == TagUtils.GameTags.OBJECT_ZOMBIE_NO_COLLIDER)
        {
            UnityEngine.Physics.IgnoreCollision(zombieCollider, hit.collider, true);
            return true;
        }

        return false;
    }
}
