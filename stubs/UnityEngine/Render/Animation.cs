// Stand-in for UnityEngine's Animator, RuntimeAnimatorController, AnimatorOverrideController, AnimationClip
// and WrapMode (engine not available): no pose is computed. An Animator keeps its
// parameters and its current state per layer; a state is named by its clip, and its time runs with Time.time
// times speed (plus any Update(dt)); an override controller swaps clips by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

    public class Motion : Object { }

    public sealed class AnimationClip : Motion
    {
        /// <summary>
        /// This length can be set here and defaults to one second, but in Unity length is read-only
        /// and comes from the clip's curves.
        /// </summary>
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public bool isLooping => wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong;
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
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        AnimationClip[] Originals => runtimeAnimatorController != null ? runtimeAnimatorController.animationClips : new AnimationClip[0];
        // the clip a state named after an original clip plays: its override if one is set, else the original
        public AnimationClip this[string name]
        {
            get => m_overrides.TryGetValue(name, out var c) && c != null ? c : Originals.FirstOrDefault(o => o != null && o.name == name);
            set => m_overrides[name] = value;
        }
        public override AnimationClip[] animationClips => Originals.Select(o => o != null ? this[o.name] : null).ToArray();
        internal override AnimationClip FindClip(string name) => this[name] ?? runtimeAnimatorController?.FindClip(name);
    }

    public struct AnimatorStateInfo
    {
        internal string m_name;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public float speed { get; internal set; }
        public bool loop { get; internal set; }
        /// <summary>
        /// Here only the bare name or a "Base Layer." path matches, whatever the layer, while Unity
        /// matches the full path under the layer's own name.
        /// </summary>
        public bool IsName(string name) => m_name != null && (name == m_name || name == "Base Layer." + m_name);
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }

    public class Animator : Behaviour
    {
        sealed class State { public string name; public float offset, baseTime; public string next; public float fadeEnd; }
        readonly Dictionary<int, State> m_layers = new Dictionary<int, State>();
        float m_speed = 1f;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        // state time = time kept at the last change + game time since then x speed
        float Now(State s) => s.offset + (Time.time - s.baseTime) * m_speed;
        void Rebase() { foreach (var s in m_layers.Values) { s.offset = Now(s); s.baseTime = Time.time; } }
        public float speed { get => m_speed; set { Rebase(); m_speed = value; } }

        AnimationClip Clip(string state) => state == null ? null : runtimeAnimatorController?.FindClip(state);
        State Layer(int layer)
        {
            // A negative layer means layer 0 here, but in Unity -1 finds the first layer that
            // holds the named state.
            if (layer < 0) layer = 0;
            if (!m_layers.TryGetValue(layer, out var s)) m_layers[layer] = s = new State { baseTime = Time.time };
            if (s.next != null && Now(s) >= s.fadeEnd) { s.name = s.next; s.next = null; s.offset = Now(s) - s.fadeEnd; s.baseTime = Time.time; }
            return s;
        }
        float Length(string state) => Clip(state)?.length ?? 1f;

        public void Play(string stateName, int layer, float normalizedTime)
        {
            State s = Layer(layer);
            if (float.IsNegativeInfinity(normalizedTime)) normalizedTime = 0f;
            s.name = stateName; s.next = null; s.offset = normalizedTime * Length(stateName); s.baseTime = Time.time;
        }
        public void CrossFade(string stateName, float normalizedTransitionDuration) => CrossFade(stateName, normalizedTransitionDuration, -1, 0f);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset)
        {
            State s = Layer(layer);
            if (s.name == null || normalizedTransitionDuration <= 0f) { Play(stateName, layer, normalizedTimeOffset); return; }
            s.next = stateName; s.fadeEnd = Now(s) + normalizedTransitionDuration * Length(s.name);
        }
        /// <summary>
        /// This only advances each layer's time, while Unity's Update also evaluates the controller
        /// and applies the resulting pose.
        /// </summary>
        public void Update(float deltaTime) { foreach (var s in m_layers.Values) s.offset += deltaTime * m_speed; }
        public bool IsInTransition(int layerIndex) => Layer(layerIndex).next != null;

        AnimatorStateInfo Info(string state, State s)
        {
            AnimationClip c = Clip(state); float len = c?.length ?? 1f;
            return new AnimatorStateInfo { m_name = state, length = len, loop = c != null && c.isLooping, speed = m_speed, normalizedTime = len > 0f ? Now(s) / len : 0f };
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { State s = Layer(layerIndex); return Info(s.name, s); }
        AnimatorClipInfo[] ClipInfo(string state) { var c = Clip(state); return c == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = c, weight = 1f } }; }
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) => ClipInfo(Layer(layerIndex).name);
        public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex) => ClipInfo(Layer(layerIndex).next);
    }

    // evaluated by cubic Hermite interpolation between keys (the tangents are the slopes), clamped at both ends
}
