// Stand-in for UnityEngine's yield instructions (engine not available): Coroutine, WaitForSeconds,
// WaitForEndOfFrame, CustomYieldInstruction and AsyncOperation; Engine steps coroutines through them each frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_root;
        internal string m_method;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal object m_wait;
        internal float m_resumeAt;
        internal int m_stepFrame = -1;
        internal bool m_done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    /// <summary>An operation finishing over frames; subclasses say when they are done through IsDone.</summary>
    public class AsyncOperation : YieldInstruction
    {
        Action<AsyncOperation> m_completed;
        bool m_fired;
        internal bool m_done;
        internal float m_progress;
        public bool isDone => IsDone();
        public float progress => isDone ? 1f : m_progress;
        internal virtual bool IsDone() => m_done;
        /// <summary>Raised on the frame the operation is found done; a handler added after that runs at once.</summary>
        public event Action<AsyncOperation> completed
        {
            add { if (m_fired) value?.Invoke(this); else { m_completed += value; if (!Engine.s_watched.Contains(this)) Engine.s_watched.Add(this); } }
            remove { m_completed -= value; }
        }
        /// <summary>Raises completed once the operation is done; true when it is finished.</summary>
        internal bool Poll()
        {
            if (m_fired) return true;
            if (!isDone) return false;
            m_fired = true;
            var c = m_completed; m_completed = null;
            try { c?.Invoke(this); } catch (Exception e) { Debug.LogException(e); }
            return true;
        }
    }
}
