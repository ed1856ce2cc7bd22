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
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        internal int m_handle;
        internal Scene(int handle, string name) { m_handle = handle; this.name = name; }
        public string name { get; }
        /// <summary>
        /// Any Scene value gives every root in the live scene, DontDestroyOnLoad roots included;
        /// Unity gives only that scene's roots.
        /// </summary>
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
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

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
            // Loads at once and returns an operation that is already done; Unity loads over later
            // frames.
            LoadScene(sceneName, mode);
            return new AsyncOperation { m_done = true };
        }
        internal static void ResetState()
        {
            s_nextHandle = 1; s_active = new Scene(1, "Launch");
            sceneLoaded = null;
        }
    }
}
