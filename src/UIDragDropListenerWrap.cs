/*
 * Exposes UIDragDropListener to Lua through ToLua bindings. Register declares the class with
 * UIDragDropItem as its base and maps a method, equality, tostring and two delegate properties to
 * static callbacks. Each callback reads its arguments from the Lua stack, returns how many values
 * it pushed, and turns any exception into a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIDragDropListenerWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must come between BeginClass and EndClass to land on
		// this class.
		L.BeginClass(typeof(UIDragDropListener), typeof(UIDragDropItem), null);
		L.RegFunction("StartDragging", new LuaCSFunction(StartDragging));
		// Lua's __eq maps to op_Equality, which compares through UnityEngine.Object's overloaded
		// ==.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("onDragStart", new LuaCSFunction(get_onDragStart), new LuaCSFunction(set_onDragStart));
		L.RegVar("onDragDrop", new LuaCSFunction(get_onDragDrop), new LuaCSFunction(set_onDragDrop));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDragging(IntPtr L)
	{
		try
		{
			// The single argument is the instance itself, so Lua calls this as
			// obj:StartDragging().
			ToLua.CheckArgsCount(L, 1);
			UIDragDropListener obj = (UIDragDropListener)ToLua.CheckObject<UIDragDropListener>(L, 1);
			UIDragDropItem o = obj.StartDragging();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both sides are cast to UnityEngine.Object, so Unity's == applies and a destroyed
			// object compares equal to null.
			bool o = lhs == rhs;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDragStart(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read, letting the
		// error name a nil receiver with the given message.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Action<GameObject> ret = ((UIDragDropListener)obj).onDragStart;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDragDrop(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Action<GameObject> ret = ((UIDragDropListener)obj).onDragDrop;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragDrop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDragStart(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIDragDropListener self = (UIDragDropListener)obj;
			// Index 2 holds the assigned value; index 1 is the instance.
			Action<GameObject> arg0 = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 2);
			self.onDragStart = arg0;
			// The setter pushes nothing, so it returns 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDragDrop(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIDragDropListener self = (UIDragDropListener)obj;
			Action<GameObject> arg0 = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 2);
			self.onDragDrop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDragDrop on a nil value");
		}
	}

}
