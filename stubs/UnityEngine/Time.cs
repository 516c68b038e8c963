// Stand-in for Unity's engine (UnityEngine.Time): plain, not Unity. Advanced only by Engine.Frame, never by the wall clock.
namespace UnityEngine
{
    public static class Time
    {
        // Kept in double so that many small frames add up without drift; waits compare with a small tolerance.
        internal static double s_Time, s_FixedTime, s_UnscaledTime, s_Realtime, s_LevelLoadTime;
        static float s_Delta, s_Unscaled, s_TimeScale = 1f, s_FixedDelta = 0.02f;
        static int s_FrameCount;
        internal const double Tolerance = 1e-6;

        public static float time => (float)timeAsDouble;
        public static double timeAsDouble => Engine.s_InFixed ? s_FixedTime : s_Time;
        public static float deltaTime => Engine.s_InFixed ? s_FixedDelta : s_Delta;
        public static float unscaledTime => (float)s_UnscaledTime;
        public static float unscaledDeltaTime => s_Unscaled;
        public static float fixedTime => (float)s_FixedTime;
        public static float fixedDeltaTime { get => s_FixedDelta; set => s_FixedDelta = value; }
        public static float timeScale { get => s_TimeScale; set => s_TimeScale = value < 0f ? 0f : value; }
        public static float realtimeSinceStartup => (float)s_Realtime;
        public static float timeSinceLevelLoad => (float)(s_Time - s_LevelLoadTime);
        public static int frameCount => s_FrameCount;

        internal static void Advance(float seconds)
        {
            s_FrameCount++;
            s_Unscaled = seconds;
            // No cap: Unity limits deltaTime to Time.maximumDeltaTime, so a long frame here
            // advances time in full.
            s_Delta = seconds * s_TimeScale;
            s_Time += (double)seconds * s_TimeScale;
            s_UnscaledTime += seconds;
            s_Realtime += seconds;
        }

        internal static void Reset()
        {
            s_Time = s_FixedTime = s_UnscaledTime = s_Realtime = s_LevelLoadTime = 0;
            s_Delta = s_Unscaled = 0f;
            s_TimeScale = 1f;
            s_FixedDelta = 0.02f;
            s_FrameCount = 0;
        }
    }
}
