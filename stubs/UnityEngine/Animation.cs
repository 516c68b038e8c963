// Stand-in for Unity's engine (UnityEngine): legacy Animation, AnimationState, AnimationClip. Plain, not Unity: nothing is posed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed class AnimationClip : Object
    {
        // Unity reads the length from the clip's curves; here the host sets it.
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
    }

    // A state's time advances lazily from Time.time by speed; a clip that does not loop stops at its end.
    public sealed class AnimationState
    {
        internal Animation m_Owner;
        float m_Time, m_Speed = 1f, m_LastTime;
        bool m_Enabled;
        internal readonly List<Transform> m_Mixing = new List<Transform>();

        public string name { get; set; }
        public AnimationClip clip { get; internal set; }
        public WrapMode wrapMode { get; set; }
        public float weight { get; set; }
        public int layer { get; set; }
        public float length => clip != null ? clip.length : 0f;

        public bool enabled
        {
            get { Advance(); return m_Enabled; }
            set { Advance(); m_Enabled = value; m_LastTime = Time.time; }
        }

        public float speed
        {
            get => m_Speed;
            set { Advance(); m_Speed = value; }
        }

        public float time
        {
            get { Advance(); return m_Time; }
            set { Advance(); m_Time = value; m_LastTime = Time.time; }
        }

        public float normalizedTime
        {
            get { float l = length; return l > 0f ? time / l : 0f; }
            set => time = value * length;
        }

        public void AddMixingTransform(Transform mix) => AddMixingTransform(mix, true);
        /// <summary>
        /// The recursive flag is ignored and the list only stores transforms, since nothing is
        /// posed; in Unity, mixing transforms limit which bones the state animates.
        /// </summary>
        public void AddMixingTransform(Transform mix, bool recursive) { if (!m_Mixing.Contains(mix)) m_Mixing.Add(mix); }
        public void RemoveMixingTransform(Transform mix) => m_Mixing.Remove(mix);

        internal WrapMode EffectiveWrap =>
            wrapMode != WrapMode.Default ? wrapMode
            : clip != null && clip.wrapMode != WrapMode.Default ? clip.wrapMode
            : m_Owner != null ? m_Owner.wrapMode : WrapMode.Default;

        internal void Rewind() { m_Time = 0f; m_LastTime = Time.time; }

        internal void Advance()
        {
            float now = Time.time, dt = now - m_LastTime;
            m_LastTime = now;
            if (!m_Enabled || dt <= 0f) return;
            m_Time += dt * m_Speed;
            float l = length;
            switch (EffectiveWrap)
            {
                case WrapMode.Loop:
                case WrapMode.PingPong:
                case WrapMode.ClampForever:
                    break;
                default:
                    if ((m_Speed >= 0f && m_Time >= l) || (m_Speed < 0f && m_Time <= 0f)) { m_Enabled = false; m_Time = 0f; }
                    break;
            }
        }

        internal AnimationState CopyFor(Animation owner) => new AnimationState
        {
            m_Owner = owner, name = name, clip = clip, wrapMode = wrapMode, weight = weight, layer = layer,
            m_Time = m_Time, m_Speed = m_Speed, m_LastTime = m_LastTime, m_Enabled = m_Enabled,
        };
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        // Replaced, never changed in place, so a copy made by Instantiate does not share it.
        AnimationState[] m_States = new AnimationState[0];

        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode;

        AnimationState[] States
        {
            get
            {
                if (m_States.Length > 0 && !ReferenceEquals(m_States[0].m_Owner, this))
                    m_States = Array.ConvertAll(m_States, s => s.CopyFor(this));
                return m_States;
            }
        }

        // A state the host did not add is made on first use, with a clip of the default length.
        public AnimationState this[string name] => GetState(name, true);

        AnimationState GetState(string name, bool create)
        {
            foreach (var s in States) if (s.name == name) return s;
            if (!create || name == null) return null;
            var c = clip != null && clip.name == name ? clip : new AnimationClip { name = name };
            AddClip(c, name);
            return GetState(name, false);
        }

        public int GetClipCount() => States.Length;

        public AnimationClip GetClip(string name) => GetState(name, false)?.clip;

        public void AddClip(AnimationClip clip, string newName)
        {
            var states = States;
            int i = Array.FindIndex(states, s => s.name == newName);
            var st = new AnimationState { m_Owner = this, name = newName, clip = clip };
            var copy = new List<AnimationState>(states);
            if (i >= 0) copy[i] = st; else copy.Add(st);
            m_States = copy.ToArray();
        }

        public void RemoveClip(string clipName) =>
            m_States = Array.FindAll(States, s => s.name != clipName);

        public bool isPlaying
        {
            get { foreach (var s in States) if (s.enabled) return true; return false; }
        }

        public bool IsPlaying(string name)
        {
            var s = GetState(name, false);
            return s != null && s.enabled;
        }

        public bool Play() => clip != null && Play(clip.name);

        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);

        public bool Play(string animation, PlayMode mode)
        {
            if (!isActiveAndEnabled) return false;
            // A name with no state gets a new state here, so Play still returns true; Unity
            // returns false when the animation does not exist.
            var st = GetState(animation, true);
            foreach (var s in States)
                if (s != st && (mode == PlayMode.StopAll || s.layer == st.layer)) { s.enabled = false; s.Rewind(); }
            st.weight = 1f;
            st.enabled = true;
            return true;
        }

        public void CrossFade(string animation) => CrossFade(animation, 0.3f, PlayMode.StopSameLayer);
        public void CrossFade(string animation, float fadeLength) => CrossFade(animation, fadeLength, PlayMode.StopSameLayer);
        /// <summary>
        /// fadeLength is ignored and the animation switches at once with weight 1, while Unity
        /// fades the weights over fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength, PlayMode mode) => Play(animation, mode);

        public void Blend(string animation) => Blend(animation, 1f, 0.3f);
        /// <summary>
        /// fadeLength is ignored and the weight jumps straight to targetWeight, while Unity moves
        /// it there over fadeLength seconds.
        /// </summary>
        public void Blend(string animation, float targetWeight, float fadeLength = 0.3f)
        {
            var st = GetState(animation, true);
            st.weight = targetWeight;
            st.enabled = true;
        }

        public void Stop()
        {
            foreach (var s in States) { s.enabled = false; s.Rewind(); }
        }

        public void Stop(string name)
        {
            var s = GetState(name, false);
            if (s != null) { s.enabled = false; s.Rewind(); }
        }

        public void Rewind() { foreach (var s in States) s.Rewind(); }
        public void Rewind(string name) => GetState(name, false)?.Rewind();

        public IEnumerator GetEnumerator() => States.GetEnumerator();

        void Start()
        {
            if (playAutomatically && clip != null) Play(clip.name);
        }

        void OnDisable() => Stop();
    }
}
