/*
 * Turns Lua functions into typed .NET delegates for DOTween getters and setters over Rect and
 * RectOffset, for CameraPathBezierAnimator event handlers, and for several System.Action shapes,
 * and lets the Lua binding layer check and push those delegate types. Each factory method has one
 * of three outcomes: an empty delegate when func is null, a delegate bound to the wrapper's Call
 * when flag is false, or one bound to CallWithSelf when flag is true, so the Lua table self is
 * also handed to the wrapper. The private LuaDelegate subclasses near the end do the calls into
 * Lua. They open a call, push self first when bound, push each argument, run the function, read
 * any result and close the call. The Check_ and Push_ helpers pass straight through to
 * TypeChecker.CheckDelegateType and ToLua.Push.
 */
using System;
using LuaInterface;
using UnityEngine;
using DG;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.Events;
using GameFramework;

#region MyRegion


public partial class DelegateFactory
{
    /// <summary>
    /// Builds a DOTween setter for Rect from a Lua function, with self and flag deciding whether
    /// the wrapper is also given self. Every factory method below has this same three-way shape;
    /// only the delegate type, the wrapper class and the empty fallback differ.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func yields a delegate rather than null, so the caller can invoke the result
        // without a null check; invoking it has no effect.
        if (func == null)
        {
            return delegate (UnityEngine.Rect param0) { };
        }
        else if (!flag)
        {
            // With flag false, self is ignored even if it is non-null. The wrapper is built from
            // func alone, and the delegate targets Call, which receives only the setter's Rect
            // argument.
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event fn = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> cb = new DG.Tweening.Core.DOSetter<UnityEngine.Rect>(fn.Call);
            // Delegate.Method is the MethodInfo of the bound target, here the wrapper's Call.
            // Storing it in the wrapper's method field records which entry point this delegate
            // uses.
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            // With flag true the wrapper holds both func and self, and the delegate targets
            // CallWithSelf instead of Call.
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event fn = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> cb = new DG.Tweening.Core.DOSetter<UnityEngine.Rect>(fn.CallWithSelf);
            // Same bookkeeping as the other branch, but the stored MethodInfo now names
            // CallWithSelf.
            fn.method = cb.Method;
            return cb;
        }
    }

    /// <summary>
    /// Reports whether the Lua value at stack index pos in state L fits DOSetter&lt;Rect&gt;. It
    /// does this by handing that exact closed generic type to TypeChecker.CheckDelegateType.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
    }

    /// <summary>
    /// Pushes an existing DOSetter&lt;Rect&gt; onto the Lua stack of L through ToLua.Push; no new
    /// wrapper is created here.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }


    /// <summary>
    /// Getter counterpart for RectOffset: the returned delegate produces a value instead of taking
    /// one, so its wrapper's Call and CallWithSelf must have a RectOffset return type to bind.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Unlike the setters, the empty case still has to return a value. It returns null, so
            // anything reading this getter gets a null RectOffset rather than a new instance.
            return delegate { return null; };
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event fn = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> cb = new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event fn = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> cb = new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter for RectOffset, with the same null, plain and self branches as the Rect setter above.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Whatever RectOffset is passed in, including null, the empty setter discards it.
            return delegate (UnityEngine.RectOffset param0) { };
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event fn = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> cb = new DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event fn = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> cb = new DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the started event handler, which takes no arguments. The six parameterless
    /// handler factories after it are built in exactly the same way.
    /// </summary>
    public CameraPathBezierAnimator.AnimationStartedEventHandler CameraPathBezierAnimator_AnimationStartedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty delegate takes no arguments, matching the handler's signature, so a nil
            // Lua callback becomes a handler that can be attached and fired with no effect.
            return delegate () { };
        }
        else if (!flag)
        {
            CameraPathBezierAnimator_AnimationStartedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationStartedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationStartedEventHandler cb = new CameraPathBezierAnimator.AnimationStartedEventHandler(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            // When flag is set, the wrapper keeps self alongside func. The delegate is bound to
            // CallWithSelf so the wrapper's self-passing entry point is the one that runs when the
            // event fires.
            CameraPathBezierAnimator_AnimationStartedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationStartedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationStartedEventHandler cb = new CameraPathBezierAnimator.AnimationStartedEventHandler(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationStartedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationStartedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationStartedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationStartedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Paused handler: same construction as the started one; only the delegate and wrapper types
    /// differ.
    /// </summary>
    public CameraPathBezierAnimator.AnimationPausedEventHandler CameraPathBezierAnimator_AnimationPausedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate () { };
        }
        else if (!flag)
        {
            CameraPathBezierAnimator_AnimationPausedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationPausedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationPausedEventHandler cb = new CameraPathBezierAnimator.AnimationPausedEventHandler(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            CameraPathBezierAnimator_AnimationPausedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationPausedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationPausedEventHandler cb = new CameraPathBezierAnimator.AnimationPausedEventHandler(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationPausedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationPausedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationPausedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationPausedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Stopped handler, built the same way; a null func again gives an empty parameterless handler.
    /// </summary>
    public CameraPathBezierAnimator.AnimationStoppedEventHandler CameraPathBezierAnimator_AnimationStoppedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate () { };
        }
        else if (!flag)
        {
            CameraPathBezierAnimator_AnimationStoppedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationStoppedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationStoppedEventHandler cb = new CameraPathBezierAnimator.AnimationStoppedEventHandler(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            CameraPathBezierAnimator_AnimationStoppedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationStoppedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationStoppedEventHandler cb = new CameraPathBezierAnimator.AnimationStoppedEventHandler(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationStoppedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationStoppedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationStoppedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationStoppedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Finished handler; its Check_ and Push_ pair below name exactly this delegate type.
    /// </summary>
    public CameraPathBezierAnimator.AnimationFinishedEventHandler CameraPathBezierAnimator_AnimationFinishedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate () { };
        }
        else if (!flag)
        {
            CameraPathBezierAnimator_AnimationFinishedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationFinishedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationFinishedEventHandler cb = new CameraPathBezierAnimator.AnimationFinishedEventHandler(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            CameraPathBezierAnimator_AnimationFinishedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationFinishedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationFinishedEventHandler cb = new CameraPathBezierAnimator.AnimationFinishedEventHandler(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationFinishedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationFinishedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationFinishedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationFinishedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Looped handler, same three branches.
    /// </summary>
    public CameraPathBezierAnimator.AnimationLoopedEventHandler CameraPathBezierAnimator_AnimationLoopedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate () { };
        }
        else if (!flag)
        {
            CameraPathBezierAnimator_AnimationLoopedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationLoopedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationLoopedEventHandler cb = new CameraPathBezierAnimator.AnimationLoopedEventHandler(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            CameraPathBezierAnimator_AnimationLoopedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationLoopedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationLoopedEventHandler cb = new CameraPathBezierAnimator.AnimationLoopedEventHandler(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationLoopedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationLoopedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationLoopedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationLoopedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Ping-pong handler, same three branches.
    /// </summary>
    public CameraPathBezierAnimator.AnimationPingPongEventHandler CameraPathBezierAnimator_AnimationPingPongEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate () { };
        }
        else if (!flag)
        {
            CameraPathBezierAnimator_AnimationPingPongEventHandler_Event fn = new CameraPathBezierAnimator_AnimationPingPongEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationPingPongEventHandler cb = new CameraPathBezierAnimator.AnimationPingPongEventHandler(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            CameraPathBezierAnimator_AnimationPingPongEventHandler_Event fn = new CameraPathBezierAnimator_AnimationPingPongEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationPingPongEventHandler cb = new CameraPathBezierAnimator.AnimationPingPongEventHandler(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationPingPongEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationPingPongEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationPingPongEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationPingPongEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Point-reached handler without arguments; the next factory is the variant whose delegate
    /// takes an Int32.
    /// </summary>
    public CameraPathBezierAnimator.AnimationPointReachedEventHandler CameraPathBezierAnimator_AnimationPointReachedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate () { };
        }
        else if (!flag)
        {
            CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationPointReachedEventHandler cb = new CameraPathBezierAnimator.AnimationPointReachedEventHandler(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event fn = new CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationPointReachedEventHandler cb = new CameraPathBezierAnimator.AnimationPointReachedEventHandler(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationPointReachedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationPointReachedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationPointReachedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationPointReachedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// The returned delegate takes one Int32. This is the only CameraPathBezierAnimator handler
    /// factory here whose delegate has a parameter.
    /// </summary>
    public CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The Int32 passed to the empty handler is discarded.
            return delegate (Int32 param0) { };
        }
        else if (!flag)
        {
            CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event fn = new CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler cb = new CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event fn = new CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler cb = new CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    /// <summary>
    /// Checks for the Int32-taking handler type specifically, not the parameterless point-reached
    /// handler above.
    /// </summary>
    bool Check_CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Action&lt;RenderTexture&gt;, with the same three branches; the empty delegate drops the
    /// texture it receives.
    /// </summary>
    public System.Action<UnityEngine.RenderTexture> System_Action_UnityEngine_RenderTexture(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate (UnityEngine.RenderTexture param0) { };
        }
        else if (!flag)
        {
            System_Action_UnityEngine_RenderTexture_Event fn = new System_Action_UnityEngine_RenderTexture_Event(func);
            System.Action<UnityEngine.RenderTexture> cb = new System.Action<UnityEngine.RenderTexture>(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            System_Action_UnityEngine_RenderTexture_Event fn = new System_Action_UnityEngine_RenderTexture_Event(func, self);
            System.Action<UnityEngine.RenderTexture> cb = new System.Action<UnityEngine.RenderTexture>(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_System_Action_UnityEngine_RenderTexture(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.RenderTexture>), L, pos);
    }

    void Push_System_Action_UnityEngine_RenderTexture(IntPtr L, System.Action<UnityEngine.RenderTexture> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityEngine.Object here is Unity's object base class, not System.Object.
    /// System.Action&lt;UnityEngine.Object&gt; is therefore a different delegate type from
    /// Action&lt;object&gt;, and the check below asks for this exact type.
    /// </summary>
    public System.Action<UnityEngine.Object> System_Action_UnityEngine_Object(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate (UnityEngine.Object param0) { };
        }
        else if (!flag)
        {
            System_Action_UnityEngine_Object_Event fn = new System_Action_UnityEngine_Object_Event(func);
            System.Action<UnityEngine.Object> cb = new System.Action<UnityEngine.Object>(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            System_Action_UnityEngine_Object_Event fn = new System_Action_UnityEngine_Object_Event(func, self);
            System.Action<UnityEngine.Object> cb = new System.Action<UnityEngine.Object>(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_System_Action_UnityEngine_Object(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object>), L, pos);
    }

    void Push_System_Action_UnityEngine_Object(IntPtr L, System.Action<UnityEngine.Object> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;float&gt;; the empty delegate spells its parameter as System.Single, which is the
    /// same type as float.
    /// </summary>
    public System.Action<float> System_Action_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate (System.Single param0) { };
        }
        else if (!flag)
        {
            System_Action_float_Event fn = new System_Action_float_Event(func);
            System.Action<float> cb = new System.Action<float>(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            System_Action_float_Event fn = new System_Action_float_Event(func, self);
            System.Action<float> cb = new System.Action<float>(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_System_Action_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<float>), L, pos);
    }

    void Push_System_Action_float(IntPtr L, System.Action<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action taking a GameFramework.BundleInfo, with the same three branches.
    /// </summary>
    public System.Action<GameFramework.BundleInfo> System_Action_GameFramework_BundleInfo(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate (GameFramework.BundleInfo param0) { };
        }
        else if (!flag)
        {
            System_Action_GameFramework_BundleInfo_Event fn = new System_Action_GameFramework_BundleInfo_Event(func);
            System.Action<GameFramework.BundleInfo> cb = new System.Action<GameFramework.BundleInfo>(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            System_Action_GameFramework_BundleInfo_Event fn = new System_Action_GameFramework_BundleInfo_Event(func, self);
            System.Action<GameFramework.BundleInfo> cb = new System.Action<GameFramework.BundleInfo>(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    bool Check_System_Action_GameFramework_BundleInfo(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<GameFramework.BundleInfo>), L, pos);
    }

    void Push_System_Action_GameFramework_BundleInfo(IntPtr L, System.Action<GameFramework.BundleInfo> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action with two Int32 parameters; the empty delegate drops both values.
    /// </summary>
    public System.Action<Int32, Int32> System_Action_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            return delegate (Int32 param0, Int32 param1) { };
        }
        else if (!flag)
        {
            System_Action_int_int_Event fn = new System_Action_int_int_Event(func);
            System.Action<Int32, Int32> cb = new System.Action<Int32, Int32>(fn.Call);
            fn.method = cb.Method;
            return cb;
        }
        else
        {
            System_Action_int_int_Event fn = new System_Action_int_int_Event(func, self);
            System.Action<Int32, Int32> cb = new System.Action<Int32, Int32>(fn.CallWithSelf);
            fn.method = cb.Method;
            return cb;
        }
    }

    /// <summary>
    /// Checks against Action&lt;Int32, Int32&gt;, which is a different type from the one-argument
    /// Action&lt;int&gt; wrapped further down.
    /// </summary>
    bool Check_System_Action_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<Int32, Int32>), L, pos);
    }

    void Push_System_Action_int_int(IntPtr L, System.Action<Int32, Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Static map from a delegate Type to a DelegateCreate. It starts empty, and because it is
    /// static, one map is shared by every DelegateFactory instance.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// A single static DelegateFactory instance, created when the class is initialised, through
    /// which static code in this class can reach the instance factory methods above.
    /// </summary>
    private static DelegateFactory factory = new DelegateFactory();
    #region UGUI/data/模块代理申明区域
    /// <summary>
    /// Wraps a Lua function as a parameterless void callback. Call runs func directly, while
    /// CallWithSelf uses the explicit begin, push, call, end sequence so that it can push self as
    /// an argument.
    /// </summary>
    private class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func) { }
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            // No arguments are pushed on this path, so self is not passed even if the wrapper was
            // given one.
            func.Call();
        }

        public void CallWithSelf()
        {
            // The steps must run in this order: BeginPCall opens the call, the pushes supply
            // arguments, PCall runs the function, and EndPCall closes it. Each BeginPCall in these
            // wrappers is paired with exactly one EndPCall.
            func.BeginPCall();
            // Self is pushed before anything else, so a Lua function written as a method receives
            // the table as its self parameter.
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Same shape as System_Action_Event: a parameterless wrapper whose Call uses func.Call() and
    /// whose CallWithSelf pushes only self.
    /// </summary>
    private class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wrapper whose entry points take one Int32 and return the Boolean produced by the Lua
    /// function.
    /// </summary>
    private class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }
        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public Boolean Call(Int32 param0)
        {
            func.BeginPCall();
            // param0 is the only argument pushed; no self is pushed on this path.
            func.Push(param0);
            func.PCall();
            // The result is read with CheckBoolean after PCall has run and before EndPCall closes
            // the call.
            Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public Boolean CallWithSelf(Int32 param0)
        {
            func.BeginPCall();
            // Order matters: self goes first and param0 second, so a method-style Lua function
            // gets param0 as its first explicit parameter.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// One-Int32 void wrapper. Both methods push the Int32 inside a BeginPCall/EndPCall pair and
    /// read no result.
    /// </summary>
    private class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Nothing is read back after PCall, so any values the Lua function returns are not passed
        /// on to the caller.
        /// </summary>
        public void Call(Int32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Int32 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wrapper taking two Int32 values and returning an Int32 computed in Lua.
    /// </summary>
    private class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }
        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// param0 and then param1 are pushed in that order, so Lua sees (param0, param1) here, or
        /// (self, param0, param1) in CallWithSelf.
        /// </summary>
        public Int32 Call(Int32 param0, Int32 param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            // CheckNumber's result is converted with an explicit cast to Int32. When the Lua
            // number is fractional, the cast truncates toward zero; for example, 2.7 gives 2 and
            // -1.5 gives -1.
            Int32 ret = (Int32)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public Int32 CallWithSelf(Int32 param0, Int32 param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            // Same truncating cast as in Call, so a Lua result of 0.9 becomes 0 and -0.9 also
            // becomes 0.
            Int32 ret = (Int32)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// One Int32 in, one Int32 out, with the same push, call, read and close sequence as the
    /// two-argument wrapper above.
    /// </summary>
    private class System_Func_int_int_Event : LuaDelegate
    {
        public System_Func_int_int_Event(LuaFunction func) : base(func) { }
        public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public Int32 Call(Int32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The result is read and cast before EndPCall, as in every value-returning wrapper
            // here; a fractional result is truncated the same way.
            Int32 ret = (Int32)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public Int32 CallWithSelf(Int32 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            // With self bound, Lua receives (self, param0), and the returned number is cast to
            // Int32 exactly as in Call.
            Int32 ret = (Int32)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    private partial class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        /// <summary>
        /// This part has only the constructor without self. The self constructor and the call
        /// methods are in the other part of this partial class, in DelegateFactory.Events.cs.
        /// </summary>
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
    }
    #endregion
}

#endregion
