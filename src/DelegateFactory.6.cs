using UnityEngine;
using System;

public partial class DelegateFactory
{
	partial class DG_Tweening_Core_DOSetter_long_Event : LuaInterface.LuaDelegate
	{
		/// <summary>
		/// This is the partial counterpart of the long setter. The same ordering rule applies here:
		/// table first, then the value.
		/// </summary>
		public void CallWithSelf(System.Int64 param0)
		{
			func.BeginPCall();
			// The owning table goes in before param0, so the script sees (self, value). Swapping
			// the two Push calls would hand the table to the value parameter.
			func.Push((LuaInterface.LuaBaseRef)self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// This wraps a script function as a getter that returns an unsigned 64-bit value. Call invokes
	/// the function alone, and CallWithSelf passes the owning table first.
	/// </summary>
	class DG_Tweening_Core_DOGetter_ulong_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_ulong_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_ulong_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// The function takes no arguments, and exactly one result is read back as UInt64.
		/// </summary>
		public System.UInt64 Call()
		{
			func.BeginPCall();
			func.PCall();
			// The result is read after PCall but before EndPCall, because EndPCall closes the call
			// and the return value must still be on the stack when it is read. Moving this line
			// below EndPCall would read from a finished call.
			System.UInt64 __ret = func.CheckULong();
			func.EndPCall();
			return __ret;
		}

		public System.UInt64 CallWithSelf()
		{
			func.BeginPCall();
			// The owning table is pushed first so the script function gets it as its first
			// argument, as a method defined with a colon expects. Any value arguments must come
			// after it.
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			System.UInt64 __ret = func.CheckULong();
			func.EndPCall();
			return __ret;
		}
	}
	
	/// <summary>
	/// This wraps a script function as a setter taking one unsigned 64-bit value. It returns
	/// nothing to the caller.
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
	
	class DG_Tweening_Core_DOGetter_string_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_string_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_string_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// The returned value must be readable as a string, because CheckString does the
		/// conversion.
		/// </summary>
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
	
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Vector2 Call()
		{
			func.BeginPCall();
			func.PCall();
			// The script must return a value CheckVector2 accepts as a Vector2.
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
	
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Vector3 Call()
		{
			func.BeginPCall();
			func.PCall();
			// The script must return a value CheckVector3 accepts as a Vector3.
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
	
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Vector4 Call()
		{
			func.BeginPCall();
			func.PCall();
			// The script must return a value CheckVector4 accepts as a Vector4.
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
	
	class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Quaternion Call()
		{
			func.BeginPCall();
			func.PCall();
			// The script must return a value CheckQuaternion accepts as a Quaternion.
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
	
	class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Color Call()
		{
			func.BeginPCall();
			func.PCall();
			// The script must return a value CheckColor accepts as a Color.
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
	
	class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.Rect Call()
		{
			func.BeginPCall();
			func.PCall();
			// Rect has no dedicated check helper here, so the result is read as a general object
			// of type Rect and unboxed by the cast. A script result that is not a Rect fails in
			// CheckObject or in the cast.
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
	
	class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Rect param0)
		{
			func.BeginPCall();
			// Rect is passed with PushValue, not Push, because there is no typed Push overload for
			// it in this file. It goes through the general value path.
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
	
	class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public UnityEngine.RectOffset Call()
		{
			func.BeginPCall();
			func.PCall();
			// RectOffset is a reference type, so the cast can yield null if CheckObject accepts a
			// nil result. Callers of this getter should not assume a non-null offset.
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
	
	class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.RectOffset param0)
		{
			func.BeginPCall();
			// RectOffset goes through PushObject, the general path for reference objects. A null
			// offset reaches the script in whatever form PushObject gives it.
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
	/// The camera path event wrappers from here down take no arguments unless noted and discard any
	/// script result.
	/// </summary>
	class CameraPathBezierAnimator_AnimationStartedEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationStartedEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationStartedEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call()
		{
			// The no-argument, no-result form uses the single Call helper, which wraps begin, call
			// and end itself. CallWithSelf cannot use it because it must push the table first.
			func.Call();
		}

		public void CallWithSelf()
		{
			// The table must be passed by hand, so this spells out the begin, push, call and end
			// steps that Call() hides.
			func.BeginPCall();
			func.Push((LuaInterface.LuaBaseRef)self);
			func.PCall();
			func.EndPCall();
		}
	}
	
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
	
	class CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event : LuaInterface.LuaDelegate
	{
		public CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		/// <summary>
		/// The point number is pushed as a plain integer and is the script's only argument, or its
		/// second when the table is present.
		/// </summary>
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
	/// This wraps a script function as an action taking a RenderTexture. The texture is pushed as
	/// an engine object.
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
	
	class System_Action_UnityEngine_Object_Event : LuaInterface.LuaDelegate
	{
		public System_Action_UnityEngine_Object_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_UnityEngine_Object_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(UnityEngine.Object param0)
		{
			func.BeginPCall();
			// The argument is pushed as a UnityEngine.Object, so the script sees the object under
			// its base type.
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
	
	class System_Action_float_Event : LuaInterface.LuaDelegate
	{
		public System_Action_float_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_float_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Single param0)
		{
			func.BeginPCall();
			// The float is widened on the way into the script's number type. The script receives
			// it as a number, not as a separate single type.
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
	
	class System_Action_GameFramework_BundleInfo_Event : LuaInterface.LuaDelegate
	{
		public System_Action_GameFramework_BundleInfo_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_GameFramework_BundleInfo_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(GameFramework.BundleInfo param0)
		{
			func.BeginPCall();
			// BundleInfo goes through PushObject as a general object, not a typed Push overload.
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
	
	class System_Action_int_int_Event : LuaInterface.LuaDelegate
	{
		public System_Action_int_int_Event( LuaInterface.LuaFunction func ) : base(func) { }
		public System_Action_int_int_Event( LuaInterface.LuaFunction func, LuaInterface.LuaTable self ) : base(func, self) {}
		public void Call(System.Int32 param0,System.Int32 param1)
		{
			func.BeginPCall();
			// The two integers are pushed in parameter order, so the script receives param0 before
			// param1. In CallWithSelf they become the second and third arguments.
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
	/// This is the factory shape used to build a delegate from a script function and an optional
	/// owning table. The flag argument selects between variants, which is not shown in the
	/// signature itself.
	/// </summary>
	public delegate Delegate DelegateCreate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag);
}
