/*
 * Exposes Downloader.DownloadConfiguration to Lua scripts through ToLua, so scripts can create,
 * clone, read and change download settings. Register runs once against a LuaState and maps each
 * Lua-visible name to one of the static callbacks below. Every callback follows the same protocol:
 * it reads its arguments from the Lua stack, with the instance at index 1 and any new value at
 * index 2. It then calls into the C# object, pushes any results and returns how many it pushed.
 * Exceptions are caught inside each callback and turned into Lua errors. The PropertyChanged event
 * is the one member that works differently: its getter and setter cooperate to emulate += and -=
 * from Lua.
 */
using System;
using LuaInterface;

public class Downloader_DownloadConfigurationWrap
{
	public static void Register(LuaState L)
	{
		// Every registration up to EndClass attaches to this class table. Passing typeof(object)
		// as the base means no members are inherited from another wrapped type, and EndClass must
		// close the class before another one is begun.
		L.BeginClass(typeof(Downloader.DownloadConfiguration), typeof(object));
		L.RegFunction("Clone", Clone);
		// Lua code calls DownloadConfiguration.New() to reach the zero-argument constructor
		// callback below.
		L.RegFunction("New", _CreateDownloader_DownloadConfiguration);
		// The __tostring metamethod lets tostring(config) in Lua produce a readable string instead
		// of a userdata address.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so a Lua field read such as
		// config.BufferBlockSize runs get_BufferBlockSize and an assignment runs
		// set_BufferBlockSize.
		L.RegVar("BufferBlockSize", get_BufferBlockSize, set_BufferBlockSize);
		L.RegVar("CheckDiskSizeBeforeDownload", get_CheckDiskSizeBeforeDownload, set_CheckDiskSizeBeforeDownload);
		L.RegVar("ChunkCount", get_ChunkCount, set_ChunkCount);
		L.RegVar("MaximumBytesPerSecond", get_MaximumBytesPerSecond, set_MaximumBytesPerSecond);
		// The setter slot is null, which makes MaximumSpeedPerChunk read-only from Lua; an
		// assignment to it has no callback to run.
		L.RegVar("MaximumSpeedPerChunk", get_MaximumSpeedPerChunk, null);
		L.RegVar("MaxTryAgainOnFailover", get_MaxTryAgainOnFailover, set_MaxTryAgainOnFailover);
		L.RegVar("ParallelDownload", get_ParallelDownload, set_ParallelDownload);
		L.RegVar("ParallelCount", get_ParallelCount, set_ParallelCount);
		L.RegVar("RangeDownload", get_RangeDownload, set_RangeDownload);
		L.RegVar("RangeLow", get_RangeLow, set_RangeLow);
		L.RegVar("RangeHigh", get_RangeHigh, set_RangeHigh);
		L.RegVar("RequestConfiguration", get_RequestConfiguration, set_RequestConfiguration);
		L.RegVar("Timeout", get_Timeout, set_Timeout);
		L.RegVar("ClearPackageOnCompletionWithFailure", get_ClearPackageOnCompletionWithFailure, set_ClearPackageOnCompletionWithFailure);
		L.RegVar("MinimumSizeOfChunking", get_MinimumSizeOfChunking, set_MinimumSizeOfChunking);
		L.RegVar("ReserveStorageSpaceBeforeStartingDownload", get_ReserveStorageSpaceBeforeStartingDownload, set_ReserveStorageSpaceBeforeStartingDownload);
		L.RegVar("MaximumMemoryBufferBytes", get_MaximumMemoryBufferBytes, set_MaximumMemoryBufferBytes);
		// PropertyChanged is registered as a variable rather than an event table. The
		// getter/setter pair below turns Lua's config.PropertyChanged = config.PropertyChanged + f
		// into a real subscription.
		L.RegVar("PropertyChanged", get_PropertyChanged, set_PropertyChanged);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction that native Lua calls directly, which
	/// AOT-compiled Mono builds need to marshal the callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateDownloader_DownloadConfiguration(IntPtr L)
	{
		try
		{
			// Only a call with no arguments is accepted. For example, New() builds a default
			// configuration, while New(5) or New({}) falls through to the error below.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				var obj = new Downloader.DownloadConfiguration();
				// The new instance goes to Lua as userdata, and returning 1 tells Lua that one
				// result is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			// luaL_throw raises a Lua error and does not return normally; the return exists only
			// to satisfy the compiler.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Downloader.DownloadConfiguration.New");
		}
		catch (Exception e)
		{
			// Any exception from the constructor is turned into a Lua error so it does not leave
			// this native callback as a managed exception.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		try
		{
			// Exactly one argument is required because config:Clone() passes only the receiver.
			// Calling Clone with extra arguments raises an error here.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject checks that index 1 really is a DownloadConfiguration, so passing a
			// different userdata fails with a type error rather than a cast error.
			var self = (Downloader.DownloadConfiguration)ToLua.CheckObject<Downloader.DownloadConfiguration>(L, 1);
			var o = self.Clone();
			// ToLua.Push chooses how to push the value from its runtime type, because Clone's
			// declared return type is not DownloadConfiguration.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BufferBlockSize(IntPtr L)
	{
		// o is declared outside the try so the catch can hand it to toluaL_exception. That way a
		// nil receiver can be reported with the "index on a nil value" message instead of a bare
		// cast exception.
		object o = null;
		try
		{
			// ToObject does no type check; the cast on the next line throws if index 1 holds
			// something else, and the catch below reports it.
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.BufferBlockSize;
			// int properties go out as Lua integers; each getter returns 1 because it pushes
			// exactly one value.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BufferBlockSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CheckDiskSizeBeforeDownload(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.CheckDiskSizeBeforeDownload;
			// bool properties are pushed as Lua booleans, so scripts can test them directly with
			// if config.CheckDiskSizeBeforeDownload then.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CheckDiskSizeBeforeDownload on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ChunkCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.ChunkCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChunkCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaximumBytesPerSecond(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.MaximumBytesPerSecond;
			// long properties go through tolua_pushint64 rather than lua_pushinteger, which keeps
			// the full 64-bit value on the Lua side.
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaximumBytesPerSecond on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaximumSpeedPerChunk(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			// This getter is the only access Lua has to MaximumSpeedPerChunk, since no setter was
			// registered for it.
			var ret = self.MaximumSpeedPerChunk;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaximumSpeedPerChunk on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxTryAgainOnFailover(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.MaxTryAgainOnFailover;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxTryAgainOnFailover on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ParallelDownload(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.ParallelDownload;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParallelDownload on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ParallelCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.ParallelCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParallelCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RangeDownload(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.RangeDownload;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RangeDownload on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RangeLow(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.RangeLow;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RangeLow on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RangeHigh(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.RangeHigh;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RangeHigh on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RequestConfiguration(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.RequestConfiguration;
			// An object-typed property is pushed as userdata, so Lua can keep indexing into the
			// returned RequestConfiguration.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RequestConfiguration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Timeout(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.Timeout;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Timeout on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ClearPackageOnCompletionWithFailure(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.ClearPackageOnCompletionWithFailure;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ClearPackageOnCompletionWithFailure on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MinimumSizeOfChunking(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.MinimumSizeOfChunking;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MinimumSizeOfChunking on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ReserveStorageSpaceBeforeStartingDownload(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.ReserveStorageSpaceBeforeStartingDownload;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReserveStorageSpaceBeforeStartingDownload on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaximumMemoryBufferBytes(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var ret = self.MaximumMemoryBufferBytes;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaximumMemoryBufferBytes on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PropertyChanged(IntPtr L)
	{
		// The getter never reads the instance; it pushes a fresh EventObject tagged with the
		// handler type. Lua-side + or - on this placeholder is meant to produce the EventObject
		// that set_PropertyChanged expects at index 2.
		ToLua.Push(L, new EventObject(typeof(System.ComponentModel.PropertyChangedEventHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BufferBlockSize(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			// luaL_checknumber raises a Lua error for a non-number, and the cast to int truncates
			// toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
			var arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.BufferBlockSize = arg0;
			// Setters push nothing, so they return 0 results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BufferBlockSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CheckDiskSizeBeforeDownload(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			// The new value is read from index 2 as a boolean, and the object from index 1
			// receives it.
			var arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.CheckDiskSizeBeforeDownload = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CheckDiskSizeBeforeDownload on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ChunkCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			// The same truncating int cast applies here: assigning 3.7 to ChunkCount stores 3.
			var arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.ChunkCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChunkCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaximumBytesPerSecond(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			// A 64-bit read lets limits beyond the int range survive, for example 5000000000,
			// which a cast to int could not hold.
			var arg0 = LuaDLL.tolua_checkint64(L, 2);
			self.MaximumBytesPerSecond = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaximumBytesPerSecond on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxTryAgainOnFailover(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.MaxTryAgainOnFailover = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxTryAgainOnFailover on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ParallelDownload(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.ParallelDownload = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParallelDownload on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ParallelCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.ParallelCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParallelCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RangeDownload(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.RangeDownload = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RangeDownload on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RangeLow(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			// RangeLow and RangeHigh are set independently of each other; nothing here checks that
			// the low bound stays below the high one.
			var arg0 = LuaDLL.tolua_checkint64(L, 2);
			self.RangeLow = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RangeLow on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RangeHigh(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = LuaDLL.tolua_checkint64(L, 2);
			self.RangeHigh = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RangeHigh on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RequestConfiguration(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			// CheckObject verifies that the value at index 2 is a RequestConfiguration before it
			// is stored on the configuration.
			var arg0 = (Downloader.RequestConfiguration)ToLua.CheckObject<Downloader.RequestConfiguration>(L, 2);
			self.RequestConfiguration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RequestConfiguration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Timeout(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			self.Timeout = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Timeout on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ClearPackageOnCompletionWithFailure(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.ClearPackageOnCompletionWithFailure = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ClearPackageOnCompletionWithFailure on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MinimumSizeOfChunking(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = LuaDLL.tolua_checkint64(L, 2);
			self.MinimumSizeOfChunking = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MinimumSizeOfChunking on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ReserveStorageSpaceBeforeStartingDownload(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = LuaDLL.luaL_checkboolean(L, 2);
			self.ReserveStorageSpaceBeforeStartingDownload = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReserveStorageSpaceBeforeStartingDownload on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaximumMemoryBufferBytes(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			var self = (Downloader.DownloadConfiguration)o;
			var arg0 = LuaDLL.tolua_checkint64(L, 2);
			self.MaximumMemoryBufferBytes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaximumMemoryBufferBytes on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PropertyChanged(IntPtr L)
	{
		try
		{
			// Unlike the other accessors, this one type-checks the receiver with CheckObject. Its
			// catch passes no object, so a nil receiver is reported through the exception alone.
			var self = (Downloader.DownloadConfiguration)ToLua.CheckObject(L, 1, typeof(Downloader.DownloadConfiguration));
			// op starts as null and is only filled from index 2 when that value is userdata;
			// otherwise the method throws before op is read.
			EventObject op = null;

			// Only userdata is accepted at index 2. A direct assignment of a plain Lua function,
			// such as config.PropertyChanged = f, takes the else branch and raises the error
			// below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// If index 2 holds some other kind of userdata, this cast throws, and the catch
				// turns that into a Lua error.
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'Downloader.DownloadConfiguration.PropertyChanged' can only appear on the left hand side of += or -= when used outside of the type 'Downloader.DownloadConfiguration'");
			}

			// The EventOp tag decides the action: Add subscribes the handler and Sub unsubscribes
			// it. Any other tag changes nothing and the method still returns 0.
			if (op.op == EventOp.Add)
			{
				// op.func is cast to the event's delegate type; a func of another delegate type
				// makes this cast throw, which the catch reports.
				var ev = (System.ComponentModel.PropertyChangedEventHandler)op.func;
				self.PropertyChanged += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				var ev = (System.ComponentModel.PropertyChangedEventHandler)op.func;
				self.PropertyChanged -= ev;
			}

			// Neither path pushes a value, because an event assignment from Lua produces no
			// result.
			return 0;
		}
		catch (Exception e)
		{
			// Exceptions from the cast, the subscription or the unsubscription all end up here as
			// a Lua error raised on the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
