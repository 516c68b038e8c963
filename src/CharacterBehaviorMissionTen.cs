/*
 * Plays one named clip at a set speed on a character once animateCharacter is called, and can
 * later switch the character to ragdoll physics.
 */
using UnityEngine;

public class CharacterBehaviorMissionTen : MonoBehaviour
{
	public Animation characterAnimation;
	public string animationName;
	public float animationSpeed = 1f;
	public RagDollController characterRagdoll;

	private bool isAnimated;

	// Use this for initialization
	void Start ()
	{
		characterAnimation [animationName].speed = animationSpeed;
	}

	// Update is called once per frame
	void Update ()
	{
		if (isAnimated) {
			// Calling Play every frame restarts the clip whenever it ends, so it loops until
			// ragdollCharacter clears the flag.
			characterAnimation.Play (animationName);
		}
	}

	public void animateCharacter(){
		isAnimated = true;
	}

	/// <summary>
	/// Stops the clip and clears the flag so Update does not restart it, then enables the ragdoll's
	/// colliders and physics.
	/// </summary>
	public void ragdollCharacter(){
		characterAnimation.Stop ();
		isAnimated = false;
		characterRagdoll.setActivate (true);
	}
}
