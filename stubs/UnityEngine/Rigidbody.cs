// Stand-in for Unity's engine (UnityEngine.Rigidbody): plain, not Unity. Moved by its velocity in the fixed step; no gravity, no collision response.
using System;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public class Rigidbody : Component
    {
        Vector3 m_Velocity;
        Vector3 m_AngularVelocity;
        float m_Mass = 1f;
        float m_Drag;
        float m_AngularDrag = 0.05f;
        bool m_IsKinematic;
        bool m_UseGravity = true;
        bool m_Sleeping;

        public Vector3 velocity { get => m_Velocity; set { m_Velocity = value; m_Sleeping = false; } }
        public Vector3 angularVelocity { get => m_AngularVelocity; set { m_AngularVelocity = value; m_Sleeping = false; } }
        public float mass { get => m_Mass; set => m_Mass = Math.Max(1E-07f, value); }
        public float drag { get => m_Drag; set => m_Drag = value; }
        public float angularDrag { get => m_AngularDrag; set => m_AngularDrag = value; }
        public bool isKinematic { get => m_IsKinematic; set => m_IsKinematic = value; }
        public bool useGravity { get => m_UseGravity; set => m_UseGravity = value; }
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

        /// <summary>
        /// Sets the transform at once; Unity applies MovePosition to a body during the next physics
        /// step instead.
        /// </summary>
        public void MovePosition(Vector3 position) => transform.position = position;
        public void MoveRotation(Quaternion rot) => transform.rotation = rot;
        public void Sleep() { m_Sleeping = true; m_Velocity = Vector3.zero; m_AngularVelocity = Vector3.zero; }
        public void WakeUp() => m_Sleeping = false;
        public bool IsSleeping() => m_Sleeping;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (m_IsKinematic) return;
            float dt = Time.fixedDeltaTime;
            m_Velocity += mode switch
            {
                ForceMode.Force => force * (dt / m_Mass),
                ForceMode.Acceleration => force * dt,
                ForceMode.Impulse => force / m_Mass,
                _ => force,
            };
            m_Sleeping = false;
        }

        internal void Step(float dt)
        {
            if (m_IsKinematic || m_Sleeping) return;
            if (m_Drag > 0f) m_Velocity *= Mathf.Clamp01(1f - m_Drag * dt);
            if (m_AngularDrag > 0f) m_AngularVelocity *= Mathf.Clamp01(1f - m_AngularDrag * dt);
            if (m_Velocity != Vector3.zero) transform.position += m_Velocity * dt;
            float w = m_AngularVelocity.magnitude;
            if (w > 1E-06f) transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, m_AngularVelocity) * transform.rotation;
        }
    }
}
