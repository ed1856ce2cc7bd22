// Stand-in for UnityEngine's Animator, RuntimeAnimatorController, AnimatorOverrideController, AnimationClip,
// WrapMode, AnimationCurve and Keyframe (engine not available): no pose is computed. An Animator keeps its
// parameters and its current state per layer; a state is named by its clip, and its time runs with Time.time
// times speed (plus any Update(dt)); an override controller swaps clips by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    public sealed class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
    }

    public class Motion : Object { }

    public sealed class AnimationClip : Motion
    {
        List<AnimationEvent> m_events = new List<AnimationEvent>();
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public bool isLooping => wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong;
        public AnimationEvent[] events { get => m_events.ToArray(); set => m_events = new List<AnimationEvent>(value ?? new AnimationEvent[0]); }
        public void AddEvent(AnimationEvent evt) => m_events.Add(evt);
        public void SampleAnimation(GameObject go, float time) { }
    }

    public class RuntimeAnimatorController : Object
    {
        internal List<AnimationClip> m_clips = new List<AnimationClip>();
        public virtual AnimationClip[] animationClips => m_clips.ToArray();
        internal virtual AnimationClip FindClip(string name) => m_clips.FirstOrDefault(c => c != null && c.name == name);
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> m_overrides = new Dictionary<string, AnimationClip>();
        public AnimatorOverrideController() { }
        public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        AnimationClip[] Originals => runtimeAnimatorController != null ? runtimeAnimatorController.animationClips : new AnimationClip[0];
        // the clip a state named after an original clip plays: its override if one is set, else the original
        public AnimationClip this[string name]
        {
            get => m_overrides.TryGetValue(name, out var c) && c != null ? c : Originals.FirstOrDefault(o => o != null && o.name == name);
            set => m_overrides[name] = value;
        }
        public AnimationClip this[AnimationClip clip] { get => this[clip.name]; set => this[clip.name] = value; }
        public int overridesCount => Originals.Length;
        public override AnimationClip[] animationClips => Originals.Select(o => o != null ? this[o.name] : null).ToArray();
        internal override AnimationClip FindClip(string name) => this[name] ?? runtimeAnimatorController?.FindClip(name);
        public void GetOverrides(List<KeyValuePair<AnimationClip, AnimationClip>> overrides)
        {
            overrides.Clear();
            foreach (var o in Originals) overrides.Add(new KeyValuePair<AnimationClip, AnimationClip>(o, o != null && m_overrides.TryGetValue(o.name, out var c) ? c : null));
        }
        public void ApplyOverrides(IList<KeyValuePair<AnimationClip, AnimationClip>> overrides)
        {
            foreach (var kv in overrides) if (kv.Key != null) m_overrides[kv.Key.name] = kv.Value;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string m_name;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public float speed { get; internal set; }
        public bool loop { get; internal set; }
        public int shortNameHash => m_name == null ? 0 : Animator.StringToHash(m_name);
        public int fullPathHash => m_name == null ? 0 : Animator.StringToHash("Base Layer." + m_name);
        public bool IsName(string name) => m_name != null && (name == m_name || name == "Base Layer." + m_name);
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }

    public class Avatar : Object { public bool isValid => true; public bool isHuman { get; set; } }

    public class Animator : Behaviour
    {
        sealed class State { public string name; public float offset, baseTime; public string next; public float fadeEnd; }
        readonly Dictionary<int, State> m_layers = new Dictionary<int, State>();
        readonly Dictionary<string, object> m_params = new Dictionary<string, object>();
        float m_speed = 1f;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public bool isInitialized => runtimeAnimatorController != null;
        public int layerCount => 1;

        // state time = time kept at the last change + game time since then x speed
        float Now(State s) => s.offset + (Time.time - s.baseTime) * m_speed;
        void Rebase() { foreach (var s in m_layers.Values) { s.offset = Now(s); s.baseTime = Time.time; } }
        public float speed { get => m_speed; set { Rebase(); m_speed = value; } }

        AnimationClip Clip(string state) => state == null ? null : runtimeAnimatorController?.FindClip(state);
        State Layer(int layer)
        {
            if (layer < 0) layer = 0;
            if (!m_layers.TryGetValue(layer, out var s)) m_layers[layer] = s = new State { baseTime = Time.time };
            if (s.next != null && Now(s) >= s.fadeEnd) { s.name = s.next; s.next = null; s.offset = Now(s) - s.fadeEnd; s.baseTime = Time.time; }
            return s;
        }
        float Length(string state) => Clip(state)?.length ?? 1f;

        public void Play(string stateName) => Play(stateName, -1, float.NegativeInfinity);
        public void Play(string stateName, int layer) => Play(stateName, layer, float.NegativeInfinity);
        public void Play(string stateName, int layer, float normalizedTime)
        {
            State s = Layer(layer);
            if (float.IsNegativeInfinity(normalizedTime)) normalizedTime = 0f;
            s.name = stateName; s.next = null; s.offset = normalizedTime * Length(stateName); s.baseTime = Time.time;
        }
        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = 0f) => Play(stateName, layer, fixedTime / Length(stateName));
        public void CrossFade(string stateName, float normalizedTransitionDuration) => CrossFade(stateName, normalizedTransitionDuration, -1, 0f);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) => CrossFade(stateName, normalizedTransitionDuration, layer, 0f);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset)
        {
            State s = Layer(layer);
            if (s.name == null || normalizedTransitionDuration <= 0f) { Play(stateName, layer, normalizedTimeOffset); return; }
            s.next = stateName; s.fadeEnd = Now(s) + normalizedTransitionDuration * Length(s.name);
        }
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f)
            => CrossFade(stateName, Length(Layer(layer).name) > 0f ? fixedTransitionDuration / Length(Layer(layer).name) : 0f, layer, fixedTimeOffset / Length(stateName));
        public void Update(float deltaTime) { foreach (var s in m_layers.Values) s.offset += deltaTime * m_speed; }
        public void Rebind() { m_layers.Clear(); }
        public bool IsInTransition(int layerIndex) => Layer(layerIndex).next != null;

        AnimatorStateInfo Info(string state, State s)
        {
            AnimationClip c = Clip(state); float len = c?.length ?? 1f;
            return new AnimatorStateInfo { m_name = state, length = len, loop = c != null && c.isLooping, speed = m_speed, normalizedTime = len > 0f ? Now(s) / len : 0f };
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { State s = Layer(layerIndex); return Info(s.name, s); }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { State s = Layer(layerIndex); return s.next == null ? default : Info(s.next, s); }
        AnimatorClipInfo[] ClipInfo(string state) { var c = Clip(state); return c == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = c, weight = 1f } }; }
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) => ClipInfo(Layer(layerIndex).name);
        public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex) => ClipInfo(Layer(layerIndex).next);

        T Param<T>(string name) => m_params.TryGetValue(name, out var v) && v is T t ? t : default;
        public void SetTrigger(string name) => m_params[name] = true;
        public void ResetTrigger(string name) => m_params[name] = false;
        public void SetBool(string name, bool value) => m_params[name] = value;
        public bool GetBool(string name) => Param<bool>(name);
        public void SetFloat(string name, float value) => m_params[name] = value;
        public float GetFloat(string name) => Param<float>(name);
        public void SetInteger(string name, int value) => m_params[name] = value;
        public int GetInteger(string name) => Param<int>(name);

        public static int StringToHash(string name)
        {
            // stable across runs (string.GetHashCode is not)
            unchecked { int h = 23; foreach (char ch in name ?? "") h = h * 31 + ch; return h; }
        }
    }

    public struct Keyframe
    {
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public Keyframe(float time, float value) : this() { this.time = time; this.value = value; }
        public Keyframe(float time, float value, float inTangent, float outTangent) : this(time, value) { this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    // evaluated by cubic Hermite interpolation between keys (the tangents are the slopes), clamped at both ends
    public class AnimationCurve
    {
        List<Keyframe> m_keys = new List<Keyframe>();
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public Keyframe[] keys { get => m_keys.ToArray(); set { m_keys = new List<Keyframe>(value ?? new Keyframe[0]); m_keys.Sort((a, b) => a.time.CompareTo(b.time)); } }
        public int length => m_keys.Count;
        public Keyframe this[int index] => m_keys[index];
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }
        public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));
        public int AddKey(Keyframe key)
        {
            if (m_keys.Any(k => k.time == key.time)) return -1;
            int i = m_keys.FindIndex(k => k.time > key.time); if (i < 0) i = m_keys.Count;
            m_keys.Insert(i, key); return i;
        }
        public int MoveKey(int index, Keyframe key) { m_keys.RemoveAt(index); return AddKey(key); }
        public void RemoveKey(int index) => m_keys.RemoveAt(index);
        public float Evaluate(float t)
        {
            if (m_keys.Count == 0) return 0f;
            if (t <= m_keys[0].time) return m_keys[0].value;
            Keyframe last = m_keys[m_keys.Count - 1];
            if (t >= last.time) return last.value;
            int i = 1; while (m_keys[i].time < t) i++;
            Keyframe a = m_keys[i - 1], b = m_keys[i];
            float dt = b.time - a.time, s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * dt * a.outTangent + (-2f * s3 + 3f * s2) * b.value + (s3 - s2) * dt * b.inTangent;
        }
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float slope = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
            => new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) => Linear(timeStart, value, timeEnd, value);
    }
}
