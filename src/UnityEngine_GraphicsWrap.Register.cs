/*
 * Registers UnityEngine.Graphics with the Lua state as a class based on System.Object, binding
 * each listed static draw and render function by name.
 */
using System;
using LuaInterface;

public partial class UnityEngine_GraphicsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Graphics), typeof(System.Object));
		L.RegFunction("DrawTexture", DrawTexture);
		L.RegFunction("RenderMesh", RenderMesh);
		L.RegFunction("RenderMeshIndirect", RenderMeshIndirect);
		L.RegFunction("RenderMeshPrimitives", RenderMeshPrimitives);
		L.RegFunction("RenderPrimitives", RenderPrimitives);
		L.RegFunction("RenderPrimitivesIndexed", RenderPrimitivesIndexed);
		L.RegFunction("RenderPrimitivesIndirect", RenderPrimitivesIndirect);
		L.RegFunction("RenderPrimitivesIndexedIndirect", RenderPrimitivesIndexedIndirect);
		L.RegFunction("DrawMeshInstancedIndirect", DrawMeshInstancedIndirect);
		// Lua's tostring on a Graphics value uses ToLua's shared converter; every registration
		// must come before EndClass.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
