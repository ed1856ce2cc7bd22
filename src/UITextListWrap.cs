/*
 * Exposes the UITextList component to Lua through the ToLua binding layer. Register must run
 * against a LuaState first; it declares the class as deriving from MonoBehaviour and maps Lua
 * names to the static callbacks below. After that, Lua method calls and field reads or writes
 * arrive here as callbacks on the native Lua stack. Each callback reads the instance from slot 1
 * and any argument from slot 2, calls the matching member, pushes any result and returns how many
 * values it pushed. Exceptions are caught and handed to toluaL_exception so they surface as Lua
 * errors.
 */
using System;
using LuaInterface;

public class UITextListWrap
{
	/// <summary>
	/// Registrations must sit between BeginClass and EndClass to land in this class's table. A null
	/// setter, as for paragraphCount and isValid, makes that field read-only from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
L.BeginClass(typeof(UITextList), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Clear", Clear);
		L.RegFunction("OnScroll", OnScroll);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("Add", Add);
		// Lua's == on two instances goes to op_Equality, which compares them with
		// UnityEngine.Object equality rather than plain reference equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("textLabel", get_textLabel, set_textLabel);
		L.RegVar("scrollBar", get_scrollBar, set_scrollBar);
		L.RegVar("style", get_style, set_style);
		L.RegVar("paragraphHistory", get_paragraphHistory, set_paragraphHistory);
		L.RegVar("paragraphCount", get_paragraphCount, null);
		L.RegVar("isValid", get_isValid, null);
		L.RegVar("scrollValue", get_scrollValue, set_scrollValue);
		L.EndClass();
	}

	/// <summary>
	/// Clear takes exactly one argument, the instance that a Lua colon call passes as self, and
	/// returns 0 because it pushes no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
            UITextList self = (UITextList)ToLua.CheckObject<UITextList>(L, 1);
			self.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnScroll(IntPtr L)
	{
		try
		{
			// OnScroll expects the instance plus one number; luaL_checknumber raises a Lua error
			// if slot 2 is not a number.
			ToLua.CheckArgsCount(L, 2);
            UITextList self = (UITextList)ToLua.CheckObject<UITextList>(L, 1);
			float val;
			// The Lua number is a double, so narrowing it to float can lose precision.
			val = (float)LuaDLL.luaL_checknumber(L, 2);
			self.OnScroll(val);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UITextList self = (UITextList)ToLua.CheckObject<UITextList>(L, 1);
			UnityEngine.Vector2 delta = ToLua.ToVector2(L, 2);
			self.OnDrag(delta);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Add(IntPtr L)
	{
		try
		{
			// The count check rejects extra arguments as well as missing ones, so add("a", "b")
			// fails before CheckString runs.
			ToLua.CheckArgsCount(L, 2);
			UITextList self = (UITextList)ToLua.CheckObject<UITextList>(L, 1);
			string val = ToLua.CheckString(L, 2);
			self.Add(val);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does not check types, so a non-Unity value in either slot makes the cast
			// throw, and the catch reports it.
			UnityEngine.Object o1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = o1 == o2;
			LuaDLL.lua_pushboolean(L, o);
			// Returns 1 because exactly one boolean was pushed.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_textLabel(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the instance, which may be null, to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// Getters and setters read the instance with ToObject instead of CheckObject, so a
			// wrong type fails at the cast below and is reported through the catch.
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			UILabel ret = obj.textLabel;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index textLabel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollBar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			UIProgressBar ret = obj.scrollBar;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollBar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_style(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			UITextList.Style ret = obj.style;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index style on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_paragraphHistory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			int ret = obj.paragraphHistory;
			// The int field is pushed as a Lua integer, whereas scrollValue further down is pushed
			// as a number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paragraphHistory on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_paragraphCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			int ret = obj.paragraphCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paragraphCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isValid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			bool ret = obj.isValid;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isValid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			float ret = obj.scrollValue;
			// The float is widened to a double when pushed, so reading the value back in Lua keeps
			// the float's precision.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_textLabel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			// Unlike the instance in slot 1, the new value in slot 2 is type-checked with
			// CheckObject, so passing a non-UILabel raises an error before the field changes.
			UILabel arg0 = (UILabel)ToLua.CheckObject<UILabel>(L, 2);
			obj.textLabel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index textLabel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollBar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			UIProgressBar arg0 = (UIProgressBar)ToLua.CheckObject<UIProgressBar>(L, 2);
			obj.scrollBar = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollBar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_style(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			// This setter uses the non-generic CheckObject with a Type argument, unlike the
			// class-typed setters above.
			UITextList.Style arg0 = (UITextList.Style)ToLua.CheckObject(L, 2, typeof(UITextList.Style));
			obj.style = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index style on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_paragraphHistory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			// Casting the Lua double to int truncates toward zero, so 3.9 becomes 3 and -2.5
			// becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.paragraphHistory = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paragraphHistory on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextList obj = (UITextList)o;
			// The double from Lua is narrowed to float before it is stored, so precision beyond
			// float is lost.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.scrollValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollValue on a nil value");
		}
	}
}
