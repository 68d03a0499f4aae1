// Stand-in for the Unity engine (UnityEngine.SceneManagement): scene loading by name; the host builds each scene in sceneLoaded.
using System;

namespace UnityEngine.SceneManagement {
    public enum LoadSceneMode { Single }

    public struct Scene {
        public string name { get; internal set; }
    }

    public static class SceneManager {
        static string activeScene = "";

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return new Scene { name = activeScene }; }

        // During a frame the load happens at the end of that frame; outside a frame at once.
        public static void LoadScene(string sceneName) {
            if (EngineLoop.inFrame) {
                EngineLoop.pendingScene = sceneName;
                return;
            }
            EngineLoop.Unload();
            activeScene = sceneName;
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }
    }
}
