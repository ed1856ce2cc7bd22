// Stand-in for UnityEngine's Component, Behaviour and MonoBehaviour (engine not available): components
// live on a GameObject; messages (Awake, OnEnable, Start, Update...) are called by reflection from
// Engine; coroutines and Invoke timers are run by the player loop (EngineHost.Frame).
using System;
using System.Collections;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject m_gameObject;
        public GameObject gameObject => m_gameObject;
        internal override string GetName() => m_gameObject != null ? m_gameObject.name : base.GetName();
        internal override void SetName(string value) { if (m_gameObject != null) m_gameObject.name = value; else base.SetName(value); }
        public Transform transform => m_gameObject?.transform;
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public T[] GetComponentsInParent<T>() => gameObject.GetComponentsInParent<T>();
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public partial class Behaviour : Component
    {
        bool m_enabled = true;
        internal bool m_awoken, m_onEnabled;
        public bool enabled
        {
            get => m_enabled;
            set { if (m_enabled == value) return; m_enabled = value; Engine.Refresh(this); }
        }
        internal void SetEnabledSilently(bool value) => m_enabled = value;
        public bool isActiveAndEnabled => m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy;
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_started;

        /// <summary>
        /// Unity's MonoBehaviour also has Invoke, a CancelInvoke with no name, and StartCoroutine
        /// and StopCoroutine taking a method name or an IEnumerator; this stub has none of these.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, c => c == routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this, c => true);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
        public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);
    }
}
