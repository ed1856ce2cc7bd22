/*
 * Turns Lua functions into typed NGUI and System delegates, and checks or pushes such delegates on
 * a Lua stack. Each factory method takes a LuaFunction, an optional LuaTable and a flag. A null
 * function yields a delegate that does nothing and returns its type's default. Otherwise a
 * per-type Event wrapper is built around the function, plus the table when the flag is set, and
 * the delegate is bound to that wrapper's Call or CallWithSelf. The bound delegate's MethodInfo is
 * written back into the wrapper's method field before return, while the Check_ and Push_ methods
 * pass a delegate type or value straight to TypeChecker and ToLua for a given state and stack
 * slot.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public partial class DelegateFactory
{
	/// <summary>
	/// Wraps func as a touch-count delegate. When func is null, self and flag are never read, and
	/// when flag is false, self is not passed on. Each call creates a new wrapper, so two calls
	/// with the same func give delegates whose targets differ. They compare unequal, and removing
	/// one from an event with -= leaves the other in place.
	/// </summary>
	public UICamera.GetTouchCountCallback UICamera_GetTouchCountCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// A null func yields a delegate that returns 0 on every call, so a caller can invoke the
		// result without its own null check.
		if (func == null)
		{
			return () => 0;
		}
		if (!flag)
		{
			// The wrapper has to exist first, because the delegate is bound to this instance's
			// Call and the wrapper becomes the delegate's Target.
			DelegateFactory.UICamera_GetTouchCountCallback_Event uicamera_GetTouchCountCallback_Event = new DelegateFactory.UICamera_GetTouchCountCallback_Event(func);
			UICamera.GetTouchCountCallback getTouchCountCallback = new UICamera.GetTouchCountCallback(uicamera_GetTouchCountCallback_Event.Call);
			// Delegate.Method can only be read once the delegate is built, so this assignment has
			// to follow construction. Afterwards the wrapper holds the MethodInfo of its own Call.
			uicamera_GetTouchCountCallback_Event.method = getTouchCountCallback.Method;
			return getTouchCountCallback;
		}
		// When flag is true, the table is stored in the wrapper as well, and the delegate is bound
		// to CallWithSelf instead of Call.
		DelegateFactory.UICamera_GetTouchCountCallback_Event uicamera_GetTouchCountCallback_Event2 = new DelegateFactory.UICamera_GetTouchCountCallback_Event(func, self);
		UICamera.GetTouchCountCallback getTouchCountCallback2 = new UICamera.GetTouchCountCallback(uicamera_GetTouchCountCallback_Event2.CallWithSelf);
		uicamera_GetTouchCountCallback_Event2.method = getTouchCountCallback2.Method;
		return getTouchCountCallback2;
	}

	/// <summary>
	/// Returns TypeChecker.CheckDelegateType's verdict unchanged for slot pos of state L, tested
	/// against GetTouchCountCallback; this method adds no logic of its own.
	/// </summary>
	private bool Check_UICamera_GetTouchCountCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UICamera.GetTouchCountCallback), L, pos);
	}

	/// <summary>
	/// Hands o to ToLua.Push for state L unchanged; any special handling of a null o happens inside
	/// that call, not here.
	/// </summary>
	private void Push_UICamera_GetTouchCountCallback(IntPtr L, UICamera.GetTouchCountCallback o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a delegate that maps an int to a touch result. The branching matches the touch-count
	/// factory: null func, then an unbound Call, then a CallWithSelf bound to self.
	/// </summary>
	public UICamera.GetTouchCallback UICamera_GetTouchCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// For a null func, the result ignores its int and returns null; calling it with 0 or with
		// 5 gives null either way.
		if (func == null)
		{
			return delegate(int param0)
			{
				return null;
			};
		}
		if (!flag)
		{
			// Only func goes into this wrapper, so the Lua side is reached without the table.
			DelegateFactory.UICamera_GetTouchCallback_Event uicamera_GetTouchCallback_Event = new DelegateFactory.UICamera_GetTouchCallback_Event(func);
			UICamera.GetTouchCallback getTouchCallback = new UICamera.GetTouchCallback(uicamera_GetTouchCallback_Event.Call);
			// The MethodInfo recorded here is that of the wrapper's Call, because that is the
			// method the delegate was just bound to.
			uicamera_GetTouchCallback_Event.method = getTouchCallback.Method;
			return getTouchCallback;
		}
		DelegateFactory.UICamera_GetTouchCallback_Event uicamera_GetTouchCallback_Event2 = new DelegateFactory.UICamera_GetTouchCallback_Event(func, self);
		UICamera.GetTouchCallback getTouchCallback2 = new UICamera.GetTouchCallback(uicamera_GetTouchCallback_Event2.CallWithSelf);
		// The same recording step on the self-bound path stores CallWithSelf's MethodInfo instead.
		uicamera_GetTouchCallback_Event2.method = getTouchCallback2.Method;
		return getTouchCallback2;
	}

	/// <summary>
	/// Asks TypeChecker about GetTouchCallback at position pos and returns its answer as is.
	/// </summary>
	private bool Check_UICamera_GetTouchCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UICamera.GetTouchCallback), L, pos);
	}

	private void Push_UICamera_GetTouchCallback(IntPtr L, UICamera.GetTouchCallback o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a Localization.LoadFunction that takes a string, either from func alone or from func
	/// plus self.
	/// </summary>
	public Localization.LoadFunction Localization_LoadFunction(LuaFunction func, LuaTable self, bool flag)
	{
		// A null func gives a delegate that returns null for every string argument, including an
		// empty one.
		if (func == null)
		{
			return (string param0) => null;
		}
		if (!flag)
		{
			DelegateFactory.Localization_LoadFunction_Event localization_LoadFunction_Event = new DelegateFactory.Localization_LoadFunction_Event(func);
			Localization.LoadFunction loadFunction = new Localization.LoadFunction(localization_LoadFunction_Event.Call);
			// The recorded MethodInfo belongs to the Call that loadFunction targets, and it is set
			// before the delegate leaves this method.
			localization_LoadFunction_Event.method = loadFunction.Method;
			return loadFunction;
		}
		DelegateFactory.Localization_LoadFunction_Event localization_LoadFunction_Event2 = new DelegateFactory.Localization_LoadFunction_Event(func, self);
		Localization.LoadFunction loadFunction2 = new Localization.LoadFunction(localization_LoadFunction_Event2.CallWithSelf);
		localization_LoadFunction_Event2.method = loadFunction2.Method;
		return loadFunction2;
	}

	/// <summary>
	/// Forwards the type check for Localization.LoadFunction at slot pos to TypeChecker.
	/// </summary>
	private bool Check_Localization_LoadFunction(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Localization.LoadFunction), L, pos);
	}

	private void Push_Localization_LoadFunction(IntPtr L, Localization.LoadFunction o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless Localization.OnLocalizeNotification. Since the delegate type returns
	/// nothing, the null case only needs an empty body.
	/// </summary>
	public Localization.OnLocalizeNotification Localization_OnLocalizeNotification(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The empty anonymous method can be invoked any number of times with no effect.
			return delegate()
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.Localization_OnLocalizeNotification_Event localization_OnLocalizeNotification_Event = new DelegateFactory.Localization_OnLocalizeNotification_Event(func);
			Localization.OnLocalizeNotification onLocalizeNotification = new Localization.OnLocalizeNotification(localization_OnLocalizeNotification_Event.Call);
			localization_OnLocalizeNotification_Event.method = onLocalizeNotification.Method;
			return onLocalizeNotification;
		}
		// Passing self makes CallWithSelf, not Call, the method this notification runs.
		DelegateFactory.Localization_OnLocalizeNotification_Event localization_OnLocalizeNotification_Event2 = new DelegateFactory.Localization_OnLocalizeNotification_Event(func, self);
		Localization.OnLocalizeNotification onLocalizeNotification2 = new Localization.OnLocalizeNotification(localization_OnLocalizeNotification_Event2.CallWithSelf);
		localization_OnLocalizeNotification_Event2.method = onLocalizeNotification2.Method;
		return onLocalizeNotification2;
	}

	/// <summary>
	/// Returns TypeChecker's answer for OnLocalizeNotification at slot pos unchanged.
	/// </summary>
	private bool Check_Localization_OnLocalizeNotification(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Localization.OnLocalizeNotification), L, pos);
	}

	private void Push_Localization_OnLocalizeNotification(IntPtr L, Localization.OnLocalizeNotification o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UIRect.OnAnchorFinishCallBack, following the same three-way branching
	/// on func and flag as the other factories.
	/// </summary>
	public UIRect.OnAnchorFinishCallBack UIRect_OnAnchorFinishCallBack(LuaFunction func, LuaTable self, bool flag)
	{
		// With no Lua function, the callback runs an empty body and returns immediately.
		if (func == null)
		{
			return delegate()
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIRect_OnAnchorFinishCallBack_Event uirect_OnAnchorFinishCallBack_Event = new DelegateFactory.UIRect_OnAnchorFinishCallBack_Event(func);
			UIRect.OnAnchorFinishCallBack onAnchorFinishCallBack = new UIRect.OnAnchorFinishCallBack(uirect_OnAnchorFinishCallBack_Event.Call);
			uirect_OnAnchorFinishCallBack_Event.method = onAnchorFinishCallBack.Method;
			return onAnchorFinishCallBack;
		}
		DelegateFactory.UIRect_OnAnchorFinishCallBack_Event uirect_OnAnchorFinishCallBack_Event2 = new DelegateFactory.UIRect_OnAnchorFinishCallBack_Event(func, self);
		UIRect.OnAnchorFinishCallBack onAnchorFinishCallBack2 = new UIRect.OnAnchorFinishCallBack(uirect_OnAnchorFinishCallBack_Event2.CallWithSelf);
		// The wrapper stores the MethodInfo of CallWithSelf, because that is the delegate's bound
		// method on this path.
		uirect_OnAnchorFinishCallBack_Event2.method = onAnchorFinishCallBack2.Method;
		return onAnchorFinishCallBack2;
	}

	/// <summary>
	/// Delegates the OnAnchorFinishCallBack type test to TypeChecker for stack slot pos.
	/// </summary>
	private bool Check_UIRect_OnAnchorFinishCallBack(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIRect.OnAnchorFinishCallBack), L, pos);
	}

	private void Push_UIRect_OnAnchorFinishCallBack(IntPtr L, UIRect.OnAnchorFinishCallBack o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UIWidget.OnDimensionsChanged from func, or from func and self when
	/// flag is set.
	/// </summary>
	public UIWidget.OnDimensionsChanged UIWidget_OnDimensionsChanged(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// For a null func, a do-nothing delegate is returned, so invoking it has no effect.
			return delegate()
			{
			};
		}
		if (!flag)
		{
			// Builds the wrapper around func only; self is dropped on this path even when it is
			// not null.
			DelegateFactory.UIWidget_OnDimensionsChanged_Event uiwidget_OnDimensionsChanged_Event = new DelegateFactory.UIWidget_OnDimensionsChanged_Event(func);
			UIWidget.OnDimensionsChanged onDimensionsChanged = new UIWidget.OnDimensionsChanged(uiwidget_OnDimensionsChanged_Event.Call);
			uiwidget_OnDimensionsChanged_Event.method = onDimensionsChanged.Method;
			return onDimensionsChanged;
		}
		DelegateFactory.UIWidget_OnDimensionsChanged_Event uiwidget_OnDimensionsChanged_Event2 = new DelegateFactory.UIWidget_OnDimensionsChanged_Event(func, self);
		UIWidget.OnDimensionsChanged onDimensionsChanged2 = new UIWidget.OnDimensionsChanged(uiwidget_OnDimensionsChanged_Event2.CallWithSelf);
		uiwidget_OnDimensionsChanged_Event2.method = onDimensionsChanged2.Method;
		return onDimensionsChanged2;
	}

	/// <summary>
	/// Checks slot pos against UIWidget.OnDimensionsChanged through TypeChecker.
	/// </summary>
	private bool Check_UIWidget_OnDimensionsChanged(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIWidget.OnDimensionsChanged), L, pos);
	}

	private void Push_UIWidget_OnDimensionsChanged(IntPtr L, UIWidget.OnDimensionsChanged o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a five-argument UIWidget.OnPostFillCallback that receives a widget, an int and three
	/// lists of Vector3, Vector2 and Color.
	/// </summary>
	public UIWidget.OnPostFillCallback UIWidget_OnPostFillCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The null-func delegate ignores all five arguments and never touches the three lists,
			// so their contents stay exactly as the caller passed them.
			return delegate(UIWidget param0, int param1, List<Vector3> param2, List<Vector2> param3, List<Color> param4)
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIWidget_OnPostFillCallback_Event uiwidget_OnPostFillCallback_Event = new DelegateFactory.UIWidget_OnPostFillCallback_Event(func);
			// The delegate binds to the wrapper's Call, so all five arguments go to that method.
			UIWidget.OnPostFillCallback onPostFillCallback = new UIWidget.OnPostFillCallback(uiwidget_OnPostFillCallback_Event.Call);
			uiwidget_OnPostFillCallback_Event.method = onPostFillCallback.Method;
			return onPostFillCallback;
		}
		DelegateFactory.UIWidget_OnPostFillCallback_Event uiwidget_OnPostFillCallback_Event2 = new DelegateFactory.UIWidget_OnPostFillCallback_Event(func, self);
		UIWidget.OnPostFillCallback onPostFillCallback2 = new UIWidget.OnPostFillCallback(uiwidget_OnPostFillCallback_Event2.CallWithSelf);
		uiwidget_OnPostFillCallback_Event2.method = onPostFillCallback2.Method;
		return onPostFillCallback2;
	}

	/// <summary>
	/// Returns TypeChecker's result for OnPostFillCallback at position pos.
	/// </summary>
	private bool Check_UIWidget_OnPostFillCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIWidget.OnPostFillCallback), L, pos);
	}

	/// <summary>
	/// Passes the post-fill delegate to ToLua.Push for state L unchanged.
	/// </summary>
	private void Push_UIWidget_OnPostFillCallback(IntPtr L, UIWidget.OnPostFillCallback o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UIDrawCall.OnRenderCallback that takes a Material.
	/// </summary>
	public UIDrawCall.OnRenderCallback UIDrawCall_OnRenderCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// With no func, the Material argument is accepted and ignored, so nothing happens on
			// render.
			return delegate(Material param0)
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIDrawCall_OnRenderCallback_Event uidrawCall_OnRenderCallback_Event = new DelegateFactory.UIDrawCall_OnRenderCallback_Event(func);
			UIDrawCall.OnRenderCallback onRenderCallback = new UIDrawCall.OnRenderCallback(uidrawCall_OnRenderCallback_Event.Call);
			uidrawCall_OnRenderCallback_Event.method = onRenderCallback.Method;
			return onRenderCallback;
		}
		// When flag is true, self travels with func into the wrapper, and CallWithSelf becomes the
		// delegate's method.
		DelegateFactory.UIDrawCall_OnRenderCallback_Event uidrawCall_OnRenderCallback_Event2 = new DelegateFactory.UIDrawCall_OnRenderCallback_Event(func, self);
		UIDrawCall.OnRenderCallback onRenderCallback2 = new UIDrawCall.OnRenderCallback(uidrawCall_OnRenderCallback_Event2.CallWithSelf);
		uidrawCall_OnRenderCallback_Event2.method = onRenderCallback2.Method;
		return onRenderCallback2;
	}

	/// <summary>
	/// Asks TypeChecker whether slot pos holds something usable as UIDrawCall.OnRenderCallback.
	/// </summary>
	private bool Check_UIDrawCall_OnRenderCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIDrawCall.OnRenderCallback), L, pos);
	}

	private void Push_UIDrawCall_OnRenderCallback(IntPtr L, UIDrawCall.OnRenderCallback o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UIWidget.HitCheck predicate over a Vector3.
	/// </summary>
	public UIWidget.HitCheck UIWidget_HitCheck(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// For a null func, every point is reported as a miss; for example, Vector3.zero and
			// any other vector both give false.
			return (Vector3 param0) => false;
		}
		if (!flag)
		{
			// The wrapper is made first so the predicate can be bound to its Call.
			DelegateFactory.UIWidget_HitCheck_Event uiwidget_HitCheck_Event = new DelegateFactory.UIWidget_HitCheck_Event(func);
			UIWidget.HitCheck hitCheck = new UIWidget.HitCheck(uiwidget_HitCheck_Event.Call);
			uiwidget_HitCheck_Event.method = hitCheck.Method;
			return hitCheck;
		}
		DelegateFactory.UIWidget_HitCheck_Event uiwidget_HitCheck_Event2 = new DelegateFactory.UIWidget_HitCheck_Event(func, self);
		UIWidget.HitCheck hitCheck2 = new UIWidget.HitCheck(uiwidget_HitCheck_Event2.CallWithSelf);
		// On this path, the stored MethodInfo is that of CallWithSelf.
		uiwidget_HitCheck_Event2.method = hitCheck2.Method;
		return hitCheck2;
	}

	/// <summary>
	/// Forwards the HitCheck type test for slot pos to TypeChecker.
	/// </summary>
	private bool Check_UIWidget_HitCheck(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIWidget.HitCheck), L, pos);
	}

	private void Push_UIWidget_HitCheck(IntPtr L, UIWidget.HitCheck o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UILabel.ModifierFunc, a delegate from string to string.
	/// </summary>
	public UILabel.ModifierFunc UILabel_ModifierFunc(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null func produces a modifier that returns null for every input string, not the
			// input unchanged.
			return (string param0) => null;
		}
		if (!flag)
		{
			DelegateFactory.UILabel_ModifierFunc_Event uilabel_ModifierFunc_Event = new DelegateFactory.UILabel_ModifierFunc_Event(func);
			UILabel.ModifierFunc modifierFunc = new UILabel.ModifierFunc(uilabel_ModifierFunc_Event.Call);
			uilabel_ModifierFunc_Event.method = modifierFunc.Method;
			return modifierFunc;
		}
		// This path hands self to the wrapper together with func and then binds CallWithSelf.
		DelegateFactory.UILabel_ModifierFunc_Event uilabel_ModifierFunc_Event2 = new DelegateFactory.UILabel_ModifierFunc_Event(func, self);
		UILabel.ModifierFunc modifierFunc2 = new UILabel.ModifierFunc(uilabel_ModifierFunc_Event2.CallWithSelf);
		uilabel_ModifierFunc_Event2.method = modifierFunc2.Method;
		return modifierFunc2;
	}

	/// <summary>
	/// Returns the TypeChecker verdict for UILabel.ModifierFunc at pos.
	/// </summary>
	private bool Check_UILabel_ModifierFunc(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UILabel.ModifierFunc), L, pos);
	}

	private void Push_UILabel_ModifierFunc(IntPtr L, UILabel.ModifierFunc o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UIToggle.Validate predicate over a bool.
	/// </summary>
	public UIToggle.Validate UIToggle_Validate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// When func is null, the result is false for both inputs, true and false.
			return (bool param0) => false;
		}
		if (!flag)
		{
			DelegateFactory.UIToggle_Validate_Event uitoggle_Validate_Event = new DelegateFactory.UIToggle_Validate_Event(func);
			UIToggle.Validate validate = new UIToggle.Validate(uitoggle_Validate_Event.Call);
			// The delegate's MethodInfo, that of Call on this path, is copied into the wrapper
			// before return.
			uitoggle_Validate_Event.method = validate.Method;
			return validate;
		}
		DelegateFactory.UIToggle_Validate_Event uitoggle_Validate_Event2 = new DelegateFactory.UIToggle_Validate_Event(func, self);
		UIToggle.Validate validate2 = new UIToggle.Validate(uitoggle_Validate_Event2.CallWithSelf);
		uitoggle_Validate_Event2.method = validate2.Method;
		return validate2;
	}

	/// <summary>
	/// Checks stack slot pos against UIToggle.Validate through TypeChecker.
	/// </summary>
	private bool Check_UIToggle_Validate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIToggle.Validate), L, pos);
	}

	private void Push_UIToggle_Validate(IntPtr L, UIToggle.Validate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UIProgressBar.OnDragFinished callback from func, or from func bound
	/// with self.
	/// </summary>
	public UIProgressBar.OnDragFinished UIProgressBar_OnDragFinished(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null func gives an empty callback, so ending a drag triggers nothing on the Lua
			// side.
			return delegate()
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIProgressBar_OnDragFinished_Event uiprogressBar_OnDragFinished_Event = new DelegateFactory.UIProgressBar_OnDragFinished_Event(func);
			UIProgressBar.OnDragFinished onDragFinished = new UIProgressBar.OnDragFinished(uiprogressBar_OnDragFinished_Event.Call);
			uiprogressBar_OnDragFinished_Event.method = onDragFinished.Method;
			return onDragFinished;
		}
		// When flag is true, the table is stored with the function in this wrapper.
		DelegateFactory.UIProgressBar_OnDragFinished_Event uiprogressBar_OnDragFinished_Event2 = new DelegateFactory.UIProgressBar_OnDragFinished_Event(func, self);
		UIProgressBar.OnDragFinished onDragFinished2 = new UIProgressBar.OnDragFinished(uiprogressBar_OnDragFinished_Event2.CallWithSelf);
		uiprogressBar_OnDragFinished_Event2.method = onDragFinished2.Method;
		return onDragFinished2;
	}

	/// <summary>
	/// Delegates the OnDragFinished type test at pos to TypeChecker.
	/// </summary>
	private bool Check_UIProgressBar_OnDragFinished(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIProgressBar.OnDragFinished), L, pos);
	}

	private void Push_UIProgressBar_OnDragFinished(IntPtr L, UIProgressBar.OnDragFinished o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UIGrid.OnReposition callback, using the same branching on func and
	/// flag as above.
	/// </summary>
	public UIGrid.OnReposition UIGrid_OnReposition(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Without func, the result is an empty body that is safe to invoke repeatedly.
			return delegate()
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIGrid_OnReposition_Event uigrid_OnReposition_Event = new DelegateFactory.UIGrid_OnReposition_Event(func);
			UIGrid.OnReposition onReposition = new UIGrid.OnReposition(uigrid_OnReposition_Event.Call);
			uigrid_OnReposition_Event.method = onReposition.Method;
			return onReposition;
		}
		// On the self-bound path, the delegate targets CallWithSelf on a wrapper that holds both
		// func and self.
		DelegateFactory.UIGrid_OnReposition_Event uigrid_OnReposition_Event2 = new DelegateFactory.UIGrid_OnReposition_Event(func, self);
		UIGrid.OnReposition onReposition2 = new UIGrid.OnReposition(uigrid_OnReposition_Event2.CallWithSelf);
		uigrid_OnReposition_Event2.method = onReposition2.Method;
		return onReposition2;
	}

	/// <summary>
	/// Returns TypeChecker's answer for UIGrid.OnReposition at slot pos.
	/// </summary>
	private bool Check_UIGrid_OnReposition(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIGrid.OnReposition), L, pos);
	}

	private void Push_UIGrid_OnReposition(IntPtr L, UIGrid.OnReposition o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a Comparison&lt;Transform&gt; for sorting Transforms through Lua, either with or
	/// without self.
	/// </summary>
	public Comparison<Transform> System_Comparison_UnityEngine_Transform(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null func yields a comparer that returns 0 for every pair, so every pair of
			// Transforms counts as equal. List<T>.Sort is not stable, so it promises no particular
			// order for them.
			return (Transform param0, Transform param1) => 0;
		}
		if (!flag)
		{
			DelegateFactory.System_Comparison_UnityEngine_Transform_Event system_Comparison_UnityEngine_Transform_Event = new DelegateFactory.System_Comparison_UnityEngine_Transform_Event(func);
			// The comparer is bound to the wrapper's Call, so each comparison goes through that
			// method with both Transforms.
			Comparison<Transform> comparison = new Comparison<Transform>(system_Comparison_UnityEngine_Transform_Event.Call);
			system_Comparison_UnityEngine_Transform_Event.method = comparison.Method;
			return comparison;
		}
		DelegateFactory.System_Comparison_UnityEngine_Transform_Event system_Comparison_UnityEngine_Transform_Event2 = new DelegateFactory.System_Comparison_UnityEngine_Transform_Event(func, self);
		Comparison<Transform> comparison2 = new Comparison<Transform>(system_Comparison_UnityEngine_Transform_Event2.CallWithSelf);
		system_Comparison_UnityEngine_Transform_Event2.method = comparison2.Method;
		return comparison2;
	}

	/// <summary>
	/// Checks slot pos against the closed generic type Comparison&lt;Transform&gt;, not an open
	/// Comparison&lt;&gt;.
	/// </summary>
	private bool Check_System_Comparison_UnityEngine_Transform(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Comparison<Transform>), L, pos);
	}

	private void Push_System_Comparison_UnityEngine_Transform(IntPtr L, Comparison<Transform> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UIInput.OnValidate delegate taking a string, an int and a char, and returning a
	/// char.
	/// </summary>
	public UIInput.OnValidate UIInput_OnValidate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// For a null func, every call returns the char '\0'; for example, ("ab", 2, 'c') gives
			// '\0', not 'c'.
			return (string param0, int param1, char param2) => '\0';
		}
		if (!flag)
		{
			DelegateFactory.UIInput_OnValidate_Event uiinput_OnValidate_Event = new DelegateFactory.UIInput_OnValidate_Event(func);
			UIInput.OnValidate onValidate = new UIInput.OnValidate(uiinput_OnValidate_Event.Call);
			uiinput_OnValidate_Event.method = onValidate.Method;
			return onValidate;
		}
		// When flag is set, self is carried into the wrapper so CallWithSelf can use it.
		DelegateFactory.UIInput_OnValidate_Event uiinput_OnValidate_Event2 = new DelegateFactory.UIInput_OnValidate_Event(func, self);
		UIInput.OnValidate onValidate2 = new UIInput.OnValidate(uiinput_OnValidate_Event2.CallWithSelf);
		uiinput_OnValidate_Event2.method = onValidate2.Method;
		return onValidate2;
	}

	/// <summary>
	/// Forwards the UIInput.OnValidate type check for slot pos to TypeChecker.
	/// </summary>
	private bool Check_UIInput_OnValidate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIInput.OnValidate), L, pos);
	}

	private void Push_UIInput_OnValidate(IntPtr L, UIInput.OnValidate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UIScrollView.OnDragNotification from func, with or without self.
	/// </summary>
	public UIScrollView.OnDragNotification UIScrollView_OnDragNotification(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// With a null func, an empty delegate comes back, so notifications are received and
			// dropped.
			return delegate()
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIScrollView_OnDragNotification_Event uiscrollView_OnDragNotification_Event = new DelegateFactory.UIScrollView_OnDragNotification_Event(func);
			UIScrollView.OnDragNotification onDragNotification = new UIScrollView.OnDragNotification(uiscrollView_OnDragNotification_Event.Call);
			uiscrollView_OnDragNotification_Event.method = onDragNotification.Method;
			return onDragNotification;
		}
		// Both func and self go into this wrapper, which the delegate then targets through
		// CallWithSelf.
		DelegateFactory.UIScrollView_OnDragNotification_Event uiscrollView_OnDragNotification_Event2 = new DelegateFactory.UIScrollView_OnDragNotification_Event(func, self);
		UIScrollView.OnDragNotification onDragNotification2 = new UIScrollView.OnDragNotification(uiscrollView_OnDragNotification_Event2.CallWithSelf);
		uiscrollView_OnDragNotification_Event2.method = onDragNotification2.Method;
		return onDragNotification2;
	}

	/// <summary>
	/// Returns the TypeChecker result for UIScrollView.OnDragNotification at pos.
	/// </summary>
	private bool Check_UIScrollView_OnDragNotification(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIScrollView.OnDragNotification), L, pos);
	}

	private void Push_UIScrollView_OnDragNotification(IntPtr L, UIScrollView.OnDragNotification o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UITable.OnReposition. Although this delegate type shares a name with
	/// UIGrid's, it is a separate type and needs its own factory and wrapper class.
	/// </summary>
	public UITable.OnReposition UITable_OnReposition(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null func maps to an empty callback here as well.
			return delegate()
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UITable_OnReposition_Event uitable_OnReposition_Event = new DelegateFactory.UITable_OnReposition_Event(func);
			UITable.OnReposition onReposition = new UITable.OnReposition(uitable_OnReposition_Event.Call);
			uitable_OnReposition_Event.method = onReposition.Method;
			return onReposition;
		}
		// On the self-bound path, this wrapper receives self, and the delegate uses CallWithSelf.
		DelegateFactory.UITable_OnReposition_Event uitable_OnReposition_Event2 = new DelegateFactory.UITable_OnReposition_Event(func, self);
		UITable.OnReposition onReposition2 = new UITable.OnReposition(uitable_OnReposition_Event2.CallWithSelf);
		uitable_OnReposition_Event2.method = onReposition2.Method;
		return onReposition2;
	}

	/// <summary>
	/// Checks slot pos against UITable.OnReposition specifically, so a UIGrid.OnReposition type is
	/// not what is tested here.
	/// </summary>
	private bool Check_UITable_OnReposition(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UITable.OnReposition), L, pos);
	}

	private void Push_UITable_OnReposition(IntPtr L, UITable.OnReposition o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UIDrawCall.OnCreateDrawCall that receives a draw call, its MeshFilter and its
	/// MeshRenderer.
	/// </summary>
	public UIDrawCall.OnCreateDrawCall UIDrawCall_OnCreateDrawCall(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// When func is null, all three arguments are ignored and nothing happens.
			return delegate(UIDrawCall param0, MeshFilter param1, MeshRenderer param2)
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIDrawCall_OnCreateDrawCall_Event uidrawCall_OnCreateDrawCall_Event = new DelegateFactory.UIDrawCall_OnCreateDrawCall_Event(func);
			// The delegate binds to Call on the func-only wrapper; self is not used here.
			UIDrawCall.OnCreateDrawCall onCreateDrawCall = new UIDrawCall.OnCreateDrawCall(uidrawCall_OnCreateDrawCall_Event.Call);
			uidrawCall_OnCreateDrawCall_Event.method = onCreateDrawCall.Method;
			return onCreateDrawCall;
		}
		DelegateFactory.UIDrawCall_OnCreateDrawCall_Event uidrawCall_OnCreateDrawCall_Event2 = new DelegateFactory.UIDrawCall_OnCreateDrawCall_Event(func, self);
		UIDrawCall.OnCreateDrawCall onCreateDrawCall2 = new UIDrawCall.OnCreateDrawCall(uidrawCall_OnCreateDrawCall_Event2.CallWithSelf);
		uidrawCall_OnCreateDrawCall_Event2.method = onCreateDrawCall2.Method;
		return onCreateDrawCall2;
	}

	/// <summary>
	/// Asks TypeChecker whether slot pos fits UIDrawCall.OnCreateDrawCall.
	/// </summary>
	private bool Check_UIDrawCall_OnCreateDrawCall(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIDrawCall.OnCreateDrawCall), L, pos);
	}

	private void Push_UIDrawCall_OnCreateDrawCall(IntPtr L, UIDrawCall.OnCreateDrawCall o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless UIPanel.OnGeometryUpdated from func, or from func with self.
	/// </summary>
	public UIPanel.OnGeometryUpdated UIPanel_OnGeometryUpdated(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null func gives an empty body, so geometry updates call it with no effect.
			return delegate()
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIPanel_OnGeometryUpdated_Event uipanel_OnGeometryUpdated_Event = new DelegateFactory.UIPanel_OnGeometryUpdated_Event(func);
			UIPanel.OnGeometryUpdated onGeometryUpdated = new UIPanel.OnGeometryUpdated(uipanel_OnGeometryUpdated_Event.Call);
			uipanel_OnGeometryUpdated_Event.method = onGeometryUpdated.Method;
			return onGeometryUpdated;
		}
		// When flag is true, the wrapper keeps self beside func for CallWithSelf.
		DelegateFactory.UIPanel_OnGeometryUpdated_Event uipanel_OnGeometryUpdated_Event2 = new DelegateFactory.UIPanel_OnGeometryUpdated_Event(func, self);
		UIPanel.OnGeometryUpdated onGeometryUpdated2 = new UIPanel.OnGeometryUpdated(uipanel_OnGeometryUpdated_Event2.CallWithSelf);
		uipanel_OnGeometryUpdated_Event2.method = onGeometryUpdated2.Method;
		return onGeometryUpdated2;
	}

	/// <summary>
	/// Returns TypeChecker's verdict for OnGeometryUpdated at slot pos.
	/// </summary>
	private bool Check_UIPanel_OnGeometryUpdated(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIPanel.OnGeometryUpdated), L, pos);
	}

	private void Push_UIPanel_OnGeometryUpdated(IntPtr L, UIPanel.OnGeometryUpdated o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UIPanel.OnClippingMoved that receives the panel whose clipping moved.
	/// </summary>
	public UIPanel.OnClippingMoved UIPanel_OnClippingMoved(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// For a null func, the UIPanel argument is accepted and ignored.
			return delegate(UIPanel param0)
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.UIPanel_OnClippingMoved_Event uipanel_OnClippingMoved_Event = new DelegateFactory.UIPanel_OnClippingMoved_Event(func);
			// The delegate targets Call on this wrapper, and the next line records that
			// MethodInfo.
			UIPanel.OnClippingMoved onClippingMoved = new UIPanel.OnClippingMoved(uipanel_OnClippingMoved_Event.Call);
			uipanel_OnClippingMoved_Event.method = onClippingMoved.Method;
			return onClippingMoved;
		}
		DelegateFactory.UIPanel_OnClippingMoved_Event uipanel_OnClippingMoved_Event2 = new DelegateFactory.UIPanel_OnClippingMoved_Event(func, self);
		UIPanel.OnClippingMoved onClippingMoved2 = new UIPanel.OnClippingMoved(uipanel_OnClippingMoved_Event2.CallWithSelf);
		uipanel_OnClippingMoved_Event2.method = onClippingMoved2.Method;
		return onClippingMoved2;
	}

	/// <summary>
	/// Forwards the OnClippingMoved type test for slot pos to TypeChecker.
	/// </summary>
	private bool Check_UIPanel_OnClippingMoved(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIPanel.OnClippingMoved), L, pos);
	}

	private void Push_UIPanel_OnClippingMoved(IntPtr L, UIPanel.OnClippingMoved o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UIPanel.OnCreateMaterial that maps a widget and a Material to a Material.
	/// </summary>
	public UIPanel.OnCreateMaterial UIPanel_OnCreateMaterial(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null func returns null for every widget and material pair, including non-null
			// inputs, so the incoming Material is not passed through.
			return (UIWidget param0, Material param1) => null;
		}
		if (!flag)
		{
			DelegateFactory.UIPanel_OnCreateMaterial_Event uipanel_OnCreateMaterial_Event = new DelegateFactory.UIPanel_OnCreateMaterial_Event(func);
			UIPanel.OnCreateMaterial onCreateMaterial = new UIPanel.OnCreateMaterial(uipanel_OnCreateMaterial_Event.Call);
			uipanel_OnCreateMaterial_Event.method = onCreateMaterial.Method;
			return onCreateMaterial;
		}
		// The self-bound wrapper gets both func and self before the delegate is bound to its
		// CallWithSelf.
		DelegateFactory.UIPanel_OnCreateMaterial_Event uipanel_OnCreateMaterial_Event2 = new DelegateFactory.UIPanel_OnCreateMaterial_Event(func, self);
		UIPanel.OnCreateMaterial onCreateMaterial2 = new UIPanel.OnCreateMaterial(uipanel_OnCreateMaterial_Event2.CallWithSelf);
		uipanel_OnCreateMaterial_Event2.method = onCreateMaterial2.Method;
		return onCreateMaterial2;
	}

	/// <summary>
	/// Checks slot pos against UIPanel.OnCreateMaterial through TypeChecker.
	/// </summary>
	private bool Check_UIPanel_OnCreateMaterial(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIPanel.OnCreateMaterial), L, pos);
	}

	private void Push_UIPanel_OnCreateMaterial(IntPtr L, UIPanel.OnCreateMaterial o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a parameterless SpringPanel.OnFinished callback from func, with or without self.
	/// </summary>
	public SpringPanel.OnFinished SpringPanel_OnFinished(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Without func, the finished callback has an empty body.
			return delegate()
			{
			};
		}
		if (!flag)
		{
			DelegateFactory.SpringPanel_OnFinished_Event springPanel_OnFinished_Event = new DelegateFactory.SpringPanel_OnFinished_Event(func);
			SpringPanel.OnFinished onFinished = new SpringPanel.OnFinished(springPanel_OnFinished_Event.Call);
			springPanel_OnFinished_Event.method = onFinished.Method;
			return onFinished;
		}
		// On the self-bound path, self goes into the wrapper and CallWithSelf becomes the target
		// method.
		DelegateFactory.SpringPanel_OnFinished_Event springPanel_OnFinished_Event2 = new DelegateFactory.SpringPanel_OnFinished_Event(func, self);
		SpringPanel.OnFinished onFinished2 = new SpringPanel.OnFinished(springPanel_OnFinished_Event2.CallWithSelf);
		springPanel_OnFinished_Event2.method = onFinished2.Method;
		return onFinished2;
	}

	/// <summary>
	/// Returns TypeChecker's answer for SpringPanel.OnFinished at pos.
	/// </summary>
	private bool Check_SpringPanel_OnFinished(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(SpringPanel.OnFinished), L, pos);
	}

	/// <summary>
	/// Passes the SpringPanel callback to ToLua.Push for state L unchanged.
	/// </summary>
	private void Push_SpringPanel_OnFinished(IntPtr L, SpringPanel.OnFinished o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UICenterOnChild.OnCenterCallback that receives the GameObject being centered. It
	/// returns a fresh delegate on each call, as the other factories do.
	/// </summary>
	public UICenterOnChild.OnCenterCallback UICenterOnChild_OnCenterCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// For a null func, the GameObject argument is ignored and the callback does nothing.
			return delegate(GameObject param0)
			{
			};
		}
		if (!flag)
		{
			// The wrapper gets only func, so the Lua function is reached without the table.
			DelegateFactory.UICenterOnChild_OnCenterCallback_Event uicenterOnChild_OnCenterCallback_Event = new DelegateFactory.UICenterOnChild_OnCenterCallback_Event(func);
			UICenterOnChild.OnCenterCallback onCenterCallback = new UICenterOnChild.OnCenterCallback(uicenterOnChild_OnCenterCallback_Event.Call);
			uicenterOnChild_OnCenterCallback_Event.method = onCenterCallback.Method;
			return onCenterCallback;
		}
		// When flag is true, func and self are stored together and the delegate binds
		// CallWithSelf.
		DelegateFactory.UICenterOnChild_OnCenterCallback_Event uicenterOnChild_OnCenterCallback_Event2 = new DelegateFactory.UICenterOnChild_OnCenterCallback_Event(func, self);
		UICenterOnChild.OnCenterCallback onCenterCallback2 = new UICenterOnChild.OnCenterCallback(uicenterOnChild_OnCenterCallback_Event2.CallWithSelf);
		// The MethodInfo of CallWithSelf is stored in the wrapper before the delegate is returned.
		uicenterOnChild_OnCenterCallback_Event2.method = onCenterCallback2.Method;
		return onCenterCallback2;
	}
}
