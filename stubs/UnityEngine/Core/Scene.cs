// Stand-in for UnityEngine.SceneManagement and UnityEngine.Events (engine not available): one active
// scene; LoadScene destroys every root not marked DontDestroyOnLoad and raises sceneLoaded.
// The UnityAction delegate types.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal int m_handle;
        internal Scene(int handle, string name) { m_handle = handle; this.name = name; }
        public string name { get; }
        public int buildIndex => SceneManager.BuildIndex(name);
        public bool isLoaded => m_handle != 0;
        public bool IsValid() => m_handle != 0;
        public GameObject[] GetRootGameObjects() => Engine.SceneObjects().Where(g => g.transform.m_parent == null).ToArray();
        public static bool operator ==(Scene a, Scene b) => a.m_handle == b.m_handle;
        public static bool operator !=(Scene a, Scene b) => a.m_handle != b.m_handle;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => m_handle;
    }

    public static class SceneManager
    {
        static Scene s_active = new Scene(1, "Launch");
        static int s_nextHandle = 1;
        /// <summary>Scene names in build order (index = buildIndex); settable by the host.</summary>
        public static readonly List<string> BuildScenes = new List<string> { "Launch" };
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        internal static int BuildIndex(string name) => BuildScenes.IndexOf(name);

        public static Scene GetActiveScene() => s_active;
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => LoadScene(sceneBuildIndex >= 0 && sceneBuildIndex < BuildScenes.Count ? BuildScenes[sceneBuildIndex] : "Scene" + sceneBuildIndex, mode);
        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            var old = s_active;
            if (mode == LoadSceneMode.Single)
            {
                foreach (var go in old.GetRootGameObjects()) if (!go.m_dontDestroy) Engine.DestroyNow(go);
                s_active = new Scene(++s_nextHandle, sceneName);
                Time.LevelLoaded();
            }
            sceneLoaded?.Invoke(s_active, mode);
        }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            LoadScene(sceneName, mode);
            return new AsyncOperation { m_done = true };
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single)
        {
            LoadScene(sceneBuildIndex, mode);
            return new AsyncOperation { m_done = true };
        }
        internal static void ResetState()
        {
            s_nextHandle = 1; s_active = new Scene(1, "Launch");
            sceneLoaded = null;
        }
    }
}
