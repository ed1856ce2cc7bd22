/*
 * Exposes the drawing and rendering overloads of UnityEngine.Graphics to Lua scripts as native
 * callbacks, one static method per Graphics method name. Each callback reads the argument count
 * from the Lua stack and picks an overload by that count. Where two overloads share a count, it
 * tells them apart with TypeChecker.CheckTypes on the differing slots, converts each stack slot to
 * its C# type, and makes the call. The DrawTexture callback returns nothing to Lua, while each
 * Render callback pushes its RenderParams value back as its single result. An argument list that
 * no branch accepts raises a Lua error naming the method, and any C# exception is passed to
 * toluaL_exception instead of leaving the callback.
 */
using System;
using LuaInterface;

public partial class UnityEngine_GraphicsWrap
{
	/// <summary>
	/// Lua-callable entry for Graphics.DrawTexture. In every branch, stack slot 1 is the screen
	/// rectangle and slot 2 the texture, and the remaining slots decide the overload. It returns 0
	/// because it pushes no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawTexture(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, so DrawTexture(rect, tex, mat)
			// gives 3. This count is the first key used to choose an overload.
			int count = LuaDLL.lua_gettop(L);

			// Counts 2, 3, 4, 6 and 10 each map to a single overload with no type check. Counts 7,
			// 8 and 9 need CheckTypes to tell overloads apart, and any other count, such as 5,
			// falls through to the error at the end.
			if (count == 2)
			{
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Graphics.DrawTexture(screenRect, texture);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Material mat = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				UnityEngine.Graphics.DrawTexture(screenRect, texture, mat);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Material mat = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
				// The Lua number is cast to int, which truncates toward zero, so a pass of 1.9
				// becomes 1 and -0.5 becomes 0.
				int pass = (int)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Graphics.DrawTexture(screenRect, texture, mat, pass);
				return 0;
			}
			else if (count == 6)
			{
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				// With six arguments, the four numbers are read as source x, y, width and height
				// with no prior type check, so a non-number in any of them is rejected by
				// luaL_checknumber rather than by the dispatch.
				int sourceX = (int)LuaDLL.luaL_checknumber(L, 3);
				int sourceY = (int)LuaDLL.luaL_checknumber(L, 4);
				int sourceWidth = (int)LuaDLL.luaL_checknumber(L, 5);
				int sourceHeight = (int)LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceX, sourceY, sourceWidth, sourceHeight);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes<UnityEngine.Rect, int, int, int, int>(L, 3))
			{
				// CheckTypes starting at slot 3 matched a Rect followed by four ints, which
				// selects the source-rectangle-plus-borders overload. Because those types are
				// already verified, slots 3 to 7 use the non-checking To and lua_tonumber readers,
				// while slots 1 and 2, which CheckTypes did not cover, still use Check.
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Rect sourceRect = StackTraits<UnityEngine.Rect>.To(L, 3);
				int leftBorder = (int)LuaDLL.lua_tonumber(L, 4);
				int rightBorder = (int)LuaDLL.lua_tonumber(L, 5);
				int topBorder = (int)LuaDLL.lua_tonumber(L, 6);
				int bottomBorder = (int)LuaDLL.lua_tonumber(L, 7);
				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceRect, leftBorder, rightBorder, topBorder, bottomBorder);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes<int, int, int, int, UnityEngine.Material>(L, 3))
			{
				// Reached when slot 3 holds a number rather than a Rect: the seven-argument form
				// then reads four source pixel values and a material from slot 7. A seven-argument
				// call matching neither check reaches the error at the end.
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				int sourceX = (int)LuaDLL.lua_tonumber(L, 3);
				int sourceY = (int)LuaDLL.lua_tonumber(L, 4);
				int sourceWidth = (int)LuaDLL.lua_tonumber(L, 5);
				int sourceHeight = (int)LuaDLL.lua_tonumber(L, 6);
				UnityEngine.Material mat = (UnityEngine.Material)ToLua.ToObject(L, 7);
				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceX, sourceY, sourceWidth, sourceHeight, mat);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<int, int, int, int, UnityEngine.Material, int>(L, 3))
			{
				// Three overloads take eight arguments and are tried in this order, so the first
				// whose CheckTypes passes wins. This one has four ints at slot 3, followed by a
				// material and a pass index.
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				int sourceX = (int)LuaDLL.lua_tonumber(L, 3);
				int sourceY = (int)LuaDLL.lua_tonumber(L, 4);
				int sourceWidth = (int)LuaDLL.lua_tonumber(L, 5);
				int sourceHeight = (int)LuaDLL.lua_tonumber(L, 6);
				UnityEngine.Material mat = (UnityEngine.Material)ToLua.ToObject(L, 7);
				int pass = (int)LuaDLL.lua_tonumber(L, 8);
				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceX, sourceY, sourceWidth, sourceHeight, mat, pass);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<UnityEngine.Rect, int, int, int, int, UnityEngine.Color>(L, 3))
			{
				// Slot 3 is a Rect and slot 8 a Color, giving a source rectangle, four borders and
				// a colour read with ToColor.
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Rect sourceRect = StackTraits<UnityEngine.Rect>.To(L, 3);
				int leftBorder = (int)LuaDLL.lua_tonumber(L, 4);
				int rightBorder = (int)LuaDLL.lua_tonumber(L, 5);
				int topBorder = (int)LuaDLL.lua_tonumber(L, 6);
				int bottomBorder = (int)LuaDLL.lua_tonumber(L, 7);
				UnityEngine.Color color = ToLua.ToColor(L, 8);

				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceRect, leftBorder, rightBorder, topBorder, bottomBorder, color);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<UnityEngine.Rect, int, int, int, int, UnityEngine.Material>(L, 3))
			{
				// Same layout as the branch above but with a material in slot 8. It is only tried
				// when the Color check there fails, so moving it earlier would change which
				// overload an ambiguous call reaches.
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Rect sourceRect = StackTraits<UnityEngine.Rect>.To(L, 3);
				int leftBorder = (int)LuaDLL.lua_tonumber(L, 4);
				int rightBorder = (int)LuaDLL.lua_tonumber(L, 5);
				int topBorder = (int)LuaDLL.lua_tonumber(L, 6);
				int bottomBorder = (int)LuaDLL.lua_tonumber(L, 7);
				UnityEngine.Material mat = (UnityEngine.Material)ToLua.ToObject(L, 8);

				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceRect, leftBorder, rightBorder, topBorder, bottomBorder, mat);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes<UnityEngine.Material, int>(L, 8))
			{
				// For nine arguments, only slots 8 and 9 are type-checked, here Material then int.
				// Slots 3 to 7 are therefore still read with the checking readers, which reject a
				// wrong type there.
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Rect sourceRect = StackTraits<UnityEngine.Rect>.Check(L, 3);
				int leftBorder = (int)LuaDLL.luaL_checknumber(L, 4);
				int rightBorder = (int)LuaDLL.luaL_checknumber(L, 5);
				int topBorder = (int)LuaDLL.luaL_checknumber(L, 6);
				int bottomBorder = (int)LuaDLL.luaL_checknumber(L, 7);
				UnityEngine.Material mat = (UnityEngine.Material)ToLua.ToObject(L, 8);
				int pass = (int)LuaDLL.lua_tonumber(L, 9);
				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceRect, leftBorder, rightBorder, topBorder, bottomBorder, mat, pass);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes<UnityEngine.Color, UnityEngine.Material>(L, 8))
			{
				// The other nine-argument form has a Color in slot 8 and a Material in slot 9. A
				// nine-argument call matching neither pattern falls to the error below.
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Rect sourceRect = StackTraits<UnityEngine.Rect>.Check(L, 3);
				int leftBorder = (int)LuaDLL.luaL_checknumber(L, 4);
				int rightBorder = (int)LuaDLL.luaL_checknumber(L, 5);
				int topBorder = (int)LuaDLL.luaL_checknumber(L, 6);
				int bottomBorder = (int)LuaDLL.luaL_checknumber(L, 7);
				UnityEngine.Color color = ToLua.ToColor(L, 8);
				UnityEngine.Material mat = (UnityEngine.Material)ToLua.ToObject(L, 9);

				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceRect, leftBorder, rightBorder, topBorder, bottomBorder, color, mat);
				return 0;
			}
			else if (count == 10)
			{
				// Ten arguments map to the fullest overload without a type check: source
				// rectangle, four borders, colour, material and pass. Each slot is read with a
				// checking reader except the colour in slot 8, which goes through ToColor.
				UnityEngine.Rect screenRect = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture texture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Rect sourceRect = StackTraits<UnityEngine.Rect>.Check(L, 3);
				int leftBorder = (int)LuaDLL.luaL_checknumber(L, 4);
				int rightBorder = (int)LuaDLL.luaL_checknumber(L, 5);
				int topBorder = (int)LuaDLL.luaL_checknumber(L, 6);
				int bottomBorder = (int)LuaDLL.luaL_checknumber(L, 7);
				UnityEngine.Color color = ToLua.ToColor(L, 8);
				UnityEngine.Material mat = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 9);
				int pass = (int)LuaDLL.luaL_checknumber(L, 10);
				UnityEngine.Graphics.DrawTexture(screenRect, texture, sourceRect, leftBorder, rightBorder, topBorder, bottomBorder, color, mat, pass);
				return 0;
			}
			// Reached for any count or type pattern that no branch above accepts. The message
			// names the Graphics method so the Lua error points at the failing call.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.DrawTexture");
		}
		catch (Exception e)
		{
			// A C# exception raised while converting arguments or inside Graphics is handed to
			// toluaL_exception, and its result is returned to Lua instead of the exception
			// propagating out of the native callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua-callable entry for Graphics.RenderMesh, chosen by argument count alone. Four arguments
	/// give params, mesh, submesh index and matrix, and a fifth adds previousMatrix.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderMesh(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
				int submeshIndex = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Matrix4x4 matrix = StackTraits<UnityEngine.Matrix4x4>.Check(L, 4);
				UnityEngine.Graphics.RenderMesh(in rparams, mesh, submeshIndex, matrix);
				// The RenderParams read from slot 1 is pushed back as the callback's only result,
				// which is why this branch returns 1 where DrawTexture returns 0.
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
				int submeshIndex = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Matrix4x4 matrix = StackTraits<UnityEngine.Matrix4x4>.Check(L, 4);
				// Slot 5 is read through CheckNullable, so Graphics receives a Matrix4x4? here
				// rather than a plain matrix.
				UnityEngine.Matrix4x4? previousMatrix = ToLua.CheckNullable<UnityEngine.Matrix4x4>(L, 5);
				UnityEngine.Graphics.RenderMesh(in rparams, mesh, submeshIndex, matrix, previousMatrix);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			// Any count other than 4 or 5 lands here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.RenderMesh");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua-callable entry for Graphics.RenderMeshIndirect. Slots 1 to 3 are always params, mesh and
	/// the GraphicsBuffer bufferWithArgs, and counts 4 and 5 append commandCount and then
	/// startCommand.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderMeshIndirect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				UnityEngine.Graphics.RenderMeshIndirect(in rparams, mesh, bufferWithArgs);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				// Counts are truncated to int like every number read here, so a Lua value of 2.5
				// gives a commandCount of 2.
				int commandCount = (int)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Graphics.RenderMeshIndirect(in rparams, mesh, bufferWithArgs, commandCount);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				int commandCount = (int)LuaDLL.luaL_checknumber(L, 4);
				int startCommand = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.Graphics.RenderMeshIndirect(in rparams, mesh, bufferWithArgs, commandCount, startCommand);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.RenderMeshIndirect");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua-callable entry for Graphics.RenderMeshPrimitives. Three arguments give params, mesh and
	/// submesh index, and a fourth adds an instance count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderMeshPrimitives(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
				int submeshIndex = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Graphics.RenderMeshPrimitives(in rparams, mesh, submeshIndex);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
				int submeshIndex = (int)LuaDLL.luaL_checknumber(L, 3);
				// The instance count in slot 4 is the only difference from the three-argument
				// branch; a fractional value such as 3.9 reaches Graphics as 3.
				int instanceCount = (int)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Graphics.RenderMeshPrimitives(in rparams, mesh, submeshIndex, instanceCount);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.RenderMeshPrimitives");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua-callable entry for Graphics.RenderPrimitives, which takes a topology and vertex count
	/// where the mesh variants take a mesh. A fourth argument adds an instance count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderPrimitives(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				// The topology in slot 2 is fetched with CheckObject against typeof(MeshTopology)
				// and then cast to the enum.
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				int vertexCount = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Graphics.RenderPrimitives(in rparams, topology, vertexCount);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				int vertexCount = (int)LuaDLL.luaL_checknumber(L, 3);
				int instanceCount = (int)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Graphics.RenderPrimitives(in rparams, topology, vertexCount, instanceCount);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.RenderPrimitives");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua-callable entry for Graphics.RenderPrimitivesIndexed. Params, topology, index buffer and
	/// index count are always present, and counts 5 and 6 append startIndex and then instanceCount,
	/// each extra argument following the previous ones.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderPrimitivesIndexed(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer indexBuffer = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				int indexCount = (int)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Graphics.RenderPrimitivesIndexed(in rparams, topology, indexBuffer, indexCount);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer indexBuffer = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				int indexCount = (int)LuaDLL.luaL_checknumber(L, 4);
				int startIndex = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.Graphics.RenderPrimitivesIndexed(in rparams, topology, indexBuffer, indexCount, startIndex);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer indexBuffer = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				int indexCount = (int)LuaDLL.luaL_checknumber(L, 4);
				int startIndex = (int)LuaDLL.luaL_checknumber(L, 5);
				int instanceCount = (int)LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Graphics.RenderPrimitivesIndexed(in rparams, topology, indexBuffer, indexCount, startIndex, instanceCount);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.RenderPrimitivesIndexed");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua-callable entry for Graphics.RenderPrimitivesIndirect. It mirrors RenderMeshIndirect,
	/// with a topology in slot 2 where that method takes a mesh, and the same counts 3 to 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderPrimitivesIndirect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				UnityEngine.Graphics.RenderPrimitivesIndirect(in rparams, topology, bufferWithArgs);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				int commandCount = (int)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Graphics.RenderPrimitivesIndirect(in rparams, topology, bufferWithArgs, commandCount);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				int commandCount = (int)LuaDLL.luaL_checknumber(L, 4);
				int startCommand = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.Graphics.RenderPrimitivesIndirect(in rparams, topology, bufferWithArgs, commandCount, startCommand);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.RenderPrimitivesIndirect");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua-callable entry for Graphics.RenderPrimitivesIndexedIndirect. It takes two GraphicsBuffer
	/// arguments, indexBuffer in slot 3 and bufferWithArgs in slot 4. Both are checked only as
	/// GraphicsBuffer, so swapping them in Lua still passes and reaches Graphics with the roles
	/// reversed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderPrimitivesIndexedIndirect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer indexBuffer = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 4, typeof(UnityEngine.GraphicsBuffer));
				UnityEngine.Graphics.RenderPrimitivesIndexedIndirect(in rparams, topology, indexBuffer, bufferWithArgs);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer indexBuffer = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 4, typeof(UnityEngine.GraphicsBuffer));
				// Counts 5 and 6 append commandCount and then startCommand after the two buffers,
				// each truncated to int.
				int commandCount = (int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.Graphics.RenderPrimitivesIndexedIndirect(in rparams, topology, indexBuffer, bufferWithArgs, commandCount);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.RenderParams rparams = StackTraits<UnityEngine.RenderParams>.Check(L, 1);
				UnityEngine.MeshTopology topology = (UnityEngine.MeshTopology)ToLua.CheckObject(L, 2, typeof(UnityEngine.MeshTopology));
				UnityEngine.GraphicsBuffer indexBuffer = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 3, typeof(UnityEngine.GraphicsBuffer));
				UnityEngine.GraphicsBuffer bufferWithArgs = (UnityEngine.GraphicsBuffer)ToLua.CheckObject(L, 4, typeof(UnityEngine.GraphicsBuffer));
				int commandCount = (int)LuaDLL.luaL_checknumber(L, 5);
				int startCommand = (int)LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Graphics.RenderPrimitivesIndexedIndirect(in rparams, topology, indexBuffer, bufferWithArgs, commandCount, startCommand);
				ToLua.PushValue(L, rparams);
				return 1;
			}
			// Counts below 4 or above 6 end here with a Lua error naming this method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Graphics.RenderPrimitivesIndexedIndirect");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
