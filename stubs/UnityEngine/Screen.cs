// Stand-in for Unity's engine (UnityEngine.Screen, Resolution, SystemInfo, QualitySettings, Handheld): plain device values, not Unity.
using System;

namespace UnityEngine
{
    public struct Resolution
    {
        public int width;
        public int height;
        public int refreshRate;

        public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz";
    }

    public static class Screen
    {
        public static int width => Engine.Device.screenWidth;
        public static int height => Engine.Device.screenHeight;
        public static Resolution currentResolution => Engine.Device.display;
        /// <summary>
        /// Lists only the current display mode; Unity returns every full-screen mode the display
        /// supports.
        /// </summary>
        public static Resolution[] resolutions => new[] { Engine.Device.display };
        public static bool fullScreen { get => Engine.Device.fullScreen; set => Engine.Device.fullScreen = value; }

        /// <summary>
        /// Values change at once; Unity applies a resolution switch only once the current frame
        /// ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Engine.Device.screenWidth = width;
            Engine.Device.screenHeight = height;
            Engine.Device.fullScreen = fullscreen;
        }
    }

    public static class SystemInfo
    {
        public static int processorCount => Engine.Device.processorCount;
        public static int systemMemorySize => Engine.Device.systemMemorySize;
        public static int graphicsMemorySize => Engine.Device.graphicsMemorySize;
        public static bool graphicsMultiThreaded => Engine.Device.graphicsMultiThreaded;
        public static bool supportsShadows => Engine.Device.supportsShadows;
    }

    public static class QualitySettings
    {
        static readonly string[] levelNames = { "Disable", "Low", "Medium", "High" };
        static int level;
        static int aa;
        static int textureLimit;

        static QualitySettings()
        {
            Defaults();
            Engine.RegisterReset(Defaults);
        }

        static void Defaults()
        {
            level = levelNames.Length - 1;
            aa = 0;
            textureLimit = 0;
        }

        public static string[] names => (string[])levelNames.Clone();
        public static int GetQualityLevel() => level;
        /// <summary>
        /// applyExpensiveChanges is ignored here, unlike Unity, which uses it to decide whether
        /// costly changes such as anti-aliasing are applied.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) =>
            level = Math.Max(0, Math.Min(levelNames.Length - 1, index));
        public static int antiAliasing
        {
            get => aa;
            // Unity keeps 0, 2, 4 or 8 and rounds anything else down to one of them
            set => aa = value >= 8 ? 8 : value >= 4 ? 4 : value >= 2 ? 2 : 0;
        }
        public static int masterTextureLimit { get => textureLimit; set => textureLimit = Math.Max(0, value); }
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.Device.vibrations++;
    }
}
