/*
 * Adapts Lua functions to C# callback signatures. Each nested class derives from
 * LuaInterface.LuaDelegate and has two entry points. Call runs func with only the C# arguments.
 * CallWithSelf first pushes the self table, so Lua receives it as its leading argument.
 * Parameterless void Call methods use the single func.Call() shortcut; every other method opens
 * with BeginPCall, pushes each argument in parameter order through Push, PushValue or PushObject,
 * runs PCall, reads any result with a Check method, then closes with EndPCall. The non-partial
 * nested classes have no access modifier, which makes them private to DelegateFactory, and
 * DelegateCreate at the end gives a shared signature for building a Delegate.
 */
using UnityEngine;
using System;

public partial class DelegateFactory
{
	partial class UnityEngine_Camera_CameraCallback_Event : LuaInterface.LuaDelegate
	{
		/// <summary>
		/// Declared partial, so any other declaration with this name inside DelegateFactory merges
		/// into one class. This declaration supplies only the constructor that also takes a table,
		/// so an instance built here always has a self argument to hand to the base for
		/// CallWithSelf.
		/// </summary>
		public UnityEngine_Camera_CameraCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// Forwards the camera as the single Lua argument. self is never pushed on this path, so
		/// the Lua function sees exactly one parameter even when a table was supplied at
		/// construction.
		/// </summary>
		public void Call(UnityEngine.Camera param0)
		{
			// BeginPCall opens the call before anything is pushed, and each following Push adds
			// one positional argument. EndPCall must close the bracket even when nothing is read
			// back, so any extra argument belongs between BeginPCall and PCall.
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		/// <summary>
		/// Variant for Lua functions written as table methods: the table travels as the first
		/// argument, ahead of the camera.
		/// </summary>
		public void CallWithSelf(UnityEngine.Camera param0)
		{
			func.BeginPCall();
			// The cast binds the LuaBaseRef overload of Push for the table. Pushing it before
			// param0 makes it Lua argument 1 and the camera argument 2, which matches a function
			// defined with Lua's colon syntax.
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaInterface.LuaDelegate
	{
		/// <summary>
		/// Unlike the camera wrapper above, this class offers both constructors: one with only a
		/// function, for Call, and one with a function and a table, for CallWithSelf.
		/// </summary>
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// The three values are pushed in parameter order, so the Lua function receives string,
		/// boolean, string as arguments 1 to 3. Nothing names the arguments, so reordering the Push
		/// lines would silently swap what Lua sees.
		/// </summary>
		public void Call(System.String param0,System.Boolean param1,System.String param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	
		/// <summary>
		/// With self pushed first, Lua sees four arguments: the table, then the string, boolean and
		/// string shifted to positions 2 to 4.
		/// </summary>
		public void CallWithSelf(System.String param0,System.Boolean param1,System.String param2)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Wrapper for a callback with no parameters and no return value.
	/// </summary>
	class UnityEngine_Application_LowMemoryCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Application_LowMemoryCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_Application_LowMemoryCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// With nothing to push and nothing to read, Call uses func.Call() instead of the
		/// BeginPCall, PCall, EndPCall sequence.
		/// </summary>
		public void Call()
		{
			func.Call();
		}

		/// <summary>
		/// CallWithSelf cannot take that shortcut, because self has to be pushed between BeginPCall
		/// and PCall. The table becomes the only argument Lua receives.
		/// </summary>
		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Carries two strings and a LogType value into Lua.
	/// </summary>
	class UnityEngine_Application_LogCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Application_LogCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_Application_LogCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// LogType is an enum and goes through Push like the two strings, so all three arrive as
		/// Lua arguments 1 to 3 in the order written.
		/// </summary>
		public void Call(System.String param0,System.String param1,UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	
		/// <summary>
		/// Traced: CallWithSelf(a, b, t) delivers (self, a, b, t) to Lua, four arguments in total,
		/// with the enum last.
		/// </summary>
		public void CallWithSelf(System.String param0,System.String param1,UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Single-boolean callback. Call delivers one Lua argument; CallWithSelf delivers two, the
	/// table first.
	/// </summary>
	class System_Action_bool_Event : LuaInterface.LuaDelegate
	{
		public System_Action_bool_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_bool_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// Push is picked at compile time from the static type of param0, here the Boolean
		/// overload.
		/// </summary>
		public void Call(System.Boolean param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Boolean param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Same shape as the boolean wrapper, carrying a string instead. The compiler binds the string
	/// overload of Push.
	/// </summary>
	class System_Action_string_Event : LuaInterface.LuaDelegate
	{
		public System_Action_string_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_string_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.String param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.String param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// First wrapper here that returns a value. Neither method takes arguments, yet both need the
	/// full bracket rather than func.Call(), because the Boolean has to be read before EndPCall.
	/// </summary>
	class System_Func_bool_Event : LuaInterface.LuaDelegate
	{
		public System_Func_bool_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Func_bool_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// Sequence: open the call, run it with no arguments, read the result, close the call, then
		/// return the saved value.
		/// </summary>
		public System.Boolean Call()
		{
			func.BeginPCall();
			func.PCall();
			// The result is read after PCall, which produces it, and before EndPCall, which closes
			// the call. It is held in a local so EndPCall can run before the method returns.
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}

		/// <summary>
		/// Same result handling with the table as the only argument. Pushing self changes only what
		/// Lua receives, not how the Boolean is read back.
		/// </summary>
		public System.Boolean CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Both parameters are structs, a PhysicsScene and a NativeArray of ModifiableContactPair. Both
	/// go through PushValue rather than Push, arriving as Lua arguments 1 and 2, or 2 and 3 with
	/// self.
	/// </summary>
	class System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event : LuaInterface.LuaDelegate
	{
		public System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.PhysicsScene param0,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair> param1)
		{
			func.BeginPCall();
			// PushValue keeps both struct arguments on the same push method; a parameter added
			// here of another struct type should follow whatever push method that type uses
			// elsewhere in these wrappers.
			func.PushValue(param0);
			func.PushValue(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.PhysicsScene param0,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair> param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PushValue(param0);
			func.PushValue(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Takes a Single[] buffer and pushes it with one Push call as one Lua argument, not element by
	/// element. An array of 1024 floats is still a single argument.
	/// </summary>
	class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_AudioClip_PCMReaderCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_AudioClip_PCMReaderCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Single[] param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Single[] param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One Int32 argument and no result. Lua receives the integer as argument 1, or as argument 2
	/// after self.
	/// </summary>
	class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Wraps a callback that receives an AsyncOperation, which is pushed with PushObject rather
	/// than Push.
	/// </summary>
	class System_Action_UnityEngine_AsyncOperation_Event : LuaInterface.LuaDelegate
	{
		public System_Action_UnityEngine_AsyncOperation_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_UnityEngine_AsyncOperation_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.AsyncOperation param0)
		{
			func.BeginPCall();
			// PushObject is the push method used in these wrappers for AsyncOperation,
			// PropertyChangedEventArgs, the List parameters, RectOffset and BundleInfo. Keep new
			// parameters of such types on the same method.
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.AsyncOperation param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Boolean then string. Lua gets them as arguments 1 and 2, or 2 and 3 once self is pushed
	/// first.
	/// </summary>
	class System_Action_bool_string_Event : LuaInterface.LuaDelegate
	{
		public System_Action_bool_string_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_bool_string_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Boolean param0,System.String param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Boolean param0,System.String param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Integer then string, in that order. Same layout as the wrapper above, with an Int32 where
	/// the Boolean was.
	/// </summary>
	class System_Action_int_string_Event : LuaInterface.LuaDelegate
	{
		public System_Action_int_string_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_int_string_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Int32 param0,System.String param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Int32 param0,System.String param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Four numeric arguments: one Int32, two Int64 and one Double, each bound to its own Push
	/// overload by static type.
	/// </summary>
	class System_Action_int_long_long_double_Event : LuaInterface.LuaDelegate
	{
		public System_Action_int_long_long_double_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_int_long_long_double_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// Traced: Call(3, 10L, 20L, 0.5) pushes 3, 10, 20 and 0.5 as Lua arguments 1 to 4.
		/// CallWithSelf with the same values makes them arguments 2 to 5.
		/// </summary>
		public void Call(System.Int32 param0,System.Int64 param1,System.Int64 param2,System.Double param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Int32 param0,System.Int64 param1,System.Int64 param2,System.Double param3)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Event-handler shape: a sender typed System.Object and a PropertyChangedEventArgs, both
	/// pushed with PushObject.
	/// </summary>
	class System_ComponentModel_PropertyChangedEventHandler_Event : LuaInterface.LuaDelegate
	{
		public System_ComponentModel_PropertyChangedEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_ComponentModel_PropertyChangedEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Object param0,System.ComponentModel.PropertyChangedEventArgs param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			func.EndPCall();
		}
	
		/// <summary>
		/// self goes first, then sender and event args, so a Lua method sees (self, sender, args).
		/// </summary>
		public void CallWithSelf(System.Object param0,System.ComponentModel.PropertyChangedEventArgs param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Single VideoPlayer argument and no result. The wrapper adds only the call bracket around one
	/// Push.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_EventHandler_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_EventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_Video_VideoPlayer_EventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Video.VideoPlayer param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A VideoPlayer and then a string, delivered as Lua arguments 1 and 2.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Video.VideoPlayer param0,System.String param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0,System.String param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A VideoPlayer plus a Double, delivered as Lua arguments 1 and 2, or 2 and 3 with self.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_TimeEventHandler_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Video.VideoPlayer param0,System.Double param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0,System.Double param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A VideoPlayer plus an Int64. The layout matches the time handler above, with a long where
	/// the double was.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event : LuaInterface.LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Video.VideoPlayer param0,System.Int64 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0,System.Int64 param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Takes a KeyCode and returns a Boolean, so both methods use the full bracket to read the
	/// result after PCall.
	/// </summary>
	class UICamera_GetKeyStateFunc_Event : LuaInterface.LuaDelegate
	{
		public UICamera_GetKeyStateFunc_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_GetKeyStateFunc_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Boolean Call(UnityEngine.KeyCode param0)
		{
			func.BeginPCall();
			// KeyCode is an enum value pushed with Push, and the Lua function receives it as
			// argument 1.
			func.Push(param0);
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}
	
		/// <summary>
		/// With self, the KeyCode moves to argument 2. The Boolean is still read after PCall and
		/// before EndPCall.
		/// </summary>
		public System.Boolean CallWithSelf(UnityEngine.KeyCode param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Takes a string and returns a Single, obtained from CheckNumber with an explicit cast.
	/// </summary>
	class UICamera_GetAxisFunc_Event : LuaInterface.LuaDelegate
	{
		public UICamera_GetAxisFunc_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_GetAxisFunc_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Single Call(System.String param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The (Single) cast converts whatever CheckNumber yields. If that is a double, it is
			// rounded to the nearest float, so 0.1 becomes about 0.10000000149.
			System.Single __ret = (System.Single)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	
		public System.Single CallWithSelf(System.String param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			System.Single __ret = (System.Single)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// No arguments and a Boolean result. Like the Func&lt;bool&gt; wrapper, it needs the full
	/// bracket because the result must be read inside it.
	/// </summary>
	class UICamera_GetAnyKeyFunc_Event : LuaInterface.LuaDelegate
	{
		public UICamera_GetAnyKeyFunc_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_GetAnyKeyFunc_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Boolean Call()
		{
			func.BeginPCall();
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}

		public System.Boolean CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Int32 in, UICamera.MouseOrTouch out. The result is fetched by type rather than by a
	/// dedicated Check method.
	/// </summary>
	class UICamera_GetMouseDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_GetMouseDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_GetMouseDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UICamera.MouseOrTouch Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// CheckObject receives the expected Type, and its result is cast back to MouseOrTouch.
			// The typeof argument and the cast name the same type; if they ever disagreed, the
			// cast could throw InvalidCastException at runtime.
			UICamera.MouseOrTouch __ret = (UICamera.MouseOrTouch)func.CheckObject(typeof(UICamera.MouseOrTouch));
			func.EndPCall();
			return __ret;
		}
	
		public UICamera.MouseOrTouch CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			UICamera.MouseOrTouch __ret = (UICamera.MouseOrTouch)func.CheckObject(typeof(UICamera.MouseOrTouch));
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Int32 and Boolean in, MouseOrTouch out. The arguments arrive in Lua as 1 and 2, or 2 and 3
	/// after self, and the result is read as in the mouse wrapper.
	/// </summary>
	class UICamera_GetTouchDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_GetTouchDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_GetTouchDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UICamera.MouseOrTouch Call(System.Int32 param0,System.Boolean param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// The result read sits between PCall and EndPCall, and the returned object is cast to
			// MouseOrTouch before the call is closed.
			UICamera.MouseOrTouch __ret = (UICamera.MouseOrTouch)func.CheckObject(typeof(UICamera.MouseOrTouch));
			func.EndPCall();
			return __ret;
		}
	
		public UICamera.MouseOrTouch CallWithSelf(System.Int32 param0,System.Boolean param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			UICamera.MouseOrTouch __ret = (UICamera.MouseOrTouch)func.CheckObject(typeof(UICamera.MouseOrTouch));
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Int32 in, nothing out: a plain notification carrying one integer.
	/// </summary>
	class UICamera_RemoveTouchDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_RemoveTouchDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_RemoveTouchDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and no result, so Call is the func.Call() shortcut.
	/// </summary>
	class UICamera_OnScreenResize_Event : LuaInterface.LuaDelegate
	{
		public UICamera_OnScreenResize_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_OnScreenResize_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		/// <summary>
		/// Here self is the only value on the stack for the call, so a Lua method sees just its
		/// table.
		/// </summary>
		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Same empty signature as the resize wrapper; only CallWithSelf pushes anything.
	/// </summary>
	class UICamera_OnCustomInput_Event : LuaInterface.LuaDelegate
	{
		public UICamera_OnCustomInput_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_OnCustomInput_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Another empty-signature wrapper. CallWithSelf makes the table the sole Lua argument, and
	/// Call passes none.
	/// </summary>
	class UICamera_OnSchemeChange_Event : LuaInterface.LuaDelegate
	{
		public UICamera_OnSchemeChange_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_OnSchemeChange_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One GameObject argument and no result.
	/// </summary>
	class UICamera_VoidDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_VoidDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_VoidDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A GameObject then a Boolean, arguments 1 and 2 on the Lua side.
	/// </summary>
	class UICamera_BoolDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_BoolDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_BoolDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0,System.Boolean param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0,System.Boolean param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A GameObject then a Single. The float binds to the Single overload of Push.
	/// </summary>
	class UICamera_FloatDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_FloatDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_FloatDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0,System.Single param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0,System.Single param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A GameObject then a Vector2. Vector2 is pushed with a plain Push overload, unlike the Rect
	/// and NativeArray parameters elsewhere here, which go through PushValue.
	/// </summary>
	class UICamera_VectorDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_VectorDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_VectorDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0,UnityEngine.Vector2 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0,UnityEngine.Vector2 param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Two GameObjects pushed in parameter order. Swapping the two Push lines would swap which
	/// object Lua sees first, with no type error to flag it.
	/// </summary>
	class UICamera_ObjectDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_ObjectDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_ObjectDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0,UnityEngine.GameObject param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0,UnityEngine.GameObject param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A GameObject then a KeyCode; the enum is pushed after the object.
	/// </summary>
	class UICamera_KeyCodeDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_KeyCodeDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_KeyCodeDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0,UnityEngine.KeyCode param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0,UnityEngine.KeyCode param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Only a Vector2, with no GameObject. Lua receives the vector as argument 1.
	/// </summary>
	class UICamera_MoveDelegate_Event : LuaInterface.LuaDelegate
	{
		public UICamera_MoveDelegate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_MoveDelegate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and an Int32 result, so even Call uses the full bracket.
	/// </summary>
	class UICamera_GetTouchCountCallback_Event : LuaInterface.LuaDelegate
	{
		public UICamera_GetTouchCountCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_GetTouchCountCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Int32 Call()
		{
			func.BeginPCall();
			func.PCall();
			// If CheckNumber yields a floating value, the explicit (Int32) conversion truncates
			// toward zero: a Lua result of 2.9 becomes 2, and -2.9 becomes -2.
			System.Int32 __ret = (System.Int32)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}

		public System.Int32 CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.Int32 __ret = (System.Int32)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Int32 in, UICamera.Touch out, read by type with CheckObject and a cast, as with
	/// MouseOrTouch.
	/// </summary>
	class UICamera_GetTouchCallback_Event : LuaInterface.LuaDelegate
	{
		public UICamera_GetTouchCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICamera_GetTouchCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UICamera.Touch Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			UICamera.Touch __ret = (UICamera.Touch)func.CheckObject(typeof(UICamera.Touch));
			func.EndPCall();
			return __ret;
		}
	
		public UICamera.Touch CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			UICamera.Touch __ret = (UICamera.Touch)func.CheckObject(typeof(UICamera.Touch));
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// String in, byte array out. It is the only wrapper in this file that reads its result with
	/// CheckByteBuffer.
	/// </summary>
	class Localization_LoadFunction_Event : LuaInterface.LuaDelegate
	{
		public Localization_LoadFunction_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public Localization_LoadFunction_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Byte[] Call(System.String param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The buffer is read before EndPCall, like every other result, and returned as is. Its
			// contents and length are whatever the Lua function produced.
			System.Byte[] __ret = func.CheckByteBuffer();
			func.EndPCall();
			return __ret;
		}
	
		public System.Byte[] CallWithSelf(System.String param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			System.Byte[] __ret = func.CheckByteBuffer();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// No arguments and no result; Call goes through func.Call().
	/// </summary>
	class Localization_OnLocalizeNotification_Event : LuaInterface.LuaDelegate
	{
		public Localization_OnLocalizeNotification_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public Localization_OnLocalizeNotification_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Empty-signature wrapper, with the same two paths as the others: a direct call, or the
	/// bracket with only self pushed.
	/// </summary>
	class UIRect_OnAnchorFinishCallBack_Event : LuaInterface.LuaDelegate
	{
		public UIRect_OnAnchorFinishCallBack_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIRect_OnAnchorFinishCallBack_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No parameters and no return value. Only CallWithSelf opens a bracket, because it has the
	/// table to push.
	/// </summary>
	class UIWidget_OnDimensionsChanged_Event : LuaInterface.LuaDelegate
	{
		public UIWidget_OnDimensionsChanged_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIWidget_OnDimensionsChanged_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// The widest signature here: a UIWidget, an Int32 and three generic lists of Vector3, Vector2
	/// and Color. Lua receives five arguments, or six with self.
	/// </summary>
	class UIWidget_OnPostFillCallback_Event : LuaInterface.LuaDelegate
	{
		public UIWidget_OnPostFillCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIWidget_OnPostFillCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UIWidget param0,System.Int32 param1,System.Collections.Generic.List<UnityEngine.Vector3> param2,System.Collections.Generic.List<UnityEngine.Vector2> param3,System.Collections.Generic.List<UnityEngine.Color> param4)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			// Each List goes through PushObject as one Lua argument, not expanded into elements,
			// while the widget and integer before them use Push.
			func.PushObject(param2);
			func.PushObject(param3);
			func.PushObject(param4);
			func.PCall();
			func.EndPCall();
		}
	
		/// <summary>
		/// Traced: CallWithSelf(w, 4, v, u, c) gives Lua (self, w, 4, v, u, c), with the three
		/// lists at positions 4 to 6.
		/// </summary>
		public void CallWithSelf(UIWidget param0,System.Int32 param1,System.Collections.Generic.List<UnityEngine.Vector3> param2,System.Collections.Generic.List<UnityEngine.Vector2> param3,System.Collections.Generic.List<UnityEngine.Color> param4)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PushObject(param2);
			func.PushObject(param3);
			func.PushObject(param4);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One Material argument and no result.
	/// </summary>
	class UIDrawCall_OnRenderCallback_Event : LuaInterface.LuaDelegate
	{
		public UIDrawCall_OnRenderCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIDrawCall_OnRenderCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Material param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Material param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A Vector3 in and a Boolean out, read after PCall.
	/// </summary>
	class UIWidget_HitCheck_Event : LuaInterface.LuaDelegate
	{
		public UIWidget_HitCheck_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIWidget_HitCheck_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Boolean Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}
	
		public System.Boolean CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// String in, string out. The returned string is read with CheckString before EndPCall and kept
	/// in a local until after the bracket closes.
	/// </summary>
	class UILabel_ModifierFunc_Event : LuaInterface.LuaDelegate
	{
		public UILabel_ModifierFunc_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UILabel_ModifierFunc_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.String Call(System.String param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			System.String __ret = func.CheckString();
			func.EndPCall();
			return __ret;
		}
	
		public System.String CallWithSelf(System.String param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			System.String __ret = func.CheckString();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Boolean in, Boolean out. The same type crosses in both directions, with the result read only
	/// after PCall has run.
	/// </summary>
	class UIToggle_Validate_Event : LuaInterface.LuaDelegate
	{
		public UIToggle_Validate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIToggle_Validate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Boolean Call(System.Boolean param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}
	
		public System.Boolean CallWithSelf(System.Boolean param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			System.Boolean __ret = func.CheckBoolean();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// No parameters and no result; Call uses the single func.Call() shortcut.
	/// </summary>
	class UIProgressBar_OnDragFinished_Event : LuaInterface.LuaDelegate
	{
		public UIProgressBar_OnDragFinished_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIProgressBar_OnDragFinished_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Empty-signature wrapper; CallWithSelf passes only the table.
	/// </summary>
	class UIGrid_OnReposition_Event : LuaInterface.LuaDelegate
	{
		public UIGrid_OnReposition_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIGrid_OnReposition_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Two Transforms in, Int32 out: the System.Comparison&lt;Transform&gt; shape, where the sign
	/// of the result orders the pair.
	/// </summary>
	class System_Comparison_UnityEngine_Transform_Event : LuaInterface.LuaDelegate
	{
		public System_Comparison_UnityEngine_Transform_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Comparison_UnityEngine_Transform_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Int32 Call(UnityEngine.Transform param0,UnityEngine.Transform param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// If CheckNumber yields a floating value, the (Int32) cast truncates toward zero. A
			// Lua result of -0.5 then becomes 0 and reports the two transforms as equal, while -1
			// keeps its sign.
			System.Int32 __ret = (System.Int32)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	
		public System.Int32 CallWithSelf(UnityEngine.Transform param0,UnityEngine.Transform param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			System.Int32 __ret = (System.Int32)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// String, Int32 and Char in, Char out. The character is pushed with the Char overload, and the
	/// result comes back through CheckNumber.
	/// </summary>
	class UIInput_OnValidate_Event : LuaInterface.LuaDelegate
	{
		public UIInput_OnValidate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIInput_OnValidate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Char Call(System.String param0,System.Int32 param1,System.Char param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			// The number is converted with an explicit (Char) cast. A Lua result of 65 becomes the
			// character with code 65, and 0 becomes the null character.
			System.Char __ret = (System.Char)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	
		public System.Char CallWithSelf(System.String param0,System.Int32 param1,System.Char param2)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			System.Char __ret = (System.Char)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// No arguments and no result; Call delegates to func.Call().
	/// </summary>
	class UIScrollView_OnDragNotification_Event : LuaInterface.LuaDelegate
	{
		public UIScrollView_OnDragNotification_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIScrollView_OnDragNotification_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Same empty signature; only the self path needs the bracket.
	/// </summary>
	class UITable_OnReposition_Event : LuaInterface.LuaDelegate
	{
		public UITable_OnReposition_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UITable_OnReposition_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A UIDrawCall, a MeshFilter and a MeshRenderer, pushed in that order as Lua arguments 1 to 3.
	/// </summary>
	class UIDrawCall_OnCreateDrawCall_Event : LuaInterface.LuaDelegate
	{
		public UIDrawCall_OnCreateDrawCall_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIDrawCall_OnCreateDrawCall_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UIDrawCall param0,UnityEngine.MeshFilter param1,UnityEngine.MeshRenderer param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UIDrawCall param0,UnityEngine.MeshFilter param1,UnityEngine.MeshRenderer param2)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No parameters and no return value; the two methods differ only in whether the table is
	/// pushed.
	/// </summary>
	class UIPanel_OnGeometryUpdated_Event : LuaInterface.LuaDelegate
	{
		public UIPanel_OnGeometryUpdated_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIPanel_OnGeometryUpdated_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One UIPanel argument and no result.
	/// </summary>
	class UIPanel_OnClippingMoved_Event : LuaInterface.LuaDelegate
	{
		public UIPanel_OnClippingMoved_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIPanel_OnClippingMoved_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UIPanel param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UIPanel param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A UIWidget and a Material in, a Material out, read back with CheckObject and a cast. The
	/// returned Material is whatever Lua returned, which need not be param1.
	/// </summary>
	class UIPanel_OnCreateMaterial_Event : LuaInterface.LuaDelegate
	{
		public UIPanel_OnCreateMaterial_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIPanel_OnCreateMaterial_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Material Call(UIWidget param0,UnityEngine.Material param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// The typeof(Material) argument and the (Material) cast must name the same type; the
			// method returns the cast value once EndPCall has run.
			UnityEngine.Material __ret = (UnityEngine.Material)func.CheckObject(typeof(UnityEngine.Material));
			func.EndPCall();
			return __ret;
		}
	
		public UnityEngine.Material CallWithSelf(UIWidget param0,UnityEngine.Material param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			UnityEngine.Material __ret = (UnityEngine.Material)func.CheckObject(typeof(UnityEngine.Material));
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Empty-signature wrapper using func.Call() for the plain path.
	/// </summary>
	class SpringPanel_OnFinished_Event : LuaInterface.LuaDelegate
	{
		public SpringPanel_OnFinished_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public SpringPanel_OnFinished_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One GameObject argument and no result.
	/// </summary>
	class UICenterOnChild_OnCenterCallback_Event : LuaInterface.LuaDelegate
	{
		public UICenterOnChild_OnCenterCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UICenterOnChild_OnCenterCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One string argument and no result.
	/// </summary>
	class MyUICenterOnChild_OnFinishedCallback_Event : LuaInterface.LuaDelegate
	{
		public MyUICenterOnChild_OnFinishedCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public MyUICenterOnChild_OnFinishedCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.String param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.String param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// The Action&lt;GameObject&gt; shape: one object pushed, nothing read back.
	/// </summary>
	class System_Action_UnityEngine_GameObject_Event : LuaInterface.LuaDelegate
	{
		public System_Action_UnityEngine_GameObject_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_UnityEngine_GameObject_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A GameObject and two Int32 values, pushed in that order. Lua receives three arguments, or
	/// four with self.
	/// </summary>
	class UIScrollViewEx_ScrollViewDataChangeUpdate_Event : LuaInterface.LuaDelegate
	{
		public UIScrollViewEx_ScrollViewDataChangeUpdate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIScrollViewEx_ScrollViewDataChangeUpdate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0,System.Int32 param1,System.Int32 param2)
		{
			// Traced: Call(go, 5, 9) gives Lua (go, 5, 9); the two integers keep their parameter
			// order.
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0,System.Int32 param1,System.Int32 param2)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A Transform[] pushed as one Lua argument, with no result.
	/// </summary>
	class UIScrollViewEx_ScrollViewItemCreateDelForLua_Event : LuaInterface.LuaDelegate
	{
		public UIScrollViewEx_ScrollViewItemCreateDelForLua_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIScrollViewEx_ScrollViewItemCreateDelForLua_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Transform[] param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Transform[] param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Same signature as the UIScrollViewEx data-change wrapper: a GameObject and two integers in
	/// parameter order.
	/// </summary>
	class UIScrollGrid_ScrollViewDataChangeUpdate_Event : LuaInterface.LuaDelegate
	{
		public UIScrollGrid_ScrollViewDataChangeUpdate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIScrollGrid_ScrollViewDataChangeUpdate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0,System.Int32 param1,System.Int32 param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0,System.Int32 param1,System.Int32 param2)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A Transform[] pushed with one Push call and nothing read back.
	/// </summary>
	class UIScrollGrid_ScrollViewItemCreateDelForLua_Event : LuaInterface.LuaDelegate
	{
		public UIScrollGrid_ScrollViewItemCreateDelForLua_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIScrollGrid_ScrollViewItemCreateDelForLua_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Transform[] param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Transform[] param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Two arrays, a Transform[] and an Int32[], each pushed as one Lua argument. They arrive as
	/// arguments 1 and 2, or 2 and 3 with self.
	/// </summary>
	class UIScrollGrid_ScrollViewDataChangeUpdateEx_Event : LuaInterface.LuaDelegate
	{
		public UIScrollGrid_ScrollViewDataChangeUpdateEx_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIScrollGrid_ScrollViewDataChangeUpdateEx_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Transform[] param0,System.Int32[] param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Transform[] param0,System.Int32[] param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A GameObject and two integers again, pushed in parameter order.
	/// </summary>
	class UIScrollViewExEx_ScrollViewDataChangeUpdate_Event : LuaInterface.LuaDelegate
	{
		public UIScrollViewExEx_ScrollViewDataChangeUpdate_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIScrollViewExEx_ScrollViewDataChangeUpdate_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.GameObject param0,System.Int32 param1,System.Int32 param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.GameObject param0,System.Int32 param1,System.Int32 param2)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// A Transform[] pushed as a single Lua argument.
	/// </summary>
	class UIScrollViewExEx_ScrollViewItemCreateDelForLua_Event : LuaInterface.LuaDelegate
	{
		public UIScrollViewExEx_ScrollViewItemCreateDelForLua_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public UIScrollViewExEx_ScrollViewItemCreateDelForLua_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Transform[] param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Transform[] param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No parameters and no result. Call calls func directly, and CallWithSelf passes only the
	/// table.
	/// </summary>
	class EventDelegate_Callback_Event : LuaInterface.LuaDelegate
	{
		public EventDelegate_Callback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public EventDelegate_Callback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Empty-signature wrapper with the same two paths as the other no-argument callbacks.
	/// </summary>
	class DG_Tweening_TweenCallback_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_TweenCallback_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_TweenCallback_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a Single result: a getter shape. The getter and setter pairs that follow
	/// share it: getters read one result after PCall, and setters push one value and read nothing.
	/// </summary>
	class DG_Tweening_Core_DOGetter_float_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_float_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_float_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Single Call()
		{
			func.BeginPCall();
			func.PCall();
			// Same (Single) conversion of CheckNumber's result as in the axis wrapper.
			System.Single __ret = (System.Single)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}

		public System.Single CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.Single __ret = (System.Single)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// Single in, nothing out: the setter counterpart of the float getter above.
	/// </summary>
	class DG_Tweening_Core_DOSetter_float_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_float_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_float_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Single param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Single param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a Double result, obtained through an explicit (Double) cast.
	/// </summary>
	class DG_Tweening_Core_DOGetter_double_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_double_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_double_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Double Call()
		{
			func.BeginPCall();
			func.PCall();
			System.Double __ret = (System.Double)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}

		public System.Double CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.Double __ret = (System.Double)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One Double argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_double_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_double_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_double_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Double param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Double param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and an Int32 result, converted with the same (Int32) cast as the touch-count
	/// wrapper.
	/// </summary>
	class DG_Tweening_Core_DOGetter_int_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_int_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_int_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Int32 Call()
		{
			func.BeginPCall();
			func.PCall();
			// If CheckNumber yields a floating value, 7.99 becomes 7 here, because the conversion
			// truncates rather than rounds.
			System.Int32 __ret = (System.Int32)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}

		public System.Int32 CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.Int32 __ret = (System.Int32)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One Int32 argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_int_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_int_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_int_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a UInt32 result, produced by an explicit (UInt32) cast of CheckNumber's
	/// value.
	/// </summary>
	class DG_Tweening_Core_DOGetter_uint_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_uint_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_uint_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.UInt32 Call()
		{
			func.BeginPCall();
			func.PCall();
			System.UInt32 __ret = (System.UInt32)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}

		public System.UInt32 CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.UInt32 __ret = (System.UInt32)func.CheckNumber();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One UInt32 argument pushed with the UInt32 overload; no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_uint_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_uint_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_uint_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.UInt32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.UInt32 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and an Int64 result. It is read with CheckLong, not with CheckNumber and a cast
	/// as the 32-bit getters do.
	/// </summary>
	class DG_Tweening_Core_DOGetter_long_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_long_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_long_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.Int64 Call()
		{
			func.BeginPCall();
			func.PCall();
			System.Int64 __ret = func.CheckLong();
			func.EndPCall();
			return __ret;
		}

		public System.Int64 CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.Int64 __ret = func.CheckLong();
			func.EndPCall();
			return __ret;
		}
	}
	
	partial class DG_Tweening_Core_DOSetter_long_Event : LuaInterface.LuaDelegate
	{
		/// <summary>
		/// The class is declared partial, so any other declaration with this name within
		/// DelegateFactory merges into it. Call and CallWithSelf here each push one Int64 and read
		/// nothing.
		/// </summary>
		public DG_Tweening_Core_DOSetter_long_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_long_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Int64 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Int64 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// No arguments and a UInt64 result, read with CheckULong, the unsigned counterpart of
	/// CheckLong above.
	/// </summary>
	class DG_Tweening_Core_DOGetter_ulong_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_ulong_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_ulong_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.UInt64 Call()
		{
			func.BeginPCall();
			func.PCall();
			System.UInt64 __ret = func.CheckULong();
			func.EndPCall();
			return __ret;
		}

		public System.UInt64 CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.UInt64 __ret = func.CheckULong();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One UInt64 argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_ulong_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_ulong_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_ulong_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.UInt64 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.UInt64 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a string result, read with CheckString before the bracket closes.
	/// </summary>
	class DG_Tweening_Core_DOGetter_string_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_string_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_string_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public System.String Call()
		{
			func.BeginPCall();
			func.PCall();
			System.String __ret = func.CheckString();
			func.EndPCall();
			return __ret;
		}
	
		public System.String CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.String __ret = func.CheckString();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One string argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_string_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_string_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_string_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.String param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.String param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a Vector2 result, read with the dedicated CheckVector2 rather than
	/// CheckObject.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Vector2 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector2 __ret = func.CheckVector2();
			func.EndPCall();
			return __ret;
		}

		public UnityEngine.Vector2 CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			UnityEngine.Vector2 __ret = func.CheckVector2();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One Vector2 argument pushed with Push; no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a Vector3 result, read with CheckVector3.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Vector3 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector3 __ret = func.CheckVector3();
			func.EndPCall();
			return __ret;
		}

		public UnityEngine.Vector3 CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			UnityEngine.Vector3 __ret = func.CheckVector3();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One Vector3 argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a Vector4 result, read with CheckVector4.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Vector4 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector4 __ret = func.CheckVector4();
			func.EndPCall();
			return __ret;
		}

		public UnityEngine.Vector4 CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			UnityEngine.Vector4 __ret = func.CheckVector4();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One Vector4 argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Vector4 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Vector4 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a Quaternion result, read with CheckQuaternion.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Quaternion Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Quaternion __ret = func.CheckQuaternion();
			func.EndPCall();
			return __ret;
		}

		public UnityEngine.Quaternion CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			UnityEngine.Quaternion __ret = func.CheckQuaternion();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One Quaternion argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Quaternion param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Quaternion param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a Color result, read with CheckColor.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Color Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Color __ret = func.CheckColor();
			func.EndPCall();
			return __ret;
		}

		public UnityEngine.Color CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			UnityEngine.Color __ret = func.CheckColor();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One Color argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Color param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Color param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a Rect result. Unlike the vector and color getters, it reads through
	/// CheckObject(typeof(Rect)), and because Rect is a struct, the cast unboxes the returned
	/// object.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Rect Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Rect __ret = (UnityEngine.Rect)func.CheckObject(typeof(UnityEngine.Rect));
			func.EndPCall();
			return __ret;
		}

		public UnityEngine.Rect CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			UnityEngine.Rect __ret = (UnityEngine.Rect)func.CheckObject(typeof(UnityEngine.Rect));
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// The Rect setter pushes with PushValue, while its getter reads through CheckObject. Neither
	/// direction uses a dedicated Rect-specific Check or Push method.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Rect param0)
		{
			func.BeginPCall();
			func.PushValue(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Rect param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PushValue(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No arguments and a RectOffset result, read by type with CheckObject and a cast to the class.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.RectOffset Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.RectOffset __ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
			func.EndPCall();
			return __ret;
		}

		public UnityEngine.RectOffset CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			UnityEngine.RectOffset __ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// One RectOffset argument pushed with PushObject, matching the getter above in using the
	/// general object methods.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.RectOffset param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.RectOffset param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// The camera path animator wrappers from here through the point-reached handler all have an
	/// empty signature and share the func.Call() shortcut; only the numbered point-reached wrapper
	/// carries an argument.
	/// </summary>
	class CameraPathBezierAnimator_AnimationStartedEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationStartedEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationStartedEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Empty signature; CallWithSelf passes only the table.
	/// </summary>
	class CameraPathBezierAnimator_AnimationPausedEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationPausedEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationPausedEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No parameters and no return value.
	/// </summary>
	class CameraPathBezierAnimator_AnimationStoppedEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationStoppedEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationStoppedEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Same empty shape: a direct call, or self as the only argument.
	/// </summary>
	class CameraPathBezierAnimator_AnimationFinishedEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationFinishedEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationFinishedEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No parameters and no return value.
	/// </summary>
	class CameraPathBezierAnimator_AnimationLoopedEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationLoopedEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationLoopedEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Empty-signature wrapper; nothing is read back on either path.
	/// </summary>
	class CameraPathBezierAnimator_AnimationPingPongEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationPingPongEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationPingPongEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// No parameters; Call goes through func.Call().
	/// </summary>
	class CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One Int32 argument and no result. It is the only camera path wrapper here that pushes a
	/// value besides self.
	/// </summary>
	class CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One RenderTexture argument and no result.
	/// </summary>
	class System_Action_UnityEngine_RenderTexture_Event : LuaInterface.LuaDelegate
	{
		public System_Action_UnityEngine_RenderTexture_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_UnityEngine_RenderTexture_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.RenderTexture param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.RenderTexture param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One UnityEngine.Object argument, pushed with the Push overload bound to that static type.
	/// </summary>
	class System_Action_UnityEngine_Object_Event : LuaInterface.LuaDelegate
	{
		public System_Action_UnityEngine_Object_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_UnityEngine_Object_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Object param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(UnityEngine.Object param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One Single argument and no result.
	/// </summary>
	class System_Action_float_Event : LuaInterface.LuaDelegate
	{
		public System_Action_float_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_float_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Single param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Single param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// One GameFramework.BundleInfo argument pushed with PushObject; no result.
	/// </summary>
	class System_Action_GameFramework_BundleInfo_Event : LuaInterface.LuaDelegate
	{
		public System_Action_GameFramework_BundleInfo_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_GameFramework_BundleInfo_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(GameFramework.BundleInfo param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(GameFramework.BundleInfo param0)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}
	
	/// <summary>
	/// Two Int32 values pushed in parameter order. Call(1, 2) gives Lua (1, 2), and CallWithSelf
	/// gives (self, 1, 2).
	/// </summary>
	class System_Action_int_int_Event : LuaInterface.LuaDelegate
	{
		public System_Action_int_int_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_int_int_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Int32 param0,System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	
		public void CallWithSelf(System.Int32 param0,System.Int32 param1)
		{
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}
	

	/// <summary>
	/// Factory signature taking a Lua function, a table and a bool flag and returning a
	/// System.Delegate. The unqualified Delegate resolves through the using System directive at the
	/// top of the file.
	/// </summary>
	public delegate Delegate DelegateCreate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag);
}
