// Stand-in for Unity.Collections.NativeArray<T> and Allocator (engine not available): a fixed-length array
// over managed memory.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Unity.Collections
{
    public struct NativeArray<T> : IDisposable, IEnumerable<T>, IEquatable<NativeArray<T>> where T : struct
    {
        T[] m_Buffer;
        /// <summary>
        /// A disposed array enumerates as empty here, while Unity's safety checks throw instead.
        /// </summary>
        public void Dispose() { m_Buffer = null; }
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)(m_Buffer ?? new T[0])).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public bool Equals(NativeArray<T> o) => m_Buffer == o.m_Buffer;
        public override bool Equals(object o) => o is NativeArray<T> a && Equals(a);
        public override int GetHashCode() => m_Buffer == null ? 0 : m_Buffer.GetHashCode();
    }
}
