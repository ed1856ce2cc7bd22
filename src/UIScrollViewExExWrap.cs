/// <summary>
/// Exposes a UIScrollViewExEx component to Lua through the ToLua binding layer. Register installs
/// the wrapper as a Lua class deriving from MonoBehaviour, with methods, field accessors, an
/// equality metamethod and two delegate factories. Every callback reads its arguments from the Lua
/// stack, checks their types, calls the C# member, and returns how many results it pushed. Any C#
/// exception is caught and turned into a Lua error so it does not unwind across the native Lua
/// boundary. Lua code usually builds callbacks with the delegate factories before handing them to
/// SetData.
/// </summary>
public class UIScrollViewExExWrap
{
	/// <summary>
	/// Must run once against the LuaState before Lua code touches UIScrollViewExEx, because the
	/// class table and its metatable are built here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua find inherited members on the base class's
		// table. The registrations that follow must stay between BeginClass and EndClass, or they
		// land on the wrong table.
		L.BeginClass(typeof(UIScrollViewExEx), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetIMaxNums", SetIMaxNums);
		L.RegFunction("SetICurrentNums", SetICurrentNums);
		L.RegFunction("SetICurrentItemIdx", SetICurrentItemIdx);
		L.RegFunction("SetData", SetData);
		L.RegFunction("UpdateDataAmount", UpdateDataAmount);
		L.RegFunction("ResetNumAndPosition", ResetNumAndPosition);
		L.RegFunction("ResetPostion", ResetPostion);
		L.RegFunction("UpdateItem", UpdateItem);
		L.RegFunction("ChangeSize", ChangeSize);
		L.RegFunction("ClearItems", ClearItems);
		// __eq and __tostring are Lua metamethods, so Lua's == and tostring() on these objects go
		// through op_Equality and ToLua's shared string conversion.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter so that Lua field reads and assignments such as
		// obj._gridSize = v map onto the public C# fields.
		L.RegVar("_gridSize", get__gridSize, set__gridSize);
		L.RegVar("_itemSize", get__itemSize, set__itemSize);
		L.RegVar("_spaceSize", get__spaceSize, set__spaceSize);
		L.RegVar("_fAutoVelocity", get__fAutoVelocity, set__fAutoVelocity);
		L.RegVar("_bMoveBeyondBound", get__bMoveBeyondBound, set__bMoveBeyondBound);
		L.RegVar("_scrollViewItem", get__scrollViewItem, set__scrollViewItem);
		L.RegVar("delta_x", get_delta_x, set_delta_x);
		L.RegVar("delta_y", get_delta_y, set_delta_y);
		// These entries construct C# delegates of the nested delegate types from Lua functions.
		// They are needed because SetData's callback parameters are checked as those delegate
		// types.
		L.RegFunction("ScrollViewDataChangeUpdate", UIScrollViewExEx_ScrollViewDataChangeUpdate);
		L.RegFunction("ScrollViewItemCreateDelForLua", UIScrollViewExEx_ScrollViewItemCreateDelForLua);
		// Closes the class table. Nothing can be registered on UIScrollViewExEx after this point.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code under ahead-of-time
	/// compilation. Each callback in this class carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetIMaxNums(System.IntPtr L)
	{
		try
		{
			// The count includes the receiver: obj:SetIMaxNums(5) puts obj and 5 on the stack,
			// which makes 2. Any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Fails with a Lua type error if slot 1 is nil or not a UIScrollViewExEx, so the
			// method call below never runs on a null receiver.
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			// luaL_checknumber returns a double, and the cast truncates toward zero. For example,
			// 3.9 becomes 3 and -2.5 becomes -2.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetIMaxNums(arg0);
			// Returning 0 tells Lua that no results were pushed. The C# method's effects are the
			// only outcome.
			return 0;
		}
		catch (System.Exception e)
		{
			// The exception is converted into a raised Lua error, and the returned value satisfies
			// the callback signature.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetICurrentNums(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetICurrentNums(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetICurrentItemIdx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetICurrentItemIdx(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetData(System.IntPtr L)
	{
		try
		{
			// SetData has two C# overloads, so the raw stack height, receiver included, picks
			// between them instead of a fixed argument check.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Five slots are the receiver, the GameObject, two ints and a data-change callback.
			// For example, obj:SetData(go, 20, 4, cb) selects the four-argument overload.
			if (count == 5)
			{
				UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UIScrollViewExEx.ScrollViewDataChangeUpdate arg3 = (UIScrollViewExEx.ScrollViewDataChangeUpdate)LuaInterface.ToLua.CheckDelegate<UIScrollViewExEx.ScrollViewDataChangeUpdate>(L, 5);
				obj.SetData(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				// Six slots add an item-creation callback in slot 6 and call the five-argument
				// overload. The first five slots are read exactly as in the branch above.
				UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UIScrollViewExEx.ScrollViewDataChangeUpdate arg3 = (UIScrollViewExEx.ScrollViewDataChangeUpdate)LuaInterface.ToLua.CheckDelegate<UIScrollViewExEx.ScrollViewDataChangeUpdate>(L, 5);
				UIScrollViewExEx.ScrollViewItemCreateDelForLua arg4 = (UIScrollViewExEx.ScrollViewItemCreateDelForLua)LuaInterface.ToLua.CheckDelegate<UIScrollViewExEx.ScrollViewItemCreateDelForLua>(L, 6);
				obj.SetData(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Any other count, such as a call missing the callback, raises a Lua error that
				// names the method instead of guessing an overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UIScrollViewExEx.SetData");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateDataAmount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateDataAmount(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetNumAndPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ResetNumAndPosition(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetPostion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ResetPostion(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateItem(System.IntPtr L)
	{
		try
		{
			// Only the receiver is expected, so UpdateItem and ClearItems fail if Lua passes any
			// extra value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			obj.UpdateItem();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			// Slot 2 is read as a Vector4 and slot 3 as a Vector2. Both are copied by value into
			// ChangeSize.
			UnityEngine.Vector4 arg0 = LuaInterface.ToLua.ToVector4(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.ChangeSize(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearItems(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)LuaInterface.ToLua.CheckObject<UIScrollViewExEx>(L, 1);
			obj.ClearItems();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of a typed check so that Lua's == can compare any two
			// wrapped values. A value that is not a UnityEngine.Object throws on the cast and
			// becomes a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used, so a destroyed component compares equal
			// to null and not only to the same reference.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Pushes one boolean, which Lua takes as the result of the == expression.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__gridSize(System.IntPtr L)
	{
		// Declared outside the try so the catch block can tell whether a receiver was obtained
		// before the failure.
		object o = null;

		try
		{
			// Slot 1 is the receiver passed by Lua's field access. A nil receiver leaves o null,
			// and the cast then throws.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Vector2 is a struct, so Lua receives a copy. Changing the x of the returned vector
			// in Lua does not alter the component, and the whole value must be assigned back
			// through the setter.
			UnityEngine.Vector2 ret = ((UIScrollViewExEx)o)._gridSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The receiver and a fixed message are handed over so the reported error can describe
			// indexing a nil value when no object was found.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _gridSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__itemSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((UIScrollViewExEx)o)._itemSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _itemSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__spaceSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((UIScrollViewExEx)o)._spaceSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _spaceSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__fAutoVelocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Single ret = ((UIScrollViewExEx)o)._fAutoVelocity;
			// The float widens to a Lua number. No precision is lost going this way.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _fAutoVelocity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__bMoveBeyondBound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Boolean ret = ((UIScrollViewExEx)o)._bMoveBeyondBound;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _bMoveBeyondBound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__scrollViewItem(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((UIScrollViewExEx)o)._scrollViewItem;
			// GameObject is a sealed type, so it is pushed through the sealed-type path, which
			// does not need to look up the runtime type of a subclass.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _scrollViewItem on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delta_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Int32 ret = ((UIScrollViewExEx)o).delta_x;
			// The int field is pushed as a Lua integer and comes back as the same whole number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta_x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delta_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Int32 ret = ((UIScrollViewExEx)o).delta_y;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta_y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__gridSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)o;
			// The Vector2 is copied into the field, so later changes to the Lua-side value do not
			// reach the component until the setter runs again.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj._gridSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _gridSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__itemSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj._itemSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _itemSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__spaceSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj._spaceSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _spaceSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__fAutoVelocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)o;
			// The double is narrowed to float, so very precise Lua values are rounded. A
			// non-number in slot 2 raises a Lua error.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._fAutoVelocity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _fAutoVelocity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__bMoveBeyondBound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)o;
			// Requires an actual Lua boolean in slot 2. Other values such as nil or 0 are rejected
			// rather than coerced by truthiness.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj._bMoveBeyondBound = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _bMoveBeyondBound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__scrollViewItem(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)o;
			// CheckObject enforces the GameObject type before the field is overwritten, so a wrong
			// type leaves the old value in place.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._scrollViewItem = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _scrollViewItem on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delta_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)o;
			// Fractional values are truncated toward zero before they are stored. For example, 7.8
			// stores 7.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.delta_x = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta_x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delta_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewExEx obj = (UIScrollViewExEx)o;
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.delta_y = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta_y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UIScrollViewExEx_ScrollViewDataChangeUpdate(System.IntPtr L)
	{
		try
		{
			// The stack height decides whether the delegate is bound to a plain function or to a
			// function plus a self table.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function. This check runs before the count branch, so a call
			// with no arguments fails here.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// With only the function present, the delegate calls it directly without a self
			// argument.
			if (count == 1)
			{
				System.Delegate ret = LuaInterface.DelegateTraits<UIScrollViewExEx.ScrollViewDataChangeUpdate>.Create(func);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				// Any count above 1 takes slot 2 as the self table that the delegate passes when
				// it calls the function. Slots beyond 2 are ignored.
				LuaInterface.LuaTable obj = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = LuaInterface.DelegateTraits<UIScrollViewExEx.ScrollViewDataChangeUpdate>.Create(func, obj);
				LuaInterface.ToLua.Push(L, ret);
			}

			// Both branches push exactly one delegate, so a single result is returned to Lua.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UIScrollViewExEx_ScrollViewItemCreateDelForLua(System.IntPtr L)
	{
		try
		{
			// Follows the same one-or-two-argument rule as the data-change factory, but builds the
			// item-creation delegate type that SetData's six-argument form expects in slot 6.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate ret = LuaInterface.DelegateTraits<UIScrollViewExEx.ScrollViewItemCreateDelForLua>.Create(func);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				// A self table here lets a Lua method such as self.OnCreate become the callback
				// while keeping its receiver.
				LuaInterface.LuaTable obj = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = LuaInterface.DelegateTraits<UIScrollViewExEx.ScrollViewItemCreateDelForLua>.Create(func, obj);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
