// Stand-in for Unity's engine: the host's view of the device (recordings and settable device state); not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Engine
    {
        public sealed class AndroidCall
        {
            public AndroidJavaObject Target { get; internal set; }
            public string ClassName { get; internal set; }
            public string Method { get; internal set; }
            public bool Static { get; internal set; }
            public object[] Args { get; internal set; }
            public override string ToString() => ClassName + (Static ? "." : "#") + Method + "(" + string.Join(", ", Args) + ")";
        }

        // Recordings: what the game asked of the device since the last Reset.
        public static bool QuitCalled => Device.quitCalled;
        public static IReadOnlyList<string> OpenedURLs => Device.openedURLs;
        public static int Vibrations => Device.vibrations;
        public static IReadOnlyList<AndroidCall> AndroidCalls => Device.androidCalls;

        // Device state the host may set; Reset restores the defaults.
        public static NetworkReachability InternetReachability { get => Device.reachability; set => Device.reachability = value; }
        public static string ProductName { get => Device.productName; set => Device.productName = value; }
        public static string BundleIdentifier { get => Device.bundleIdentifier; set => Device.bundleIdentifier = value; }

        public static void SetDisplay(int width, int height, int refreshRate = 60)
        {
            Device.display = new Resolution { width = width, height = height, refreshRate = refreshRate };
            Device.screenWidth = width;
            Device.screenHeight = height;
        }

        public static void SetSystemInfo(int processorCount, int systemMemorySize, int graphicsMemorySize,
            bool graphicsMultiThreaded = true, bool supportsShadows = true)
        {
            Device.processorCount = processorCount;
            Device.systemMemorySize = systemMemorySize;
            Device.graphicsMemorySize = graphicsMemorySize;
            Device.graphicsMultiThreaded = graphicsMultiThreaded;
            Device.supportsShadows = supportsShadows;
        }

        internal static class Device
        {
            internal static bool quitCalled;
            internal static List<string> openedURLs;
            internal static int vibrations;
            internal static List<AndroidCall> androidCalls;
            internal static NetworkReachability reachability;
            internal static string productName, bundleIdentifier;
            internal static Resolution display;
            internal static int screenWidth, screenHeight;
            internal static bool fullScreen;
            internal static int processorCount, systemMemorySize, graphicsMemorySize;
            internal static bool graphicsMultiThreaded, supportsShadows;

            static Device()
            {
                Defaults();
                RegisterReset(Defaults);
            }

            /// <summary>
            /// Fixed values, whereas in Unity the product name and identifier come from the player
            /// settings and the display, processor and memory figures from the actual device.
            /// </summary>
            static void Defaults()
            {
                quitCalled = false;
                openedURLs = new List<string>();
                vibrations = 0;
                androidCalls = new List<AndroidCall>();
                reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                productName = "game";
                bundleIdentifier = "com.example.game";
                SetDisplay(1920, 1080);
                fullScreen = true;
                SetSystemInfo(4, 2048, 512);
            }
        }
    }
}
