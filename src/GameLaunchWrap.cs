/*
 * Registers GameLaunch in Lua as a MonoBehaviour-derived class reached through its read-only
 * Instance. Each callback reads the object at index 1 and forwards the remaining arguments.
 * AddLuaFolder picks its overload by argument count, and ReSart converts a Lua function and a
 * string table into an Action and a string[]. Every C# exception is returned to Lua as an error.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for GameLaunch: AddLuaFolder (with or without its md5), ReSart with a Lua begin
/// function and a table of kept asset paths, OnAndroidBackPressed, and the read-only Instance.
/// </summary>
public class GameLaunchWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameLaunch), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("AddLuaFolder", new LuaCSFunction(AddLuaFolder));
		L.RegFunction("ReSart", new LuaCSFunction(ReSart));
		L.RegFunction("OnAndroidBackPressed", new LuaCSFunction(OnAndroidBackPressed));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Instance gets a null setter, so scripts can read it but not replace it.
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddLuaFolder(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two slots (self and a folder string) call the one-string overload, and three add a
			// second string. Any other count raises a Lua error.
			if (count == 2)
			{
				GameLaunch obj = (GameLaunch)ToLua.CheckObject<GameLaunch>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.AddLuaFolder(arg0);
				return 0;
			}
			else if (count == 3)
			{
				GameLaunch obj = (GameLaunch)ToLua.CheckObject<GameLaunch>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.AddLuaFolder(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameLaunch.AddLuaFolder");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReSart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameLaunch obj = (GameLaunch)ToLua.CheckObject<GameLaunch>(L, 1);
			// The Lua function becomes an Action and the table at index 3 becomes a string[]. A
			// wrong type at either slot raises a Lua error before ReSart runs.
			Action arg0 = (Action)ToLua.CheckDelegate<System.Action>(L, 2);
			string[] arg1 = ToLua.CheckStringArray(L, 3);
			obj.ReSart(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnAndroidBackPressed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameLaunch obj = (GameLaunch)ToLua.CheckObject<GameLaunch>(L, 1);
			// Only self is expected, so OnAndroidBackPressed can be triggered from Lua with a
			// plain colon call.
			obj.OnAndroidBackPressed();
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
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Typed as UnityEngine.Object, == uses Unity's overload, which treats a destroyed
			// object as equal to nil.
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
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.Push(L, GameLaunch.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
