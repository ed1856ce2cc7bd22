// Stand-in for Unity.Collections.NativeArray<T> and Allocator (engine not available): a fixed-length array
// over managed memory.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Unity.Collections
{
    public enum Allocator { Invalid = 0, None = 1, Temp = 2, TempJob = 3, Persistent = 4 }

    public struct NativeArray<T> : IDisposable, IEnumerable<T>, IEquatable<NativeArray<T>> where T : struct
    {
        T[] m_Buffer;
        public NativeArray(int length, Allocator allocator) { m_Buffer = new T[length]; }
        public NativeArray(T[] array, Allocator allocator) { m_Buffer = (T[])array.Clone(); }
        public int Length => m_Buffer == null ? 0 : m_Buffer.Length;
        public bool IsCreated => m_Buffer != null;
        public T this[int index] { get => m_Buffer[index]; set => m_Buffer[index] = value; }
        public T[] ToArray() => m_Buffer == null ? new T[0] : (T[])m_Buffer.Clone();
        public void CopyFrom(T[] array) => Array.Copy(array, m_Buffer, Length);
        public void CopyTo(T[] array) => Array.Copy(m_Buffer, array, Length);
        public void Dispose() { m_Buffer = null; }
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)(m_Buffer ?? new T[0])).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public bool Equals(NativeArray<T> o) => m_Buffer == o.m_Buffer;
        public override bool Equals(object o) => o is NativeArray<T> a && Equals(a);
        public override int GetHashCode() => m_Buffer == null ? 0 : m_Buffer.GetHashCode();
    }
}
