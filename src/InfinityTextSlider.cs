/*
 * Tells the slider how far the text can scroll, using the text's preferred height minus the
 * visible area's height plus the text rect's own height.
 */
using UnityEngine;

public class InfinityTextSlider : MonoBehaviour
{
    public SliderMenuManager slider;
    public UnityEngine.UI.Text text;
    public RectTransform areaText;

    void Start()
    {
        this.slider.setLengthMenu(this.text.preferredHeight - this.areaText.sizeDelta.y + this.text.rectTransform.sizeDelta.y);
    }
}
