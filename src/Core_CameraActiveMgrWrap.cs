/// <summary>
/// Exposes the static members of Core.CameraActiveMgr to Lua through ToLua, plus a zero-argument
/// constructor. Every bridge function follows the same path: it reads its arguments from the Lua
/// stack by position and converts them to C# types. It then calls the matching static member and
/// returns how many values it pushed back. Any C# exception, including a failed argument check, is
/// turned into a Lua error by toluaL_exception instead of escaping into the native Lua runtime.
/// Register has to run against a live LuaState, and every registration must sit between BeginClass
/// and EndClass.
/// </summary>
public class Core_CameraActiveMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens this type's Lua table, and EndClass closes it. Every name registered
		// between the two calls is bound on that table.
		L.BeginClass(typeof(Core.CameraActiveMgr), typeof(System.Object), null);
		L.RegFunction("InitScene", InitScene);
		L.RegFunction("SetCamera", SetCamera);
		L.RegFunction("AddActives", AddActives);
		L.RegFunction("AddActive", AddActive);
		L.RegFunction("RemoveActive", RemoveActive);
		L.RegFunction("EnableType", EnableType);
		L.RegFunction("UpdateAll", UpdateAll);
		L.RegFunction("Update", Update);
		L.RegFunction("TestPlanesAABB", TestPlanesAABB);
		L.RegFunction("Clear", Clear);
		// Lua constructs instances by calling New, which maps to the handler below.
		L.RegFunction("New", _CreateCore_CameraActiveMgr);
		// The generic ToLua op_ToString lets tostring() in Lua show the C# object's string form.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so Lua reads and assignments of these names reach
		// the static fields.
		L.RegVar("maxActive", get_maxActive, set_maxActive);
		L.RegVar("nearDistanceThreshold", get_nearDistanceThreshold, set_nearDistanceThreshold);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback invoked from native Lua code; every bridge
	/// method in these files carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int _CreateCore_CameraActiveMgr(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. Only an empty call constructs an
			// object, and any argument makes the call fail with an error naming New.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Core.CameraActiveMgr obj = new Core.CameraActiveMgr();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is on the stack.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.CameraActiveMgr.New");
			}
		}
		catch(System.Exception e)
		{
			// The C# exception becomes a Lua error, and the returned count is what the Lua runtime
			// receives.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int InitScene(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises an error unless exactly zero arguments were passed, so extra
			// arguments are rejected rather than ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Core.CameraActiveMgr.InitScene();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int SetCamera(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject checks slot 1 against Camera before the cast is applied.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
			Core.CameraActiveMgr.SetCamera(arg0);
			return  0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int AddActives(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 1);
			// luaL_checknumber returns a double, so the cast truncates toward zero: 2.9 becomes 2
			// and -1.5 becomes -1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must hold a Lua boolean.
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			Core.CameraActiveMgr.AddActives(arg0, arg1, arg2);
			return  0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int AddActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// The arguments are read in the order GameObject, int, bool, and the number gets the
			// same truncating cast as in AddActives.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			Core.CameraActiveMgr.AddActive(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int RemoveActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Core.CameraActiveMgr.RemoveActive(arg0);
			return  0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int EnableType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Truncating cast: a Lua value of 3.7 arrives as 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			Core.CameraActiveMgr.EnableType(arg0, arg1);
			return  0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int UpdateAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Core.CameraActiveMgr.UpdateAll();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Truncating cast from the Lua number, the same as in the other integer arguments.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			Core.CameraActiveMgr.Update(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int TestPlanesAABB(System.IntPtr L)
	{
		try
		{
			// Three C# overloads share this name. The argument count plus a type test on slot 1
			// picks one, tried in the order GameObject, Vector3, Bounds, and the first match wins.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 1))
			{
				// ToObject is used without a second check because CheckTypes has already confirmed
				// the type.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				bool o = Core.CameraActiveMgr.TestPlanesAABB(arg0);
				// The boolean result is pushed, and returning 1 gives Lua a single return value.
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 1))
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				bool o = Core.CameraActiveMgr.TestPlanesAABB(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Bounds>(L, 1))
			{
				UnityEngine.Bounds arg0 = LuaInterface.ToLua.ToBounds(L, 1);
				bool o = Core.CameraActiveMgr.TestPlanesAABB(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// This branch is reached by zero arguments, by more than one, or by a slot-1 value
				// that matches none of the three types.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.CameraActiveMgr.TestPlanesAABB");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Core.CameraActiveMgr.Clear();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_maxActive(System.IntPtr L)
	{
		try
		{
			// maxActive is an int, so it is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, Core.CameraActiveMgr.maxActive);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_nearDistanceThreshold(System.IntPtr L)
	{
		try
		{
			// A float field is widened and pushed as a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, Core.CameraActiveMgr.nearDistanceThreshold);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_maxActive(System.IntPtr L)
	{
		try
		{
			// The new value is read from slot 2, and slot 1 is not read by this setter. Fractions
			// are truncated, so 7.8 stores 7.
			Core.CameraActiveMgr.maxActive = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_nearDistanceThreshold(System.IntPtr L)
	{
		try
		{
			// The value is narrowed from double to float, so digits beyond float precision are
			// lost.
			Core.CameraActiveMgr.nearDistanceThreshold = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
