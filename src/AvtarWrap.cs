/// <summary>
/// Exposes the Avtar component to Lua: Register declares it as a class derived from MonoBehaviour
/// and binds each Lua-visible name to a static callback, along with __eq, __tostring and the
/// onEnable property. Each callback reads its arguments from the Lua stack starting at index 1,
/// calls the matching Avtar member, pushes any result, and returns how many values it pushed (0 or
/// 1). Instance methods expect the Avtar as argument 1, so Lua calls them with colon syntax. Clear,
/// GetAnimation, RetainAnimation, ReleaseAnimation, GetAnimationCount and InitBoxCollider call
/// Avtar statically and take no object. Each callback defined in this class catches C# exceptions
/// and turns them into Lua errors through toluaL_exception.
/// </summary>
public class AvtarWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table with MonoBehaviour as the base, so inherited members
		// resolve through the parent. Every RegFunction and RegVar up to EndClass is added to this
		// table, so new bindings must go before EndClass.
		L.BeginClass(typeof(Avtar), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(AvtarWrap.Clear));
		L.RegFunction("GetAnimation", new LuaInterface.LuaCSFunction(AvtarWrap.GetAnimation));
		L.RegFunction("RetainAnimation", new LuaInterface.LuaCSFunction(AvtarWrap.RetainAnimation));
		L.RegFunction("ReleaseAnimation", new LuaInterface.LuaCSFunction(AvtarWrap.ReleaseAnimation));
		L.RegFunction("GetAnimationCount", new LuaInterface.LuaCSFunction(AvtarWrap.GetAnimationCount));
		L.RegFunction("InitBoxCollider", new LuaInterface.LuaCSFunction(AvtarWrap.InitBoxCollider));
		L.RegFunction("GetCurAnimationName", new LuaInterface.LuaCSFunction(AvtarWrap.GetCurAnimationName));
		L.RegFunction("SetAnimation", new LuaInterface.LuaCSFunction(AvtarWrap.SetAnimation));
		L.RegFunction("PlayAnimation", new LuaInterface.LuaCSFunction(AvtarWrap.PlayAnimation));
		L.RegFunction("PreLoadAnim", new LuaInterface.LuaCSFunction(AvtarWrap.PreLoadAnim));
		L.RegFunction("ClearCachedAnim", new LuaInterface.LuaCSFunction(AvtarWrap.ClearCachedAnim));
		L.RegFunction("SetEnableReplay", new LuaInterface.LuaCSFunction(AvtarWrap.SetEnableReplay));
		L.RegFunction("SetBoneQuality", new LuaInterface.LuaCSFunction(AvtarWrap.SetBoneQuality));
		L.RegFunction("SetSkeleton", new LuaInterface.LuaCSFunction(AvtarWrap.SetSkeleton));
		L.RegFunction("ChangeSkinnedMesh", new LuaInterface.LuaCSFunction(AvtarWrap.ChangeSkinnedMesh));
		L.RegFunction("RemoveSkinMeshInfo", new LuaInterface.LuaCSFunction(AvtarWrap.RemoveSkinMeshInfo));
		L.RegFunction("Generate", new LuaInterface.LuaCSFunction(AvtarWrap.Generate));
		L.RegFunction("GetDebugInfo", new LuaInterface.LuaCSFunction(AvtarWrap.GetDebugInfo));
		// Binding __eq lets Lua's == on two Avtar userdata values compare the underlying Unity
		// objects through op_Equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(AvtarWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// onEnable is registered as a variable, not a function, so its getter and setter run on
		// plain field access such as obj.onEnable.
		L.RegVar("onEnable", new LuaInterface.LuaCSFunction(AvtarWrap.get_onEnable), new LuaInterface.LuaCSFunction(AvtarWrap.set_onEnable));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the argument count, and the overload is picked from that count and
			// the type of argument 1. No argument clears with false, a boolean is passed through,
			// and a string goes to the string overload. Anything else, such as a single number or
			// two arguments, raises a Lua error.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				Avtar.Clear(false);
				// Returning 0 tells Lua that the call produced no values.
				result = 0;
			}
			else if (num == 1 && LuaInterface.TypeChecker.CheckTypes<bool>(L, 1))
			{
				bool value = LuaInterface.LuaDLL.lua_toboolean(L, 1);
				Avtar.Clear(value);
				result = 0;
			}
			else if (num == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string url = LuaInterface.ToLua.ToString(L, 1);
				Avtar.Clear(url);
				result = 0;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Avtar.Clear");
			}
		}
		catch (System.Exception e)
		{
			// An exception thrown by Avtar.Clear or by argument reading is converted into a Lua
			// error here, and that converter's return value is handed back to Lua.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAnimation(System.IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount raises an error unless exactly two arguments are passed. Both must be
			// strings: the config path first and the clip name second.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string configPath = LuaInterface.ToLua.CheckString(L, 1);
			string name = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.AnimationClip animation = Avtar.GetAnimation(configPath, name);
			LuaInterface.ToLua.PushSealed<UnityEngine.AnimationClip>(L, animation);
			// One value, the clip, is left on the stack, so the callback returns 1.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RetainAnimation(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// With a single argument, the retain count defaults to 1.
			if (num == 1)
			{
				string configPath = LuaInterface.ToLua.CheckString(L, 1);
				Avtar.RetainAnimation(configPath, 1);
				result = 0;
			}
			else if (num == 2)
			{
				string configPath2 = LuaInterface.ToLua.CheckString(L, 1);
				// The cast truncates the Lua number toward zero, so 2.7 retains 2 and -1.5 passes
				// -1. Zero and negative counts are passed through unchanged.
				int retainCount = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				Avtar.RetainAnimation(configPath2, retainCount);
				result = 0;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Avtar.RetainAnimation");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseAnimation(System.IntPtr L)
	{
		int result;
		try
		{
			// Uses the same argument scheme as RetainAnimation: a lone config path releases a
			// count of 1.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				string configPath = LuaInterface.ToLua.CheckString(L, 1);
				Avtar.ReleaseAnimation(configPath, 1);
				result = 0;
			}
			else if (num == 2)
			{
				string configPath2 = LuaInterface.ToLua.CheckString(L, 1);
				// The count is truncated just as in RetainAnimation, so 3.9 becomes 3.
				int retainCount = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				Avtar.ReleaseAnimation(configPath2, retainCount);
				result = 0;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Avtar.ReleaseAnimation");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAnimationCount(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string configPath = LuaInterface.ToLua.CheckString(L, 1);
			int animationCount = Avtar.GetAnimationCount(configPath);
			// The count reaches Lua as an integer, not a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, animationCount);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitBoxCollider(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject type-checks argument 1 as a Renderer before the cast; no Avtar instance
			// is involved because InitBoxCollider is static.
			UnityEngine.Renderer renderer = (UnityEngine.Renderer)LuaInterface.ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
			bool b = Avtar.InitBoxCollider(renderer);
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
	private static int GetCurAnimationName(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Argument 1 is the Avtar instance itself, as supplied by a colon call such as
			// avtar:GetCurAnimationName().
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			string curAnimationName = avtar.GetCurAnimationName();
			LuaInterface.LuaDLL.lua_pushstring(L, curAnimationName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAnimation(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly three arguments are required, in this order: the Avtar, the Animator to
			// drive, and the group name.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			UnityEngine.Animator anim = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject<UnityEngine.Animator>(L, 2);
			string group = LuaInterface.ToLua.CheckString(L, 3);
			avtar.SetAnimation(anim, group);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayAnimation(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			string name = LuaInterface.ToLua.CheckString(L, 2);
			// The boolean from PlayAnimation is returned to Lua unchanged as the single result.
			bool b = avtar.PlayAnimation(name);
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
	private static int PreLoadAnim(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			string configPath = LuaInterface.ToLua.CheckString(L, 2);
			// The boolean from PreLoadAnim is returned to Lua as the single result.
			bool b = avtar.PreLoadAnim(configPath);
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
	private static int ClearCachedAnim(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			avtar.ClearCachedAnim();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetEnableReplay(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			// luaL_checkboolean raises a Lua error if argument 2 is not a boolean.
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			avtar.SetEnableReplay(flag);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetBoneQuality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			// The cast truncates the quality toward zero, so 1.9 becomes 1.
			int quality = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			avtar.SetBoneQuality(quality);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSkeleton(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			// The non-generic CheckObject overload checks argument 2 against GameObject by its
			// Type.
			UnityEngine.GameObject skeleton = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			avtar.SetSkeleton(skeleton);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeSkinnedMesh(System.IntPtr L)
	{
		int result;
		try
		{
			// Four arguments are required in fixed order: the Avtar, the uuid string, a GameObject
			// and a boolean. Despite its name, result2 holds the GameObject argument, not a return
			// value.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			string uuid = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.GameObject result2 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			bool b = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			avtar.ChangeSkinnedMesh(uuid, result2, b);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveSkinMeshInfo(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			string uuid = LuaInterface.ToLua.CheckString(L, 2);
			// The boolean is passed straight to RemoveSkinMeshInfo as its isDestory argument.
			bool isDestory = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			avtar.RemoveSkinMeshInfo(uuid, isDestory);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Generate(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			// Nothing is pushed, so Lua gets no return value from Generate.
			avtar.Generate();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDebugInfo(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Avtar avtar = (Avtar)LuaInterface.ToLua.CheckObject<Avtar>(L, 1);
			string debugInfo = avtar.GetDebugInfo();
			// The debug string is pushed as the single result.
			LuaInterface.LuaDLL.lua_pushstring(L, debugInfo);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject reads both sides without a type check. The cast to UnityEngine.Object
			// throws for a non-Unity value, and that exception becomes a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, which compares the underlying objects
			// and treats a destroyed object as equal to null.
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
	private static int get_onEnable(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// The object is read from argument 1 without a type check. If it is nil or not an
			// Avtar, the cast or the field read throws, and the catch passes o and the nil-index
			// message to the error converter.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Avtar avtar = (Avtar)o;
			System.Action onEnable = avtar.onEnable;
			// The currently assigned Action is pushed as a delegate, so Lua receives the handler
			// itself.
			LuaInterface.ToLua.Push(L, (System.Delegate)onEnable);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onEnable on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onEnable(System.IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Avtar avtar = (Avtar)o;
			// CheckDelegate converts argument 2 into a System.Action. It is then stored with a
			// plain =, not combined with any existing handler.
			System.Action onEnable = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			avtar.onEnable = onEnable;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onEnable on a nil value");
		}
		return result;
	}
}
