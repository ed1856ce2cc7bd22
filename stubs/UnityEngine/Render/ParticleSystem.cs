// Stand-in for UnityEngine's ParticleSystem (engine not available): no particle is simulated; the play state,
// time and the main module values are kept per system (the module is a view onto the system, as in Unity, so
// a module copied into a local still writes through).
using System;

namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constant { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public MinMaxCurve(float constant) { this.constant = constant; constantMin = constantMax = constant; }
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }
        public struct MinMaxGradient
        {
            public Color color { get; set; }
            public Color colorMin { get; set; }
            public Color colorMax { get; set; }
            public MinMaxGradient(Color color) { this.color = color; colorMin = colorMax = color; }
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
        }
        public struct MainModule
        {
            readonly ParticleSystem m_ps;
            internal MainModule(ParticleSystem ps) { m_ps = ps; }
            /// <summary>
            /// Only the value's constant is stored, so a min/max range set here reads back as a
            /// single constant; Unity keeps the curve's mode and its min and max.
            /// </summary>
            public MinMaxCurve startSpeed { get => m_ps.m_startSpeed; set => m_ps.m_startSpeed = value.constant; }
            public MinMaxCurve startSize { get => m_ps.m_startSize; set => m_ps.m_startSize = value.constant; }
            public MinMaxCurve startRotation { get => m_ps.m_startRotation; set => m_ps.m_startRotation = value.constant; }
            /// <summary>
            /// Only the gradient's color is stored, so colorMin and colorMax read back equal to it;
            /// Unity keeps the gradient's mode and both colours.
            /// </summary>
            public MinMaxGradient startColor { get => m_ps.m_startColor; set => m_ps.m_startColor = value.color; }
        }

        float m_duration = 5f, m_startDelay, m_startLifetime = 5f, m_startSpeed = 5f, m_startSize = 1f, m_startRotation, m_simulationSpeed = 1f, m_emissionRate = 10f;
        bool m_loop = true, m_emissionEnabled = true;
        Color m_startColor = Color.white;

        public MainModule main => new MainModule(this);
        // the pre-module properties the code still reads
        public float duration => m_duration;
        public bool loop { get => m_loop; set => m_loop = value; }
        public bool enableEmission { get => m_emissionEnabled; set => m_emissionEnabled = value; }
        public float emissionRate { get => m_emissionRate; set => m_emissionRate = value; }
        public float startDelay { get => m_startDelay; set => m_startDelay = value; }
        public float startLifetime { get => m_startLifetime; set => m_startLifetime = value; }
        public float startSpeed { get => m_startSpeed; set => m_startSpeed = value; }
        public float startSize { get => m_startSize; set => m_startSize = value; }
        public float startRotation { get => m_startRotation; set => m_startRotation = value; }

        bool m_playing, m_paused;
        public bool isPaused => m_paused;
        public float time { get; set; }

        ParticleSystem[] Targets(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        public void Play(bool withChildren) { foreach (var p in Targets(withChildren)) { if (!p.m_paused) p.time = 0f; p.m_playing = true; p.m_paused = false; } }
        public void Pause(bool withChildren) { foreach (var p in Targets(withChildren)) if (p.m_playing) p.m_paused = true; }
        public bool IsAlive() => IsAlive(true);
        /// <summary>
        /// This is true once Play or Simulate has run, because this stub has no Stop and nothing
        /// ever ends; Unity's IsAlive turns false once the system has stopped emitting and has no
        /// live particles.
        /// </summary>
        public bool IsAlive(bool withChildren) { foreach (var p in Targets(withChildren)) if (p.m_playing) return true; return false; }
        // advances the system's time (simulation speed applies) and leaves it paused, as Unity does
        public void Simulate(float t, bool withChildren) => Simulate(t, withChildren, true);
        public void Simulate(float t, bool withChildren, bool restart, bool fixedTimeStep = true)
        {
            foreach (var p in Targets(withChildren))
            {
                float nt = (restart ? 0f : p.time) + t * p.m_simulationSpeed;
                p.time = p.m_loop && p.m_duration > 0f ? nt % p.m_duration : Math.Min(nt, p.m_duration);
                p.m_playing = true; p.m_paused = true;
            }
        }
    }
}
