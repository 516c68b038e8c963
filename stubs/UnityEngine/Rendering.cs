// Stand-in for Unity's engine (UnityEngine): renderers, materials, shaders, textures and sprites. Plain, not Unity: nothing is drawn.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Shader.Find returns null for a name it does not know; here Find makes a shader for
    /// any name, so a mistyped shader name goes unnoticed.
    /// </summary>
    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        internal Renderer m_Owner;

        public Shader shader;
        public Color color = Color.white;
        public Texture mainTexture;

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader; color = source.color; mainTexture = source.mainTexture; name = source.name;
        }
    }

    public class Texture : Object
    {
        internal int m_Width, m_Height;
        public virtual int width { get => m_Width; set => m_Width = value; }
        public virtual int height { get => m_Height; set => m_Height = value; }
    }

    public class Texture2D : Texture
    {
        Color[] m_Pixels;

        public Texture2D(int width, int height)
        {
            m_Width = width; m_Height = height;
            m_Pixels = new Color[Math.Max(0, width * height)];
        }

        public Color[] GetPixels() => (Color[])m_Pixels.Clone();
        /// <summary>
        /// Coordinates outside the texture are always clamped to the nearest edge pixel, where
        /// Unity clamps or repeats them according to the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) =>
            m_Pixels.Length == 0 ? default : m_Pixels[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)];

        public void SetPixels(Color[] colors)
        {
            if (colors == null || colors.Length != m_Pixels.Length) throw new ArgumentException("Array size must be at least width*height");
            m_Pixels = (Color[])colors.Clone();
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) m_Pixels[y * m_Width + x] = color;
        }

        public void Apply() { }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) =>
            new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), name = texture != null ? texture.name : "" };
    }

    public class Renderer : Component
    {
        // Replaced, never changed in place, so a copy made by Instantiate does not share it.
        Material[] m_Materials;
        bool m_Enabled = true;
        Bounds m_LocalBounds = new Bounds(Vector3.zero, Vector3.one);

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }

        // A renderer the host gave no material gets Unity's default one.
        Material[] Shared =>
            m_Materials ?? (m_Materials = new[] { new Material(Shader.Find("Standard")) { name = "Default-Material" } });

        public Material sharedMaterial
        {
            get => Shared.Length > 0 ? Shared[0] : null;
            set => m_Materials = new[] { value };
        }

        public Material[] sharedMaterials
        {
            get => (Material[])Shared.Clone();
            set => m_Materials = value == null ? new Material[0] : (Material[])value.Clone();
        }

        // As in Unity, the first use gives this renderer its own copies of its materials.
        public Material[] materials
        {
            get
            {
                var m = Shared;
                if (Array.Exists(m, x => x != null && !ReferenceEquals(x.m_Owner, this)))
                    m_Materials = m = Array.ConvertAll(m, x => x == null || ReferenceEquals(x.m_Owner, this) ? x
                        : new Material(x) { m_Owner = this, name = x.name + " (Instance)" });
                return (Material[])m.Clone();
            }
            set => sharedMaterials = value;
        }

        public Material material
        {
            get { var m = materials; return m.Length > 0 ? m[0] : null; }
            set
            {
                var m = (Material[])Shared.Clone();
                if (m.Length == 0) m = new Material[1];
                m[0] = value;
                m_Materials = m;
            }
        }

        public Bounds localBounds { get => m_LocalBounds; set => m_LocalBounds = value; }

        public Bounds bounds
        {
            get
            {
                Vector3 c = m_LocalBounds.center, e = m_LocalBounds.extents;
                var b = new Bounds(transform.TransformPoint(c - e), Vector3.zero);
                for (int i = 1; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(c + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z)));
                return b;
            }
        }

        // Seen when enabled on an active object and inside the view of an enabled camera.
        public bool isVisible
        {
            get
            {
                // Visibility is worked out on each read from the cameras' current views, where
                // Unity reports whether the renderer was drawn in the last rendered frame.
                if (!m_Enabled || !gameObject.activeInHierarchy) return false;
                var b = bounds;
                foreach (var cam in Object.FindObjectsOfType<Camera>())
                    if (cam.isActiveAndEnabled && cam.Sees(b)) return true;
                return false;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }
}
