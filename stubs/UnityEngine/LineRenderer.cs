// Stand-in for Unity's engine (UnityEngine): LineRenderer, keeping its points and widths. Plain, not Unity: nothing is drawn.
using System;

namespace UnityEngine
{
    public sealed class LineRenderer : Renderer
    {
        // Replaced, never changed in place, so a copy made by Instantiate does not share it.
        Vector3[] m_Positions = new Vector3[2];

        public float startWidth = 1f;
        public float endWidth = 1f;
        public bool useWorldSpace = true;

        public int positionCount
        {
            get => m_Positions.Length;
            set { var p = m_Positions; Array.Resize(ref p, Math.Max(0, value)); m_Positions = p; }
        }

        public void SetVertexCount(int count) => positionCount = count;

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_Positions.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            var p = (Vector3[])m_Positions.Clone();
            p[index] = position;
            m_Positions = p;
        }

        public Vector3 GetPosition(int index) => m_Positions[index];

        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
    }
}
