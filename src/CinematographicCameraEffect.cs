/*
 * When triggered, it points the follow camera at positionEffect, pauses every zombie under
 * pauseZombies, hides the on-screen buttons and lets the zombies under parentZombie attack. Update
 * then waits until the camera stops following. At that point it shows the buttons again, resumes
 * the paused zombies, and removes itself, or its whole object when oneHit is set.
 */
using UnityEngine;

public class CinematographicCameraEffect : TriggerManager {

    public Transform positionEffect;
    public GameObject parentZombie;
    public GameObject[] pauseZombies;

    private bool exec;

    protected override void initialize() {
    }

    protected override void triggerEnter(Collider hit) {
        exec = true;
        FollowTarget.instance.follow(positionEffect);
        pauseZombie();
        SceneController.instance.setVisibledButtons(false, false, false, false, false);
        ZumbiController[] controllers = parentZombie.GetComponentsInChildren<ZumbiController>();
        for (int i = 0; i < controllers.Length; i++) {
            controllers[i].canAttack(true);
        }
    }

    protected override bool canDestroy() {
        return false;
    }

    private void Update() {
        // exec stops this from running before the trigger, because the camera is also not
        // following at that point.
        if (exec && !FollowTarget.instance.getIsFollow()) {
            SceneController.instance.setVisibledButtons(true, true, true, true, true);
            resumeZombie();
            // oneHit comes from the base TriggerManager and chooses between removing just this
            // component or the whole trigger object.
            if (oneHit) {
                Destroy(gameObject);
            } else {
                Destroy(this);
            }
        }
    }

    private void pauseZombie() {
        for (int i = 0; i < pauseZombies.Length; i++) {
            ZumbiController[] controllers = pauseZombies[i].GetComponentsInChildren<ZumbiController>();
            for (int k = 0; k < controllers.Length; k++) {
                controllers[k].pauseZombie();
            }
            controllers = null;
        }
    }

    private void resumeZombie() {
        for (int i = 0; i < pauseZombies.Length; i++) {
            ZumbiController[] controllers = pauseZombies[i].GetComponentsInChildren<ZumbiController>();
            for (int k = 0; k < controllers.Length; k++) {
                controllers[k].resumeZombie();
            }
            controllers = null;
        }
    }

}
