/*
 * Scrolls a menu by drag with inertia and keeps a scrollbar in step with it. Drags inside the area
 * add to a force that moves the menu each frame and decays by decayForce, and holding still stops
 * it. The menu's y position is clamped between limitUp, taken in Start, and limitDown, set by
 * setLengthMenu. While the scrollbar is held, scrollChange moves the menu from the bar's value;
 * otherwise Update writes the position back to the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderMenuManager : MonoBehaviour
{
    public RectTransform menuTranslate;
    public RectTransform menuArea;
    [Range(0,1)]
    public float decayForce = 0.95f;
    public float forceSlide = 2.0f;
    public Scrollbar scroll;

    bool onArea;
    bool scrollAction;

    Vector3 lastPosition;

    float limitUp;
    /// <summary>
    /// Stays 0 until setLengthMenu runs, so the clamp in Update uses 0 as the lower bound until
    /// then.
    /// </summary>
    float limitDown;

    /// <summary>
    /// Per-frame movement; positive values move the menu down because Update translates by its
    /// negative.
    /// </summary>
    float actualForce = 0;

    Vector3 auxInput;
    Vector3 beganposition;

    void Start()
    {
        limitUp = menuTranslate.anchoredPosition.y;
    }

    void Update()
    {
        inputManager();

        // The move is applied before clamping, so the menu never stays outside its limits after a
        // frame.
        menuTranslate.Translate(0, (actualForce) * -1, 0);

        if (menuTranslate.anchoredPosition.y < limitUp)
            menuTranslate.anchoredPosition3D = new Vector3(menuTranslate.anchoredPosition3D.x, limitUp, menuTranslate.anchoredPosition3D.z);
        else if (menuTranslate.anchoredPosition.y > limitDown)
            menuTranslate.anchoredPosition3D = new Vector3(menuTranslate.anchoredPosition3D.x, limitDown, menuTranslate.anchoredPosition3D.z);

        // Example: with decay 0.95, a force of 1 falls to about 0.6 after 10 frames.
        actualForce *= decayForce;

        if (!scrollAction)
        {
            // Maps position to 0..1 for the scrollbar; when limitDown equals limitUp the value is
            // 0.
            float valueScroll = (limitDown > limitUp) ? (menuTranslate.anchoredPosition.y - limitUp) / (limitDown - limitUp) : 0;
            scroll.value = valueScroll;
        }
    }

    void inputManager()
    {
        // In the editor the mouse stands in for a single touch: a press begins a drag, and a held
        // button counts as a move when the pointer moved and as a stay when it did not.
        if (Application.isEditor)
        {
            if (Input.GetMouseButtonDown(0))
            {
                auxInput = Input.mousePosition;
                beganposition = Input.mousePosition;
                inputBegan(Input.mousePosition);
            }
            else if (Input.GetMouseButton(0))
            {
                if (auxInput != Input.mousePosition)
                {
                    auxInput = Input.mousePosition;
                    inputMove(Input.mousePosition);
                }
                else
                {
                    inputStay(Input.mousePosition);
                }
            }
        }
        else
        {
            // Every active touch is handled in turn, so several fingers each feed the same force.
            for (int i = 0; i < Input.touches.Length; i++)
            {
                if (Input.touches[i].phase == TouchPhase.Began)
                {
                    Vector3 position = new Vector3(Input.touches[i].position.x, Input.touches[i].position.y, 0);
                    beganposition = Input.mousePosition;
                    inputBegan(position);
                }
                else if (Input.touches[i].phase == TouchPhase.Moved)
                {
                    Vector3 position = new Vector3(Input.touches[i].position.x, Input.touches[i].position.y, 0);
                    inputMove(position);
                }
                else if (Input.touches[i].phase == TouchPhase.Stationary)
                {
                    Vector3 position = new Vector3(Input.touches[i].position.x, Input.touches[i].position.y, 0);
                    inputStay(position);
                }
            }
        }
    }

    void inputMove(Vector3 pos)
    {
        if (onArea)
        {
            // Example: a finger moving up 10 pixels gives translate.y of -10, so with forceSlide 2
            // and a 0.016 s frame the force drops by 0.32 and the menu moves up with the finger.
            Vector3 translate = lastPosition - (pos);
            lastPosition = pos;
            actualForce += (translate.y * forceSlide * Time.deltaTime);
        }
    }

    void inputBegan(Vector3 pos)
    {
        lastPosition = pos;
    }

    void inputStay(Vector3 pos)
    {
        // Holding a finger still cancels the remaining inertia.
        actualForce = 0;
    }

    public void setLengthMenu(float length)
    {
        // Example: viewport height 400, content length 1000 and limitUp 0 give limitDown 600 and a
        // scrollbar handle size of 0.4.
        limitDown = limitUp + (length - menuArea.sizeDelta.y);

        scroll.size = menuArea.sizeDelta.y / length;

        // Content shorter than the viewport cannot scroll: limitDown is pulled back to limitUp,
        // and Update then writes 0 to the scrollbar.
        if(limitDown <= limitUp)
        {
            limitDown = limitUp;
        }
    }

    public void scrollDown()
    {
        // Called while the scrollbar is held; it stops Update from writing to the bar so the bar
        // drives the position instead.
        scrollAction = true;
    }

    public void scrollUp()
    {
        scrollAction = false;
    }

    public void scrollChange()
    {
        if (scrollAction)
        {
            Vector3 posTranslate = menuTranslate.anchoredPosition;
            // Inverse of the mapping in Update; example: value 0.5 with limits 0 and 600 places
            // the menu at y 300.
            posTranslate.y = limitUp + (limitDown - limitUp) * scroll.value;
            menuTranslate.anchoredPosition = posTranslate;
        }
    }

    public void setAreaClick(bool value)
    {
        onArea = value;
    }

    public bool dontMoveTouch()
    {
        // True while lastPosition still equals the press point, meaning no move inside the area
        // was recorded since the press.
        return beganposition == lastPosition;
    }

    public void areaDown()
    {
        setAreaClick(true);
    }

    public void areaUp()
    {
        setAreaClick(false);
    }
}
