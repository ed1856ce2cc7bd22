/// <summary>
/// Binds Core.Common.LuaUIEventListener, a LuaBehaviour subclass, to Lua with two instance methods,
/// an equality operator and two static Lua-function fields. The fields are static, so one
/// assignment from Lua replaces the stored function for the whole class rather than for a single
/// listener. Each getter pushes the stored LuaFunction back to Lua, and each setter stores the
/// function found in slot 2. The instance methods check the receiver's type and argument count
/// before calling through.
/// </summary>
public class Core_Common_LuaUIEventListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Core.Common.LuaUIEventListener), typeof(Core.Common.LuaBehaviour), null);
		L.RegFunction("MonitorClick", MonitorClick);
		L.RegFunction("MonitorOperator", MonitorOperator);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("onComClickFunction", get_onComClickFunction, set_onComClickFunction);
		L.RegVar("onComPressFunction", get_onComPressFunction, set_onComPressFunction);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int MonitorClick(System.IntPtr L)
	{
		try
		{
			// Only the receiver is allowed, so any extra argument raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Common.LuaUIEventListener obj = (Core.Common.LuaUIEventListener)LuaInterface.ToLua.CheckObject<Core.Common.LuaUIEventListener>(L, 1);
			obj.MonitorClick();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int MonitorOperator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Common.LuaUIEventListener obj = (Core.Common.LuaUIEventListener)LuaInterface.ToLua.CheckObject<Core.Common.LuaUIEventListener>(L, 1);
			// The string in slot 2 is the only argument forwarded to MonitorOperator.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.MonitorOperator(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Same Unity == comparison as on the base class, where a destroyed object equals null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_onComClickFunction(System.IntPtr L)
	{
		try
		{
			// The static field is pushed, so every listener instance sees the same function.
			LuaInterface.ToLua.Push(L, Core.Common.LuaUIEventListener.onComClickFunction);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_onComPressFunction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, Core.Common.LuaUIEventListener.onComPressFunction);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_onComClickFunction(System.IntPtr L)
	{
		try
		{
			// CheckLuaFunction requires a function in slot 2. The previously stored function is
			// replaced without being disposed here.
			Core.Common.LuaUIEventListener.onComClickFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_onComPressFunction(System.IntPtr L)
	{
		try
		{
			// Same as the click setter: slot 2 must hold a function, and it replaces the
			// class-wide press handler.
			Core.Common.LuaUIEventListener.onComPressFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
