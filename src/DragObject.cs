/*
 * Slides one UI element sideways between anchored positions and tracks whether it should be shown.
 * moveObjectToPos records the start and target and resets the progress value. Update then moves
 * that value from 0 to 1 and changes only the x coordinate, keeping the start's y and z. setPos
 * jumps to a position at once. A DragObjectsList passes itself and its loadOnDemand flag through
 * initialize. Show/hide requests go through setEnable, which acts only when the request matches
 * the stored visibled flag; setEnableForced skips that check.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragObject : MonoBehaviour {

    public float timeFadeIn = 0.8f, timeFadeOut = 0.8f;
    public Image[] imgs;
    public Text[] texts;

    public float velocityTransition = 2.0f;
    public bool getTextsComponents;
    public bool getImagesComponents;

    private Vector3 from, to;
    private RectTransform rectTrans;
    private float alpha;
    private bool moving;
    private bool isFadeIn, isFadeOut, visibled;
    private float countTime;

    private Color[] imgColor, textColor;

    private bool loadOnDemand;

    private DragObjectsList parent;
    private AchievementController controller;

    /// <summary>
    /// Until this runs (DragObjectsList.Start calls it for each page), loadOnDemand stays false and
    /// parent stays null.
    /// </summary>
    public void initialize(DragObjectsList dol) {
        loadOnDemand = dol.loadOnDemand;
        this.parent = dol;
    }

    public AchievementController getController() {
        return controller;
    }

    public DragObjectsList getParent() {
        return parent;
    }

    /// <summary>
    /// The controller is read from the same GameObject; goToNearestRewardable and
    /// selectFirstRewardable in DragObjectsList call methods on it without a null check.
    /// </summary>
    void Awake() {
        rectTrans = GetComponent<RectTransform>();
        controller = GetComponent<AchievementController>();
    }

    // Update is called once per frame
    void Update() {
        if (moving) {
            // Progress grows by velocityTransition per second, so with the default 2.0 a move
            // takes about 0.5 s; at 60 fps each frame adds about 0.033.
            alpha += velocityTransition * Time.deltaTime;
            if (alpha > 1.0f) {
                alpha = 1.0f;
                // Clamping to exactly 1 puts the last frame on the target x before moving is
                // cleared.
                moving = false;

                //caso visbled para false eu deixo todos os elementos nulos assim que a
                //transicao terminar
                if(!loadOnDemand) {
                    if(!visibled) setEnable(visibled);
                }
            }
            rectTrans.anchoredPosition3D = lerpX(from, to, alpha);
        }
    }

    //move o objeto para alguma posicao da tela.
    public void moveObjectToPos(Vector3 pos, bool visible) {
        // Starting from the current position lets a new move take over a move already in progress,
        // or a drag offset set by setPosPercentage, without a jump.
        from = rectTrans.anchoredPosition3D;
        to = pos;
        alpha = 0.0f;
        moving = true;
        visibled = visible;

        // Showing is applied when the move starts; hiding waits until Update finishes the
        // transition.
        if(visible) {
            setEnable(visible);
        }
    }

    //seta a posicao sem a transicao
    public void setPos(Vector3 pos, bool visible) {
        rectTrans.anchoredPosition3D = pos;
        moving = false;
        visibled = visible;
        setEnable(visible);
    }

    public void fadeIn() {
        isFadeIn = true;
        countTime = 0.0f;
    }

    public void fadeOut() {
        isFadeOut = true;
        countTime = timeFadeOut;
    }

    public void setAlphaToElements(bool show) {

    }

    /// <summary>
    /// Unlike lerpX this blends y and z as well, and Vector3.Lerp clamps a to the range 0 to 1, so
    /// values past 1 stop at the target.
    /// </summary>
    public void setPosPercentage(Vector3 from, Vector3 to, float a) {
        rectTrans.anchoredPosition3D = Vector3.Lerp(from, to, a);
    }

    public void setEnable(bool enable) {
        // A hide request (false) only acts on a page whose last move or setPos was also a hide, so
        // a page that is currently visible ignores it.
        if(enable == visibled) {
            setEnableElements(enable);
        }
    }

    public void setEnableForced(bool enabled) {
        setEnableElements(enabled);
    }

    private void setEnableElements(bool enable) {
        setAlphaToElements(enable);
    }

    /// <summary>
    /// The y and z of the target are ignored, so a page keeps its own height and depth while it
    /// slides.
    /// </summary>
    private Vector3 lerpX(Vector3 from, Vector3 to, float alpha) {
        float xF = from.x, xT = to.x;
        return new Vector3(Mathf.Lerp(xF, xT, alpha), from.y, from.z);
    }

    public bool isMoving() {
        return moving;
    }
}
