/*
 * Exposes the AboutVFXGhostTrail component's five fields to Lua through tolua. Register builds a
 * class table whose base is MonoBehaviour and binds each field name to a getter and setter pair of
 * static callbacks. Every callback reads the receiver from Lua stack slot 1, and setters also read
 * the new value from slot 2. Each one returns how many values it pushed back. Exceptions are
 * turned into Lua errors in each catch block instead of escaping into native Lua code.
 */
using System;
using LuaInterface;

public class AboutVFXGhostTrailWrap
{
    /// <summary>
    /// Must run while the LuaState is being set up; BeginClass and EndClass bracket the class, so
    /// every RegFunction and RegVar call has to stay between them.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Passing MonoBehaviour as the base lets Lua find members not registered here on the base
        // class table.
        L.BeginClass(typeof(AboutVFXGhostTrail), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // Each RegVar pairs a getter with a setter, so both a Lua read like obj.lifeTime and a
        // write like obj.lifeTime = 2 route to the callbacks below.
        L.RegVar("openGhostTrail", new LuaCSFunction(get_openGhostTrail), new LuaCSFunction(set_openGhostTrail));
        L.RegVar("ghostMaterial", new LuaCSFunction(get_ghostMaterial), new LuaCSFunction(set_ghostMaterial));
        L.RegVar("intervalTime", new LuaCSFunction(get_intervalTime), new LuaCSFunction(set_intervalTime));
        L.RegVar("lifeTime", new LuaCSFunction(get_lifeTime), new LuaCSFunction(set_lifeTime));
        L.RegVar("fadeTime", new LuaCSFunction(get_fadeTime), new LuaCSFunction(set_fadeTime));
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks this as a native callback that can be handed to Lua as a function
    /// pointer, which ahead-of-time compiled builds need; the same holds for every callback here.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            // Lua calls __eq with exactly two operands, and any other count raises a Lua error.
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Unity's overloaded == is used, so a destroyed component compares equal to null; a
            // non-Unity value in either slot fails the cast above and becomes a Lua error.
            bool o = obj == o2;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            // Converting the exception here keeps it from unwinding through native Lua frames.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_openGhostTrail(IntPtr L)
    {
        // o is declared outside the try so the catch can pass whatever was read from slot 1, null
        // included, to toluaL_exception along with the nil-index message.
        object o = null;

        try
        {
            // ToObject does no type check, so a receiver of another type fails at the cast and a
            // nil receiver fails at the field read; both land in the catch.
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            bool ret = obj.openGhostTrail;
            LuaDLL.lua_pushboolean(L, ret);
            // Returning 1 tells Lua one result was pushed.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index openGhostTrail on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ghostMaterial(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            UnityEngine.Material ret = obj.ghostMaterial;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ghostMaterial on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_intervalTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            float ret = obj.intervalTime;
            // The float is widened to a Lua number (double) without loss.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index intervalTime on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_lifeTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            float ret = obj.lifeTime;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lifeTime on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_fadeTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            float ret = obj.fadeTime;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeTime on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_openGhostTrail(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            // luaL_checkboolean raises a Lua error if slot 2 is not a boolean, before the field is
            // touched.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.openGhostTrail = arg0;
            // Setters push nothing, so they report zero results.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index openGhostTrail on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ghostMaterial(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            // CheckObject<Material> raises a Lua error when slot 2 holds a value of some other
            // type.
            UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 2);
            obj.ghostMaterial = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ghostMaterial on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_intervalTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            // Lua numbers are doubles, and this cast narrows them: assigning 0.1 stores the
            // nearest float, 0.100000001490116.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.intervalTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index intervalTime on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_lifeTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            // Same narrowing as in set_intervalTime; a value beyond float range becomes infinity.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.lifeTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lifeTime on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_fadeTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AboutVFXGhostTrail obj = (AboutVFXGhostTrail)o;
            // Same narrowing; the field receives whatever float the cast yields, with no range
            // check here.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.fadeTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeTime on a nil value");
        }
    }
}
