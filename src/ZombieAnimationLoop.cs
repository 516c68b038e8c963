/*
 * Replays the named animation about once a second. The timer resets to 1 instead of carrying over
 * the overshoot, so each interval runs slightly over a second.
 */
using UnityEngine;

public class ZombieAnimationLoop : MonoBehaviour {
    public string animationName;

    private Animation anim;
    private float countTime = 1.0F;

    void Start ()
    {
        anim = GetComponent<Animation>();
    }


    void Update ()
    {
        countTime -= Time.deltaTime;
        if (countTime < 0)
        {
            anim.Play(animationName);
            countTime = 1;
        }
    }
}
