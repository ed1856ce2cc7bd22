/*
 * Exposes AboutVFXGhostItem to Lua through the tolua LuaInterface binding. Register builds the Lua
 * class table: a three-argument "New" constructor, __tostring, and a getter/setter pair for each
 * of six members. Every callback reads its arguments from the Lua stack, converts them to C# types
 * and returns how many values it pushed back. Any C# exception inside a callback is turned into a
 * Lua error instead of leaving the native call. Register has to run against a LuaState before any
 * script uses AboutVFXGhostItem.
 */
using System;

public class AboutVFXGhostItemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table that every registration up to EndClass attaches to, so
		// new members must go between these two calls.
		L.BeginClass(typeof(AboutVFXGhostItem), typeof(System.Object), null);
		L.RegFunction("New", _CreateAboutVFXGhostItem);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);	
		// Each RegVar binds a getter and a setter callback, so Lua reads and writes of that field
		// on an instance run the matching C# function below.
		L.RegVar("Mesh", get_Mesh, set_Mesh);
		L.RegVar("Matrix", get_Matrix, set_Matrix);
		L.RegVar("Mat", get_Mat, set_Mat);
		L.RegVar("Age", get_Age, set_Age);
		L.RegVar("FadeLerp", get_FadeLerp, set_FadeLerp);
		L.RegVar("Alpha", get_Alpha, set_Alpha);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAboutVFXGhostItem(IntPtr L)
	{
		try
		{
			// count is the number of arguments Lua passed. Only exactly three are accepted: a
			// Mesh, a Matrix4x4 and a Material, in that order.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// CheckObject raises an error when stack slot 1 does not hold a Mesh, and that
				// error is caught below.
				UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
				UnityEngine.Matrix4x4 arg1 = LuaInterface.StackTraits<UnityEngine.Matrix4x4>.Check(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 3);
				AboutVFXGhostItem obj = new AboutVFXGhostItem(arg0, arg1, arg2);
				// The new object is pushed onto the Lua stack, and returning 1 tells Lua one
				// result is waiting there.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}		
			// Any other argument count, such as New(mesh, matrix), ends up here and raises a Lua
			// error that names the constructor.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AboutVFXGhostItem.New");
		}
		catch(Exception e)
		{
			// Turning the exception into a Lua error means a bad argument surfaces in the calling
			// script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Mesh(IntPtr L)
	{
		// o is declared before the try so the catch can pass toluaL_exception whatever was read.
		// It is null if the self argument was nil or the read failed, which is the case the
		// nil-index message describes.
		object o = null;

		try
		{
			// Stack slot 1 holds the instance being indexed, and the cast below throws when that
			// slot holds a different type.
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			UnityEngine.Mesh ret = obj.Mesh;
			// Each getter picks a push method that fits its type: PushSealed for Mesh, PushValue
			// for the Matrix4x4 struct, Push for Material, and lua_pushnumber for the float
			// members.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mesh on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Matrix(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			UnityEngine.Matrix4x4 ret = obj.Matrix;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Matrix on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Mat(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			UnityEngine.Material ret = obj.Mat;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mat on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Age(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			float ret = obj.Age;
			// The float is pushed as a Lua number, so a value such as 0.25f reaches Lua unchanged.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Age on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FadeLerp(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			float ret = obj.FadeLerp;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FadeLerp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Alpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			float ret = obj.Alpha;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Alpha on a nil value");
		}
	}
    
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Mesh(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			// In a setter, the new value is in stack slot 2, right after the instance in slot 1.
			UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
			obj.Mesh = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mesh on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Matrix(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			UnityEngine.Matrix4x4 arg0 = LuaInterface.StackTraits<UnityEngine.Matrix4x4>.Check(L, 2);
			obj.Matrix = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Matrix on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Mat(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			UnityEngine.Material arg0 = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 2);
			obj.Mat = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mat on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Age(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			// luaL_checknumber raises a Lua error for a non-number. It reads a double, and the
			// cast narrows it to float, so 0.1 from Lua is stored as the nearest float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Age = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Age on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_FadeLerp(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.FadeLerp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FadeLerp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Alpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			AboutVFXGhostItem obj = (AboutVFXGhostItem)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Alpha = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Alpha on a nil value");
		}
	}
}
