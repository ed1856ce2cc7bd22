/*
 * Exposes Unity's Graphics.DrawMeshInstancedIndirect to Lua scripts as one callback that picks
 * among its overloads at run time. The callback counts the values on the Lua stack, then walks a
 * chain of branches. Each branch matches one count from 5 to 13 together with the types found from
 * stack slot 5 onward, and for each count there is a GraphicsBuffer variant and a ComputeBuffer
 * variant. The first four slots are read the same way in every branch, and the later slots are
 * converted with plain readers because the matching branch has already tested their types. No
 * values are returned to Lua, and unmatched calls or thrown exceptions become Lua errors.
 */
using UnityEngine;
using LuaInterface;
using System;
using System.Runtime.CompilerServices;

public partial class UnityEngine_GraphicsWrap
{
	/// <summary>
	/// The attribute lets native Lua code invoke this static method as a callback, which
	/// ahead-of-time compiled platforms need in order to create a native entry point; the
	/// LuaCSFunction shape takes the Lua state and returns how many results were pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawMeshInstancedIndirect(IntPtr L)
	{
		// Every branch and the final error path return from inside this try, so any managed
		// exception thrown while reading arguments or drawing reaches the catch below instead of
		// leaving the callback.
		try
		{
			// lua_gettop gives the index of the top slot, which equals the number of arguments
			// passed; for example, a call with mesh, submesh index, material, bounds and argument
			// buffer yields 5.
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes inspects slots starting at index 5, one slot per generic argument, so
			// this tests only slot 5; slots 1 to 4 are handled by the readers inside the branch.
			// If a value could satisfy both the GraphicsBuffer and the ComputeBuffer test, the
			// branch written first wins, and that order differs by count: GraphicsBuffer comes
			// first for 5, 6, 11 and 13 arguments, and ComputeBuffer comes first for 7, 8, 9, 10
			// and 12.
			if (count == 5 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer>(L, 5))
			{
				// Slots 1 to 4 are read with CheckObject and luaL_checknumber because CheckTypes
				// above did not cover them. This four-line prefix is identical in all eighteen
				// branches, so a change to how the mesh, submesh, material or bounds are read must
				// be repeated in each one.
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				// luaL_checknumber yields a double and the cast truncates toward zero, so a Lua
				// value of 2.7 selects submesh 2 and -0.5 becomes 0.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				// ToBounds produces a Bounds struct, which is a value type, so the draw call
				// receives its own copy of the bounds.
				Bounds arg3 = ToLua.ToBounds(L, 4);
				// The cast relies on CheckTypes having matched slot 5 as a GraphicsBuffer; an
				// object of another type would make the cast throw InvalidCastException, which the
				// catch turns into a Lua error.
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4);
				// Returning 0 tells Lua that the call pushed no results, matching the void draw
				// method.
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer, int>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				// lua_tonumber is used here instead of luaL_checknumber because CheckTypes already
				// tested this slot as an int. The cast truncates the same way, so 16.9 becomes an
				// offset of 16.
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer, int>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer, int, UnityEngine.MaterialPropertyBlock>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer, int, UnityEngine.MaterialPropertyBlock>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				// ToObject hands the enum back as an object, and the cast unboxes it into a
				// ShadowCastingMode value.
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				// lua_toboolean follows Lua truth rules, under which only nil and false read as
				// false; after CheckTypes matched bool, slot 9 holds a real boolean.
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else if (count == 10 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool, int>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				// The layer is truncated to int like the other numbers and is passed on without a
				// range check here, so a value such as 8.0 becomes layer 8.
				int arg9 = (int)LuaDLL.lua_tonumber(L, 10);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				return 0;
			}
			else if (count == 10 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool, int>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				int arg9 = (int)LuaDLL.lua_tonumber(L, 10);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				return 0;
			}
			else if (count == 11 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool, int, UnityEngine.Camera>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				int arg9 = (int)LuaDLL.lua_tonumber(L, 10);
				// Slot 11 is read with ToObject and cast after CheckTypes matched it as a Camera.
				UnityEngine.Camera arg10 = (UnityEngine.Camera)ToLua.ToObject(L, 11);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
				return 0;
			}
			else if (count == 11 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool, int, UnityEngine.Camera>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				int arg9 = (int)LuaDLL.lua_tonumber(L, 10);
				UnityEngine.Camera arg10 = (UnityEngine.Camera)ToLua.ToObject(L, 11);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
				return 0;
			}
			else if (count == 12 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool, int, UnityEngine.Camera, UnityEngine.Rendering.LightProbeUsage>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				int arg9 = (int)LuaDLL.lua_tonumber(L, 10);
				UnityEngine.Camera arg10 = (UnityEngine.Camera)ToLua.ToObject(L, 11);
				// As with the shadow mode, the enum is unboxed by the cast from the object that
				// ToObject returns.
				UnityEngine.Rendering.LightProbeUsage arg11 = (UnityEngine.Rendering.LightProbeUsage)ToLua.ToObject(L, 12);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
				return 0;
			}
			else if (count == 12 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool, int, UnityEngine.Camera, UnityEngine.Rendering.LightProbeUsage>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				int arg9 = (int)LuaDLL.lua_tonumber(L, 10);
				UnityEngine.Camera arg10 = (UnityEngine.Camera)ToLua.ToObject(L, 11);
				UnityEngine.Rendering.LightProbeUsage arg11 = (UnityEngine.Rendering.LightProbeUsage)ToLua.ToObject(L, 12);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
				return 0;
			}
			else if (count == 13 && TypeChecker.CheckTypes<UnityEngine.GraphicsBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool, int, UnityEngine.Camera, UnityEngine.Rendering.LightProbeUsage, UnityEngine.LightProbeProxyVolume>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.GraphicsBuffer arg4 = (UnityEngine.GraphicsBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				int arg9 = (int)LuaDLL.lua_tonumber(L, 10);
				UnityEngine.Camera arg10 = (UnityEngine.Camera)ToLua.ToObject(L, 11);
				UnityEngine.Rendering.LightProbeUsage arg11 = (UnityEngine.Rendering.LightProbeUsage)ToLua.ToObject(L, 12);
				// Slot 13 completes the argument list, and every slot from 1 to 13 has now been
				// read once, in order.
				UnityEngine.LightProbeProxyVolume arg12 = (UnityEngine.LightProbeProxyVolume)ToLua.ToObject(L, 13);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12);
				return 0;
			}
			else if (count == 13 && TypeChecker.CheckTypes<UnityEngine.ComputeBuffer, int, UnityEngine.MaterialPropertyBlock, UnityEngine.Rendering.ShadowCastingMode, bool, int, UnityEngine.Camera, UnityEngine.Rendering.LightProbeUsage, UnityEngine.LightProbeProxyVolume>(L, 5))
			{
				Mesh arg0 = (Mesh)ToLua.CheckObject(L, 1, typeof(Mesh));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				Bounds arg3 = ToLua.ToBounds(L, 4);
				UnityEngine.ComputeBuffer arg4 = (UnityEngine.ComputeBuffer)ToLua.ToObject(L, 5);
				int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
				MaterialPropertyBlock arg6 = (MaterialPropertyBlock)ToLua.ToObject(L, 7);
				UnityEngine.Rendering.ShadowCastingMode arg7 = (UnityEngine.Rendering.ShadowCastingMode)ToLua.ToObject(L, 8);
				bool arg8 = LuaDLL.lua_toboolean(L, 9);
				int arg9 = (int)LuaDLL.lua_tonumber(L, 10);
				UnityEngine.Camera arg10 = (UnityEngine.Camera)ToLua.ToObject(L, 11);
				UnityEngine.Rendering.LightProbeUsage arg11 = (UnityEngine.Rendering.LightProbeUsage)ToLua.ToObject(L, 12);
				UnityEngine.LightProbeProxyVolume arg12 = (UnityEngine.LightProbeProxyVolume)ToLua.ToObject(L, 13);
				UnityEngine.Graphics.DrawMeshInstancedIndirect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12);
				return 0;
			}
			else
			{
				// Reached for any count outside 5 to 13, such as 4 or 14, or when a count matches
				// but the slots from 5 onward hold other types. luaL_throw raises a Lua error
				// carrying this message instead of returning results.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.DrawMeshInstancedIndirect");
			}
		}
		catch (Exception e)
		{
			// Exceptions from argument conversion or from the draw call itself are passed to
			// toluaL_exception, which reports them to Lua as an error rather than letting them
			// propagate out of the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
