/*
 * Runs per-frame callbacks from one hidden object that persists across scene loads. Init must be
 * called first to create Instance. After that, Update passes Time.deltaTime to every registered
 * callback and then ticks TickManager.
 */
using UnityEngine;
using System;

namespace GameFramework
{
    public class GameLoop : MonoBehaviour
    {
        public static GameLoop Instance { get; private set; }

        public static void Init()
        {
            if (!Instance)
            {
                GameObject go = new GameObject("GameLoop");
                go.hideFlags = HideFlags.HideAndDontSave;
                DontDestroyOnLoad(go);
                Instance = go.AddComponent<GameLoop>();
            }
        }

        private FunctionList<float> _functionList = new FunctionList<float>();

        public void AddUpdate(Action<float> call)
        {
            _functionList.Add(call);
        }

        public void RemoveUpdate(Action<float> call)
        {
            _functionList.Remove(call);
        }

        public void DelayCall(Action call, float time)
        {
            Action<float> updateCall = null;
            // The lambda captures itself and the remaining time. For example, time 0.5 with 0.2 s
            // frames leaves 0.3, then 0.1, then -0.1, so it fires on the third frame. It removes
            // itself before invoking call, so call runs only once.
            updateCall = (dt) => {
                time -= dt;
                if (time <= 0)
                {
                    RemoveUpdate(updateCall);
                    call.Invoke();
                }
            };
            AddUpdate(updateCall);
        }

        private void Update()
        {
            _functionList.Call(Time.deltaTime);
            Common.Utils.TickManager.GetIns().Update(Time.deltaTime);
        }
    }
}
