// Stand-in for Unity's engine (UnityEngine.CharacterController): plain, not Unity. Move shifts the transform; grounded when another solid collider lies just below.
using System;

namespace UnityEngine
{
    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class CharacterController : Collider
    {
        Vector3 m_Center;
        float m_Radius = 0.5f;
        float m_Height = 2f;
        float m_SkinWidth = 0.08f;
        float m_SlopeLimit = 45f;
        float m_StepOffset = 0.3f;
        bool m_IsGrounded;
        Vector3 m_Velocity;
        CollisionFlags m_Flags;

        public Vector3 center { get => m_Center; set => m_Center = value; }
        public float radius { get => m_Radius; set => m_Radius = value; }
        public float height { get => m_Height; set => m_Height = value; }
        public float skinWidth { get => m_SkinWidth; set => m_SkinWidth = value; }
        public float slopeLimit { get => m_SlopeLimit; set => m_SlopeLimit = value; }
        public float stepOffset { get => m_StepOffset; set => m_StepOffset = value; }
        public bool isGrounded => m_IsGrounded;
        public Vector3 velocity => m_Velocity;
        public CollisionFlags collisionFlags => m_Flags;

        internal override Vector3 LocalCenter => m_Center;
        internal override Vector3 LocalHalfSize(Vector3 scale) => CapsuleCollider.CapsuleHalfSize(Abs(scale), m_Radius, m_Height, 1);

        /// <summary>
        /// Moves by the full motion without any collision, sliding, step offset or slope limit,
        /// unlike Unity's Move, and reports only Below or None.
        /// </summary>
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            float dt = Time.deltaTime;
            m_Velocity = dt > 0f ? motion / dt : Vector3.zero;
            m_IsGrounded = Grounded();
            m_Flags = m_IsGrounded ? CollisionFlags.Below : CollisionFlags.None;
            return m_Flags;
        }

        /// <summary>
        /// Unlike Unity's SimpleMove, no gravity is applied here: the y speed is dropped and the
        /// object keeps its height.
        /// </summary>
        public bool SimpleMove(Vector3 speed)
        {
            Move(new Vector3(speed.x, 0f, speed.z) * Time.deltaTime);
            return m_IsGrounded;
        }

        bool Grounded()
        {
            Bounds own = bounds;
            Vector3 min = own.min, max = own.max;
            var foot = new Bounds();
            foot.SetMinMax(new Vector3(min.x, min.y - m_SkinWidth - 0.01f, min.z), new Vector3(max.x, min.y + m_SkinWidth, max.z));
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
                if (c != null && c.gameObject != gameObject && c.Queryable && !c.isTrigger && !Physics.GetIgnoreCollision(this, c) && c.bounds.Intersects(foot))
                    return true;
            return false;
        }
    }
}
