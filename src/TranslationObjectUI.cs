/*
 * Moves a UI element from its start position to posToTranslation over timeToTranslation seconds,
 * then removes the component.
 */
using UnityEngine;

public class TranslationObjectUI : MonoBehaviour
{
    public Vector3 posToTranslation;
    public float timeToTranslation;
    Vector3 fromOrigin;
    RectTransform myTransform;
    float countTime;

    // Use this for initialization
    void Start()
    {
        fromOrigin = GetComponent<RectTransform>().anchoredPosition3D;
        this.myTransform = GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        countTime = countTime + Time.deltaTime;

        if(countTime >= timeToTranslation)
        {
            countTime = timeToTranslation;
            // Destroy takes effect after this frame, so the final line still sets the exact
            // target.
            Destroy(this);
        }

        // A zero or negative duration jumps straight to the target. For example, 0.5 of 2 seconds
        // gives 25%.
        myTransform.anchoredPosition3D = Vector3.Lerp(fromOrigin, posToTranslation, timeToTranslation > 0f ? countTime / timeToTranslation : 1f);
    }
}
