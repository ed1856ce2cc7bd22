/// <summary>
/// Exposes the BottleSet component to Lua as a class derived from MonoBehaviour, with Unity-aware
/// equality, string conversion and one readable and writable progress number. The getter and setter
/// both take the BottleSet as argument 1 and convert between its float value and a Lua number. The
/// getter pushes one value and the setter pushes none. Exceptions, including those from a nil or
/// wrong-typed target, become Lua errors carrying a nil-index message for progress.
/// </summary>
public class BottleSetWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(BottleSet), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(BottleSetWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("progress", new LuaInterface.LuaCSFunction(BottleSetWrap.get_progress), new LuaInterface.LuaCSFunction(BottleSetWrap.set_progress));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// As in AvtarWrap.op_Equality, this uses UnityEngine.Object's ==, so a destroyed
			// BottleSet compares equal to null.
			bool b = lhs == rhs;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_progress(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BottleSet bottleSet = (BottleSet)o;
			float progress = bottleSet.progress;
			// Widening float to double is exact, so a stored 0.5 reads back in Lua as 0.5.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)progress);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index progress on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_progress(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BottleSet bottleSet = (BottleSet)o;
			// Narrowing the Lua double to float can lose precision. For example, 0.1 is stored as
			// the nearest float and reads back as 0.10000000149011612.
			float progress = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bottleSet.progress = progress;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index progress on a nil value");
		}
		return result;
	}
}
