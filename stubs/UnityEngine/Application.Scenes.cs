// Stand-in for Unity's engine (UnityEngine.Application, scene part): plain, not Unity. Loads go through SceneManager.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Application
    {
        public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;
        public static string loadedLevelName => SceneManager.GetActiveScene().name;

        public static void LoadLevel(int index) => SceneManager.LoadScene(index);
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(int index) => SceneManager.LoadSceneAsync(index);
        public static AsyncOperation LoadLevelAsync(string levelName) => SceneManager.LoadSceneAsync(levelName);
    }
}
