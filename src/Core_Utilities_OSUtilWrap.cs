/*
 * Exposes Core.Utilities.OSUtil to Lua through tolua: a memory-clearing call plus write, read and
 * delete calls for two file groups named Cach and Data. The write and read callbacks accept an
 * optional trailing boolean that is passed as ifEncrypt. When that boolean is absent, the OSUtil
 * overload without the parameter is called, so OSUtil's own default applies. Writes push back the
 * boolean OSUtil returns and reads push back the string, while deletes and ClearMemory return
 * nothing to Lua. Each group's write, read and delete calls are separate, and nothing here links a
 * Cach name to a Data name.
 */
using System;
using LuaInterface;

public class Core_Utilities_OSUtilWrap
{
    /// <summary>
    /// Scripts call these functions by the exact strings registered here, including the "Cach"
    /// spelling. Renaming a string breaks the Lua side even if the C# method stays the same.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Core.Utilities.OSUtil), typeof(System.Object), null);
        L.RegFunction("ClearMemory", new LuaCSFunction(ClearMemory));
        L.RegFunction("WriteCachFile", new LuaCSFunction(WriteCachFile));
        L.RegFunction("WriteDataFile", new LuaCSFunction(WriteDataFile));
        L.RegFunction("ReadCachFile", new LuaCSFunction(ReadCachFile));
        L.RegFunction("ReadDataFile", new LuaCSFunction(ReadDataFile));
        L.RegFunction("DelCachFile", new LuaCSFunction(DelCachFile));
        L.RegFunction("DelDataFile", new LuaCSFunction(DelDataFile));
        L.RegFunction("New", new LuaCSFunction(_CreateCore_Utilities_OSUtil));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets native Lua code call back into this static method in ahead-of-time builds
    /// such as IL2CPP.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCore_Utilities_OSUtil(IntPtr L)
    {
        try
        {
            // Only New() with zero arguments creates an instance; any argument raises a Lua error.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Core.Utilities.OSUtil obj = new Core.Utilities.OSUtil();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Utilities.OSUtil.New");
            }
        }
        catch (Exception e)
        {
            // Exceptions are converted into Lua errors rather than crossing the native boundary.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearMemory(IntPtr L)
    {
        try
        {
            // ClearMemory accepts no arguments, and passing any is a Lua error rather than being
            // ignored.
            ToLua.CheckArgsCount(L, 0);
            Core.Utilities.OSUtil.ClearMemory();
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteCachFile(IntPtr L)
    {
        try
        {
            // Two arguments call the overload without ifEncrypt, and three pass the flag
            // explicitly. WriteCachFile("a", "b", false) therefore behaves like WriteCachFile("a",
            // "b") only if OSUtil's default for ifEncrypt is false.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                string fileName = ToLua.CheckString(L, 1);
                string text = ToLua.CheckString(L, 2);
                bool o = Core.Utilities.OSUtil.WriteCachFile(fileName, text);
                // The C# bool is pushed as a Lua boolean, so scripts receive OSUtil's result
                // directly as the single return value.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 3)
            {
                string fileName = ToLua.CheckString(L, 1);
                string text = ToLua.CheckString(L, 2);
                // The third slot is read with luaL_checkboolean, so a string or number there
                // raises an error instead of being treated as true.
                bool ifEncrypt = LuaDLL.luaL_checkboolean(L, 3);
                bool o = Core.Utilities.OSUtil.WriteCachFile(fileName, text, ifEncrypt);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            // Any count other than 2 or 3, including a lone file name, ends here.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.OSUtil.WriteCachFile");
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteDataFile(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // WriteDataFile mirrors WriteCachFile for the Data group: two arguments use OSUtil's
            // default, and three pass ifEncrypt.
            if (count == 2)
            {
                string fileName = ToLua.CheckString(L, 1);
                string text = ToLua.CheckString(L, 2);
                bool o = Core.Utilities.OSUtil.WriteDataFile(fileName, text);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 3)
            {
                string fileName = ToLua.CheckString(L, 1);
                string text = ToLua.CheckString(L, 2);
                bool ifEncrypt = LuaDLL.luaL_checkboolean(L, 3);
                bool o = Core.Utilities.OSUtil.WriteDataFile(fileName, text, ifEncrypt);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            // Counts other than 2 or 3 end here.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.OSUtil.WriteDataFile");
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadCachFile(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Reads take the file name alone, or the name plus ifEncrypt. To get the text back,
            // the flag given to the read normally has to match how the file was written.
            if (count == 1)
            {
                string fileName = ToLua.CheckString(L, 1);
                string o = Core.Utilities.OSUtil.ReadCachFile(fileName);
                // Whatever string OSUtil returns becomes the one Lua result.
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 2)
            {
                string fileName = ToLua.CheckString(L, 1);
                bool ifEncrypt = LuaDLL.luaL_checkboolean(L, 2);
                string o = Core.Utilities.OSUtil.ReadCachFile(fileName, ifEncrypt);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            // Zero arguments, or more than two, end here.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.OSUtil.ReadCachFile");
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadDataFile(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // ReadDataFile mirrors ReadCachFile for the Data group, with the same one- or
            // two-argument forms.
            if (count == 1)
            {
                string fileName = ToLua.CheckString(L, 1);
                string o = Core.Utilities.OSUtil.ReadDataFile(fileName);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 2)
            {
                string fileName = ToLua.CheckString(L, 1);
                bool ifEncrypt = LuaDLL.luaL_checkboolean(L, 2);
                string o = Core.Utilities.OSUtil.ReadDataFile(fileName, ifEncrypt);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            // Counts other than 1 or 2 end here.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.OSUtil.ReadDataFile");
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DelCachFile(IntPtr L)
    {
        try
        {
            // Exactly one file name is required, and the call returns no values to Lua.
            ToLua.CheckArgsCount(L, 1);
            string fileName = ToLua.CheckString(L, 1);
            // Any exception OSUtil throws while deleting is caught below and raised in Lua.
            Core.Utilities.OSUtil.DelCachFile(fileName);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DelDataFile(IntPtr L)
    {
        try
        {
            // Deletes from the Data group with the same single-argument rule as DelCachFile.
            ToLua.CheckArgsCount(L, 1);
            string fileName = ToLua.CheckString(L, 1);
            Core.Utilities.OSUtil.DelDataFile(fileName);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
