// Stand-in for the engine's scene manager, which is not here: a load asked for
// during a step happens at the end of that step.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active;

        /// <summary>Host: raised with the scene's name once it is loaded, to build its objects.</summary>
        public static event Action<string> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            Engine.PendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        internal static void Loaded(string sceneName)
        {
            active = sceneName;
            sceneLoaded?.Invoke(sceneName);
        }

        internal static void Reset()
        {
            active = null;
            sceneLoaded = null;
        }
    }
}
