// Stand-in of the Unity engine's scene loading: loads complete at the end of the frame (Host.Frame).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static List<(string name, Action build)> buildList = new List<(string, Action)>();
        static Scene active;
        static AsyncOperation pending;
        static int pendingIndex;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) =>
            LoadSceneAsync(buildList.FindIndex(s => string.Equals(s.name, sceneName, StringComparison.OrdinalIgnoreCase)), sceneName);

        public static void LoadScene(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, "#" + sceneBuildIndex);

        static AsyncOperation LoadSceneAsync(int index, string asked)
        {
            if (index < 0 || index >= buildList.Count)
            {
                Debug.LogError("Scene '" + asked + "' couldn't be loaded because it is not in the build list");
                return null;
            }
            pendingIndex = index;
            return pending = new AsyncOperation();
        }

        /// <summary>Carries out the pending load: unloads the scene, builds the next and makes it active.</summary>
        internal static void Finish()
        {
            // Both LoadScene and LoadSceneAsync finish here, at the end of the same frame. In
            // Unity an asynchronous load may run over several frames.
            if (pending == null) return;
            var done = pending;
            pending = null;
            Host.Unload();
            active = new Scene { name = buildList[pendingIndex].name, buildIndex = pendingIndex };
            Host.Build(buildList[pendingIndex].build);
            done.isDone = true;
        }

        internal static void Clear()
        {
            active = default;
            pending = null;
        }
    }
}
