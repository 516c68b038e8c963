/*
 * Shows the grab tutorial when the player is first grabbed and hides it when the grab ends. After
 * that first hide, showTutorial stays false, so it never shows again.
 */
using UnityEngine;

public class GrabPlayerTutorial : MonoBehaviour {

    private bool isGrabbed, showTutorial = true;

    void Update() {
        if (PushedButton.referenceButton.isGrabPlayer() && showTutorial) {
            if (!isGrabbed) {
                TutorialManager.instance.showGrabTutorial();
            }
            isGrabbed = true;
        } else {
            if (isGrabbed) {
                TutorialManager.instance.hideGrabTutorial();
                showTutorial = false;
                isGrabbed = false;
            }
        }
    }

}
