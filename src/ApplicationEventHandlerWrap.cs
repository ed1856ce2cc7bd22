/*
 * Binds ApplicationEventHandler, a MonoBehaviour, into Lua through tolua. Register lists nine
 * methods, two metamethods, a read-write strBuilder field and a read-only Instance property.
 * Scripts call the static Init with a dot and the instance methods with a colon, so the receiver
 * arrives in stack slot 1 and arguments start at slot 2. Quit, pause and focus callbacks arrive as
 * Lua functions and are converted into Action or Action<bool> delegates before being passed to the
 * handler's add and remove methods.
 */
using System;
using LuaInterface;

public class ApplicationEventHandlerWrap
{
    /// <summary>
    /// Must be called once during LuaState setup; BeginClass and EndClass bracket the class, so
    /// every registration has to sit between them.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(ApplicationEventHandler), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("Init", new LuaCSFunction(Init));
        L.RegFunction("SetPlayerId", new LuaCSFunction(SetPlayerId));
        L.RegFunction("GetLogError", new LuaCSFunction(GetLogError));
        L.RegFunction("AddQuitCallback", new LuaCSFunction(AddQuitCallback));
        L.RegFunction("RemoveQuitCallback", new LuaCSFunction(RemoveQuitCallback));
        L.RegFunction("AddPauseCallback", new LuaCSFunction(AddPauseCallback));
        L.RegFunction("RemovePauseCallback", new LuaCSFunction(RemovePauseCallback));
        L.RegFunction("AddFocusCallback", new LuaCSFunction(AddFocusCallback));
        L.RegFunction("RemoveFocusCallback", new LuaCSFunction(RemoveFocusCallback));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("strBuilder", new LuaCSFunction(get_strBuilder), new LuaCSFunction(set_strBuilder));
        // Passing null as the setter gives Instance no write callback, so Lua can only read it.
        L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        try
        {
            // Zero arguments means Init must be called with a dot; a colon call would pass the
            // class table as an extra argument and fail this count.
            ToLua.CheckArgsCount(L, 0);
            ApplicationEventHandler.Init();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetPlayerId(IntPtr L)
    {
        try
        {
            // Two slots are expected: the receiver supplied by colon syntax, plus the id string.
            ToLua.CheckArgsCount(L, 2);
            // Unlike the ToObject reads in the field accessors, CheckObject<T> verifies the
            // receiver's type and raises a Lua error on a mismatch.
            ApplicationEventHandler obj = (ApplicationEventHandler)ToLua.CheckObject<ApplicationEventHandler>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.SetPlayerId(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetLogError(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            ApplicationEventHandler obj = (ApplicationEventHandler)ToLua.CheckObject<ApplicationEventHandler>(L, 1);
            string o = obj.GetLogError();
            // The string returned by the handler is pushed as the single Lua result.
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddQuitCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ApplicationEventHandler obj = (ApplicationEventHandler)ToLua.CheckObject<ApplicationEventHandler>(L, 1);
            // CheckDelegate turns the Lua function in slot 2 into a System.Action, so the handler
            // can store and invoke it like any C# delegate.
            Action arg0 = (Action)ToLua.CheckDelegate< System.Action>(L, 2);
            obj.AddQuitCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveQuitCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ApplicationEventHandler obj = (ApplicationEventHandler)ToLua.CheckObject<ApplicationEventHandler>(L, 1);
            // The removal callbacks mirror the add callbacks argument for argument; the delegate
            // built from slot 2 is passed straight to the handler.
            Action arg0 = (Action)ToLua.CheckDelegate< System.Action>(L, 2);
            obj.RemoveQuitCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddPauseCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ApplicationEventHandler obj = (ApplicationEventHandler)ToLua.CheckObject<ApplicationEventHandler>(L, 1);
            // Action<bool> takes one argument, so the Lua function registered here receives the
            // bool that the handler passes when it invokes the delegate.
            Action<bool> arg0 = (Action<bool>)ToLua.CheckDelegate< System.Action<System.Boolean>>(L, 2);
            obj.AddPauseCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemovePauseCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ApplicationEventHandler obj = (ApplicationEventHandler)ToLua.CheckObject<ApplicationEventHandler>(L, 1);
            Action<bool> arg0 = (Action<bool>)ToLua.CheckDelegate< System.Action<System.Boolean>>(L, 2);
            obj.RemovePauseCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddFocusCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ApplicationEventHandler obj = (ApplicationEventHandler)ToLua.CheckObject<ApplicationEventHandler>(L, 1);
            // Same conversion as for pause callbacks; focus callbacks also get a single bool
            // argument.
            Action<bool> arg0 = (Action<bool>)ToLua.CheckDelegate< System.Action<System.Boolean>>(L, 2);
            obj.AddFocusCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveFocusCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ApplicationEventHandler obj = (ApplicationEventHandler)ToLua.CheckObject<ApplicationEventHandler>(L, 1);
            Action<bool> arg0 = (Action<bool>)ToLua.CheckDelegate< System.Action<System.Boolean>>(L, 2);
            obj.RemoveFocusCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // A value that is not a Unity object fails the cast and becomes a Lua error; Unity's
            // == treats a destroyed handler as equal to null.
            UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool o = obj == o2;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_strBuilder(IntPtr L)
    {
        // Kept outside the try so the catch can report a nil receiver with the index message.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ApplicationEventHandler obj = (ApplicationEventHandler)o;
            System.Text.StringBuilder ret = obj.strBuilder;
            // StringBuilder is a sealed class, so its declared type is its exact runtime type,
            // which lets PushSealed skip looking up the object's actual type.
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index strBuilder on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {
        try
        {
            // No receiver is read because Instance is static; any value in slot 1 is ignored.
            ToLua.Push(L, ApplicationEventHandler.Instance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_strBuilder(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ApplicationEventHandler obj = (ApplicationEventHandler)o;
            // The non-generic CheckObject with an explicit Type rejects a slot-2 value of any
            // other type, while the receiver in slot 1 is still read without a type check.
            System.Text.StringBuilder arg0 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
            obj.strBuilder = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index strBuilder on a nil value");
        }
    }
}
