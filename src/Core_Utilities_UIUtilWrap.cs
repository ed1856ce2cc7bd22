/// <summary>
/// Exposes the static helpers of Core.Utilities.UIUtil to Lua scripts through the ToLua binding
/// layer. Register fills a Lua class table whose entries point at the static callbacks below. Each
/// callback reads its arguments from the Lua stack of the state pointer it receives and picks a
/// UIUtil overload by argument count, or by the Lua types found when overloads share a count. It
/// then calls that overload and pushes any result back. The callbacks keep no state of their own,
/// and every call is wrapped so that a C# exception becomes a Lua error rather than escaping into
/// native code.
/// </summary>
public class Core_Utilities_UIUtilWrap
{
	/// <summary>
	/// Binds each script-visible name to a callback in this class. The strings passed to
	/// RegFunction are what Lua code calls, so renaming a string changes the script API, while
	/// renaming a C# callback only requires updating its delegate here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table for UIUtil with System.Object as its base type. Every RegFunction
		// call must sit between this line and EndClass so that the entry lands in this table.
		L.BeginClass(typeof(Core.Utilities.UIUtil), typeof(System.Object), null);
		L.RegFunction("GetChildrenByName", new LuaInterface.LuaCSFunction(GetChildrenByName));
		L.RegFunction("GetChildByName", new LuaInterface.LuaCSFunction(GetChildByName));
		L.RegFunction("GetChildGameObjectByName", new LuaInterface.LuaCSFunction(GetChildGameObjectByName));
		L.RegFunction("GetComponents", new LuaInterface.LuaCSFunction(GetComponents));
		L.RegFunction("GetComponentsInChildren", new LuaInterface.LuaCSFunction(GetComponentsInChildren));
		L.RegFunction("GetChildInComponents", new LuaInterface.LuaCSFunction(GetChildInComponents));
		L.RegFunction("AddChild", new LuaInterface.LuaCSFunction(AddChild));
		L.RegFunction("RecordResource", new LuaInterface.LuaCSFunction(RecordResource));
		L.RegFunction("SaveRecordResource", new LuaInterface.LuaCSFunction(SaveRecordResource));
		L.RegFunction("WorldToUI", new LuaInterface.LuaCSFunction(WorldToUI));
		L.RegFunction("WorldToView", new LuaInterface.LuaCSFunction(WorldToView));
		L.RegFunction("GetComponent", new LuaInterface.LuaCSFunction(GetComponent));
		L.RegFunction("AddComponent", new LuaInterface.LuaCSFunction(AddComponent));
		L.RegFunction("AddComponentTypeName", new LuaInterface.LuaCSFunction(AddComponentTypeName));
		L.RegFunction("SetRoleAlpha", new LuaInterface.LuaCSFunction(SetRoleAlpha));
		L.RegFunction("SetShaderFloat", new LuaInterface.LuaCSFunction(SetShaderFloat));
		L.RegFunction("SetShaderFloatEx", new LuaInterface.LuaCSFunction(SetShaderFloatEx));
		L.RegFunction("SetRenderFloat", new LuaInterface.LuaCSFunction(SetRenderFloat));
		L.RegFunction("SetRenderKeyword", new LuaInterface.LuaCSFunction(SetRenderKeyword));
		L.RegFunction("GetParticleSystemLength", new LuaInterface.LuaCSFunction(GetParticleSystemLength));
		L.RegFunction("ScaleParticleSystem", new LuaInterface.LuaCSFunction(ScaleParticleSystem));
		L.RegFunction("SetChildObjectVisible", new LuaInterface.LuaCSFunction(SetChildObjectVisible));
		L.RegFunction("SetGameObjectTintColor", new LuaInterface.LuaCSFunction(SetGameObjectTintColor));
		L.RegFunction("PlayParticleSystem", new LuaInterface.LuaCSFunction(PlayParticleSystem));
		L.RegFunction("StopParticleSystem", new LuaInterface.LuaCSFunction(StopParticleSystem));
		L.RegFunction("PauseParticleSystem", new LuaInterface.LuaCSFunction(PauseParticleSystem));
		L.RegFunction("ResumeParticleSystem", new LuaInterface.LuaCSFunction(ResumeParticleSystem));
		L.RegFunction("RemoveAllChildren", new LuaInterface.LuaCSFunction(RemoveAllChildren));
		L.RegFunction("RestGrid", new LuaInterface.LuaCSFunction(RestGrid));
		L.RegFunction("GetParticleColor", new LuaInterface.LuaCSFunction(GetParticleColor));
		L.RegFunction("SetEffectColor", new LuaInterface.LuaCSFunction(SetEffectColor));
		L.RegFunction("SetEffectSize", new LuaInterface.LuaCSFunction(SetEffectSize));
		L.RegFunction("SetEffectSpeed", new LuaInterface.LuaCSFunction(SetEffectSpeed));
		L.RegFunction("SetEffectRotation", new LuaInterface.LuaCSFunction(SetEffectRotation));
		L.RegFunction("SetLineEffectPos", new LuaInterface.LuaCSFunction(SetLineEffectPos));
		L.RegFunction("SetLineEffectPosEx", new LuaInterface.LuaCSFunction(SetLineEffectPosEx));
		L.RegFunction("AddEffectAnchor", new LuaInterface.LuaCSFunction(AddEffectAnchor));
		L.RegFunction("SetEffectOrder", new LuaInterface.LuaCSFunction(SetEffectOrder));
		L.RegFunction("SetRenderQueue", new LuaInterface.LuaCSFunction(SetRenderQueue));
		L.RegFunction("GetMainUICamera", new LuaInterface.LuaCSFunction(GetMainUICamera));
		L.RegFunction("ChangeKeyboardStatus", new LuaInterface.LuaCSFunction(ChangeKeyboardStatus));
		L.RegFunction("SetNativeTexture", new LuaInterface.LuaCSFunction(SetNativeTexture));
		// Lua's New is bound to the wrapper constructor below rather than to a UIUtil method, so
		// UIUtil.New() returns an instance. The helpers registered above are static and need no
		// instance.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateCore_Utilities_UIUtil));
		// Lets tostring() on a UIUtil instance pushed to Lua use ToLua's shared formatter for C#
		// objects.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Closes the class table. A RegFunction call placed after this line would not be
		// registered as part of UIUtil.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native code call this static method through a C function pointer, which
	/// ahead-of-time compiled platforms require. Every callback in this class carries the same
	/// attribute for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCore_Utilities_UIUtil(System.IntPtr L)
	{
		try
		{
			// For a C function called from Lua, the stack holds only the caller's arguments, so
			// lua_gettop is the argument count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the zero-argument constructor is exposed. A call written UIUtil:New() passes
			// the class table as self, which makes count 1 and raises the error below. So does
			// passing nil, because an explicit nil still occupies a stack slot.
			if (count == 0)
			{
				Core.Utilities.UIUtil obj = new Core.Utilities.UIUtil();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object just pushed, is the call's
				// result.
				return 1;
			}
			else
			{
				// Raises a Lua error carrying this text, so a bad constructor call reaches the
				// script's error handling instead of quietly returning nothing.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Utilities.UIUtil.New");
			}
		}
		catch (System.Exception e)
		{
			// Converts any exception thrown while reading arguments or inside UIUtil into a Lua
			// error. The catch keeps a managed exception from unwinding through the native Lua
			// frames that invoked this callback; every callback below ends the same way.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Resolves GetChildrenByName among eight call shapes. It tries them top to bottom, and the
	/// first whose count and types match wins, so branch order decides any call that could fit more
	/// than one shape. Each shape comes in a Component and a GameObject flavour, and the Component
	/// flavour is always tested first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildrenByName(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Fixed five-argument shape: the target, two strings and two integers. The count test
			// runs first so that CheckTypes is only evaluated for calls that could fit.
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string, string, int, int>(L, 1))
			{
				// ToObject and ToString do no validation of their own. They are used here because
				// CheckTypes has already matched every position; reading this way outside such a
				// branch would accept unchecked values.
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				// The cast truncates the Lua number toward zero, so 2.9 becomes 2 and -1.5 becomes
				// -1.
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetChildrenByName(arg0, arg1, arg2, arg3, arg4);
				// The whole Component array is pushed as a single Lua value, which matches the
				// return count of 1.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string, string, int, int>(L, 1))
			{
				// Same five-argument shape as above, reached when the first argument is a
				// GameObject rather than a Component.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetChildrenByName(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string, string, int, int, bool>(L, 1))
			{
				// Six-argument shape: the five-argument form plus a trailing bool, which is
				// forwarded to UIUtil's six-parameter overload.
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				// Reads the sixth argument with lua_toboolean only after CheckTypes has confirmed
				// a bool in that slot.
				bool arg5 = LuaInterface.LuaDLL.lua_toboolean(L, 6);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetChildrenByName(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string, string, int, int, bool>(L, 1))
			{
				// Six-argument shape with a GameObject target.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				bool arg5 = LuaInterface.LuaDLL.lua_toboolean(L, 6);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetChildrenByName(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string, bool>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<string>(L, 4, count - 3))
			{
				// Variadic shape: the target, a name and a bool, then every remaining argument
				// gathered as strings. count - 3 is how many strings follow, so (comp, "n", true,
				// "a", "b") has count 5 and yields two strings read from index 4.
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				bool arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				// Copies arguments 4 through count, in order, into a new string array that UIUtil
				// receives as its params argument.
				string[] arg3 = LuaInterface.ToLua.ToParamsString(L, 4, count - 3);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetChildrenByName(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string, bool>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<string>(L, 4, count - 3))
			{
				// Variadic shape with a bool and a GameObject target.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				bool arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				string[] arg3 = LuaInterface.ToLua.ToParamsString(L, 4, count - 3);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetChildrenByName(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<string>(L, 3, count - 2))
			{
				// Variadic shape without the bool, so the strings start at index 3 and count - 2
				// of them are read. The call (comp, "a", "b", "c", "d") has the right count for
				// the first branch but fails its integer test at position 4. It also fails the
				// bool test at position 3, so it lands here with name "a" and strings ["b", "c",
				// "d"].
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string[] arg2 = LuaInterface.ToLua.ToParamsString(L, 3, count - 2);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetChildrenByName(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<string>(L, 3, count - 2))
			{
				// Variadic shape without the bool, for a GameObject target. This is the last shape
				// tried before the call is rejected.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string[] arg2 = LuaInterface.ToLua.ToParamsString(L, 3, count - 2);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetChildrenByName(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// No shape matched. The message names the method so the script can tell which
				// binding rejected its arguments.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.GetChildrenByName");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Resolves GetChildByName by count: two arguments return a Transform, while three or four
	/// return a Component. The four-argument form adds a bool after the second string. At each
	/// count, Component is tested before GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildByName(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two-argument shape. Because the result type differs with the count, Lua code calling
			// with two arguments gets a Transform, while three or four get a Component.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Transform o = Core.Utilities.UIUtil.GetChildByName(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string>(L, 1))
			{
				// Two-argument shape with a GameObject target, returning a Transform as well.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Transform o = Core.Utilities.UIUtil.GetChildByName(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string, string>(L, 1))
			{
				// Three-argument shape with two strings, returning a Component.
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				UnityEngine.Component o = Core.Utilities.UIUtil.GetChildByName(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string, string>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				UnityEngine.Component o = Core.Utilities.UIUtil.GetChildByName(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string, string, bool>(L, 1))
			{
				// Four-argument shape with a bool at position 4.
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				// A fourth argument that is not a bool matches neither four-argument branch, so
				// the call falls through to the error below.
				bool arg3 = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				UnityEngine.Component o = Core.Utilities.UIUtil.GetChildByName(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string, string, bool>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				bool arg3 = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				UnityEngine.Component o = Core.Utilities.UIUtil.GetChildByName(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.GetChildByName");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Resolves GetChildGameObjectByName using the same two- and three-argument shapes as
	/// GetChildByName, but every branch returns a GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildGameObjectByName(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.GameObject o = Core.Utilities.UIUtil.GetChildGameObjectByName(arg0, arg1);
				// PushSealed pushes the value directly under the GameObject type. GameObject is
				// sealed, so the object's runtime type cannot be a subclass needing a different
				// class table.
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.GameObject o = Core.Utilities.UIUtil.GetChildGameObjectByName(arg0, arg1);
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string, string>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				UnityEngine.GameObject o = Core.Utilities.UIUtil.GetChildGameObjectByName(arg0, arg1, arg2);
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string, string>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				UnityEngine.GameObject o = Core.Utilities.UIUtil.GetChildGameObjectByName(arg0, arg1, arg2);
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.GetChildGameObjectByName");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts only a two-argument call: a Component or a GameObject, then a string handed to
	/// UIUtil. The resulting array goes back to Lua as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponents(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetComponents(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetComponents(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.GetComponents");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has the same single shape and dispatch as GetComponents. Any other count, or a first
	/// argument that is neither Component nor GameObject, raises.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentsInChildren(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetComponentsInChildren(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Component[] o = Core.Utilities.UIUtil.GetComponentsInChildren(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.GetComponentsInChildren");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has one fixed shape, so it uses Check calls that raise on a mismatch instead of branching on
	/// types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetChildInComponents(System.IntPtr L)
	{
		try
		{
			// Raises unless exactly two arguments were passed. A method-style call using a colon
			// adds self and fails this check; the same holds for every callback that starts with
			// CheckArgsCount.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Converts the first argument into a Component[]. A value of another type raises from
			// inside this call and is caught below.
			UnityEngine.Component[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Component>(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Component o = Core.Utilities.UIUtil.GetChildInComponents(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Tells AddChild's overloads apart by count alone, 2 or 5. No type test is needed up front
	/// because both shapes begin with two Transforms, and CheckObject raises if either is something
	/// else.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddChild(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				Core.Utilities.UIUtil.AddChild(arg0, arg1);
				// Returning 0 means the Lua call yields no values.
				return 0;
			}
			else if (count == 5)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				// luaL_checknumber raises if the argument is not a number. The int cast then drops
				// any fraction, so 10.8 becomes 10.
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				Core.Utilities.UIUtil.AddChild(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.AddChild");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards two string arguments to UIUtil and returns nothing to Lua. CheckString raises on a
	/// value it cannot accept as a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RecordResource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Core.Utilities.UIUtil.RecordResource(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns none. It only forwards the call, so whatever RecordResource
	/// has accumulated is handled inside UIUtil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SaveRecordResource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Core.Utilities.UIUtil.SaveRecordResource();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Converts one Vector3 argument, passes it to UIUtil, and pushes the Vector3 that comes back
	/// as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WorldToUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckArgsCount above guarantees that an argument is present at index 1; ToVector3 is
			// the only step here that interprets it.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 o = Core.Utilities.UIUtil.WorldToUI(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Marshals its arguments exactly as WorldToUI does; only the UIUtil method differs. A change
	/// to argument handling in one of them likely applies to the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WorldToView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 o = Core.Utilities.UIUtil.WorldToView(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Resolves GetComponent with two or three arguments: a target, a string, and an optional bool.
	/// At each count, Component is tested before GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Component o = Core.Utilities.UIUtil.GetComponent(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Component o = Core.Utilities.UIUtil.GetComponent(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, string, bool>(L, 1))
			{
				// Three-argument shape. The bool is read only after CheckTypes has matched it at
				// position 3.
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				bool arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				UnityEngine.Component o = Core.Utilities.UIUtil.GetComponent(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, string, bool>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				bool arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				UnityEngine.Component o = Core.Utilities.UIUtil.GetComponent(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.GetComponent");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts only a GameObject first argument, unlike the getters above. CheckObject is given
	/// typeof(GameObject), so passing a Component raises rather than being redirected to its
	/// GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddComponent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Component o = Core.Utilities.UIUtil.AddComponent(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards two strings and pushes nothing back, so the Lua call yields no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddComponentTypeName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			Core.Utilities.UIUtil.AddComponentTypeName(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Transform and a number. luaL_checknumber returns a double, which is narrowed to
	/// float before the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRoleAlpha(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Utilities.UIUtil.SetRoleAlpha(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Tells SetShaderFloat's overloads apart by count: two arguments pass only the value, while
	/// three put a string before it. No type test separates them, so in a three-argument call the
	/// second argument must be a string or CheckString raises.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetShaderFloat(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				Core.Utilities.UIUtil.SetShaderFloat(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				Core.Utilities.UIUtil.SetShaderFloat(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.SetShaderFloat");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Fixed at three arguments, with the same types as the three-argument form of SetShaderFloat,
	/// forwarded to SetShaderFloatEx.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetShaderFloatEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			Core.Utilities.UIUtil.SetShaderFloatEx(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Renderer rather than a GameObject, and returns UIUtil's bool result to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRenderFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Renderer arg0 = (UnityEngine.Renderer)LuaInterface.ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			var ret = Core.Utilities.UIUtil.SetRenderFloat(arg0, arg1, arg2);
			// Pushes the bool returned by UIUtil; the return of 1 makes it the call's only result.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Renderer, a string and a bool, and returns UIUtil's bool result to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRenderKeyword(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Renderer arg0 = (UnityEngine.Renderer)LuaInterface.ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// Uses luaL_checkboolean, which validates the argument, unlike the lua_toboolean reads
			// that follow type checks elsewhere in this file.
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			var ret = Core.Utilities.UIUtil.SetRenderKeyword(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one Transform. The numeric result from UIUtil goes back through lua_pushnumber as a
	/// plain Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetParticleSystemLength(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			var ret = Core.Utilities.UIUtil.GetParticleSystemLength(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Tells ScaleParticleSystem's overloads apart by count: one argument calls the
	/// single-parameter overload, and two add a float narrowed from the Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ScaleParticleSystem(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				Core.Utilities.UIUtil.ScaleParticleSystem(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				Core.Utilities.UIUtil.ScaleParticleSystem(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.ScaleParticleSystem");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Transform, a string and an int. The third argument is truncated, so 1.0 and 1.9 both
	/// pass 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetChildObjectVisible(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			Core.Utilities.UIUtil.SetChildObjectVisible(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a GameObject and a Color read from the second argument, and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetGameObjectTintColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
			Core.Utilities.UIUtil.SetGameObjectTintColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one GameObject. The Stop, Pause and Resume callbacks that follow have the same
	/// shape and differ only in the UIUtil method they call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayParticleSystem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Core.Utilities.UIUtil.PlayParticleSystem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Shares the one-GameObject shape of PlayParticleSystem and forwards to
	/// UIUtil.StopParticleSystem.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopParticleSystem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Core.Utilities.UIUtil.StopParticleSystem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Shares the one-GameObject shape of PlayParticleSystem and forwards to
	/// UIUtil.PauseParticleSystem.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PauseParticleSystem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Core.Utilities.UIUtil.PauseParticleSystem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Shares the one-GameObject shape of PlayParticleSystem and forwards to
	/// UIUtil.ResumeParticleSystem.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResumeParticleSystem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Core.Utilities.UIUtil.ResumeParticleSystem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Transform, not a GameObject; CheckObject raises on any other type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAllChildren(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			Core.Utilities.UIUtil.RemoveAllChildren(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a single GameObject and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RestGrid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Core.Utilities.UIUtil.RestGrid(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires the ParticleSystem component itself, not the GameObject holding it, and pushes the
	/// Color that UIUtil returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetParticleColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem));
			UnityEngine.Color o = Core.Utilities.UIUtil.GetParticleColor(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a ParticleSystem and a Color, in that order, and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetEffectColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem));
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
			Core.Utilities.UIUtil.SetEffectColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a ParticleSystem and a number narrowed to float. SetEffectSpeed and SetEffectRotation
	/// below have the same shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetEffectSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Utilities.UIUtil.SetEffectSize(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a ParticleSystem and a float, forwarded to UIUtil.SetEffectSpeed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetEffectSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Utilities.UIUtil.SetEffectSpeed(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a ParticleSystem and a float, forwarded to UIUtil.SetEffectRotation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetEffectRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Utilities.UIUtil.SetEffectRotation(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a GameObject and two Vector3 values read in order from positions 2 and 3, so swapping
	/// them in Lua swaps them in the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLineEffectPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			Core.Utilities.UIUtil.SetLineEffectPos(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the same arguments as SetLineEffectPos and forwards them to the Ex variant.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLineEffectPosEx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			Core.Utilities.UIUtil.SetLineEffectPosEx(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a GameObject and an int truncated from the Lua number, and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddEffectAnchor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			Core.Utilities.UIUtil.AddEffectAnchor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Resolves SetEffectOrder among five shapes. The GameObject at position 1 is required in every
	/// shape and checked with CheckObject, so the type tests start at position 2 and only have to
	/// tell a UIWidget apart from an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetEffectOrder(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				Core.Utilities.UIUtil.SetEffectOrder(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UIWidget>(L, 2))
			{
				// A UIWidget second argument is tested before an integer. For (go, 5) this test
				// fails and the next branch takes the 5 as an int.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				UIWidget arg1 = (UIWidget)LuaInterface.ToLua.ToObject(L, 2);
				Core.Utilities.UIUtil.SetEffectOrder(arg0, arg1);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Int32>(L, 2))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				// lua_tonumber is safe here because CheckTypes has confirmed a number at position
				// 2. The value is truncated to int.
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				Core.Utilities.UIUtil.SetEffectOrder(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UIWidget, System.Int32>(L, 2))
			{
				// Three-argument shapes put either a UIWidget or an int at position 2, each
				// followed by an int at position 3. A call such as (go, widget, "x") matches
				// neither and raises.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				UIWidget arg1 = (UIWidget)LuaInterface.ToLua.ToObject(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				Core.Utilities.UIUtil.SetEffectOrder(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Int32, System.Int32>(L, 2))
			{
				// Three-argument shape with two integers; both are truncated from Lua numbers.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				Core.Utilities.UIUtil.SetEffectOrder(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.SetEffectOrder");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Tells SetRenderQueue's overloads apart by count, 2 or 3. Each number goes through
	/// luaL_checknumber, so a non-number raises before being truncated to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRenderQueue(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				Core.Utilities.UIUtil.SetRenderQueue(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				Core.Utilities.UIUtil.SetRenderQueue(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.UIUtil.SetRenderQueue");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes the UICamera object that UIUtil returns as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMainUICamera(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UICamera o = Core.Utilities.UIUtil.GetMainUICamera();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one argument validated with luaL_checkboolean and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeKeyboardStatus(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			Core.Utilities.UIUtil.ChangeKeyboardStatus(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a UITexture and a string. The bool that UIUtil returns is handed back to Lua as the
	/// call's only result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetNativeTexture(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UITexture arg0 = (UITexture)LuaInterface.ToLua.CheckObject<UITexture>(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			var ret = Core.Utilities.UIUtil.SetNativeTexture(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
