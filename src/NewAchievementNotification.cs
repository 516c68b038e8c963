/*
 * Shows a pulsing badge while any achievement record in the container is unclaimed. Each frame it
 * polls the loader's changed flag that saveContainer raises; when set, it clears the flag,
 * rechecks visibility and refreshes all achievement cards. While visible, it scales the badge from
 * minScale up to minScale plus the absolute span, moving a 0 to 1 factor up and down at
 * velocityScale per second.
 */
using UnityEngine;
using UnityEngine.UI;
using ObvoZaPersist;

public class NewAchievementNotification : MonoBehaviour {

    public Vector3 minScale,maxScale;
    public float velocityScale = 2;

    private bool visibleTag = true;
    private Image myImage;
    private RectTransform myTransform;
    private Vector3 difScale;
    private float alphaScale;
    /// <summary>
    /// +1 while the factor grows, -1 while it shrinks.
    /// </summary>
    private int coefScale = 1;

	// Use this for initialization
	void Start () {
        myImage = GetComponent<Image>();
        myTransform = GetComponent<RectTransform>();
        visible();

        difScale = calculateDiferenceScale(minScale, maxScale);
    }

    // Update is called once per frame
    void Update () {
        	
        if (UserProfilerLoader.instance.isContainerChanged()) {
            // The flag is cleared before refreshing, so one save triggers one refresh;
            // onClickAchievmentButton consumes the same flag, so whichever sees it first handles
            // it.
            UserProfilerLoader.instance.setContainerChanged(false);
            visible();

            if (AchievementUpdatedManager.instance != null) {
                AchievementUpdatedManager.instance.updateAllAchievementsInfo();
            }
        }

        if (myImage.enabled != visibleTag){
            myImage.enabled = visibleTag;
        }

        if(visibleTag){
            alphaScale += velocityScale * Time.deltaTime * coefScale;
            // The factor is clamped at each end before the direction flips. With velocityScale 2,
            // going from 0 to 1 takes half a second and a full pulse takes one second.
            if (coefScale == 1){
                if (alphaScale >= 1){
                    coefScale = -1;
                    alphaScale = 1;
                }
            }else if (alphaScale <= 0) {
                coefScale = 1;
                alphaScale = 0;
            }
            // The span is absolute, so an axis where maxScale is below minScale still grows above
            // minScale.
            myTransform.localScale = getScale(difScale, alphaScale) + minScale;
        }
    }
    
    private void visible() {
        visibleTag = false;
        AchievementContainer container = UserProfilerLoader.instance.getAchievementContainer();
        foreach (Achievement ach in container.getAchievementsSearch().Values) {
            if (!ach.applied) {
                visibleTag = true;
                break;
            }
        }
    }
    
    private Vector3 calculateDiferenceScale(Vector3 minV,Vector3 maxV) {
        return UtilsClass.absVector3(maxV - minV);
    }

    private Vector3 getScale(Vector3 difScale,float alpha) {
        return difScale * alpha;
    }

    public void updatedNew() {
        visible();
    }

    public void onClickAchievmentButton() {
        if (UserProfilerLoader.instance.isContainerChanged()){
            UserProfilerLoader.instance.setContainerChanged(false);

            if (AchievementUpdatedManager.instance != null){
                AchievementUpdatedManager.instance.updateAllAchievementsInfo();
            }
        }

    }
}
