// Stand-in for UnityEngine's ScriptableObject (engine not available): a data object outside the scene;
// CreateInstance sends Awake and OnEnable like Unity does.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract) { Debug.LogError("Instance of " + type + " couldn't be created."); return null; }
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Engine.CallMessage(so, "Awake", null, false, out _);
            Engine.CallMessage(so, "OnEnable", null, false, out _);
            return so;
        }
    }
}
