/*
 * Lets Lua functions be attached by name to a Unity component and run at engine events. Callbacks
 * are kept in a per-instance dictionary keyed by name. They are invoked through _CallDelegate only
 * while the application is playing, and all of them are disposed when the object is destroyed.
 * LuaPanel forwards its lifecycle events to callbacks named after those events.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

namespace Core.Common
{
    public class LuaBehaviour : MonoBehaviour
    {

        /// <summary>
        /// Chooses the call form from which arguments are non-null. No arguments gives Call(), a
        /// non-null p2 gives Call(p1, p2) even when p1 is null, and p1 alone gives Call(p1); names
        /// with no callback do nothing.
        /// </summary>
        protected void _CallDelegate(string name, System.Object p1 = null, System.Object p2 = null)
        {
            if (_callers.ContainsKey(name) && Application.isPlaying)
            {
                if (p1 == null && p2 == null)
                {
                    _callers[name].Call();
                }
                else if (p2 != null)
                {
                    _callers[name].Call(p1, p2);
                }
                else
                {
                    _callers[name].Call(p1);
                }
            }
        }

        public void RegisterDelegate(string name, LuaFunction action)
        {
            // The first registration for a name is kept; a second one is logged and dropped.
            if(_callers.ContainsKey(name))
            {
                Debugger.Log("LuaBehaviour:RegisterDelegate  add the same delegate 2.");
                return;
            }
            _callers.Add(name, action);
        }
        public void RemoveDelegate(string name)
        {
            if (_callers.ContainsKey(name))
            {
                LuaFunction func = _callers[name];
                // A function that reports IsBegin is handed to its Lua state for delayed disposal
                // instead of being disposed at once.
                if (!func.IsBegin())
                    func.Dispose();
                else
                    func.GetLuaState().DelayDispose(func);
                _callers.Remove(name);
            }
        }
        protected virtual void OnDestroy()
        {
            foreach(var item in  _callers.Values)
            {
                item.Dispose();
            }
            _callers = null;
        }

        private IDictionary<string, LuaFunction> _callers = new Dictionary<string, LuaFunction>();
    }

    public class LuaPanel : LuaBehaviour
    {
        public bool canPool;
        private void Start()
        {
            _CallDelegate("Start");
        }
        private void OnEnable()
        {
            _CallDelegate("OnEnable");
        }
        private void OnDisable()
        {
            _CallDelegate("OnDisable");
        }
        protected override void OnDestroy()
        {
            // Runs before base.OnDestroy, which disposes every callback and clears the dictionary.
            _CallDelegate("OnDestroy");
            base.OnDestroy();
        }
        public void OnRecycle()
        {
            _CallDelegate("OnRecycle");
        }
    }
}
