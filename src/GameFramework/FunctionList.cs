/*
 * Holds a list of one-argument callbacks and invokes them all with one value. Each callback runs
 * inside its own try block, so an exception is logged and the remaining callbacks still run. Add
 * creates the backing list on first use, and Clear sets it back to null. GetCount reads the field
 * directly, so counting never allocates a list.
 */
using System;
using System.Collections.Generic;

namespace GameFramework
{
    public class FunctionList<T>
    {
        private List<Action<T>> _funcs;
        private List<Action<T>> functions
        {
            get
            {
                if (_funcs == null)
                {
                    _funcs = new List<Action<T>>();
                }
                return _funcs;
            }
            set
            {
                _funcs = value;
            }
        }

        public void Add(Action<T> func)
        {
            functions.Add(func);
        }

        public bool Remove(Action<T> func)
        {
            if (IsEmpty() == false)
                return functions.Remove(func);
            return false;
        }

        public void Call(T param)
        {
            if (IsEmpty() == false)
            {
                // Iterates a copy of the list, so callbacks can Add or Remove while the call runs
                // without breaking enumeration. GameLoop.DelayCall's one-shot callback relies on
                // this.
                Action<T>[] arr = new Action<T>[functions.Count];
                functions.CopyTo(arr);
                foreach (Action<T> item in arr)
                {
                    try
                    {
                        item.Invoke(param);
                    }
                    catch (Exception e)
                    {
                        Logger.LogError(e);
                    }
                }
            }
        }

        public void CallAndClear(T param)
        {
            if (IsEmpty() == false)
            {
                // Keeps the current list and then nulls the field. Callbacks added while these run
                // go into a new list and are kept for the next call.
                var funcs = functions;
                Clear();
                foreach (Action<T> item in funcs)
                {
                    try
                    {
                        item.Invoke(param);
                    }
                    catch (Exception e)
                    {
                        Logger.LogError(e);
                    }
                }
            }
        }
        public void Clear()
        {
            functions = null;
        }

        public bool IsEmpty()
        {
            return GetCount() == 0;
        }

        public int GetCount()
        {
            return _funcs != null ? _funcs.Count : 0;
        }
    }
}
