/*
 * Exposes the static TcpGameClientForLua API to Lua as a class table, so scripts address
 * connections by integer id. Register opens the class with System.Object as its base, maps each
 * Lua name to a static callback, and closes the class. It must run on the LuaState before any
 * script uses the class. Each callback reads its arguments from the Lua stack, calls the matching
 * static member, pushes any result and returns how many values it pushed. A C# exception is
 * returned to Lua as an error instead of propagating.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the numbered TCP connections to Lua: create, connect, send and close by id; one Lua
/// listener gets the status events and the server's answers of every connection.
/// </summary>
public class GameFramework_Net_TcpGameClientForLuaWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket the registrations: every RegFunction and RegVar between
		// them lands in this class's table, so new entries must stay inside the pair.
		L.BeginClass(typeof(GameFramework.Net.TcpGameClientForLua), typeof(System.Object), null);
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("CreateTcp", new LuaCSFunction(CreateTcp));
		L.RegFunction("DisposeTcp", new LuaCSFunction(DisposeTcp));
		L.RegFunction("IsConnected", new LuaCSFunction(IsConnected));
		L.RegFunction("HasTcp", new LuaCSFunction(HasTcp));
		L.RegFunction("Close", new LuaCSFunction(Close));
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		L.RegFunction("Connect", new LuaCSFunction(Connect));
		L.RegFunction("AddListener", new LuaCSFunction(AddListener));
		L.RegFunction("RemoveListener", new LuaCSFunction(RemoveListener));
		L.RegFunction("SendMessage", new LuaCSFunction(SendMessage));
		L.RegFunction("GetNetDelay", new LuaCSFunction(GetNetDelay));
		L.RegFunction("GetDisConnectMsg", new LuaCSFunction(GetDisConnectMsg));
		// New is the Lua-side constructor, and __tostring lets Lua's tostring print a wrapped
		// instance.
		L.RegFunction("New", new LuaCSFunction(_CreateGameFramework_Net_TcpGameClientForLua));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// MAIN_TCP_ID is registered with both a getter and a setter, so Lua can read and assign
		// the static field.
		L.RegVar("MAIN_TCP_ID", new LuaCSFunction(get_MAIN_TCP_ID), new LuaCSFunction(set_MAIN_TCP_ID));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua call this static method in AOT builds such as IL2CPP;
	/// every callback here carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameFramework_Net_TcpGameClientForLua(IntPtr L)
	{
		try
		{
			// lua_gettop is the number of arguments Lua passed, and only zero is accepted: New()
			// builds an object, while New(x) raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameFramework.Net.TcpGameClientForLua obj = new GameFramework.Net.TcpGameClientForLua();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.Net.TcpGameClientForLua.New");
			}
		}
		catch (Exception e)
		{
			// Catching here means the failure reaches the Lua caller as an error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly zero arguments were passed, so the
			// static Init is called plainly, with no self argument.
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Net.TcpGameClientForLua.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTcp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Lua numbers arrive as doubles and the cast truncates toward zero, so an id of 2.7
			// selects connection 2.
			int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
			GameFramework.Net.TcpGameClientForLua.CreateTcp(tcpId);
			// Returning 0 tells Lua this call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisposeTcp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
			GameFramework.Net.TcpGameClientForLua.DisposeTcp(tcpId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
			bool o = GameFramework.Net.TcpGameClientForLua.IsConnected(tcpId);
			// The bool goes back as a Lua boolean, and the return of 1 tells Lua that one result
			// is on the stack.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasTcp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
			bool o = GameFramework.Net.TcpGameClientForLua.HasTcp(tcpId);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			// The argument count picks the overload. None calls the parameterless Close, one calls
			// Close(tcpId), and any other count raises a Lua error naming the method.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameFramework.Net.TcpGameClientForLua.Close();
				return 0;
			}
			else if (count == 1)
			{
				int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
				GameFramework.Net.TcpGameClientForLua.Close(tcpId);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Net.TcpGameClientForLua.Close");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Same dispatch as Close: zero arguments call Clear(), one calls Clear(tcpId), and
			// anything else raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameFramework.Net.TcpGameClientForLua.Clear();
				return 0;
			}
			else if (count == 1)
			{
				int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
				GameFramework.Net.TcpGameClientForLua.Clear(tcpId);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Net.TcpGameClientForLua.Clear");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Connect(IntPtr L)
	{
		try
		{
			// The arguments are the id, a host string and a port, in that order. A wrong type at
			// any position raises a Lua error before Connect runs.
			ToLua.CheckArgsCount(L, 3);
			int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
			string ip = ToLua.CheckString(L, 2);
			int port = (int)LuaDLL.luaL_checknumber(L, 3);
			GameFramework.Net.TcpGameClientForLua.Connect(tcpId, ip, port);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckLuaFunction wraps the Lua function in a LuaFunction handle that C# can hold and
			// call later. A non-function argument raises a Lua error.
			LuaFunction msgCallback = ToLua.CheckLuaFunction(L, 1);
			GameFramework.Net.TcpGameClientForLua.AddListener(msgCallback);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Net.TcpGameClientForLua.RemoveListener();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
			int cmd = (int)LuaDLL.luaL_checknumber(L, 2);
			// The payload at index 3 is read as a byte array, while the command number travels
			// separately at index 2.
			byte[] data = ToLua.CheckByteBuffer(L, 3);
			GameFramework.Net.TcpGameClientForLua.SendMessage(tcpId, cmd, data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetDelay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
			int o = GameFramework.Net.TcpGameClientForLua.GetNetDelay(tcpId);
			// The int delay is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDisConnectMsg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int tcpId = (int)LuaDLL.luaL_checknumber(L, 1);
			string o = GameFramework.Net.TcpGameClientForLua.GetDisConnectMsg(tcpId);
			// The disconnect text returns to Lua as a string.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAIN_TCP_ID(IntPtr L)
	{
		try
		{
			// No argument is read because the field is static.
			LuaDLL.lua_pushinteger(L, GameFramework.Net.TcpGameClientForLua.MAIN_TCP_ID);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MAIN_TCP_ID(IntPtr L)
	{
		try
		{
			// The assigned value sits at index 2, and index 1 holds the table the assignment was
			// made on, which a static field ignores.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.Net.TcpGameClientForLua.MAIN_TCP_ID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
