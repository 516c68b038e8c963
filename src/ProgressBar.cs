/*
 * Draws a fill bar by shrinking the bar image's width from its size at Awake and shifting it left
 * by half the lost width, which keeps the left edge of a centre-pivoted bar in place. It
 * optionally writes the percentage as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour {

	public Image progress_bar;
    public Text progress_text;
    [Range(0, 1)]
    public float percentage;

    public bool integerMask = false;//usada para mascara de inteiro

    private Rect originalRect;
    private Vector3 originalPosition;
    private Vector2 actualWidthHeight;
    private Vector3 actualPosition;


    // Use this for initialization
    void Awake () {
        // Size and position are captured once; every later call scales from these, not from the
        // current size.
        originalRect = progress_bar.rectTransform.rect;
        originalPosition = progress_bar.rectTransform.anchoredPosition3D;

        actualWidthHeight = new Vector2(originalRect.width, originalRect.height);


        setProgress(percentage);
    }

    // Same Of setProgressValue, but without float casting here
    private void setProgress(float perc) {
        // Input is clamped to 0 to 1.
        if (perc > 1)
            perc = 1;
        else if (perc < 0)
            perc = 0;

        // Example: width 200 at 0.25 gives dif 150, so the width becomes 50 and x moves left by
        // 75.
        float dif = originalRect.width - (originalRect.width * perc);
        actualPosition = originalPosition;

        actualWidthHeight.x = originalRect.width;
        actualWidthHeight.x = actualWidthHeight.x - dif;
        actualPosition.x = actualPosition.x - (dif / 2);

        progress_bar.rectTransform.anchoredPosition3D = actualPosition;
        progress_bar.rectTransform.sizeDelta = actualWidthHeight;

        if (progress_text != null)
        {
            if (!integerMask)
            {
                progress_text.text = (perc * 100).ToString("0.0") + "%";
            }
            else { 
                // In integer mode, values just under 1 would round to 100, so they show "99 %" and
                // 100 appears only at exactly 1. This mode puts a space before % and the decimal
                // mode does not.
                if (perc > 0.99f && perc < 1.0f) {
                    progress_text.text = "99 %";
                }else
                    progress_text.text = Mathf.RoundToInt(perc * 100).ToString() + " %";
            }
        }
    }

    //Public functions
    public void setProgressValue(float perc) {
        setProgress(perc);
    }
}
