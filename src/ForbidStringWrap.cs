/*
 * Registers ForbidString with the ToLua runtime and wraps each of its methods in a static callback
 * of the LuaCSFunction shape. Each callback checks the argument count, reads the instance from
 * stack slot 1 and the arguments from the slots after it, calls the method and pushes any result.
 * It returns how many values it left for Lua. Any exception is passed to LuaDLL.toluaL_exception,
 * whose result is returned.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for ForbidString: request the banned-word list from a URL, then test or mask text
/// with it once IsForbidConfigInit answers true.
/// </summary>
public class ForbidStringWrap
{
	public static void Register(LuaState L)
	{
		// Registering Tick as the base type lets Lua reach Tick members through a ForbidString
		// object.
		L.BeginClass(typeof(ForbidString), typeof(Common.Utils.Tick), null);
		L.RegFunction("ReqForbidConfig", new LuaCSFunction(ReqForbidConfig));
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("IsForbidConfigInit", new LuaCSFunction(IsForbidConfigInit));
		L.RegFunction("IsForbid", new LuaCSFunction(IsForbid));
		L.RegFunction("Replace", new LuaCSFunction(Replace));
		L.RegFunction("New", new LuaCSFunction(_CreateForbidString));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets the native Lua library call this static method when the build is
	/// compiled ahead of time, as on IL2CPP.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateForbidString(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New takes no arguments, so a call such as ForbidString.New(x) raises a Lua error.
			if (count == 0)
			{
				ForbidString obj = new ForbidString();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ForbidString.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReqForbidConfig(IntPtr L)
	{
		try
		{
			// The count includes the instance, so obj:ReqForbidConfig(url) gives 2.
			ToLua.CheckArgsCount(L, 2);
			ForbidString obj = (ForbidString)ToLua.CheckObject<ForbidString>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.ReqForbidConfig(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ForbidString obj = (ForbidString)ToLua.CheckObject<ForbidString>(L, 1);
			// Lua numbers arrive as double and are narrowed to float here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsForbidConfigInit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ForbidString obj = (ForbidString)ToLua.CheckObject<ForbidString>(L, 1);
			bool o = obj.IsForbidConfigInit();
			LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that one value, the boolean, was pushed; the wrappers for void
			// methods return 0.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsForbid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ForbidString obj = (ForbidString)ToLua.CheckObject<ForbidString>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.IsForbid(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Replace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ForbidString obj = (ForbidString)ToLua.CheckObject<ForbidString>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.Replace(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
