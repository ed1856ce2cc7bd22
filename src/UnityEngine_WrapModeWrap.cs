/*
 * Binds the WrapMode enum into Lua in the same form. Register builds a read-only table whose six
 * named entries each map to a getter, adds IntToEnum and closes the table. It then sets the check
 * and push hooks that let generic binding code test and push WrapMode values.
 */
using LuaInterface;

public class UnityEngine_WrapModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.WrapMode));
		L.RegVar("Once", get_Once, null);
		L.RegVar("Loop", get_Loop, null);
		L.RegVar("PingPong", get_PingPong, null);
		L.RegVar("Default", get_Default, null);
		L.RegVar("ClampForever", get_ClampForever, null);
		L.RegVar("Clamp", get_Clamp, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// CheckType hands the WrapMode type to TypeChecker.CheckEnumType, and Push forwards to
		// ToLua.Push. Both take the raw state pointer rather than the LuaState wrapper.
		LuaInterface.TypeTraits<UnityEngine.WrapMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.WrapMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.WrapMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.WrapMode), L, pos);
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code invokes. Each
	/// getter returns 1 for its single pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Once(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.Once);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Loop(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.Loop);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PingPong(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.PingPong);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Default(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.Default);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ClampForever(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.ClampForever);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Clamp(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.Clamp);
		return 1;
	}


	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// Argument 1 is taken as a number, and a non-numeric argument reads as 0 under
		// lua_tonumber.
		UnityEngine.WrapMode arg0 = (UnityEngine.WrapMode)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		LuaInterface.ToLua.Push(L, arg0);
		return 1;
	}
}
