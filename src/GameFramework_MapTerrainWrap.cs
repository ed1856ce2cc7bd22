/*
 * Binds GameFramework.MapTerrain to Lua through ToLua. Register gives each bound function and
 * read-only field its script-visible name. Each callback reads its arguments off the Lua stack,
 * calls the matching MapTerrain member, pushes the result and returns how many values it pushed.
 * Instance functions expect the MapTerrain object in slot 1, so scripts use colon syntax; InitPhy,
 * SampleTerrainPosition, Raycast, RaycastGrid and SampleTerrainPositionAndSetPos are static and
 * read their first argument from slot 1. Overloads are picked by argument count and, where needed,
 * by argument type, and an exception from any call is turned into a Lua error by the catch block.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the map (grid, path finding, obstacles, safety areas, ground height) to Lua. Vector3
/// arguments are Lua tables {x, y, z}; an out argument takes a slot (pass nil) and its value comes
/// back after the result.
/// </summary>
public class GameFramework_MapTerrainWrap
{
	/// <summary>
	/// The strings registered here are the keys Lua scripts look up, so renaming one changes the
	/// script-facing API even when the C# method keeps its old name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table with System.Object as its base; every RegFunction and RegVar call
		// up to EndClass is added to this table, so new entries must stay between the two calls.
		L.BeginClass(typeof(GameFramework.MapTerrain), typeof(System.Object));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("FindPath", FindPath);
		L.RegFunction("GetOffsetEnable", GetOffsetEnable);
		L.RegFunction("GetCanMoveAngel", GetCanMoveAngel);
		L.RegFunction("IsPathWalkable", IsPathWalkable);
		L.RegFunction("GetAreaId", GetAreaId);
		L.RegFunction("IsInSameGrid", IsInSameGrid);
		L.RegFunction("GetGridPos", GetGridPos);
		L.RegFunction("InitTerrain", InitTerrain);
		L.RegFunction("InitPhy", InitPhy);
		L.RegFunction("InitObstacle", InitObstacle);
		L.RegFunction("InitSafetyArea", InitSafetyArea);
		L.RegFunction("ChangeObstacleState", ChangeObstacleState);
		L.RegFunction("IsWalkable", IsWalkable);
		L.RegFunction("IsWalkRound", IsWalkRound);
		L.RegFunction("CanWalkTo", CanWalkTo);
		L.RegFunction("IsInSafetyArea", IsInSafetyArea);
		L.RegFunction("GetPointAreaId", GetPointAreaId);
		L.RegFunction("CheckInTerrain", CheckInTerrain);
		L.RegFunction("GetWalkPoint", GetWalkPoint);
		L.RegFunction("GetWalkPointNearest", GetWalkPointNearest);
		L.RegFunction("GetWalkPointNearestNode", GetWalkPointNearestNode);
		L.RegFunction("SampleTerrainPosition", SampleTerrainPosition);
		L.RegFunction("Raycast", Raycast);
		L.RegFunction("RaycastGrid", RaycastGrid);
		L.RegFunction("SampleTerrainPositionAndSetPos", SampleTerrainPositionAndSetPos);
		// New maps to the constructor callback below, which only builds an object when called with
		// no arguments.
		L.RegFunction("New", _CreateGameFramework_MapTerrain);
		// __tostring lets Lua's tostring print a MapTerrain through ToLua's shared converter.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter leaves these fields readable but not assignable from Lua.
		L.RegVar("OBSTACLE_FLG", get_OBSTACLE_FLG, null);
		L.RegVar("SAFETYAREA_FLG", get_SAFETYAREA_FLG, null);
		L.RegVar("GRASS_FLG", get_GRASS_FLG, null);
		L.RegVar("AREAID_FLG", get_AREAID_FLG, null);
		L.RegVar("grid", get_grid, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code calls into, which
	/// ahead-of-time compiled platforms need; every callback in both classes carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameFramework_MapTerrain(IntPtr L)
	{
		try
		{
			// Only an empty argument list builds an object; for example MapTerrain.New(1) reaches
			// the throw branch and raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameFramework.MapTerrain obj = new GameFramework.MapTerrain();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.MapTerrain.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error when the count differs, so GetInstance has to be
			// called with dot syntax; a colon call passes the class table as slot 1 and fails the
			// zero-count check.
			ToLua.CheckArgsCount(L, 0);
			GameFramework.MapTerrain o = GameFramework.MapTerrain.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindPath(IntPtr L)
	{
		try
		{
			// Three slots are expected: the MapTerrain at 1 and two Vector3 tables at 2 and 3; the
			// path comes back to Lua as a single string.
			ToLua.CheckArgsCount(L, 3);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			string o = obj.FindPath(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOffsetEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			// CheckObject raises a Lua error when slot 1 is not a MapTerrain, for example when the
			// function is called with a dot and no self.
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// The Lua number is cast to int, which truncates toward zero: 2.9 becomes 2 and -2.9
			// becomes -2, while the float in slot 4 keeps its fraction.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3 o = obj.GetOffsetEnable(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCanMoveAngel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// Same truncation as in GetOffsetEnable; the int result is then pushed back as a Lua
			// integer.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			int o = obj.GetCanMoveAngel(arg0, arg1, arg2);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPathWalkable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.IsPathWalkable(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAreaId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// The area id is returned to Lua as an integer.
			int o = obj.GetAreaId(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInSameGrid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			bool o = obj.IsInSameGrid(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGridPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// The result is a Vector2, so the script receives a two-component value, not the
			// Vector3 form it passed in.
			UnityEngine.Vector2 o = obj.GetGridPos(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitTerrain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// InitTerrain returns nothing, so the callback returns 0 and the Lua call yields no
			// values, unlike InitObstacle and InitSafetyArea, which hand back a boolean.
			obj.InitTerrain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitPhy(IntPtr L)
	{
		try
		{
			// InitPhy is static and reads no instance; any argument, including a self passed by
			// colon syntax, fails the zero-count check.
			ToLua.CheckArgsCount(L, 0);
			GameFramework.MapTerrain.InitPhy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitObstacle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.InitObstacle(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitSafetyArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.InitSafetyArea(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeObstacleState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			// The obstacle number is truncated to int, so 3.7 arrives as 3; slot 3 is read as a
			// boolean.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			// No result is pushed, so the Lua call yields nothing and the callback returns 0.
			obj.ChangeObstacleState(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsWalkable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			bool o = obj.IsWalkable(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsWalkRound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			bool o = obj.IsWalkRound(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanWalkTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			bool o = obj.CanWalkTo(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInSafetyArea(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			bool o = obj.IsInSafetyArea(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPointAreaId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			int o = obj.GetPointAreaId(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckInTerrain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			bool o = obj.CheckInTerrain(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWalkPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3 o = obj.GetWalkPoint(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWalkPointNearest(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 o = obj.GetWalkPointNearest(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWalkPointNearestNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)ToLua.CheckObject<GameFramework.MapTerrain>(L, 1);
			// Both numbers are truncated to int before the lookup; for example (12.6, 7.2) becomes
			// (12, 7).
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			GameFramework.GridNode o = obj.GetWalkPointNearestNode(arg0, arg1);
			// The GridNode is pushed as an object reference, not converted to a table.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SampleTerrainPosition(IntPtr L)
	{
		try
		{
			// Static: slot 1 holds the Vector3 itself and no MapTerrain instance is involved.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 o = GameFramework.MapTerrain.SampleTerrainPosition(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Raycast(IntPtr L)
	{
		try
		{
			// Two forms are chosen by argument count: two slots call Raycast(pos, out h), and
			// three slots also pass the int read from slot 3. Slot 2 is never read in either form;
			// it only reserves a place.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 1);
				float arg1;
				bool o = GameFramework.MapTerrain.Raycast(arg0, out arg1);
				LuaDLL.lua_pushboolean(L, o);
				// The out value is pushed after the boolean, so the callback returns 2 and scripts
				// unpack the hit flag first and the number second.
				LuaDLL.lua_pushnumber(L, arg1);
				return 2;
			}
			else if (count == 3)
			{
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 1);
				float arg1;
				// The optional third argument is truncated to int like the other integer
				// arguments.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				bool o = GameFramework.MapTerrain.Raycast(arg0, out arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				LuaDLL.lua_pushnumber(L, arg1);
				return 2;
			}
			else
			{
				// Any other count, such as 1 or 4, raises a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.MapTerrain.Raycast");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastGrid(IntPtr L)
	{
		try
		{
			// RaycastGrid has only the two-slot form; slot 2 is not read, and the out value
			// returns as the second result.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 1);
			float arg1;
			bool o = GameFramework.MapTerrain.RaycastGrid(arg0, out arg1);
			LuaDLL.lua_pushboolean(L, o);
			LuaDLL.lua_pushnumber(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SampleTerrainPositionAndSetPos(IntPtr L)
	{
		try
		{
			// Dispatch uses the argument count and the types in the slots; branches are tried in
			// order and the first match wins, with Component tested before GameObject in both the
			// one- and two-argument cases.
			int count = LuaDLL.lua_gettop(L);

			// Each branch calls a different static overload; none returns a value, so the Lua call
			// yields nothing.
			if (count == 1 && TypeChecker.CheckTypes<UnityEngine.Component>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)ToLua.ToObject(L, 1);
				GameFramework.MapTerrain.SampleTerrainPositionAndSetPos(arg0);
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				GameFramework.MapTerrain.SampleTerrainPositionAndSetPos(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Component, UnityEngine.Vector3>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)ToLua.ToObject(L, 1);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 2);
				GameFramework.MapTerrain.SampleTerrainPositionAndSetPos(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GameObject, UnityEngine.Vector3>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 2);
				GameFramework.MapTerrain.SampleTerrainPositionAndSetPos(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other shape, for example a lone Vector3 or three arguments, raises a Lua
				// error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.MapTerrain.SampleTerrainPositionAndSetPos");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OBSTACLE_FLG(IntPtr L)
	{
		try
		{
			// The constant is read from MapTerrain on every access and pushed as a Lua string,
			// which Lua stores as its own copy.
			LuaDLL.lua_pushstring(L, GameFramework.MapTerrain.OBSTACLE_FLG);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SAFETYAREA_FLG(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.MapTerrain.SAFETYAREA_FLG);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GRASS_FLG(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.MapTerrain.GRASS_FLG);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AREAID_FLG(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.MapTerrain.AREAID_FLG);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_grid(IntPtr L)
	{
		// o is declared before the try so the catch can pass it to toluaL_exception along with the
		// nil-index message.
		object o = null;

		try
		{
			// ToObject does not check the type. A nil slot 1 gives a null obj and the read of grid
			// throws; an object of another type fails the cast. Either way the exception lands in
			// the catch below.
			o = ToLua.ToObject(L, 1);
			GameFramework.MapTerrain obj = (GameFramework.MapTerrain)o;
			GameFramework.MapGrid ret = obj.grid;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index grid on a nil value");
		}
	}
}
