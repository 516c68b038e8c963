// Stand-in for Unity's engine (UnityEngine.SceneManagement, AsyncOperation): plain, not Unity. Scenes are empty; the host builds their objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal float m_Progress;
        internal bool m_IsDone;
        internal SceneManagement.Scene m_Scene;
        internal SceneManagement.LoadSceneMode m_Mode;

        public bool isDone => m_IsDone;
        public float progress => m_Progress;
        public bool allowSceneActivation { get; set; } = true;
        /// <summary>
        /// Stored but never read: loads finish strictly in queue order, while Unity uses priority
        /// to order queued async operations.
        /// </summary>
        public int priority { get; set; }
        public event Action<AsyncOperation> completed;

        internal void Complete()
        {
            m_IsDone = true;
            m_Progress = 1f;
            completed?.Invoke(this);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        internal int m_BuildIndex;
        internal string m_Name;

        public int buildIndex => m_BuildIndex;
        public string name => m_Name ?? "";
        /// <summary>
        /// True for any scene with a name, even one still waiting in the load queue, whereas Unity
        /// reports only scenes actually loaded.
        /// </summary>
        public bool isLoaded => m_Name != null;
        public bool IsValid() => m_Name != null;

        public bool Equals(Scene other) => m_BuildIndex == other.m_BuildIndex && m_Name == other.m_Name;
        public override bool Equals(object other) => other is Scene s && Equals(s);
        public override int GetHashCode() => m_BuildIndex;
        public static bool operator ==(Scene a, Scene b) => a.Equals(b);
        public static bool operator !=(Scene a, Scene b) => !a.Equals(b);
    }

    public static class SceneManager
    {
        static Scene? s_Active;
        internal static readonly List<AsyncOperation> s_Loads = new List<AsyncOperation>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => s_Active ?? Make(0);

        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Queue(Make(sceneBuildIndex), mode);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Queue(Make(sceneName), mode);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Queue(Make(sceneBuildIndex), LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Queue(Make(sceneName), LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => Queue(Make(sceneBuildIndex), mode);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => Queue(Make(sceneName), mode);

        // Build settings: an index outside them has no name, a name outside them has index -1.
        internal static Scene Make(int index) =>
            new Scene { m_BuildIndex = index, m_Name = index >= 0 && index < Engine.BuildScenes.Count ? Engine.BuildScenes[index] : "" };
        /// <summary>
        /// Unity logs an error and loads nothing for a name missing from the build settings; here
        /// the load goes ahead with index -1.
        /// </summary>
        internal static Scene Make(string name) => new Scene { m_BuildIndex = Engine.BuildScenes.IndexOf(name), m_Name = name ?? "" };

        static AsyncOperation Queue(Scene scene, LoadSceneMode mode)
        {
            var op = new AsyncOperation { m_Scene = scene, m_Mode = mode };
            s_Loads.Add(op);
            return op;
        }

        // End of frame: the first pending load finishes loading; it becomes the scene once activation is allowed.
        internal static void EndOfFrame()
        {
            if (s_Loads.Count == 0) return;
            AsyncOperation op = s_Loads[0];
            if (op.m_Progress < 0.9f) op.m_Progress = 0.9f;
            if (!op.allowSceneActivation) return;
            s_Loads.RemoveAt(0);
            if (op.m_Mode == LoadSceneMode.Single)
            {
                foreach (Transform t in Engine.Roots())
                    if (!Engine.s_DontDestroy.Contains(t.gameObject)) Engine.DestroyNow(t.gameObject);
                Engine.s_PendingDestroys.RemoveAll(p => !p.Key);
                s_Active = op.m_Scene;
                Time.s_LevelLoadTime = Time.s_Time;
            }
            op.Complete();
            sceneLoaded?.Invoke(op.m_Scene, op.m_Mode);
            if (op.m_Mode == LoadSceneMode.Single) Engine.SendLevelLoaded(op.m_Scene.buildIndex);
        }

        internal static void Reset()
        {
            s_Loads.Clear();
            s_Active = null;
            sceneLoaded = null;
        }
    }
}
