// Stand-in for Unity's engine (UnityEngine): audio sources, clips and the listener. Plain, not Unity: no sound is made.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        int m_Samples, m_Channels = 1, m_Frequency = 44100;

        public float length => m_Frequency > 0 ? (float)m_Samples / m_Frequency : 0f;
        public int samples => m_Samples;
        public int channels => m_Channels;
        public int frequency => m_Frequency;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples < 0) throw new ArgumentException("Length of created clip must be non-negative");
            if (channels < 1) throw new ArgumentException("Number of channels in created clip must be greater than 0");
            if (frequency < 1) throw new ArgumentException("Frequency in created clip must be greater than 0");
            return new AudioClip { name = name, m_Samples = lengthSamples, m_Channels = channels, m_Frequency = frequency };
        }
    }

    // Playback runs on scaled time: the position advances by the time passed times |pitch|.
    public sealed class AudioSource : Behaviour
    {
        AudioClip m_Clip;
        float m_Volume = 1f, m_Pitch = 1f;
        bool m_Playing, m_Paused;
        float m_Position, m_Delay, m_LastTime;

        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public int priority = 128;

        public AudioClip clip
        {
            get => m_Clip;
            set { if (!ReferenceEquals(m_Clip, value)) { Stop(); m_Clip = value; } }
        }

        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }

        public float pitch
        {
            get => m_Pitch;
            set { Advance(); m_Pitch = Mathf.Clamp(value, -3f, 3f); }
        }

        public bool isPlaying { get { Advance(); return m_Playing && !m_Paused; } }

        public float time
        {
            get { Advance(); return m_Position; }
            set { Advance(); m_Position = Mathf.Clamp(value, 0f, m_Clip != null ? m_Clip.length : 0f); }
        }

        public void Play() => PlayDelayed(0f);

        public void PlayDelayed(float delay)
        {
            if (!isActiveAndEnabled || m_Clip == null) return;
            if (m_Playing) m_Position = 0f;
            m_Playing = true;
            m_Paused = false;
            m_Delay = Math.Max(0f, delay);
            m_LastTime = Time.time;
        }

        public void Stop()
        {
            m_Playing = m_Paused = false;
            m_Position = m_Delay = 0f;
        }

        public void Pause()
        {
            Advance();
            if (m_Playing) m_Paused = true;
        }

        public void UnPause()
        {
            if (!m_Paused) return;
            m_Paused = false;
            m_LastTime = Time.time;
        }

        /// <summary>
        /// Unity's audio keeps playing regardless of Time.timeScale; here the position follows
        /// Time.time, so a time scale of 0 also halts it.
        /// </summary>
        void Advance()
        {
            if (!m_Playing || m_Paused) return;
            float now = Time.time, dt = now - m_LastTime;
            m_LastTime = now;
            if (dt <= 0f) return;
            if (m_Delay > 0f)
            {
                float used = Math.Min(m_Delay, dt);
                m_Delay -= used;
                dt -= used;
            }
            float length = m_Clip != null ? m_Clip.length : 0f;
            // A negative pitch still moves the position forward here, while Unity plays the clip
            // backwards.
            m_Position += dt * Math.Abs(m_Pitch);
            if (m_Position < length) return;
            if (loop && length > 0f) m_Position %= length;
            else Stop();
        }

        void OnEnable()
        {
            if (playOnAwake && m_Clip != null) Play();
        }

        void OnDisable() => Stop();
    }

    /// <summary>
    /// volume and pause are only stored; AudioSource here never reads them, while Unity scales all
    /// output by volume and pauses sources when pause is set.
    /// </summary>
    public sealed class AudioListener : Behaviour
    {
        static float s_Volume = 1f;
        static bool s_Pause;

        static AudioListener() => Engine.RegisterReset(() => { s_Volume = 1f; s_Pause = false; });

        public static float volume { get => s_Volume; set => s_Volume = value; }
        public static bool pause { get => s_Pause; set => s_Pause = value; }
    }
}
