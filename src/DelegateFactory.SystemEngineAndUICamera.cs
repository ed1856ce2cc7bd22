/*
 * Turns Lua functions into strongly typed .NET and Unity delegates, and checks or pushes such
 * delegates across the Lua stack, with one factory, one Check_ and one Push_ method per delegate
 * type. A factory takes a LuaFunction, an optional LuaTable self and a flag. With the flag clear,
 * it wraps only the function in that type's _Event helper and binds the delegate to the helper's
 * Call. With the flag set, it also hands self to the helper and binds to CallWithSelf, and either
 * way it copies the new delegate's MethodInfo onto the helper's method field. When func is null,
 * the factory returns an empty lambda whose result is the type's default (false, 0, 0f or null),
 * so callers never get a null delegate back. Check_ methods pass a stack slot and a type token to
 * TypeChecker.CheckDelegateType, and Push_ methods hand an existing delegate to ToLua.Push; no
 * state is shared between calls.
 */
using System;
using UnityEngine;

public partial class DelegateFactory
{
	/// <summary>
	/// Builds a parameterless Action backed by Lua code through a fresh helper object per call. The
	/// flag alone decides whether self is used: with flag false, a non-null self table is never
	/// read, so passing a table without setting the flag drops it without any error.
	/// </summary>
	public System.Action System_Action(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		// A null func is not treated as an error; control falls through to the empty lambda in the
		// else branch rather than throwing.
		if (func != null)
		{
			// Flag false selects the plain binding to Call, and the helper is built from func
			// only.
			if (!flag)
			{
				System_Action_Event get = new System_Action_Event(func);
                // The delegate's target is the helper instance, so the helper and the func it
                // holds stay reachable for as long as anything keeps a reference to this delegate.
                System.Action ret = new System.Action(get.Call);
				// ret.Method is the MethodInfo of the bound Call method; it can only be read from
				// the finished delegate, so this assignment has to come after the delegate is
				// constructed and before the delegate is returned.
				get.method = ret.Method;
				return ret;
			}
			else
			{
				// Flag true: self travels into the helper together with func, and the delegate
				// binds CallWithSelf instead of Call. The two branches differ only in the
				// constructor used and the target method.
				System_Action_Event get = new System_Action_Event(func,self);
                System.Action ret = new System.Action(get.CallWithSelf);
				// The same MethodInfo hand-off as in the other branch, here describing
				// CallWithSelf rather than Call.
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Fallback for a null func: an empty body, so invoking the result or subscribing it to
			// an event does nothing instead of raising a NullReferenceException at the call site.
			return () => 
			{
			};
		}
	}
	
	/// <summary>
	/// Returns TypeChecker.CheckDelegateType's verdict for the Lua value at stack index pos in
	/// state L, measured against the exact type token typeof(System.Action); nothing is popped or
	/// converted here.
	/// </summary>
	bool Check_System_Action(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }
	
	/// <summary>
	/// Sends an already existing Action to ToLua.Push for state L. Unlike the factory, this method
	/// adds no wrapping and no null fallback of its own.
	/// </summary>
	void Push_System_Action(IntPtr L, System.Action o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Same scheme as System_Action, but the product is a UnityAction, the parameterless delegate
	/// type that UnityEvent.AddListener accepts. So a Lua function can be attached to a UnityEvent
	/// through the returned value.
	/// </summary>
	public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Events_UnityAction_Event get = new UnityEngine_Events_UnityAction_Event(func);
                UnityEngine.Events.UnityAction ret = new UnityEngine.Events.UnityAction(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				// With flag set, the helper also receives self, and the delegate is bound to
				// CallWithSelf.
				UnityEngine_Events_UnityAction_Event get = new UnityEngine_Events_UnityAction_Event(func,self);
                UnityEngine.Events.UnityAction ret = new UnityEngine.Events.UnityAction(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// A null func yields an empty UnityAction; adding it as a listener is harmless,
			// because firing the event then runs an empty body.
			return () => 
			{
			};
		}
	}
	
	/// <summary>
	/// Type test against typeof(UnityEngine.Events.UnityAction) for the value at pos; a
	/// System.Action check would use a different token, since the two delegate types are distinct
	/// even though both take no arguments.
	/// </summary>
	bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }
	
	/// <summary>
	/// Forwards the UnityAction unchanged to ToLua.Push.
	/// </summary>
	void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Produces a Predicate&lt;int&gt;. With a null func, the fallback answers false for every
	/// input, so List&lt;int&gt;.FindAll with it returns an empty list, Exists returns false and
	/// RemoveAll removes nothing.
	/// </summary>
	public System.Predicate<System.Int32> System_Predicate_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Predicate_int_Event get = new System_Predicate_int_Event(func);
                System.Predicate<System.Int32> ret = new System.Predicate<System.Int32>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Predicate_int_Event get = new System_Predicate_int_Event(func,self);
                System.Predicate<System.Int32> ret = new System.Predicate<System.Int32>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// param0 is never read: predicate(5) and predicate(-1) both return false.
			return (param0) => 
			{
 
				return false;
			};
		}
	}
	
	bool Check_System_Predicate_int(IntPtr L, int pos)
	{
		// The token is the closed generic Predicate<int>, so the check is specific to an int
		// argument rather than to any Predicate.
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Predicate<System.Int32>), L, pos);
    }
	
	void Push_System_Predicate_int(IntPtr L, System.Predicate<System.Int32> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an Action&lt;int&gt;; the int reaches the helper's Call or CallWithSelf when the
	/// delegate is invoked.
	/// </summary>
	public System.Action<System.Int32> System_Action_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Action_int_Event get = new System_Action_int_Event(func);
                System.Action<System.Int32> ret = new System.Action<System.Int32>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Action_int_Event get = new System_Action_int_Event(func,self);
                System.Action<System.Int32> ret = new System.Action<System.Int32>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The fallback takes the int and discards it.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_System_Action_int(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<System.Int32>), L, pos);
    }
	
	void Push_System_Action_int(IntPtr L, System.Action<System.Int32> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Yields a Comparison&lt;int&gt;. The null-func fallback returns 0, which declares every pair
	/// equal, so List&lt;int&gt;.Sort with it gets no ordering information from the comparison.
	/// </summary>
	public System.Comparison<System.Int32> System_Comparison_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Comparison_int_Event get = new System_Comparison_int_Event(func);
                System.Comparison<System.Int32> ret = new System.Comparison<System.Int32>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Comparison_int_Event get = new System_Comparison_int_Event(func,self);
                System.Comparison<System.Int32> ret = new System.Comparison<System.Int32>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Both operands are ignored: compare(3, 7) and compare(7, 3) both return 0. This still
			// meets the sign rules a Comparison must follow, because 0 negated is 0.
			return (param0,param1) => 
			{
 
				return 0;
			};
		}
	}
	
	bool Check_System_Comparison_int(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Comparison<System.Int32>), L, pos);
    }
	
	void Push_System_Comparison_int(IntPtr L, System.Comparison<System.Int32> o)
	{
		// Hands the comparison to ToLua.Push unchanged; a fallback produced by the factory is
		// pushed like any other delegate.
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a Func&lt;int,int&gt;. Without a func, the result maps every input to 0, so f(42)
	/// returns 0 rather than 42; the fallback is not an identity function.
	/// </summary>
	public System.Func<System.Int32,System.Int32> System_Func_int_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Func_int_int_Event get = new System_Func_int_int_Event(func);
                System.Func<System.Int32,System.Int32> ret = new System.Func<System.Int32,System.Int32>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Func_int_int_Event get = new System_Func_int_int_Event(func,self);
                System.Func<System.Int32,System.Int32> ret = new System.Func<System.Int32,System.Int32>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// One ignored int parameter and a constant 0 result, matching the single-argument,
			// int-returning shape of Func<int,int>.
			return (param0) => 
			{
 
				return 0;
			};
		}
	}
	
	bool Check_System_Func_int_int(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Func<System.Int32,System.Int32>), L, pos);
    }
	
	void Push_System_Func_int_int(IntPtr L, System.Func<System.Int32,System.Int32> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Wraps Lua code as a Camera.CameraCallback, the delegate type that takes the Camera being
	/// processed, as used by Camera.onPreCull, onPreRender and onPostRender.
	/// </summary>
	public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Camera_CameraCallback_Event get = new UnityEngine_Camera_CameraCallback_Event(func);
                UnityEngine.Camera.CameraCallback ret = new UnityEngine.Camera.CameraCallback(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_Camera_CameraCallback_Event get = new UnityEngine_Camera_CameraCallback_Event(func,self);
                UnityEngine.Camera.CameraCallback ret = new UnityEngine.Camera.CameraCallback(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The camera argument is accepted and ignored by the fallback.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
    }
	
	void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Produces an Application.AdvertisingIdentifierCallback, whose three parameters are the
	/// identifier string, a tracking-enabled bool and an error-message string.
	/// </summary>
	public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Application_AdvertisingIdentifierCallback_Event get = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
                UnityEngine.Application.AdvertisingIdentifierCallback ret = new UnityEngine.Application.AdvertisingIdentifierCallback(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_Application_AdvertisingIdentifierCallback_Event get = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func,self);
                UnityEngine.Application.AdvertisingIdentifierCallback ret = new UnityEngine.Application.AdvertisingIdentifierCallback(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// All three arguments are dropped; with no func, a reported identifier or error goes
			// nowhere.
			return (param0,param1,param2) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
    }
	
	void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless Application.LowMemoryCallback, the type of the Application.lowMemory
	/// event.
	/// </summary>
	public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Application_LowMemoryCallback_Event get = new UnityEngine_Application_LowMemoryCallback_Event(func);
                UnityEngine.Application.LowMemoryCallback ret = new UnityEngine.Application.LowMemoryCallback(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_Application_LowMemoryCallback_Event get = new UnityEngine_Application_LowMemoryCallback_Event(func,self);
                UnityEngine.Application.LowMemoryCallback ret = new UnityEngine.Application.LowMemoryCallback(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Empty fallback, so a low-memory notification routed to it has no effect.
			return () => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }
	
	void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Wraps Lua code as an Application.LogCallback, whose three parameters are the log condition
	/// text, the stack trace and the LogType.
	/// </summary>
	public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Application_LogCallback_Event get = new UnityEngine_Application_LogCallback_Event(func);
                UnityEngine.Application.LogCallback ret = new UnityEngine.Application.LogCallback(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_Application_LogCallback_Event get = new UnityEngine_Application_LogCallback_Event(func,self);
                UnityEngine.Application.LogCallback ret = new UnityEngine.Application.LogCallback(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The condition, stack trace and log type are all discarded, so a log hook installed
			// without a func records nothing.
			return (param0,param1,param2) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }
	
	void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an Action&lt;bool&gt;; the flag and self handling is the same as for the other
	/// factories.
	/// </summary>
	public System.Action<System.Boolean> System_Action_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Action_bool_Event get = new System_Action_bool_Event(func);
                System.Action<System.Boolean> ret = new System.Action<System.Boolean>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Action_bool_Event get = new System_Action_bool_Event(func,self);
                System.Action<System.Boolean> ret = new System.Action<System.Boolean>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The bool argument is ignored, so true and false produce the same empty result.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_System_Action_bool(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<System.Boolean>), L, pos);
    }
	
	void Push_System_Action_bool(IntPtr L, System.Action<System.Boolean> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an Action&lt;string&gt; over the Lua function.
	/// </summary>
	public System.Action<System.String> System_Action_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Action_string_Event get = new System_Action_string_Event(func);
                System.Action<System.String> ret = new System.Action<System.String>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Action_string_Event get = new System_Action_string_Event(func,self);
                System.Action<System.String> ret = new System.Action<System.String>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The string is never read, so a null or empty string argument is handled the same as
			// any other value.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_System_Action_string(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<System.String>), L, pos);
    }
	
	void Push_System_Action_string(IntPtr L, System.Action<System.String> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Produces a Func&lt;bool&gt; that takes no arguments.
	/// </summary>
	public System.Func<System.Boolean> System_Func_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Func_bool_Event get = new System_Func_bool_Event(func);
                System.Func<System.Boolean> ret = new System.Func<System.Boolean>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Func_bool_Event get = new System_Func_bool_Event(func,self);
                System.Func<System.Boolean> ret = new System.Func<System.Boolean>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Without a func, the result reports false on every call, so a loop such as while
			// (f()) runs zero times.
			return () => 
			{
 
				return false;
			};
		}
	}
	
	bool Check_System_Func_bool(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Func<System.Boolean>), L, pos);
    }
	
	void Push_System_Func_bool(IntPtr L, System.Func<System.Boolean> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an Action over a PhysicsScene and a NativeArray of ModifiableContactPair, matching
	/// the signature of Unity's contact-modification event.
	/// </summary>
	public System.Action<UnityEngine.PhysicsScene,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event get = new System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event(func);
                System.Action<UnityEngine.PhysicsScene,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> ret = new System.Action<UnityEngine.PhysicsScene,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event get = new System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event(func,self);
                System.Action<UnityEngine.PhysicsScene,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> ret = new System.Action<UnityEngine.PhysicsScene,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The fallback neither reads nor writes the NativeArray, so the contact pairs keep the
			// values they arrived with; it does not dispose of the array either.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.PhysicsScene,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>), L, pos);
    }
	
	void Push_System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair(IntPtr L, System.Action<UnityEngine.PhysicsScene,Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Wraps Lua code as an AudioClip.PCMReaderCallback, which receives a float[] sample buffer to
	/// fill.
	/// </summary>
	public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_AudioClip_PCMReaderCallback_Event get = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
                UnityEngine.AudioClip.PCMReaderCallback ret = new UnityEngine.AudioClip.PCMReaderCallback(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_AudioClip_PCMReaderCallback_Event get = new UnityEngine_AudioClip_PCMReaderCallback_Event(func,self);
                UnityEngine.AudioClip.PCMReaderCallback ret = new UnityEngine.AudioClip.PCMReaderCallback(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The empty fallback writes nothing into the float buffer, so the buffer keeps
			// whatever values it already held.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
    }
	
	void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an AudioClip.PCMSetPositionCallback, whose single int parameter is the new sample
	/// position.
	/// </summary>
	public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_AudioClip_PCMSetPositionCallback_Event get = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
                UnityEngine.AudioClip.PCMSetPositionCallback ret = new UnityEngine.AudioClip.PCMSetPositionCallback(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_AudioClip_PCMSetPositionCallback_Event get = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func,self);
                UnityEngine.AudioClip.PCMSetPositionCallback ret = new UnityEngine.AudioClip.PCMSetPositionCallback(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The position argument is discarded; no playback state is changed here.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
    }
	
	void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Produces an Action&lt;AsyncOperation&gt;, the type of the AsyncOperation.completed event.
	/// </summary>
	public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Action_UnityEngine_AsyncOperation_Event get = new System_Action_UnityEngine_AsyncOperation_Event(func);
                System.Action<UnityEngine.AsyncOperation> ret = new System.Action<UnityEngine.AsyncOperation>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Action_UnityEngine_AsyncOperation_Event get = new System_Action_UnityEngine_AsyncOperation_Event(func,self);
                System.Action<UnityEngine.AsyncOperation> ret = new System.Action<UnityEngine.AsyncOperation>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Ignores the finished operation, so a completion hook without a func does nothing.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos);
    }
	
	void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, System.Action<UnityEngine.AsyncOperation> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an Action&lt;bool,string&gt;; both arguments reach the helper in the order they are
	/// declared.
	/// </summary>
	public System.Action<System.Boolean,System.String> System_Action_bool_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Action_bool_string_Event get = new System_Action_bool_string_Event(func);
                System.Action<System.Boolean,System.String> ret = new System.Action<System.Boolean,System.String>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Action_bool_string_Event get = new System_Action_bool_string_Event(func,self);
                System.Action<System.Boolean,System.String> ret = new System.Action<System.Boolean,System.String>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Two arguments, neither read; the lambda's arity has to equal the delegate's, or the
			// fallback would not convert to Action<bool,string>.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_System_Action_bool_string(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<System.Boolean,System.String>), L, pos);
    }
	
	void Push_System_Action_bool_string(IntPtr L, System.Action<System.Boolean,System.String> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds an Action&lt;int,string&gt; backed by the Lua function.
	/// </summary>
	public System.Action<System.Int32,System.String> System_Action_int_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Action_int_string_Event get = new System_Action_int_string_Event(func);
                System.Action<System.Int32,System.String> ret = new System.Action<System.Int32,System.String>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Action_int_string_Event get = new System_Action_int_string_Event(func,self);
                System.Action<System.Int32,System.String> ret = new System.Action<System.Int32,System.String>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The int and the string are both discarded by the fallback.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_System_Action_int_string(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<System.Int32,System.String>), L, pos);
    }
	
	void Push_System_Action_int_string(IntPtr L, System.Action<System.Int32,System.String> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a four-argument Action&lt;int,long,long,double&gt;; the 64-bit and double parameters
	/// go to the helper unchanged.
	/// </summary>
	public System.Action<System.Int32,System.Int64,System.Int64,System.Double> System_Action_int_long_long_double(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_Action_int_long_long_double_Event get = new System_Action_int_long_long_double_Event(func);
                System.Action<System.Int32,System.Int64,System.Int64,System.Double> ret = new System.Action<System.Int32,System.Int64,System.Int64,System.Double>(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_Action_int_long_long_double_Event get = new System_Action_int_long_long_double_Event(func,self);
                System.Action<System.Int32,System.Int64,System.Int64,System.Double> ret = new System.Action<System.Int32,System.Int64,System.Int64,System.Double>(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Four ignored parameters; the count must stay at four to match the delegate type.
			return (param0,param1,param2,param3) => 
			{
			};
		}
	}
	
	bool Check_System_Action_int_long_long_double(IntPtr L, int pos)
	{
		// The closed generic token fixes all four argument types, so an Action with a different
		// parameter list does not match this check.
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<System.Int32,System.Int64,System.Int64,System.Double>), L, pos);
    }
	
    /// <summary>
    /// Pushes an Action&lt;int,long,long,double&gt; onto the Lua stack at L.
    /// </summary>
    void Push_System_Action_int_long_long_double(IntPtr L, System.Action<System.Int32,System.Int64,System.Int64,System.Double> o)
	{
		// ToLua.Push receives the delegate as it is; this method performs no conversion of the
		// int, long or double parameters.
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Wraps Lua code as a PropertyChangedEventHandler, taking the sender object and a
	/// PropertyChangedEventArgs, the handler type of INotifyPropertyChanged.PropertyChanged.
	/// </summary>
	public System.ComponentModel.PropertyChangedEventHandler System_ComponentModel_PropertyChangedEventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				System_ComponentModel_PropertyChangedEventHandler_Event get = new System_ComponentModel_PropertyChangedEventHandler_Event(func);
                System.ComponentModel.PropertyChangedEventHandler ret = new System.ComponentModel.PropertyChangedEventHandler(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				System_ComponentModel_PropertyChangedEventHandler_Event get = new System_ComponentModel_PropertyChangedEventHandler_Event(func,self);
                System.ComponentModel.PropertyChangedEventHandler ret = new System.ComponentModel.PropertyChangedEventHandler(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Sender and event args are both ignored, so property-change notifications routed here
			// are lost when no func was given.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_System_ComponentModel_PropertyChangedEventHandler(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.ComponentModel.PropertyChangedEventHandler), L, pos);
    }
	
	void Push_System_ComponentModel_PropertyChangedEventHandler(IntPtr L, System.ComponentModel.PropertyChangedEventHandler o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Produces a VideoPlayer.EventHandler, which receives the source VideoPlayer, as used by
	/// events such as prepareCompleted and loopPointReached.
	/// </summary>
	public UnityEngine.Video.VideoPlayer.EventHandler UnityEngine_Video_VideoPlayer_EventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Video_VideoPlayer_EventHandler_Event get = new UnityEngine_Video_VideoPlayer_EventHandler_Event(func);
                UnityEngine.Video.VideoPlayer.EventHandler ret = new UnityEngine.Video.VideoPlayer.EventHandler(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_Video_VideoPlayer_EventHandler_Event get = new UnityEngine_Video_VideoPlayer_EventHandler_Event(func,self);
                UnityEngine.Video.VideoPlayer.EventHandler ret = new UnityEngine.Video.VideoPlayer.EventHandler(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The player argument is discarded by the fallback.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.EventHandler), L, pos);
    }
	
	void Push_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.EventHandler o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a VideoPlayer.ErrorEventHandler taking the player and an error-message string.
	/// </summary>
	public UnityEngine.Video.VideoPlayer.ErrorEventHandler UnityEngine_Video_VideoPlayer_ErrorEventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event get = new UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func);
                UnityEngine.Video.VideoPlayer.ErrorEventHandler ret = new UnityEngine.Video.VideoPlayer.ErrorEventHandler(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event get = new UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func,self);
                UnityEngine.Video.VideoPlayer.ErrorEventHandler ret = new UnityEngine.Video.VideoPlayer.ErrorEventHandler(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// With the null-func fallback, the error message is dropped, so video errors delivered
			// through it leave no trace.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), L, pos);
    }
	
	void Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.ErrorEventHandler o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a VideoPlayer.TimeEventHandler taking the player and a double time value.
	/// </summary>
	public UnityEngine.Video.VideoPlayer.TimeEventHandler UnityEngine_Video_VideoPlayer_TimeEventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Video_VideoPlayer_TimeEventHandler_Event get = new UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func);
                UnityEngine.Video.VideoPlayer.TimeEventHandler ret = new UnityEngine.Video.VideoPlayer.TimeEventHandler(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_Video_VideoPlayer_TimeEventHandler_Event get = new UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func,self);
                UnityEngine.Video.VideoPlayer.TimeEventHandler ret = new UnityEngine.Video.VideoPlayer.TimeEventHandler(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Player and time are both ignored.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), L, pos);
    }
	
	void Push_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.TimeEventHandler o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Wraps Lua code as a VideoPlayer.FrameReadyEventHandler taking the player and a long frame
	/// index.
	/// </summary>
	public UnityEngine.Video.VideoPlayer.FrameReadyEventHandler UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event get = new UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func);
                UnityEngine.Video.VideoPlayer.FrameReadyEventHandler ret = new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event get = new UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func,self);
                UnityEngine.Video.VideoPlayer.FrameReadyEventHandler ret = new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The frame index is discarded, so frames reported to the fallback are not processed.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), L, pos);
    }
	
	void Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.FrameReadyEventHandler o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.GetKeyStateFunc. As the fallback's shape shows, it takes one argument and
	/// returns bool.
	/// </summary>
	public UICamera.GetKeyStateFunc UICamera_GetKeyStateFunc(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_GetKeyStateFunc_Event get = new UICamera_GetKeyStateFunc_Event(func);
                UICamera.GetKeyStateFunc ret = new UICamera.GetKeyStateFunc(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_GetKeyStateFunc_Event get = new UICamera_GetKeyStateFunc_Event(func,self);
                UICamera.GetKeyStateFunc ret = new UICamera.GetKeyStateFunc(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Without a func, every query through the result answers false, whatever argument is
			// passed.
			return (param0) => 
			{
 
				return false;
			};
		}
	}
	
	bool Check_UICamera_GetKeyStateFunc(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.GetKeyStateFunc), L, pos);
    }
	
	void Push_UICamera_GetKeyStateFunc(IntPtr L, UICamera.GetKeyStateFunc o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.GetAxisFunc, which takes one argument and returns a float according to the
	/// fallback below.
	/// </summary>
	public UICamera.GetAxisFunc UICamera_GetAxisFunc(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_GetAxisFunc_Event get = new UICamera_GetAxisFunc_Event(func);
                UICamera.GetAxisFunc ret = new UICamera.GetAxisFunc(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_GetAxisFunc_Event get = new UICamera_GetAxisFunc_Event(func,self);
                UICamera.GetAxisFunc ret = new UICamera.GetAxisFunc(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			return (param0) => 
			{
 
				// The literal is 0f so that it is already a float matching the return type; any
				// value multiplied by this result is 0, for example 0f * 10f = 0f.
				return 0f;
			};
		}
	}
	
	bool Check_UICamera_GetAxisFunc(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.GetAxisFunc), L, pos);
    }
	
	void Push_UICamera_GetAxisFunc(IntPtr L, UICamera.GetAxisFunc o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UICamera.GetAnyKeyFunc that returns bool.
	/// </summary>
	public UICamera.GetAnyKeyFunc UICamera_GetAnyKeyFunc(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_GetAnyKeyFunc_Event get = new UICamera_GetAnyKeyFunc_Event(func);
                UICamera.GetAnyKeyFunc ret = new UICamera.GetAnyKeyFunc(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_GetAnyKeyFunc_Event get = new UICamera_GetAnyKeyFunc_Event(func,self);
                UICamera.GetAnyKeyFunc ret = new UICamera.GetAnyKeyFunc(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			return () => 
			{
 
				// The fallback reports false on every call, so a caller polling it never sees
				// true.
				return false;
			};
		}
	}
	
	bool Check_UICamera_GetAnyKeyFunc(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.GetAnyKeyFunc), L, pos);
    }
	
	void Push_UICamera_GetAnyKeyFunc(IntPtr L, UICamera.GetAnyKeyFunc o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.GetMouseDelegate taking one argument and returning a reference-type value.
	/// </summary>
	public UICamera.GetMouseDelegate UICamera_GetMouseDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_GetMouseDelegate_Event get = new UICamera_GetMouseDelegate_Event(func);
                UICamera.GetMouseDelegate ret = new UICamera.GetMouseDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_GetMouseDelegate_Event get = new UICamera_GetMouseDelegate_Event(func,self);
                UICamera.GetMouseDelegate ret = new UICamera.GetMouseDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			return (param0) => 
			{
 
				// The fallback returns null, so a caller that dereferences the result has to test
				// for null when no Lua func was supplied.
				return null;
			};
		}
	}
	
	bool Check_UICamera_GetMouseDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.GetMouseDelegate), L, pos);
    }
	
	void Push_UICamera_GetMouseDelegate(IntPtr L, UICamera.GetMouseDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.GetTouchDelegate taking two arguments and returning a reference-type
	/// value.
	/// </summary>
	public UICamera.GetTouchDelegate UICamera_GetTouchDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_GetTouchDelegate_Event get = new UICamera_GetTouchDelegate_Event(func);
                UICamera.GetTouchDelegate ret = new UICamera.GetTouchDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_GetTouchDelegate_Event get = new UICamera_GetTouchDelegate_Event(func,self);
                UICamera.GetTouchDelegate ret = new UICamera.GetTouchDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			return (param0,param1) => 
			{
 
				// Both arguments are ignored and null is returned, so callers of the fallback get
				// no object back.
				return null;
			};
		}
	}
	
	bool Check_UICamera_GetTouchDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.GetTouchDelegate), L, pos);
    }
	
	void Push_UICamera_GetTouchDelegate(IntPtr L, UICamera.GetTouchDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.RemoveTouchDelegate with a single argument and no return value.
	/// </summary>
	public UICamera.RemoveTouchDelegate UICamera_RemoveTouchDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_RemoveTouchDelegate_Event get = new UICamera_RemoveTouchDelegate_Event(func);
                UICamera.RemoveTouchDelegate ret = new UICamera.RemoveTouchDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_RemoveTouchDelegate_Event get = new UICamera_RemoveTouchDelegate_Event(func,self);
                UICamera.RemoveTouchDelegate ret = new UICamera.RemoveTouchDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The argument is discarded, so the fallback removes nothing.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_UICamera_RemoveTouchDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.RemoveTouchDelegate), L, pos);
    }
	
	void Push_UICamera_RemoveTouchDelegate(IntPtr L, UICamera.RemoveTouchDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UICamera.OnScreenResize.
	/// </summary>
	public UICamera.OnScreenResize UICamera_OnScreenResize(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_OnScreenResize_Event get = new UICamera_OnScreenResize_Event(func);
                UICamera.OnScreenResize ret = new UICamera.OnScreenResize(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_OnScreenResize_Event get = new UICamera_OnScreenResize_Event(func,self);
                UICamera.OnScreenResize ret = new UICamera.OnScreenResize(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// An empty body, so a resize notification to the fallback has no effect.
			return () => 
			{
			};
		}
	}
	
	bool Check_UICamera_OnScreenResize(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.OnScreenResize), L, pos);
    }
	
	void Push_UICamera_OnScreenResize(IntPtr L, UICamera.OnScreenResize o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UICamera.OnCustomInput.
	/// </summary>
	public UICamera.OnCustomInput UICamera_OnCustomInput(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_OnCustomInput_Event get = new UICamera_OnCustomInput_Event(func);
                UICamera.OnCustomInput ret = new UICamera.OnCustomInput(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_OnCustomInput_Event get = new UICamera_OnCustomInput_Event(func,self);
                UICamera.OnCustomInput ret = new UICamera.OnCustomInput(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The fallback does nothing when invoked.
			return () => 
			{
			};
		}
	}
	
	bool Check_UICamera_OnCustomInput(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.OnCustomInput), L, pos);
    }
	
	void Push_UICamera_OnCustomInput(IntPtr L, UICamera.OnCustomInput o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UICamera.OnSchemeChange.
	/// </summary>
	public UICamera.OnSchemeChange UICamera_OnSchemeChange(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_OnSchemeChange_Event get = new UICamera_OnSchemeChange_Event(func);
                UICamera.OnSchemeChange ret = new UICamera.OnSchemeChange(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_OnSchemeChange_Event get = new UICamera_OnSchemeChange_Event(func,self);
                UICamera.OnSchemeChange ret = new UICamera.OnSchemeChange(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			return () => 
			{
			};
		}
	}
	
	bool Check_UICamera_OnSchemeChange(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.OnSchemeChange), L, pos);
    }
	
	void Push_UICamera_OnSchemeChange(IntPtr L, UICamera.OnSchemeChange o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.VoidDelegate taking one argument and returning nothing.
	/// </summary>
	public UICamera.VoidDelegate UICamera_VoidDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_VoidDelegate_Event get = new UICamera_VoidDelegate_Event(func);
                UICamera.VoidDelegate ret = new UICamera.VoidDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_VoidDelegate_Event get = new UICamera_VoidDelegate_Event(func,self);
                UICamera.VoidDelegate ret = new UICamera.VoidDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The single argument is ignored by the fallback.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_UICamera_VoidDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.VoidDelegate), L, pos);
    }
	
	void Push_UICamera_VoidDelegate(IntPtr L, UICamera.VoidDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.BoolDelegate taking two arguments.
	/// </summary>
	public UICamera.BoolDelegate UICamera_BoolDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_BoolDelegate_Event get = new UICamera_BoolDelegate_Event(func);
                UICamera.BoolDelegate ret = new UICamera.BoolDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_BoolDelegate_Event get = new UICamera_BoolDelegate_Event(func,self);
                UICamera.BoolDelegate ret = new UICamera.BoolDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Both arguments are dropped; the fallback has no return value.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_UICamera_BoolDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.BoolDelegate), L, pos);
    }
	
	void Push_UICamera_BoolDelegate(IntPtr L, UICamera.BoolDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.FloatDelegate taking two arguments.
	/// </summary>
	public UICamera.FloatDelegate UICamera_FloatDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_FloatDelegate_Event get = new UICamera_FloatDelegate_Event(func);
                UICamera.FloatDelegate ret = new UICamera.FloatDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_FloatDelegate_Event get = new UICamera_FloatDelegate_Event(func,self);
                UICamera.FloatDelegate ret = new UICamera.FloatDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_UICamera_FloatDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.FloatDelegate), L, pos);
    }
	
	void Push_UICamera_FloatDelegate(IntPtr L, UICamera.FloatDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.VectorDelegate taking two arguments.
	/// </summary>
	public UICamera.VectorDelegate UICamera_VectorDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_VectorDelegate_Event get = new UICamera_VectorDelegate_Event(func);
                UICamera.VectorDelegate ret = new UICamera.VectorDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_VectorDelegate_Event get = new UICamera_VectorDelegate_Event(func,self);
                UICamera.VectorDelegate ret = new UICamera.VectorDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_UICamera_VectorDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.VectorDelegate), L, pos);
    }
	
	void Push_UICamera_VectorDelegate(IntPtr L, UICamera.VectorDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.ObjectDelegate taking two arguments.
	/// </summary>
	public UICamera.ObjectDelegate UICamera_ObjectDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_ObjectDelegate_Event get = new UICamera_ObjectDelegate_Event(func);
                UICamera.ObjectDelegate ret = new UICamera.ObjectDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_ObjectDelegate_Event get = new UICamera_ObjectDelegate_Event(func,self);
                UICamera.ObjectDelegate ret = new UICamera.ObjectDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_UICamera_ObjectDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.ObjectDelegate), L, pos);
    }
	
	void Push_UICamera_ObjectDelegate(IntPtr L, UICamera.ObjectDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.KeyCodeDelegate taking two arguments.
	/// </summary>
	public UICamera.KeyCodeDelegate UICamera_KeyCodeDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_KeyCodeDelegate_Event get = new UICamera_KeyCodeDelegate_Event(func);
                UICamera.KeyCodeDelegate ret = new UICamera.KeyCodeDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_KeyCodeDelegate_Event get = new UICamera_KeyCodeDelegate_Event(func,self);
                UICamera.KeyCodeDelegate ret = new UICamera.KeyCodeDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// Both arguments are ignored, so no key handling happens when there is no func.
			return (param0,param1) => 
			{
			};
		}
	}
	
	bool Check_UICamera_KeyCodeDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.KeyCodeDelegate), L, pos);
    }
	
	void Push_UICamera_KeyCodeDelegate(IntPtr L, UICamera.KeyCodeDelegate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICamera.MoveDelegate taking one argument, following the same flag and self scheme
	/// as the factories above.
	/// </summary>
	public UICamera.MoveDelegate UICamera_MoveDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func != null)
		{
			if (!flag)
			{
				UICamera_MoveDelegate_Event get = new UICamera_MoveDelegate_Event(func);
                UICamera.MoveDelegate ret = new UICamera.MoveDelegate(get.Call);
				get.method = ret.Method;
				return ret;
			}
			else
			{
				UICamera_MoveDelegate_Event get = new UICamera_MoveDelegate_Event(func,self);
                UICamera.MoveDelegate ret = new UICamera.MoveDelegate(get.CallWithSelf);
				get.method = ret.Method;
				return ret;
			}
		}
		else
		{
			// The single argument is discarded and nothing is returned.
			return (param0) => 
			{
			};
		}
	}
	
	bool Check_UICamera_MoveDelegate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICamera.MoveDelegate), L, pos);
    }
	
	void Push_UICamera_MoveDelegate(IntPtr L, UICamera.MoveDelegate o)
	{
		// The last push helper follows the same pattern: the delegate goes to ToLua.Push for state
		// L unchanged.
		LuaInterface.ToLua.Push(L, o);
	}
}
