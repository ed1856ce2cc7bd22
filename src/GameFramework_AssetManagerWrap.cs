/*
 * Exposes GameFramework.AssetManager to Lua through the ToLua binding layer. Register must run
 * against a LuaState before Lua code can see the class. It binds each Lua-side name to one static
 * callback here and defines three properties. Each callback reads its arguments from the Lua stack
 * (slot 1 holds the AssetManager instance for instance methods), calls the matching AssetManager
 * member, pushes any result, and returns how many values it pushed. C# exceptions, including
 * failed argument checks, are caught and turned into Lua errors by toluaL_exception. ReleaseAsset,
 * RetainAsset and GetAsset pick an overload from the argument count.
 */
using System;
using UnityEngine;
using GameFramework;

public class GameFramework_AssetManagerWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket every registration for the class. The string names
	/// registered here are the names Lua code uses, so changing one changes the Lua-side API.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Declares the Lua-side class for AssetManager and records System.Object as its base type;
		// no constructor is passed.
		L.BeginClass(typeof(GameFramework.AssetManager), typeof(System.Object), null);
		L.RegFunction("CreateInstance", new LuaInterface.LuaCSFunction(CreateInstance));
		L.RegFunction("GetAssetAsync", new LuaInterface.LuaCSFunction(GetAssetAsync));
		L.RegFunction("ReleaseAsset", new LuaInterface.LuaCSFunction(ReleaseAsset));
		L.RegFunction("RetainAsset", new LuaInterface.LuaCSFunction(RetainAsset));
		L.RegFunction("GetAsset", new LuaInterface.LuaCSFunction(GetAsset));
		L.RegFunction("IsAssetLoaded", new LuaInterface.LuaCSFunction(IsAssetLoaded));
		L.RegFunction("GetAssetInResources", new LuaInterface.LuaCSFunction(GetAssetInResources));
		L.RegFunction("SetUnloadBundleCfg", new LuaInterface.LuaCSFunction(SetUnloadBundleCfg));
		L.RegFunction("IsUnloadBundle", new LuaInterface.LuaCSFunction(IsUnloadBundle));
		L.RegFunction("AddLoadProgressEvent", new LuaInterface.LuaCSFunction(AddLoadProgressEvent));
		L.RegFunction("RemoveLoadProgressEvent", new LuaInterface.LuaCSFunction(RemoveLoadProgressEvent));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("LoadScene", new LuaInterface.LuaCSFunction(LoadScene));
		L.RegFunction("LoadSceneAsync", new LuaInterface.LuaCSFunction(LoadSceneAsync));
		L.RegFunction("GetShader", new LuaInterface.LuaCSFunction(GetShader));
		L.RegFunction("IsGetReady", new LuaInterface.LuaCSFunction(IsGetReady));
		L.RegFunction("OnDestroy", new LuaInterface.LuaCSFunction(OnDestroy));
		// Lets Lua's tostring() on an AssetManager userdata go through ToLua's generic
		// op_ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// useLocalAsset is a static member of AssetManager, but Lua reaches it through the same
		// class table as the instance members, with both a getter and a setter.
		L.RegVar("useLocalAsset", new LuaInterface.LuaCSFunction(get_useLocalAsset), new LuaInterface.LuaCSFunction(set_useLocalAsset));
		L.RegVar("DefaultUnloadBundle", new LuaInterface.LuaCSFunction(get_DefaultUnloadBundle), new LuaInterface.LuaCSFunction(set_DefaultUnloadBundle));
		// No setter is passed, so Instance is read-only from Lua.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

    /// <summary>
    /// The attribute marks the method as a native callback, which ahead-of-time platforms such as
    /// IL2CPP need in order to call a static C# method from Lua's C side. CreateInstance is static,
    /// so slot 1 is its boolean argument, not an instance.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateInstance(System.IntPtr L)
	{
		try
		{
			// Any count other than exactly one argument raises a Lua error before AssetManager is
			// called.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			GameFramework.AssetManager.CreateInstance(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetAssetAsync(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            // CheckObject raises an error unless slot 1 is an AssetManager, which catches a Lua
            // call written with '.' instead of ':'.
            GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            // The Lua function in slot 3 is wrapped as an Action<UnityEngine.Object>; AssetManager
            // decides when it is invoked.
            System.Action<UnityEngine.Object> arg1 = (System.Action<UnityEngine.Object>)(LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Object>>(L, 3));
            obj.GetAssetAsync(arg0, arg1);
            // Nothing is pushed here, so a loaded asset reaches Lua only through the callback.
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReleaseAsset(System.IntPtr L)
	{
		try
		{
            // The count includes the instance, so 2 means name only and 3 means name plus
            // callback; mgr:ReleaseAsset("ui/main") gives 2.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
			{
				GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.ReleaseAsset(arg0);
				return 0;
			}
			else if (count == 3)
			{
				GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Action<UnityEngine.Object> arg1 = (System.Action<UnityEngine.Object>)(LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Object>>(L, 3));
				obj.ReleaseAsset(arg0, arg1);
				return 0;
			}
			// Any other count, for example a call with no name (count 1), falls through to this
			// Lua error naming the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.AssetManager.ReleaseAsset");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); }
		}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RetainAsset(System.IntPtr L)
	{
		try
		{
			// Dispatches on the argument count like ReleaseAsset, but here the optional third
			// argument is a number.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.RetainAsset(arg0);
				return 0;
			}
			else if (count == 3)
			{
				GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// luaL_checknumber returns a double and the cast truncates toward zero, so a Lua
				// value of 2.7 arrives as 2 and -1.5 as -1.
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.RetainAsset(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.AssetManager.RetainAsset");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAsset(System.IntPtr L)
	{
		try
		{
			// Count 2 selects the name-only overload. Count 3 selects the two-string overload, and
			// both slots 2 and 3 must be strings.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Object o = obj.GetAsset(arg0);
				// Push picks the Lua representation from the runtime type of the returned object;
				// exactly one value is returned to Lua.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				UnityEngine.Object o = obj.GetAsset(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.AssetManager.GetAsset");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsAssetLoaded(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean o = obj.IsAssetLoaded(arg0);
			// The C# bool becomes a Lua boolean, so Lua sees true or false, never nil.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssetInResources(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Object o = obj.GetAssetInResources(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUnloadBundleCfg(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checkboolean requires an actual boolean in slot 3; other values raise a Lua
			// error before SetUnloadBundleCfg runs.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetUnloadBundleCfg(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsUnloadBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean o = obj.IsUnloadBundle(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddLoadProgressEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The Lua function becomes an Action<float> that AssetManager calls with progress
			// values for the named entry.
			System.Action<float> arg1 = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 3);
			obj.AddLoadProgressEvent(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveLoadProgressEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The Lua function is converted to a delegate again on this call; which earlier
			// registration, if any, is removed is up to AssetManager.
			System.Action<float> arg1 = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 3);
			obj.RemoveLoadProgressEvent(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			// CheckStringArray converts the Lua value in slot 2 into a string[] before Clear sees
			// it.
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			obj.Clear(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadScene(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.LoadScene(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadSceneAsync(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.AsyncOperation o = obj.LoadSceneAsync(arg0);
			// The AsyncOperation returned by AssetManager is handed to Lua as a userdata object.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetShader(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Shader o = obj.GetShader(arg0);
			// PushSealed is used because Shader is a sealed type, so its Lua metatable can be
			// chosen by exact type.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsGetReady(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean o = obj.IsGetReady(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDestroy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)LuaInterface.ToLua.CheckObject<GameFramework.AssetManager>(L, 1);
			// Exposes teardown directly to Lua; the wrapper adds no guard against further calls on
			// the same object afterwards.
			obj.OnDestroy();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useLocalAsset(System.IntPtr L)
	{
		try
		{
			// Reads the static flag without touching the stack, so it works the same whether
			// indexed on the class or an instance.
			LuaInterface.LuaDLL.lua_pushboolean(L, GameFramework.AssetManager.useLocalAsset);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DefaultUnloadBundle(System.IntPtr L)
	{
		object o = null;
		try
		{
			// ToObject is used instead of CheckObject, so a nil slot 1 yields null and the
			// property read below throws. The catch then passes o and a nil-index message to
			// toluaL_exception.
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)o;
			bool ret = obj.DefaultUnloadBundle;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DefaultUnloadBundle on a nil value");
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// The current static Instance is pushed as-is, as a generic object.
			LuaInterface.ToLua.PushObject(L, GameFramework.AssetManager.Instance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e); 
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_useLocalAsset(System.IntPtr L)
    {
        try
        {
            // A property setter receives the indexed table or object in slot 1 and the new value
            // in slot 2, so only slot 2 is read. A non-boolean raises a Lua error and leaves the
            // flag unchanged.
            GameFramework.AssetManager.useLocalAsset = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DefaultUnloadBundle(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameFramework.AssetManager obj = (GameFramework.AssetManager)o;
			// The value is checked after the cast, so with a nil slot 1 the assignment below
			// throws and the same nil-index message is reported.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.DefaultUnloadBundle = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DefaultUnloadBundle on a nil value");
		}
	}
}
