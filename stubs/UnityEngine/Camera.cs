// Stand-in for Unity's engine (UnityEngine): Camera, a pinhole projection on its transform. Plain, not Unity: nothing is drawn.
using System;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (var c in Object.FindObjectsOfType<Camera>())
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        /// <summary>
        /// Sizes always follow the whole screen here; Unity uses the camera's viewport rect, and
        /// lets aspect be assigned.
        /// </summary>
        public int pixelWidth => Math.Max(1, Screen.width);
        public int pixelHeight => Math.Max(1, Screen.height);
        public float aspect => (float)pixelWidth / pixelHeight;

        float HalfHeight(float dist) => orthographic ? orthographicSize : dist * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var t = transform;
            Vector3 d = position - t.position;
            float x = Vector3.Dot(d, t.right), y = Vector3.Dot(d, t.up), z = Vector3.Dot(d, t.forward);
            float h = HalfHeight(z);
            if (h == 0f) return new Vector3(0.5f, 0.5f, z);
            return new Vector3(0.5f + x / (2f * h * aspect), 0.5f + y / (2f * h), z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var t = transform;
            float h = HalfHeight(position.z);
            return t.position + t.forward * position.z + t.right * ((position.x - 0.5f) * 2f * h * aspect) + t.up * ((position.y - 0.5f) * 2f * h);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));

        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 dir = orthographic ? transform.forward : near - transform.position;
            return new Ray(near, dir);
        }

        public Ray ScreenPointToRay(Vector3 position) =>
            ViewportPointToRay(new Vector3(position.x / pixelWidth, position.y / pixelHeight, 0f));

        internal bool Sees(Bounds b)
        {
            Vector3 c = b.center, e = b.extents;
            for (int i = 0; i < 9; i++)
            {
                Vector3 p = i == 8 ? c : c + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z);
                var v = WorldToViewportPoint(p);
                if (v.z >= nearClipPlane && v.z <= farClipPlane && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f) return true;
            }
            return false;
        }
    }
}
