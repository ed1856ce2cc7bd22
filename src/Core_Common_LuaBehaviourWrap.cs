/// <summary>
/// Binds Core.Common.LuaBehaviour, a MonoBehaviour subclass, to Lua with two instance methods and
/// an equality operator. Instance methods take the receiver in slot 1 and their own arguments from
/// slot 2 onward.
/// </summary>
public class Core_Common_LuaBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Core.Common.LuaBehaviour), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("RegisterDelegate", RegisterDelegate);
		L.RegFunction("RemoveDelegate", RemoveDelegate);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int RegisterDelegate(System.IntPtr L)
	{
		try
		{
			// The three slots are the receiver, a string key and a Lua function. CheckObject<T>
			// verifies the receiver's type before the method is called.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Core.Common.LuaBehaviour obj = (Core.Common.LuaBehaviour)LuaInterface.ToLua.CheckObject<Core.Common.LuaBehaviour>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.RegisterDelegate(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int RemoveDelegate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Common.LuaBehaviour obj = (Core.Common.LuaBehaviour)LuaInterface.ToLua.CheckObject<Core.Common.LuaBehaviour>(L, 1);
			// Only the string key is forwarded, and the receiver comes from slot 1.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RemoveDelegate(arg0);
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
			// __eq casts both sides to UnityEngine.Object and uses Unity's overloaded ==, under
			// which a destroyed object compares equal to null. A value that is not a
			// UnityEngine.Object makes the cast throw, which becomes a Lua error.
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
}
