/*
 * Keeps a scene-wide static reference and, on request, makes each listed achievement card reload
 * its level and redraw its data.
 */
using UnityEngine;

public class AchievementUpdatedManager : MonoBehaviour {

    public AchievementController[] controllers;
    public static AchievementUpdatedManager instance;

    private void Awake()
    {
        instance = this;
    }

    public void updateAllAchievementsInfo() {
        foreach (AchievementController controller in controllers) {
            controller.updatedInfo();
        }
    }
}
