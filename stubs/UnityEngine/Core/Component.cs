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
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public bool TryGetComponent<T>(out T component) => gameObject.TryGetComponent(out component);
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public Component[] GetComponents(Type type) => gameObject.GetComponents(type);
        public void GetComponents<T>(System.Collections.Generic.List<T> results) => gameObject.GetComponents(results);
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => gameObject.GetComponentInChildren<T>(includeInactive);
        public Component GetComponentInChildren(Type t) => gameObject.GetComponentInChildren(t);
        public Component GetComponentInChildren(Type t, bool includeInactive) => gameObject.GetComponentInChildren(t, includeInactive);
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public void GetComponentsInChildren<T>(bool includeInactive, System.Collections.Generic.List<T> result) => gameObject.GetComponentsInChildren(includeInactive, result);
        public void GetComponentsInChildren<T>(System.Collections.Generic.List<T> result) => gameObject.GetComponentsInChildren(false, result);
        public Component[] GetComponentsInChildren(Type t) => gameObject.GetComponentsInChildren(t);
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) => gameObject.GetComponentsInChildren(t, includeInactive);
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
        public Component GetComponentInParent(Type t) => gameObject.GetComponentInParent(t);
        public T[] GetComponentsInParent<T>() => gameObject.GetComponentsInParent<T>();
        public T[] GetComponentsInParent<T>(bool includeInactive) => gameObject.GetComponentsInParent<T>(includeInactive);
        public Component[] GetComponentsInParent(Type t, bool includeInactive = false) => gameObject.GetComponentsInParent(t, includeInactive);

        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
        public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => gameObject.SendMessage(methodName, value, options);
        public void BroadcastMessage(string methodName) => gameObject.BroadcastMessage(methodName);
        public void BroadcastMessage(string methodName, object parameter) => gameObject.BroadcastMessage(methodName, parameter);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => gameObject.BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => gameObject.BroadcastMessage(methodName, parameter, options);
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

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var r = Engine.CallMessage(this, methodName, value, true, out _) as IEnumerator;
            return r == null ? null : Engine.StartCoroutine(this, r, methodName);
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => c.m_root == routine);
        public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, c => c == routine);
        public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, c => c.m_method == methodName);
        public void StopAllCoroutines() => Engine.StopCoroutines(this, c => true);

        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
        public bool IsInvoking() => Engine.IsInvoking(this, null);
        public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);

    }
}
