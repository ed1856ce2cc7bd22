/*
 * Exposes the VideoRenderMode enum to Lua as a read-only table. Register opens an enum table on
 * the Lua state, binds each named member to a getter with no setter, adds an IntToEnum conversion
 * and closes the table. It then installs CheckType and Push as the type-check and push hooks for
 * this enum, so other bindings can test and push VideoRenderMode values on the Lua stack.
 */
using LuaInterface;

public class UnityEngine_Video_VideoRenderModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginEnum must come before the RegVar and RegFunction calls, and EndEnum after them,
		// because those calls add entries to the table it opens.
		L.BeginEnum(typeof(UnityEngine.Video.VideoRenderMode));
		L.RegVar("CameraFarPlane", get_CameraFarPlane, null);
		L.RegVar("CameraNearPlane", get_CameraNearPlane, null);
		L.RegVar("RenderTexture", get_RenderTexture, null);
		L.RegVar("MaterialOverride", get_MaterialOverride, null);
		L.RegVar("APIOnly", get_APIOnly, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.Video.VideoRenderMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.Video.VideoRenderMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.Video.VideoRenderMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Video.VideoRenderMode), L, pos);
	}

	/// <summary>
	/// Each getter pushes one constant and returns 1, the count of values it leaves on the Lua
	/// stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CameraFarPlane(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Video.VideoRenderMode.CameraFarPlane);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CameraNearPlane(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Video.VideoRenderMode.CameraNearPlane);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RenderTexture(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Video.VideoRenderMode.RenderTexture);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MaterialOverride(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Video.VideoRenderMode.MaterialOverride);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APIOnly(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Video.VideoRenderMode.APIOnly);
		return 1;
	}


	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double, and the cast drops the fractional part, so
		// 1.9 becomes the enum value 1.
		UnityEngine.Video.VideoRenderMode arg0 = (UnityEngine.Video.VideoRenderMode)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		LuaInterface.ToLua.Push(L, arg0);
		return 1;
	}
}
