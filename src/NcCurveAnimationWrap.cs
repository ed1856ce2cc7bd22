/*
 * Exposes NcCurveAnimation to Lua through ToLua: Register builds a Lua class table whose base is
 * NcEffectAniBehaviour, maps Lua names to the static callbacks below, and binds five fields as
 * getter/setter pairs. Each callback reads its arguments from the Lua stack L, with slot 1 holding
 * the instance except for the static Ng_GetMaterialColorName. It converts and checks the
 * arguments, calls the matching C# member, pushes any result and returns how many values it
 * pushed. Every callback catches exceptions and hands them to toluaL_exception, so they come back
 * to Lua as errors.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NcCurveAnimationWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass to land in this
	/// class's table. Passing NcEffectAniBehaviour as the base lets Lua find the base type's
	/// members through this table as well.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NcCurveAnimation), typeof(NcEffectAniBehaviour));
		L.RegFunction("GetAnimationState", GetAnimationState);
		L.RegFunction("ResetPosition", ResetPosition);
		L.RegFunction("ResetAnimation", ResetAnimation);
		L.RegFunction("RePlay", RePlay);
		L.RegFunction("AdjustfElapsedTime", AdjustfElapsedTime);
		L.RegFunction("GetRepeatedRate", GetRepeatedRate);
		L.RegFunction("GetElapsedRate", GetElapsedRate);
		L.RegFunction("CopyTo", CopyTo);
		L.RegFunction("AppendTo", AppendTo);
		L.RegFunction("GetCurveInfo", GetCurveInfo);
		L.RegFunction("SetCurveInfo", SetCurveInfo);
		L.RegFunction("AddCurveInfo", AddCurveInfo);
		L.RegFunction("DeleteCurveInfo", DeleteCurveInfo);
		L.RegFunction("ClearAllCurveInfo", ClearAllCurveInfo);
		L.RegFunction("GetCurveInfoCount", GetCurveInfoCount);
		L.RegFunction("SortCurveInfo", SortCurveInfo);
		L.RegFunction("CheckInvalidOption", CheckInvalidOption);
		L.RegFunction("OnUpdateEffectSpeed", OnUpdateEffectSpeed);
		L.RegFunction("OnSetReplayState", OnSetReplayState);
		L.RegFunction("OnResetReplayStage", OnResetReplayStage);
		L.RegFunction("Ng_GetMaterialColorName", Ng_GetMaterialColorName);
		// The Lua == operator on two wrapped objects goes through op_Equality, so the comparison
		// uses UnityEngine.Object equality rather than reference identity of the Lua userdata.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar links a Lua field read to the get_ callback and a field write to the set_
		// callback of the same name.
		L.RegVar("m_CurveInfoList", get_m_CurveInfoList, set_m_CurveInfoList);
		L.RegVar("m_fDelayTime", get_m_fDelayTime, set_m_fDelayTime);
		L.RegVar("m_fDurationTime", get_m_fDurationTime, set_m_fDurationTime);
		L.RegVar("m_bAutoDestruct", get_m_bAutoDestruct, set_m_bAutoDestruct);
		L.RegVar("m_fAddElapsedTime", get_m_fAddElapsedTime, set_m_fAddElapsedTime);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code can call into, which
	/// ahead-of-time compiled platforms such as IL2CPP need for reverse P/Invoke.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnimationState(IntPtr L)
	{
		try
		{
			// The only argument is the instance, so the Lua call must use colon syntax,
			// nca:GetAnimationState(). Any other argument count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when slot 1 is not an NcCurveAnimation, so the cast
			// that follows cannot fail on a wrong type.
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			int ret = nca.GetAnimationState();
			LuaDLL.lua_pushinteger(L, ret);
			// Returning 1 tells Lua that one value, the pushed integer, is the call's result.
			return 1;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error raised in the calling script, rather than
			// unwinding through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			nca.ResetPosition();
			// Returning 0 means the Lua call gets no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetAnimation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			nca.ResetAnimation();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RePlay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			nca.RePlay();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AdjustfElapsedTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			// luaL_checknumber yields a double and raises an error for a non-number. The cast
			// narrows it to float, so very precise values lose digits.
			float time = (float)LuaDLL.luaL_checknumber(L, 2);
			nca.AdjustfElapsedTime(time);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRepeatedRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			float ret = nca.GetRepeatedRate();
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetElapsedRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			float ret = nca.GetElapsedRate();
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyTo(IntPtr L)
	{
		try
		{
			// Three arguments are required: the source instance, the target instance and the
			// material flag. The same layout is used by AppendTo.
			ToLua.CheckArgsCount(L, 3);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			NcCurveAnimation targetNca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 2);
			// luaL_checkboolean raises a Lua error unless slot 3 holds a boolean value.
			bool bCopyMaterial = LuaDLL.luaL_checkboolean(L, 3);
			nca.CopyTo(targetNca, bCopyMaterial);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AppendTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			NcCurveAnimation targetNca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 2);
			bool bCopyMaterial = LuaDLL.luaL_checkboolean(L, 3);
			nca.AppendTo(targetNca, bCopyMaterial);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCurveInfo(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments on the stack. That count, together with
			// the type of slot 2, picks which C# overload runs.
			int count = LuaDLL.lua_gettop(L);

			// The integer test runs first, so a numeric argument selects the index overload and
			// only a string reaches the name overload below.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
				// lua_tonumber returns a double and the cast truncates toward zero, so an index of
				// 2.7 becomes 2.
				int nIndex = (int)LuaDLL.lua_tonumber(L, 2);
				NcCurveAnimation.NcInfoCurve o = nca.GetCurveInfo(nIndex);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
				string strIDName = ToLua.ToString(L, 2);
				NcCurveAnimation.NcInfoCurve o = nca.GetCurveInfo(strIDName);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count or argument type, for example one argument or a table in slot 2,
				// raises a Lua error with this message.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NcCurveAnimation.GetCurveInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCurveInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			// As in GetCurveInfo, a fractional index is truncated: 3.9 becomes 3.
			int nIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			NcCurveAnimation.NcInfoCurve info = (NcCurveAnimation.NcInfoCurve)ToLua.CheckObject<NcCurveAnimation.NcInfoCurve>(L, 3);
			// The object that SetCurveInfo returns is pushed back to Lua as the single result.
			NcCurveAnimation.NcInfoCurve o = nca.SetCurveInfo(nIndex, info);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddCurveInfo(IntPtr L)
	{
		try
		{
			// The overload is chosen by argument count alone. No type is checked until CheckObject
			// runs inside the branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
				// With no curve argument, the parameterless AddCurveInfo runs and its integer
				// return value goes back to Lua.
				int o = nca.AddCurveInfo();
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
				// A second argument that is not an NcInfoCurve makes CheckObject raise a Lua error
				// instead of silently falling back to the parameterless overload.
				NcCurveAnimation.NcInfoCurve info = (NcCurveAnimation.NcInfoCurve)ToLua.CheckObject<NcCurveAnimation.NcInfoCurve>(L, 2);
				int o = nca.AddCurveInfo(info);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NcCurveAnimation.AddCurveInfo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeleteCurveInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			// The index is truncated to int before DeleteCurveInfo receives it.
			int nIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			nca.DeleteCurveInfo(nIndex);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAllCurveInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			nca.ClearAllCurveInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCurveInfoCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			int ret = nca.GetCurveInfoCount();
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SortCurveInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			nca.SortCurveInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckInvalidOption(IntPtr L)
	{
		try
		{
			// With one argument the parameterless overload runs; with two the second must be a
			// number and is truncated to int; any other count raises an error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
				bool ret = nca.CheckInvalidOption();
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			else if (count == 2)
			{
				NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
				int nOption = (int)LuaDLL.luaL_checknumber(L, 2);
				bool ret = nca.CheckInvalidOption(nOption);
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NcCurveAnimation.CheckInvalidOption");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateEffectSpeed(IntPtr L)
	{
		try
		{
			// The three arguments are the instance, the new speed as a number, and a boolean
			// passed through to OnUpdateEffectSpeed.
			ToLua.CheckArgsCount(L, 3);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			float fNewEffectSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
			bool bIncludedChild = LuaDLL.luaL_checkboolean(L, 3);
			nca.OnUpdateEffectSpeed(fNewEffectSpeed, bIncludedChild);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSetReplayState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			nca.OnSetReplayState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnResetReplayStage(IntPtr L)
	{
		try
		{
			// Two arguments are needed: the instance and a boolean that must be an actual Lua
			// boolean.
			ToLua.CheckArgsCount(L, 2);
			NcCurveAnimation nca = (NcCurveAnimation)ToLua.CheckObject<NcCurveAnimation>(L, 1);
			bool bIncludeChild = LuaDLL.luaL_checkboolean(L, 2);
			nca.OnResetReplayStage(bIncludeChild);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Ng_GetMaterialColorName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// This is a static method, so slot 1 holds the Material rather than an instance. Lua
			// calls it with dot syntax: NcCurveAnimation.Ng_GetMaterialColorName(mat).
			Material material = (Material)ToLua.CheckObject<Material>(L, 1);
			string ret = NcCurveAnimation.Ng_GetMaterialColorName(material);
			LuaDLL.lua_pushstring(L, ret);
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
			// ToObject does no type check. A value that is not a UnityEngine.Object makes the cast
			// throw, and the catch below turns that into a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed Unity object compares
			// equal to null.
			bool o = lhs == rhs;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_CurveInfoList(IntPtr L)
	{
		// o is declared outside the try block so the catch can pass it to toluaL_exception, which
		// takes it together with the nil-index message.
		object o = null;

		try
		{
			// ToObject does not check the type. A wrong type fails at the cast, and a nil receiver
			// also ends in the catch.
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<NcCurveAnimation.NcInfoCurve> ret = ((NcCurveAnimation)o).m_CurveInfoList;
			// PushSealed hands Lua the list object itself, with no Lua table copy made.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CurveInfoList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fDelayTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((NcCurveAnimation)o).m_fDelayTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fDelayTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fDurationTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((NcCurveAnimation)o).m_fDurationTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fDurationTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_bAutoDestruct(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((NcCurveAnimation)o).m_bAutoDestruct;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bAutoDestruct on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fAddElapsedTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((NcCurveAnimation)o).m_fAddElapsedTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fAddElapsedTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_CurveInfoList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NcCurveAnimation self = (NcCurveAnimation)o;
			// CheckObject with an explicit Type raises a Lua error unless slot 2 is exactly this
			// list type.
			System.Collections.Generic.List<NcCurveAnimation.NcInfoCurve> arg0 = (System.Collections.Generic.List<NcCurveAnimation.NcInfoCurve>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<NcCurveAnimation.NcInfoCurve>));
			// The field is set to the list object that Lua passed in, replacing the previous list.
			self.m_CurveInfoList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CurveInfoList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fDelayTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NcCurveAnimation self = (NcCurveAnimation)o;
			// The Lua number is narrowed to float before it is stored in the field.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.m_fDelayTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fDelayTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fDurationTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NcCurveAnimation self = (NcCurveAnimation)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.m_fDurationTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fDurationTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_bAutoDestruct(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NcCurveAnimation self = (NcCurveAnimation)o;
			// luaL_checkboolean raises an error unless slot 2 holds a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.m_bAutoDestruct = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bAutoDestruct on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fAddElapsedTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NcCurveAnimation self = (NcCurveAnimation)o;
			// The setter narrows the Lua number to float before storing it. An error raised for a
			// non-number argument reaches Lua through the catch below.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.m_fAddElapsedTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_fAddElapsedTime on a nil value");
		}
	}
}
