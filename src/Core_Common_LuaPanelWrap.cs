/// <summary>
/// Binds Core.Common.LuaPanel to Lua with LuaBehaviour named as its base type. It adds an OnRecycle
/// method, an equality operator and a per-instance read-write canPool property. The property
/// accessors read the receiver from slot 1 without a type check, so a wrong or nil receiver
/// surfaces as an exception reported with a fixed indexing message.
/// </summary>
public class Core_Common_LuaPanelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Core.Common.LuaPanel), typeof(Core.Common.LuaBehaviour), null);
		L.RegFunction("OnRecycle", OnRecycle);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("canPool", get_canPool, set_canPool);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int OnRecycle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject<T> verifies that slot 1 is a LuaPanel before OnRecycle runs on it.
			Core.Common.LuaPanel obj = (Core.Common.LuaPanel)LuaInterface.ToLua.CheckObject<Core.Common.LuaPanel>(L, 1);
			obj.OnRecycle();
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
	static int get_canPool(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand the receiver to the exception helper
		// along with a message about indexing canPool on nil.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((Core.Common.LuaPanel)o).canPool;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index canPool on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_canPool(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Core.Common.LuaPanel obj = (Core.Common.LuaPanel)o;
			// The receiver is read before the value. A non-boolean in slot 2 raises an error
			// before canPool is changed.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.canPool = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index canPool on a nil value");
		}
	}
}
