// Stand-in for Unity's engine (UnityEngine.Collider and its kinds): plain, not Unity. World bounds are axis-aligned boxes.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        bool m_Enabled = true;
        bool m_IsTrigger;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public bool isTrigger { get => m_IsTrigger; set => m_IsTrigger = value; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        public Bounds bounds => WorldBounds(LocalCenter, LocalHalfSize(transform.lossyScale));

        internal virtual Vector3 LocalCenter => Vector3.zero;
        // half size along the object's own axes, in world units
        internal virtual Vector3 LocalHalfSize(Vector3 scale) => Abs(scale) * 0.5f;

        internal bool Queryable => m_Enabled && gameObject != null && gameObject.activeInHierarchy;

        internal Bounds WorldBounds(Vector3 localCenter, Vector3 halfSize)
        {
            Transform t = transform;
            Quaternion r = t.rotation;
            Vector3 c = t.position + r * Vector3.Scale(localCenter, t.lossyScale);
            Vector3 ax = r * Vector3.right, ay = r * Vector3.up, az = r * Vector3.forward;
            var e = new Vector3(
                Math.Abs(ax.x) * halfSize.x + Math.Abs(ay.x) * halfSize.y + Math.Abs(az.x) * halfSize.z,
                Math.Abs(ax.y) * halfSize.x + Math.Abs(ay.y) * halfSize.y + Math.Abs(az.y) * halfSize.z,
                Math.Abs(ax.z) * halfSize.x + Math.Abs(ay.z) * halfSize.y + Math.Abs(az.z) * halfSize.z);
            return new Bounds(c, e * 2f);
        }

        internal static Vector3 Abs(Vector3 v) => new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));

        public Vector3 ClosestPointOnBounds(Vector3 position) => bounds.ClosestPoint(position);
        /// <summary>
        /// Gives the point on the world bounds box, whereas Unity returns the closest point on the
        /// collider's own shape.
        /// </summary>
        public Vector3 ClosestPoint(Vector3 position) => bounds.ClosestPoint(position);

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            return Queryable && Physics.Cast(this, ray.origin, ray.direction, 0f, maxDistance, out hitInfo);
        }
    }

    public class BoxCollider : Collider
    {
        Vector3 m_Center;
        Vector3 m_Size = Vector3.one;

        public Vector3 center { get => m_Center; set => m_Center = value; }
        public Vector3 size { get => m_Size; set => m_Size = value; }

        internal override Vector3 LocalCenter => m_Center;
        internal override Vector3 LocalHalfSize(Vector3 scale) => Abs(Vector3.Scale(m_Size, scale)) * 0.5f;
    }

    public class SphereCollider : Collider
    {
        Vector3 m_Center;
        float m_Radius = 0.5f;

        public Vector3 center { get => m_Center; set => m_Center = value; }
        public float radius { get => m_Radius; set => m_Radius = value; }

        internal override Vector3 LocalCenter => m_Center;
        /// <summary>
        /// The sphere is bounded as a cube of half size r, so rotating it widens its world bounds,
        /// unlike Unity's sphere bounds, which stay r on every axis.
        /// </summary>
        internal override Vector3 LocalHalfSize(Vector3 scale)
        {
            Vector3 s = Abs(scale);
            float r = Math.Abs(m_Radius) * Math.Max(s.x, Math.Max(s.y, s.z));
            return new Vector3(r, r, r);
        }
    }

    public class CapsuleCollider : Collider
    {
        Vector3 m_Center;
        float m_Radius = 0.5f;
        float m_Height = 2f;
        int m_Direction = 1;

        public Vector3 center { get => m_Center; set => m_Center = value; }
        public float radius { get => m_Radius; set => m_Radius = value; }
        public float height { get => m_Height; set => m_Height = value; }
        public int direction { get => m_Direction; set => m_Direction = value; }

        internal override Vector3 LocalCenter => m_Center;
        internal override Vector3 LocalHalfSize(Vector3 scale) => CapsuleHalfSize(Abs(scale), m_Radius, m_Height, m_Direction);

        internal static Vector3 CapsuleHalfSize(Vector3 s, float radius, float height, int direction)
        {
            int d = direction < 0 || direction > 2 ? 1 : direction;
            float r = 0f;
            for (int i = 0; i < 3; i++) if (i != d) r = Math.Max(r, s[i]);
            r *= Math.Abs(radius);
            var h = new Vector3(r, r, r);
            h[d] = Math.Max(r, Math.Abs(height) * s[d] * 0.5f);
            return h;
        }
    }

    /// <summary>
    /// Has no mesh: its bounds are a unit box scaled by the transform, whereas Unity's follow the
    /// shared mesh.
    /// </summary>
    public class MeshCollider : Collider
    {
        bool m_Convex;

        public bool convex { get => m_Convex; set => m_Convex = value; }
    }
}
