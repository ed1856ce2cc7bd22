/*
 * Exposes MyUICenterOnChild to a Lua state through ToLua bindings. Register declares the class
 * with UICenterOnChild as its base, two metamethods, two handler properties and a delegate
 * constructor, and it must run before Lua can reach any of them. Each callback reads its arguments
 * from the Lua stack, returns how many values it pushed, and turns any exception into a Lua error.
 */
using System;
using LuaInterface;

public class MyUICenterOnChildWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MyUICenterOnChild), typeof(UICenterOnChild), null);
		// Equality uses UnityEngine.Object's overloaded == rather than plain reference identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("onFinishedHandler", new LuaCSFunction(get_onFinishedHandler), new LuaCSFunction(set_onFinishedHandler));
		// Both handler properties hold the same delegate type, OnFinishedCallback.
		L.RegVar("onPressedHandler", new LuaCSFunction(get_onPressedHandler), new LuaCSFunction(set_onPressedHandler));
		L.RegFunction("OnFinishedCallback", new LuaCSFunction(MyUICenterOnChild_OnFinishedCallback));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = obj == obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onFinishedHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If argument 1 is nil or not a MyUICenterOnChild, the cast throws. The catch then
			// passes o and the nil-index message to toluaL_exception.
			MyUICenterOnChild.OnFinishedCallback ret = ((MyUICenterOnChild)o).onFinishedHandler;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinishedHandler on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPressedHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MyUICenterOnChild.OnFinishedCallback ret = ((MyUICenterOnChild)o).onPressedHandler;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPressedHandler on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onFinishedHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MyUICenterOnChild obj = (MyUICenterOnChild)o;
			// Argument 1 is the target object and argument 2 the delegate. Setters push nothing,
			// so they return 0.
			MyUICenterOnChild.OnFinishedCallback arg0 = (MyUICenterOnChild.OnFinishedCallback)ToLua.CheckDelegate<MyUICenterOnChild.OnFinishedCallback>(L, 2);
			obj.onFinishedHandler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinishedHandler on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPressedHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			MyUICenterOnChild obj = (MyUICenterOnChild)o;
			MyUICenterOnChild.OnFinishedCallback arg0 = (MyUICenterOnChild.OnFinishedCallback)ToLua.CheckDelegate<MyUICenterOnChild.OnFinishedCallback>(L, 2);
			obj.onPressedHandler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPressedHandler on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MyUICenterOnChild_OnFinishedCallback(IntPtr L)
	{
		try
		{
			// The argument count picks the form. With one argument, as in OnFinishedCallback(fn),
			// the delegate wraps only the function. With two, as in OnFinishedCallback(fn, tbl),
			// the second must be a table, and it is bound to the delegate as self.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<MyUICenterOnChild.OnFinishedCallback>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<MyUICenterOnChild.OnFinishedCallback>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
