/*
 * Registers infinite-bullet and defense tutorial items with the scene, and every 20 seconds resets
 * both durations to 600 so they stay active.
 */
using UnityEngine;

public class InfinityBulletsWeapon : MonoBehaviour {

    private ItemSceneBase infinityBullets, defenseItem, primaryBullets, secondaryBullets;

    /// <summary>
    /// Starting below zero makes the first Update reset the durations at once.
    /// </summary>
    private float time = -1;

    void Start() {
        infinityBullets = new InfinityBulletsActionTutorial();
        infinityBullets.setDuration(600);
        infinityBullets.setPersist(false);
        defenseItem = new DamageImmuneActionTutorial();
        defenseItem.setDuration(600);
        defenseItem.setPersist(false);
        SceneController.addItem(infinityBullets);
        SceneController.addItem(defenseItem);
    }

    void Update() {
        if (time <= 0) {
            infinityBullets.setDuration(600);
            defenseItem.setDuration(600);
            time = 20;
        }
        time -= Time.deltaTime;
    }

}
