// Stand-in for Unity's engine (UnityEngine): legacy GUIElement, GUIText, GUITexture on the screen. Plain, not Unity: nothing is drawn.
using System;

namespace UnityEngine
{
    // Placed as in Unity: transform.position is the viewport point, localScale a share of the screen.
    public class GUIElement : Behaviour
    {
        internal virtual Rect ScreenRect => new Rect(0f, 0f, 0f, 0f);

        public Rect GetScreenRect() => ScreenRect;
        public Rect GetScreenRect(Camera camera) => ScreenRect;

        public bool HitTest(Vector3 screenPosition) => HitTest(screenPosition, null);
        public bool HitTest(Vector3 screenPosition, Camera camera) =>
            isActiveAndEnabled && ScreenRect.Contains(new Vector2(screenPosition.x, screenPosition.y));

        private protected Vector2 Anchor => new Vector2(transform.position.x * Screen.width, transform.position.y * Screen.height);
    }

    public sealed class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        internal override Rect ScreenRect
        {
            get
            {
                Vector3 s = transform.localScale;
                float w = s.x * Screen.width, h = s.y * Screen.height;
                Vector2 a = Anchor;
                return new Rect(a.x - w * 0.5f + pixelInset.x, a.y - h * 0.5f + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
            }
        }
    }

    public sealed class GUIText : GUIElement
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public Vector2 pixelOffset;

        // The text's box, from the upper-left anchor: half the font size a character, the font size a line.
        internal override Rect ScreenRect
        {
            get
            {
                float size = fontSize > 0 ? fontSize : 16f;
                string[] lines = (text ?? "").Split('\n');
                int longest = 0;
                foreach (var l in lines) longest = Math.Max(longest, l.Length);
                float w = longest * size * 0.5f, h = lines.Length * size;
                Vector2 a = Anchor + pixelOffset;
                return new Rect(a.x, a.y - h, w, h);
            }
        }
    }
}
