/*
 * Keeps a stack of spare objects for each (type, key) pair in one shared dictionary, locked on
 * every access. GetInstance pops from the matching stack or builds a new object. ReturnInstance
 * clears the object if it implements IClear, then pushes it.
 */
using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Reuses objects per type (and per optional key). Returned objects are cleared through IClear.
    /// Safe to call from several threads.
    /// </summary>
    public static class ObjectPool
    {
        static readonly Dictionary<(Type, object), Stack<object>> _pools = new Dictionary<(Type, object), Stack<object>>();

        public static T GetInstance<T>(object arg = null) where T : new()
        {
            lock (_pools)
            {
                Stack<object> pool;
                if (_pools.TryGetValue((typeof(T), arg), out pool) && pool.Count > 0)
                {
                    return (T)pool.Pop();
                }
            }
            return new T();
        }

        public static void ReturnInstance<T>(T obj, object arg = null)
        {
            if (obj == null)
            {
                return;
            }
            (obj as IClear)?.Clear();
            lock (_pools)
            {
                Stack<object> pool;
                // The stack is chosen by the compile-time T, not the object's runtime type: a
                // NetDataEvent returned as object is filed under object and is never handed out by
                // GetInstance<NetDataEvent>.
                if (!_pools.TryGetValue((typeof(T), arg), out pool))
                {
                    pool = new Stack<object>();
                    _pools[(typeof(T), arg)] = pool;
                }
                pool.Push(obj);
            }
        }
    }
}
