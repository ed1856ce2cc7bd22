/*
 * Exposes the static methods of Core.Utilities.EncryptUtil, plus a no-argument constructor, to Lua
 * through tolua. Register opens a class table with BeginClass, binds each Lua name to a static
 * callback in this class, and closes it with EndClass. Each callback checks the argument count,
 * reads the arguments from the Lua stack as C# strings, calls the matching EncryptUtil method and
 * pushes its string result back. Every call therefore either returns one value to Lua or raises a
 * Lua error.
 */
using System;
using LuaInterface;

public class Core_Utilities_EncryptUtilWrap
{
    /// <summary>
    /// Lua scripts call these functions by the exact strings given here, so renaming a string
    /// breaks existing scripts even if the C# method is unchanged. "__tostring" routes to tolua's
    /// shared handler so that printing an instance in Lua shows its C# ToString.
    /// </summary>
    public static void Register(LuaState L)
    {
        // System.Object is given as the base type, and every RegFunction call must sit between
        // this call and EndClass so that it lands in this class table.
        L.BeginClass(typeof(Core.Utilities.EncryptUtil), typeof(System.Object), null);
        L.RegFunction("Encode", new LuaCSFunction(Encode));
        L.RegFunction("Decode", new LuaCSFunction(Decode));
        L.RegFunction("HashToMD5Hex", new LuaCSFunction(HashToMD5Hex));
        L.RegFunction("Md5Sum", new LuaCSFunction(Md5Sum));
        L.RegFunction("md5", new LuaCSFunction(md5));
        L.RegFunction("GetfileMD5", new LuaCSFunction(GetfileMD5));
        L.RegFunction("Encrypt", new LuaCSFunction(Encrypt));
        L.RegFunction("Decipher", new LuaCSFunction(Decipher));
        L.RegFunction("New", new LuaCSFunction(_CreateCore_Utilities_EncryptUtil));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets native Lua code call back into this static method in ahead-of-time builds
    /// such as IL2CPP.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCore_Utilities_EncryptUtil(IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of arguments passed from Lua. Only a bare New() with
            // zero arguments is accepted, so New(x) raises an error instead of silently ignoring
            // x.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Core.Utilities.EncryptUtil obj = new Core.Utilities.EncryptUtil();
                ToLua.PushObject(L, obj);
                // Returning 1 tells Lua that the object just pushed is the single result.
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Utilities.EncryptUtil.New");
            }
        }
        catch (Exception e)
        {
            // Any C# exception is turned into a Lua error here rather than being allowed to cross
            // the native boundary.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Encode(IntPtr L)
    {
        try
        {
            // Exactly one argument is required, so Encode("a", "b") fails here before EncryptUtil
            // runs.
            ToLua.CheckArgsCount(L, 1);
            string str = ToLua.CheckString(L, 1);
            string o = Core.Utilities.EncryptUtil.Encode(str);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Decode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string str = ToLua.CheckString(L, 1);
            string o = Core.Utilities.EncryptUtil.Decode(str);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HashToMD5Hex(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string strRawData = ToLua.CheckString(L, 1);
            // The Lua string is forwarded unchanged, and whatever string comes back becomes the
            // Lua result.
            string o = Core.Utilities.EncryptUtil.HashToMD5Hex(strRawData);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Md5Sum(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string strToEncrypt = ToLua.CheckString(L, 1);
            string o = Core.Utilities.EncryptUtil.Md5Sum(strToEncrypt);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int md5(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string source = ToLua.CheckString(L, 1);
            string o = Core.Utilities.EncryptUtil.md5(source);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetfileMD5(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string path = ToLua.CheckString(L, 1);
            // The path is passed as given. Any exception thrown while GetfileMD5 handles the file
            // reaches the catch below and surfaces in Lua as an error.
            string o = Core.Utilities.EncryptUtil.GetfileMD5(path);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Encrypt(IntPtr L)
    {
        try
        {
            // Two arguments are required, with the data in slot 1 and the key in slot 2. Nothing
            // distinguishes the two, so swapping them in Lua swaps them in the C# call.
            ToLua.CheckArgsCount(L, 2);
            string data = ToLua.CheckString(L, 1);
            string encryptKey = ToLua.CheckString(L, 2);
            string o = Core.Utilities.EncryptUtil.Encrypt(data, encryptKey);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Decipher(IntPtr L)
    {
        try
        {
            // Decipher follows the same order as Encrypt: data first, key second.
            ToLua.CheckArgsCount(L, 2);
            string data = ToLua.CheckString(L, 1);
            string decryptKey = ToLua.CheckString(L, 2);
            string o = Core.Utilities.EncryptUtil.Decipher(data, decryptKey);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
