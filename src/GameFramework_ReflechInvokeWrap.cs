/*
 * Registers GameFramework.ReflechInvoke in Lua as a class derived from MonoBehaviour. Scripts
 * reach the object through the read-only Instance and call its members with colon syntax. Instance
 * callbacks find the object at stack index 1 and their arguments after it, while Init and the
 * Instance getter read no self. Values are converted by ToLua: tables become object[], a Lua
 * function becomes an Action<string>, and ToVarObject turns any Lua value into an object. Results
 * are pushed back and counted in the return value, and C# exceptions become Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for GameFramework.ReflechInvoke: the platform calls by class and method name, the
/// event callback that brings later platform results back to Lua, and a read-only Instance.
/// </summary>
public class GameFramework_ReflechInvokeWrap
{
	public static void Register(LuaState L)
	{
		// The base type links this class table to MonoBehaviour's, so lookups that miss here fall
		// back to it.
		L.BeginClass(typeof(GameFramework.ReflechInvoke), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("SetEventCallback", new LuaCSFunction(SetEventCallback));
		L.RegFunction("EventCallback", new LuaCSFunction(EventCallback));
		L.RegFunction("CallPlatformMethod", new LuaCSFunction(CallPlatformMethod));
		L.RegFunction("CallMethod", new LuaCSFunction(CallMethod));
		L.RegFunction("CallStaticMethod", new LuaCSFunction(CallStaticMethod));
		L.RegFunction("GetProperty", new LuaCSFunction(GetProperty));
		L.RegFunction("SetProperty", new LuaCSFunction(SetProperty));
		L.RegFunction("GetTextureByStr", new LuaCSFunction(GetTextureByStr));
		L.RegFunction("GetSdkInitSuccess", new LuaCSFunction(GetSdkInitSuccess));
		L.RegFunction("GetBundleVersion", new LuaCSFunction(GetBundleVersion));
		// __eq routes Lua's == between two of these objects through op_Equality below.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// ResultTemp has both accessors. Instance has a null setter, so Lua can only read it.
		L.RegVar("ResultTemp", new LuaCSFunction(get_ResultTemp), new LuaCSFunction(set_ResultTemp));
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Init is static and takes no arguments, so calling it with a colon would add a self
			// argument and fail the count check.
			GameFramework.ReflechInvoke.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetEventCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// With colon syntax the object is argument 1, and CheckObject raises a Lua error if it
			// is not a ReflechInvoke.
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			// CheckDelegate turns the Lua function at index 2 into an Action<string>, so C# can
			// call back into Lua with a string.
			Action<string> arg0 = (Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.SetEventCallback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EventCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			// Only a string is taken at index 2, and it is passed on unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.EventCallback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallPlatformMethod(IntPtr L)
	{
		try
		{
			// Four stack slots hold the object and three strings, which are passed on in order.
			// The string result is pushed back as the single return value.
			ToLua.CheckArgsCount(L, 4);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string o = obj.CallPlatformMethod(arg0, arg1, arg2);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallMethod(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			// ToVarObject accepts any Lua value, so the target may be a userdata, number, string
			// or nil. CheckObjectArray turns the table at index 4 into the argument array.
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			object[] arg2 = ToLua.CheckObjectArray<object>(L, 4);
			bool o = obj.CallMethod(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallStaticMethod(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The count includes self. Four slots call the three-argument overload, five add a
			// trailing string for the four-argument one, and any other count raises a Lua error.
			if (count == 4)
			{
				GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				object[] arg2 = ToLua.CheckObjectArray<object>(L, 4);
				bool o = obj.CallStaticMethod(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				object[] arg2 = ToLua.CheckObjectArray<object>(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				bool o = obj.CallStaticMethod(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.ReflechInvoke.CallStaticMethod");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetProperty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			object o = obj.GetProperty(arg0, arg1);
			// ToLua.Push chooses the Lua representation from the runtime type of the returned
			// object.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetProperty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// Like the target at index 2, the new value at index 4 may be any Lua value.
			object arg2 = ToLua.ToVarObject(L, 4);
			bool o = obj.SetProperty(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTextureByStr(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			byte[] o = obj.GetTextureByStr(arg0);
			// The byte array from GetTextureByStr is pushed as the single result.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSdkInitSuccess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			// This method and GetBundleVersion take nothing but self.
			bool o = obj.GetSdkInitSuccess();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBundleVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)ToLua.CheckObject<GameFramework.ReflechInvoke>(L, 1);
			string o = obj.GetBundleVersion();
			LuaDLL.lua_pushstring(L, o);
			return 1;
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
			// ToObject does no type check. A value that is not a UnityEngine.Object fails the cast
			// and reaches the catch as a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Because both sides are typed as UnityEngine.Object, == uses Unity's overload, which
			// treats a destroyed object as equal to nil.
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
	static int get_ResultTemp(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was at index 1 to the
		// exception helper.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)o;
			object ret = obj.ResultTemp;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// If index 1 was nil, o is null and the field read throws. The helper then gets o and
			// this field-specific message for the Lua error.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResultTemp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// No self is read, because Instance is static.
			ToLua.Push(L, GameFramework.ReflechInvoke.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ResultTemp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.ReflechInvoke obj = (GameFramework.ReflechInvoke)o;
			// Any Lua value can be stored here, since ToVarObject returns it as an object.
			object arg0 = ToLua.ToVarObject(L, 2);
			obj.ResultTemp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResultTemp on a nil value");
		}
	}
}
