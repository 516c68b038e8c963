// Stand-in for Unity's UI (UnityEngine.UI): graphics, text and images, keeping what is set. Plain, not Unity: nothing is drawn.
using System;

namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : EventSystems.UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;

        public virtual Color color { get => m_Color; set => m_Color = value; }

        public RectTransform rectTransform => transform as RectTransform;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        [SerializeField] FontStyle m_FontStyle;
        [SerializeField] int m_FontSize = 14;

        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public FontStyle fontStyle { get => m_FontStyle; set => m_FontStyle = value; }
        public int fontSize { get => m_FontSize; set => m_FontSize = value; }

        // Half the font size a character, the font size a line, wrapped to the width of the rect.
        public float preferredHeight
        {
            get
            {
                var rt = rectTransform;
                float width = rt != null ? rt.rect.width : 0f;
                // Example: a rect 70 wide with font size 14 fits 70 / 7 = 10 characters a line, so
                // 12 characters take 2 lines and a height of 28. A width of 0 never wraps. Unity
                // measures with the font's real glyphs instead.
                int perLine = width > 0f && m_FontSize > 0 ? Math.Max(1, (int)(width / (m_FontSize * 0.5f))) : int.MaxValue;
                int lines = 0;
                foreach (var p in m_Text.Split('\n')) lines += p.Length == 0 ? 1 : (p.Length - 1) / perLine + 1;
                return lines * (float)m_FontSize;
            }
        }
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;

        public Texture texture { get => m_Texture; set => m_Texture = value; }
    }
}
