/*
 * Exposes UIBlurMBCreate to Lua through the ToLua binding layer. Register declares the class with
 * MonoBehaviour as its base, its two methods, equality and string metamethods, and its property
 * accessors. Each callback reads its arguments off the Lua stack, calls UIBlurMBCreate, pushes any
 * result and returns how many values it pushed. Exceptions inside a callback are turned into Lua
 * errors rather than escaping into native code. M_Layer, depth and rtf are read and written as
 * static members, while tWidth, tHeight, _effect and Texture belong to the instance given as the
 * first argument.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIBlurMBCreateWrap
{
    public static void Register(LuaState L)
    {
        // Every RegFunction and RegVar call must sit between BeginClass and EndClass so that it
        // attaches to this class table.
        L.BeginClass(typeof(UIBlurMBCreate), typeof(MonoBehaviour));
        L.RegFunction("Create", new LuaCSFunction(Create));
        L.RegFunction("CreateWithEffect", new LuaCSFunction(CreateWithEffect));
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // Each property gets a getter callback and a setter callback, which Lua calls when the
        // field is read or assigned.
        L.RegVar("M_Layer", new LuaCSFunction(get_M_Layer), new LuaCSFunction(set_M_Layer));
        L.RegVar("tWidth", new LuaCSFunction(get_tWidth), new LuaCSFunction(set_tWidth));
        L.RegVar("tHeight", new LuaCSFunction(get_tHeight), new LuaCSFunction(set_tHeight));
        L.RegVar("depth", new LuaCSFunction(get_depth), new LuaCSFunction(set_depth));
        L.RegVar("rtf", new LuaCSFunction(get_rtf), new LuaCSFunction(set_rtf));
        L.RegVar("_effect", new LuaCSFunction(get__effect), new LuaCSFunction(set__effect));
        // A null setter makes Texture read-only from Lua.
        L.RegVar("Texture", new LuaCSFunction(get_Texture), null);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the static method as a native callback, which is required for
    /// ahead-of-time compiled platforms.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Create(IntPtr L)
    {
        try
        {
            // Requires exactly the instance and the callback, as in obj:Create(fn); any other
            // count raises a Lua error.
            ToLua.CheckArgsCount(L, 2);
            UIBlurMBCreate obj = (UIBlurMBCreate)ToLua.CheckObject<UIBlurMBCreate>(L, 1);
            Action<RenderTexture> arg0 = (Action<RenderTexture>)ToLua.CheckDelegate<Action<RenderTexture>>(L, 2);
            obj.Create(arg0);
            // Returning 0 tells Lua nothing was pushed; any result reaches the script only through
            // the callback.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateWithEffect(IntPtr L)
    {
        try
        {
            // The argument count picks the overload. Missing trailing arguments are filled with
            // defaults of 0 and 0.6f.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UIBlurMBCreate obj = (UIBlurMBCreate)ToLua.CheckObject<UIBlurMBCreate>(L, 1);
                // With only the instance, the call becomes CreateWithEffect(0, 0.6f).
                RenderTexture o = obj.CreateWithEffect(0, 0.6f);
                ToLua.Push(L, o);
                return 1;
            }
            else if (count == 2)
            {
                UIBlurMBCreate obj = (UIBlurMBCreate)ToLua.CheckObject<UIBlurMBCreate>(L, 1);
                // luaL_checknumber yields a double, and the C# cast truncates toward zero, so 2.7
                // becomes 2 and -1.5 becomes -1.
                System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
                // For obj:CreateWithEffect(2), this call is CreateWithEffect(2, 0.6f).
                RenderTexture o = obj.CreateWithEffect(arg0, 0.6f);
                ToLua.Push(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UIBlurMBCreate obj = (UIBlurMBCreate)ToLua.CheckObject<UIBlurMBCreate>(L, 1);
                System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
                System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
                RenderTexture o = obj.CreateWithEffect(arg0, arg1);
                ToLua.Push(L, o);
                return 1;
            }
            else
            {
                // Zero arguments, or more than three, land here and raise a Lua error naming the
                // method.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: UIBlurMBCreate.CreateWithEffect");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject is used instead of a type check, so either side may be any object and the
            // cast decides what is accepted.
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Uses UnityEngine.Object's overloaded == rather than reference equality, so Unity's
            // own equality rules apply.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_M_Layer(IntPtr L)
    {
        try
        {
            // M_Layer is static, so no instance is read from the stack.
            LuaDLL.lua_pushinteger(L, UIBlurMBCreate.M_Layer);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_tWidth(IntPtr L)
    {
        // Declared outside the try so the catch block can hand the object to toluaL_exception.
        // That call reports the nil-index message when the first argument was nil.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            // A wrong type at index 1 throws here, and the catch turns it into a Lua error.
            UIBlurMBCreate obj = (UIBlurMBCreate)o;
            System.Int32 ret = obj.tWidth;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tWidth on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_tHeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIBlurMBCreate obj = (UIBlurMBCreate)o;
            System.Int32 ret = obj.tHeight;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tHeight on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_depth(IntPtr L)
    {
        try
        {
            // Static member; any arguments on the stack are ignored.
            LuaDLL.lua_pushinteger(L, UIBlurMBCreate.depth);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_rtf(IntPtr L)
    {
        try
        {
            // ToLua.Push picks the Lua representation for the RenderTextureFormat enum value.
            ToLua.Push(L, UIBlurMBCreate.rtf);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__effect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIBlurMBCreate obj = (UIBlurMBCreate)o;
            // The BlurEffect reference is pushed as-is; Lua receives the same object the component
            // holds.
            BlurEffect ret = obj._effect;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effect on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Texture(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIBlurMBCreate obj = (UIBlurMBCreate)o;
            // Texture has only a getter here, matching its read-only registration.
            RenderTexture ret = obj.Texture;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Texture on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_M_Layer(IntPtr L)
    {
        try
        {
            // Setters take the new value from index 2 because index 1 holds the table or instance
            // being assigned to.
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            UIBlurMBCreate.M_Layer = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_tWidth(IntPtr L)
    {
        object o = null;

        try
        {
            // The instance is fetched before the value so a nil target is reported with the tWidth
            // message rather than a number error.
            o = ToLua.ToObject(L, 1);
            UIBlurMBCreate obj = (UIBlurMBCreate)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.tWidth = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tWidth on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_tHeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIBlurMBCreate obj = (UIBlurMBCreate)o;
            // Fractional values are truncated toward zero, as with tWidth.
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.tHeight = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tHeight on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_depth(IntPtr L)
    {
        try
        {
            // The static depth is overwritten for every user of UIBlurMBCreate, not for a single
            // instance.
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            UIBlurMBCreate.depth = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_rtf(IntPtr L)
    {
        try
        {
            // CheckObject with the enum type raises a Lua error unless index 2 holds a
            // RenderTextureFormat value.
            RenderTextureFormat arg0 = (RenderTextureFormat)ToLua.CheckObject(L, 2, typeof(RenderTextureFormat));
            UIBlurMBCreate.rtf = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__effect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UIBlurMBCreate obj = (UIBlurMBCreate)o;
            // The generic CheckObject requires a BlurEffect at index 2 and raises a Lua error for
            // any other type.
            BlurEffect arg0 = (BlurEffect)ToLua.CheckObject<BlurEffect>(L, 2);
            obj._effect = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _effect on a nil value");
        }
    }
}
