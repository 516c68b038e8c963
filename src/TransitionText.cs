/*
 * Moves and resizes a UI element back and forth between its starting and target values. countTime
 * bounces between 0 and 1 at velocityTransition per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransitionText : MonoBehaviour
{
    sbyte coeficient = 1;
    public Vector3 transitionPos;
    public Vector2 transitionScale;
    public float velocityTransition;
    RectTransform myTransform;
    Vector3 originPos;
    Vector2 originScale;
    float countTime;

    void Start()
    {
        myTransform = GetComponent<RectTransform>();

        originPos = myTransform.anchoredPosition3D;
        originScale = myTransform.sizeDelta;
    }

    void Update()
    {
        // With velocityTransition 2, each leg takes half a second.
        countTime = countTime + Time.deltaTime * velocityTransition * coeficient;

        if(countTime >= 1)
        {
            countTime = 1;
            coeficient = -1;
        }
        else if (countTime <= 0)
        {
            countTime = 0;
            coeficient = 1;
        }

        // Position follows a spherical interpolation, while size uses a linear one.
        myTransform.anchoredPosition3D = Vector3.Slerp(originPos, transitionPos, countTime);

        myTransform.sizeDelta = Vector2.Lerp(originScale, transitionScale, countTime);
    }
}
