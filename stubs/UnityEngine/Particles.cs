// Stand-in for Unity's engine (UnityEngine): legacy particle emitters, keeping what is set. Plain, not Unity: no particle moves.
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        bool m_Enabled = true;
        int m_Count;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public bool emit = true;
        public float minEmission = 50f, maxEmission = 50f;
        public float minEnergy = 3f, maxEnergy = 3f;

        // The particles sent out by Emit since the last ClearParticles.
        public int particleCount => m_Count;

        public void Emit(int count) { if (count > 0) m_Count += count; }
        public void ClearParticles() => m_Count = 0;
    }

    public class EllipsoidParticleEmitter : ParticleEmitter { }
}
