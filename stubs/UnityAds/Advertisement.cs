// Stand-in for Unity Ads (UnityEngine.Advertisements): after Initialize a placement is ready; a shown video finishes.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static Advertisement()
        {
            Engine.RegisterReset(() => isInitialized = false);
        }

        public static bool isSupported => Application.platform == RuntimePlatform.Android;

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode = false)
        {
            // Initialization completes at once here and ignores testMode; Unity Ads initializes
            // asynchronously and becomes ready later.
            isInitialized = isInitialized || isSupported && !string.IsNullOrEmpty(gameId);
        }

        public static bool IsReady(string placementId) => isInitialized && !string.IsNullOrEmpty(placementId);

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            if (result == ShowResult.Finished) AdRecordings.Shown("unityads:" + placementId);
            showOptions?.resultCallback?.Invoke(result);
        }
    }
}
