/*
 * Builds delegates that call Lua functions, and checks and pushes delegates across the ToLua
 * boundary. It covers the scroll-view, grid and centering callback types, an Action taking a
 * GameObject, EventDelegate.Callback, and DOTween's callback, getter and setter delegates. Each
 * public factory takes a LuaFunction, a LuaTable and a bool and picks one of three results: a
 * do-nothing delegate when the function is null, a delegate bound to a per-type Event object's
 * Call when the bool is false, or one bound to CallWithSelf when it is true. Right after binding,
 * each factory writes the delegate's MethodInfo back into that Event object's method field. Each
 * Check_ method passes one fixed delegate type, L and pos to TypeChecker.CheckDelegateType, and
 * each Push_ method passes L and the delegate to ToLua.Push. None of the methods shown reads or
 * writes a field of DelegateFactory.
 */
using System;

public partial class DelegateFactory
{
	/// <summary>
	/// Returns whatever TypeChecker.CheckDelegateType reports for UICenterOnChild.OnCenterCallback
	/// at stack position pos. The method only forwards, so every rule about nil values or delegates
	/// of another type is decided inside the checker.
	/// </summary>
	private bool Check_UICenterOnChild_OnCenterCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UICenterOnChild.OnCenterCallback), L, pos);
	}

	/// <summary>
	/// Hands o to ToLua.Push unchanged with the same L. Nothing here wraps o or tests it for null,
	/// so whatever ToLua.Push does with a null o applies as is.
	/// </summary>
	private void Push_UICenterOnChild_OnCenterCallback(IntPtr L, UICenterOnChild.OnCenterCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Turns a Lua function into a MyUICenterOnChild.OnFinishedCallback, whose single argument is a
	/// string. The result is never null: func == null gives an empty lambda, flag == false wraps
	/// func alone, and flag == true wraps func together with self. self is read only on that last
	/// path, so a table passed with flag false has no effect on the delegate.
	/// </summary>
	public MyUICenterOnChild.OnFinishedCallback MyUICenterOnChild_OnFinishedCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		// A null func returns before flag or self are examined. The no-op lambda lets C# code
		// invoke the callback without its own null check; calling it with "abc" does nothing.
		if (func == null)
		{
			return new MyUICenterOnChild.OnFinishedCallback((string param0 ) => { });
		}

		if (flag == false)
		{
			// Without self, the Event object is built from func only, and the delegate is bound to
			// its Call method. For that binding to compile, Call must take exactly one string.
			DelegateFactory.MyUICenterOnChild_OnFinishedCallback_Event target = new DelegateFactory.MyUICenterOnChild_OnFinishedCallback_Event(func);
			MyUICenterOnChild.OnFinishedCallback d = new MyUICenterOnChild.OnFinishedCallback(target.Call);
			// d.Method is the MethodInfo of target.Call, because the delegate was bound to that
			// instance method. The assignment has to follow the delegate's construction, since the
			// MethodInfo is read from d.
			target.method = d.Method;
			// The as cast targets the delegate's own type, so it returns d unchanged and cannot
			// yield null here.
			return d as MyUICenterOnChild.OnFinishedCallback;
		}

		// With flag true, self is stored in the Event object alongside func, and the delegate
		// binds CallWithSelf instead of Call. A null self is passed through without a check.
		DelegateFactory.MyUICenterOnChild_OnFinishedCallback_Event target_r_ = new DelegateFactory.MyUICenterOnChild_OnFinishedCallback_Event(func, self);
		MyUICenterOnChild.OnFinishedCallback d_r_ = new MyUICenterOnChild.OnFinishedCallback(target_r_.CallWithSelf);
		// Same back-reference as on the plain path, except the stored MethodInfo now describes
		// CallWithSelf rather than Call, which records which entry point this delegate uses.
		target_r_.method = d_r_.Method;
		return d_r_ as MyUICenterOnChild.OnFinishedCallback;
	}

	/// <summary>
	/// Type test for MyUICenterOnChild.OnFinishedCallback. It uses the same forwarding shape as the
	/// UICenterOnChild check above, with only the typeof argument changed.
	/// </summary>
	private bool Check_MyUICenterOnChild_OnFinishedCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(MyUICenterOnChild.OnFinishedCallback), L, pos);
	}

	/// <summary>
	/// Pushes the string-taking finished callback through ToLua.Push with the caller's L.
	/// </summary>
	private void Push_MyUICenterOnChild_OnFinishedCallback(IntPtr L, MyUICenterOnChild.OnFinishedCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for System.Action&lt;UnityEngine.GameObject&gt;, the one standard library delegate
	/// in this group. It makes the same null / false / true choice as the finished-callback
	/// factory, with a GameObject as the only argument.
	/// </summary>
	public System.Action<UnityEngine.GameObject> System_Action_UnityEngine_GameObject(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The fallback ignores whatever GameObject it receives, including null, so invoking it
			// is always harmless.
			return new System.Action<UnityEngine.GameObject>((UnityEngine.GameObject param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path. The Event object holds only func, and its Call must accept a single
			// GameObject for the delegate on the next line to bind.
			DelegateFactory.System_Action_UnityEngine_GameObject_Event target = new DelegateFactory.System_Action_UnityEngine_GameObject_Event(func);
			System.Action<UnityEngine.GameObject> d = new System.Action<UnityEngine.GameObject>(target.Call);
			// Records Call's MethodInfo on the wrapper; it is taken from d, so it describes the
			// method the delegate actually targets.
			target.method = d.Method;
			return d as System.Action<UnityEngine.GameObject>;
		}

		// Self-carrying path, reached only when flag is true. Both func and self live in the Event
		// object, and CallWithSelf becomes the delegate target.
		DelegateFactory.System_Action_UnityEngine_GameObject_Event target_r_ = new DelegateFactory.System_Action_UnityEngine_GameObject_Event(func, self);
		System.Action<UnityEngine.GameObject> d_r_ = new System.Action<UnityEngine.GameObject>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as System.Action<UnityEngine.GameObject>;
	}

	/// <summary>
	/// Checks the value at pos against Action&lt;GameObject&gt; specifically. A Lua value that
	/// matches some other Action instantiation is judged by the checker, not here.
	/// </summary>
	private bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject>), L, pos);
	}

	/// <summary>
	/// Pushes an Action&lt;GameObject&gt; unchanged; the generic argument fixes which overload of
	/// ToLua.Push is chosen at compile time.
	/// </summary>
	private void Push_System_Action_UnityEngine_GameObject(IntPtr L, System.Action<UnityEngine.GameObject> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a UIScrollViewEx.ScrollViewDataChangeUpdate, which takes a GameObject and two Int32
	/// values. The null-func fallback accepts all three arguments and returns at once, so invoking
	/// it with (go, 3, 7) has no effect.
	/// </summary>
	public UIScrollViewEx.ScrollViewDataChangeUpdate UIScrollViewEx_ScrollViewDataChangeUpdate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Parameter names are placeholders; the lambda only has to match the delegate's
			// (GameObject, int, int) shape to be convertible.
			return new UIScrollViewEx.ScrollViewDataChangeUpdate((UnityEngine.GameObject param0, System.Int32 param1, System.Int32 param2 ) => { });
		}

		if (flag == false)
		{
			// Plain path. target.Call must have the signature (GameObject, int, int) for the
			// construction on the next line to compile, and it receives the arguments in that
			// order.
			DelegateFactory.UIScrollViewEx_ScrollViewDataChangeUpdate_Event target = new DelegateFactory.UIScrollViewEx_ScrollViewDataChangeUpdate_Event(func);
			UIScrollViewEx.ScrollViewDataChangeUpdate d = new UIScrollViewEx.ScrollViewDataChangeUpdate(target.Call);
			// Stores Call's MethodInfo on the wrapper after the delegate is built.
			target.method = d.Method;
			return d as UIScrollViewEx.ScrollViewDataChangeUpdate;
		}

		// Self path for the three-argument scroll callback. The Event object keeps self next to
		// func, and the delegate is bound to CallWithSelf.
		DelegateFactory.UIScrollViewEx_ScrollViewDataChangeUpdate_Event target_r_ = new DelegateFactory.UIScrollViewEx_ScrollViewDataChangeUpdate_Event(func, self);
		UIScrollViewEx.ScrollViewDataChangeUpdate d_r_ = new UIScrollViewEx.ScrollViewDataChangeUpdate(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as UIScrollViewEx.ScrollViewDataChangeUpdate;
	}

	/// <summary>
	/// Asks the checker about UIScrollViewEx's nested ScrollViewDataChangeUpdate type at stack
	/// position pos.
	/// </summary>
	private bool Check_UIScrollViewEx_ScrollViewDataChangeUpdate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UIScrollViewEx.ScrollViewDataChangeUpdate), L, pos);
	}

	/// <summary>
	/// Hands the three-argument scroll-view delegate to ToLua.Push as is.
	/// </summary>
	private void Push_UIScrollViewEx_ScrollViewDataChangeUpdate(IntPtr L, UIScrollViewEx.ScrollViewDataChangeUpdate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for UIScrollViewEx.ScrollViewItemCreateDelForLua, whose only argument is a Transform
	/// array. The same three-way choice applies: null func, flag false, flag true.
	/// </summary>
	public UIScrollViewEx.ScrollViewItemCreateDelForLua UIScrollViewEx_ScrollViewItemCreateDelForLua(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The fallback never touches the array, so a null or empty Transform[] passed to it
			// causes nothing.
			return new UIScrollViewEx.ScrollViewItemCreateDelForLua((UnityEngine.Transform[] param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path. Call is handed the same array reference the invoker passes; the array is
			// not copied here.
			DelegateFactory.UIScrollViewEx_ScrollViewItemCreateDelForLua_Event target = new DelegateFactory.UIScrollViewEx_ScrollViewItemCreateDelForLua_Event(func);
			UIScrollViewEx.ScrollViewItemCreateDelForLua d = new UIScrollViewEx.ScrollViewItemCreateDelForLua(target.Call);
			target.method = d.Method;
			return d as UIScrollViewEx.ScrollViewItemCreateDelForLua;
		}

		// Self path for the array callback; self is kept with func in the Event object and
		// CallWithSelf is bound.
		DelegateFactory.UIScrollViewEx_ScrollViewItemCreateDelForLua_Event target_r_ = new DelegateFactory.UIScrollViewEx_ScrollViewItemCreateDelForLua_Event(func, self);
		UIScrollViewEx.ScrollViewItemCreateDelForLua d_r_ = new UIScrollViewEx.ScrollViewItemCreateDelForLua(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as UIScrollViewEx.ScrollViewItemCreateDelForLua;
	}

	/// <summary>
	/// Type test for the Transform-array delegate nested in UIScrollViewEx.
	/// </summary>
	private bool Check_UIScrollViewEx_ScrollViewItemCreateDelForLua(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UIScrollViewEx.ScrollViewItemCreateDelForLua), L, pos);
	}

	/// <summary>
	/// Pushes the Transform-array delegate without change.
	/// </summary>
	private void Push_UIScrollViewEx_ScrollViewItemCreateDelForLua(IntPtr L, UIScrollViewEx.ScrollViewItemCreateDelForLua o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds UIScrollGrid.ScrollViewDataChangeUpdate. It has the same (GameObject, int, int) shape
	/// as UIScrollViewEx's type of that name, but nested delegate types are distinct in C#. One
	/// cannot be passed where the other is expected, so each has its own factory, Event class,
	/// check and push.
	/// </summary>
	public UIScrollGrid.ScrollViewDataChangeUpdate UIScrollGrid_ScrollViewDataChangeUpdate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns a no-op when func is null; flag and self are never read on this path.
			return new UIScrollGrid.ScrollViewDataChangeUpdate((UnityEngine.GameObject param0, System.Int32 param1, System.Int32 param2 ) => { });
		}

		if (flag == false)
		{
			// Plain path, using UIScrollGrid's own Event class rather than the UIScrollViewEx one,
			// with Call bound as the target.
			DelegateFactory.UIScrollGrid_ScrollViewDataChangeUpdate_Event target = new DelegateFactory.UIScrollGrid_ScrollViewDataChangeUpdate_Event(func);
			UIScrollGrid.ScrollViewDataChangeUpdate d = new UIScrollGrid.ScrollViewDataChangeUpdate(target.Call);
			// MethodInfo of the bound Call, copied onto the wrapper.
			target.method = d.Method;
			return d as UIScrollGrid.ScrollViewDataChangeUpdate;
		}

		// Self path, selected only when flag is true; self and func are both stored and
		// CallWithSelf is bound.
		DelegateFactory.UIScrollGrid_ScrollViewDataChangeUpdate_Event target_r_ = new DelegateFactory.UIScrollGrid_ScrollViewDataChangeUpdate_Event(func, self);
		UIScrollGrid.ScrollViewDataChangeUpdate d_r_ = new UIScrollGrid.ScrollViewDataChangeUpdate(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as UIScrollGrid.ScrollViewDataChangeUpdate;
	}

	/// <summary>
	/// Checks against UIScrollGrid's nested type, so a UIScrollViewEx delegate of the same shape is
	/// a different type to this test.
	/// </summary>
	private bool Check_UIScrollGrid_ScrollViewDataChangeUpdate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UIScrollGrid.ScrollViewDataChangeUpdate), L, pos);
	}

	/// <summary>
	/// Push counterpart for the grid's three-argument callback.
	/// </summary>
	private void Push_UIScrollGrid_ScrollViewDataChangeUpdate(IntPtr L, UIScrollGrid.ScrollViewDataChangeUpdate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for UIScrollGrid.ScrollViewItemCreateDelForLua, which also takes a Transform array
	/// but is distinct from UIScrollViewEx's type of the same name.
	/// </summary>
	public UIScrollGrid.ScrollViewItemCreateDelForLua UIScrollGrid_ScrollViewItemCreateDelForLua(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The fallback discards its array argument unread.
			return new UIScrollGrid.ScrollViewItemCreateDelForLua((UnityEngine.Transform[] param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path. The grid's Event object receives func alone, and Call must take a
			// Transform[].
			DelegateFactory.UIScrollGrid_ScrollViewItemCreateDelForLua_Event target = new DelegateFactory.UIScrollGrid_ScrollViewItemCreateDelForLua_Event(func);
			UIScrollGrid.ScrollViewItemCreateDelForLua d = new UIScrollGrid.ScrollViewItemCreateDelForLua(target.Call);
			target.method = d.Method;
			return d as UIScrollGrid.ScrollViewItemCreateDelForLua;
		}

		// Self path for the grid's array callback.
		DelegateFactory.UIScrollGrid_ScrollViewItemCreateDelForLua_Event target_r_ = new DelegateFactory.UIScrollGrid_ScrollViewItemCreateDelForLua_Event(func, self);
		UIScrollGrid.ScrollViewItemCreateDelForLua d_r_ = new UIScrollGrid.ScrollViewItemCreateDelForLua(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as UIScrollGrid.ScrollViewItemCreateDelForLua;
	}

	/// <summary>
	/// Type test for the grid's Transform-array delegate.
	/// </summary>
	private bool Check_UIScrollGrid_ScrollViewItemCreateDelForLua(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UIScrollGrid.ScrollViewItemCreateDelForLua), L, pos);
	}

	/// <summary>
	/// Pushes the grid's Transform-array delegate unchanged.
	/// </summary>
	private void Push_UIScrollGrid_ScrollViewItemCreateDelForLua(IntPtr L, UIScrollGrid.ScrollViewItemCreateDelForLua o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds UIScrollGrid.ScrollViewDataChangeUpdateEx, which takes a Transform array and an Int32
	/// array. Nothing in this factory compares their lengths: the fallback reads neither, and the
	/// Lua-backed variants pass both references straight to Call or CallWithSelf.
	/// </summary>
	public UIScrollGrid.ScrollViewDataChangeUpdateEx UIScrollGrid_ScrollViewDataChangeUpdateEx(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The fallback tolerates nulls and arrays of unequal length, because it ignores both.
			return new UIScrollGrid.ScrollViewDataChangeUpdateEx((UnityEngine.Transform[] param0, System.Int32[] param1 ) => { });
		}

		if (flag == false)
		{
			// Plain path. Call must accept (Transform[], int[]) in that order for the binding on
			// the next line to compile.
			DelegateFactory.UIScrollGrid_ScrollViewDataChangeUpdateEx_Event target = new DelegateFactory.UIScrollGrid_ScrollViewDataChangeUpdateEx_Event(func);
			UIScrollGrid.ScrollViewDataChangeUpdateEx d = new UIScrollGrid.ScrollViewDataChangeUpdateEx(target.Call);
			// Stores the bound method on the wrapper after construction, as in every other
			// factory.
			target.method = d.Method;
			return d as UIScrollGrid.ScrollViewDataChangeUpdateEx;
		}

		// Self path for the two-array callback; self is kept alongside func.
		DelegateFactory.UIScrollGrid_ScrollViewDataChangeUpdateEx_Event target_r_ = new DelegateFactory.UIScrollGrid_ScrollViewDataChangeUpdateEx_Event(func, self);
		UIScrollGrid.ScrollViewDataChangeUpdateEx d_r_ = new UIScrollGrid.ScrollViewDataChangeUpdateEx(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as UIScrollGrid.ScrollViewDataChangeUpdateEx;
	}

	/// <summary>
	/// Type test for the two-array grid delegate.
	/// </summary>
	private bool Check_UIScrollGrid_ScrollViewDataChangeUpdateEx(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UIScrollGrid.ScrollViewDataChangeUpdateEx), L, pos);
	}

	/// <summary>
	/// Push counterpart for the two-array grid delegate.
	/// </summary>
	private void Push_UIScrollGrid_ScrollViewDataChangeUpdateEx(IntPtr L, UIScrollGrid.ScrollViewDataChangeUpdateEx o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for UIScrollViewExEx.ScrollViewDataChangeUpdate, a third separate delegate type with
	/// the (GameObject, int, int) shape.
	/// </summary>
	public UIScrollViewExEx.ScrollViewDataChangeUpdate UIScrollViewExEx_ScrollViewDataChangeUpdate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The null-func fallback takes all three arguments and does nothing with them.
			return new UIScrollViewExEx.ScrollViewDataChangeUpdate((UnityEngine.GameObject param0, System.Int32 param1, System.Int32 param2 ) => { });
		}

		if (flag == false)
		{
			// Plain path using UIScrollViewExEx's own Event class.
			DelegateFactory.UIScrollViewExEx_ScrollViewDataChangeUpdate_Event target = new DelegateFactory.UIScrollViewExEx_ScrollViewDataChangeUpdate_Event(func);
			UIScrollViewExEx.ScrollViewDataChangeUpdate d = new UIScrollViewExEx.ScrollViewDataChangeUpdate(target.Call);
			target.method = d.Method;
			return d as UIScrollViewExEx.ScrollViewDataChangeUpdate;
		}

		// Self path, bound to CallWithSelf on an Event object that holds both func and self.
		DelegateFactory.UIScrollViewExEx_ScrollViewDataChangeUpdate_Event target_r_ = new DelegateFactory.UIScrollViewExEx_ScrollViewDataChangeUpdate_Event(func, self);
		UIScrollViewExEx.ScrollViewDataChangeUpdate d_r_ = new UIScrollViewExEx.ScrollViewDataChangeUpdate(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as UIScrollViewExEx.ScrollViewDataChangeUpdate;
	}

	/// <summary>
	/// Asks the checker about UIScrollViewExEx's nested three-argument delegate.
	/// </summary>
	private bool Check_UIScrollViewExEx_ScrollViewDataChangeUpdate(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UIScrollViewExEx.ScrollViewDataChangeUpdate), L, pos);
	}

	/// <summary>
	/// Pushes the UIScrollViewExEx three-argument delegate unchanged.
	/// </summary>
	private void Push_UIScrollViewExEx_ScrollViewDataChangeUpdate(IntPtr L, UIScrollViewExEx.ScrollViewDataChangeUpdate o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds UIScrollViewExEx.ScrollViewItemCreateDelForLua from a Lua function. The argument is a
	/// Transform array, as in the two same-named types above.
	/// </summary>
	public UIScrollViewExEx.ScrollViewItemCreateDelForLua UIScrollViewExEx_ScrollViewItemCreateDelForLua(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The fallback ignores the array.
			return new UIScrollViewExEx.ScrollViewItemCreateDelForLua((UnityEngine.Transform[] param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call is handed the same Transform[] reference that the invoker passes.
			DelegateFactory.UIScrollViewExEx_ScrollViewItemCreateDelForLua_Event target = new DelegateFactory.UIScrollViewExEx_ScrollViewItemCreateDelForLua_Event(func);
			UIScrollViewExEx.ScrollViewItemCreateDelForLua d = new UIScrollViewExEx.ScrollViewItemCreateDelForLua(target.Call);
			target.method = d.Method;
			return d as UIScrollViewExEx.ScrollViewItemCreateDelForLua;
		}

		// Self path for the UIScrollViewExEx array callback.
		DelegateFactory.UIScrollViewExEx_ScrollViewItemCreateDelForLua_Event target_r_ = new DelegateFactory.UIScrollViewExEx_ScrollViewItemCreateDelForLua_Event(func, self);
		UIScrollViewExEx.ScrollViewItemCreateDelForLua d_r_ = new UIScrollViewExEx.ScrollViewItemCreateDelForLua(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as UIScrollViewExEx.ScrollViewItemCreateDelForLua;
	}

	/// <summary>
	/// Type test for UIScrollViewExEx's Transform-array delegate.
	/// </summary>
	private bool Check_UIScrollViewExEx_ScrollViewItemCreateDelForLua(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(UIScrollViewExEx.ScrollViewItemCreateDelForLua), L, pos);
	}

	/// <summary>
	/// Pushes the UIScrollViewExEx Transform-array delegate as is.
	/// </summary>
	private void Push_UIScrollViewExEx_ScrollViewItemCreateDelForLua(IntPtr L, UIScrollViewExEx.ScrollViewItemCreateDelForLua o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for EventDelegate.Callback, which takes no arguments and returns nothing. Call and
	/// CallWithSelf here must both be parameterless, so the only values the Event object holds for
	/// them are func and, on the self path, self.
	/// </summary>
	public EventDelegate.Callback EventDelegate_Callback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null func yields a callback that returns immediately.
			return new EventDelegate.Callback(() => { });
		}

		if (flag == false)
		{
			// Plain path; the Event object is created with func only.
			DelegateFactory.EventDelegate_Callback_Event target = new DelegateFactory.EventDelegate_Callback_Event(func);
			EventDelegate.Callback d = new EventDelegate.Callback(target.Call);
			// The MethodInfo stored here is the parameterless Call.
			target.method = d.Method;
			return d as EventDelegate.Callback;
		}

		// Self path; self is stored with func and the parameterless CallWithSelf is bound.
		DelegateFactory.EventDelegate_Callback_Event target_r_ = new DelegateFactory.EventDelegate_Callback_Event(func, self);
		EventDelegate.Callback d_r_ = new EventDelegate.Callback(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as EventDelegate.Callback;
	}

	/// <summary>
	/// Type test for EventDelegate.Callback at stack position pos.
	/// </summary>
	private bool Check_EventDelegate_Callback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(EventDelegate.Callback), L, pos);
	}

	/// <summary>
	/// Pushes an EventDelegate.Callback unchanged.
	/// </summary>
	private void Push_EventDelegate_Callback(IntPtr L, EventDelegate.Callback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds DOTween's parameterless TweenCallback, the delegate type used for tween hooks such as
	/// OnComplete. A null func gives a callback that does nothing, so attaching it to a tween has
	/// no visible effect.
	/// </summary>
	public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback with an empty parameter list, matching TweenCallback's signature.
			return new DG.Tweening.TweenCallback(() => { });
		}

		if (flag == false)
		{
			// Plain path; the Event object wraps func alone and Call is bound.
			DelegateFactory.DG_Tweening_TweenCallback_Event target = new DelegateFactory.DG_Tweening_TweenCallback_Event(func);
			DG.Tweening.TweenCallback d = new DG.Tweening.TweenCallback(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.TweenCallback;
		}

		// Self path, bound to CallWithSelf with self kept in the Event object.
		DelegateFactory.DG_Tweening_TweenCallback_Event target_r_ = new DelegateFactory.DG_Tweening_TweenCallback_Event(func, self);
		DG.Tweening.TweenCallback d_r_ = new DG.Tweening.TweenCallback(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.TweenCallback;
	}

	/// <summary>
	/// Type test for DG.Tweening.TweenCallback.
	/// </summary>
	private bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
	}

	/// <summary>
	/// Pushes a TweenCallback without change.
	/// </summary>
	private void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter factories differ from the others because the delegate returns a value, so the
	/// null-func fallback must produce one. default(System.Single) is 0f. DOTween's To reads a
	/// tween's start value through its getter, so a tween built on this fallback starts from 0.
	/// </summary>
	public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The returned value is the type's default, here 0f, on every call.
			return new DG.Tweening.Core.DOGetter<float>(() => { return default(System.Single); });
		}

		if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_float_Event(func);
			// float and System.Single name the same type, so declaring d as
			// DOGetter<System.Single> while constructing DOGetter<float> needs no conversion.
			// target.Call must return a float for the binding to compile.
			DG.Tweening.Core.DOGetter<System.Single> d = new DG.Tweening.Core.DOGetter<float>(target.Call);
			target.method = d.Method;
			// The as cast is to the delegate's own type and returns d unchanged.
			return d as DG.Tweening.Core.DOGetter<float>;
		}

		DelegateFactory.DG_Tweening_Core_DOGetter_float_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_float_Event(func, self);
		// Self path; CallWithSelf must also return a float.
		DG.Tweening.Core.DOGetter<System.Single> d_r_ = new DG.Tweening.Core.DOGetter<float>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<float>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;float&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>), L, pos);
	}

	/// <summary>
	/// The parameter is spelled with System.Single while the check uses float; both name the same
	/// delegate type.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<System.Single> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter factory for float. The fallback discards each value it is given, so a tween driving
	/// 0f to 1f through it calls it on each update to no effect.
	/// </summary>
	public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Discards the float argument.
			return new DG.Tweening.Core.DOSetter<float>((float param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call must take a single float and return nothing.
			DelegateFactory.DG_Tweening_Core_DOSetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_float_Event(func);
			DG.Tweening.Core.DOSetter<System.Single> d = new DG.Tweening.Core.DOSetter<float>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<float>;
		}

		// Self path for the float setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_float_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_float_Event(func, self);
		DG.Tweening.Core.DOSetter<System.Single> d_r_ = new DG.Tweening.Core.DOSetter<float>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<float>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;float&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>), L, pos);
	}

	/// <summary>
	/// Pushes a float setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<System.Single> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for double, with the same three-way choice. The fallback returns
	/// default(System.Double), which is 0.0.
	/// </summary>
	public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Always yields 0.0.
			return new DG.Tweening.Core.DOGetter<double>(() => { return default(System.Double); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a double.
			DelegateFactory.DG_Tweening_Core_DOGetter_double_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_double_Event(func);
			DG.Tweening.Core.DOGetter<System.Double> d = new DG.Tweening.Core.DOGetter<double>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<double>;
		}

		// Self path for the double getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_double_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_double_Event(func, self);
		DG.Tweening.Core.DOGetter<System.Double> d_r_ = new DG.Tweening.Core.DOGetter<double>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<double>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;double&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the double getter; double and System.Double are the same type.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<System.Double> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for double; the fallback ignores the value passed in.
	/// </summary>
	public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one double.
			return new DG.Tweening.Core.DOSetter<double>((double param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one double.
			DelegateFactory.DG_Tweening_Core_DOSetter_double_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_double_Event(func);
			DG.Tweening.Core.DOSetter<System.Double> d = new DG.Tweening.Core.DOSetter<double>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<double>;
		}

		// Self path for the double setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_double_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_double_Event(func, self);
		DG.Tweening.Core.DOSetter<System.Double> d_r_ = new DG.Tweening.Core.DOSetter<double>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<double>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;double&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>), L, pos);
	}

	/// <summary>
	/// Pushes a double setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<System.Double> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for int; the fallback returns default(System.Int32), which is 0.
	/// </summary>
	public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns 0 on every call.
			return new DG.Tweening.Core.DOGetter<int>(() => { return default(System.Int32); });
		}

		if (flag == false)
		{
			// Plain path; Call must return an int.
			DelegateFactory.DG_Tweening_Core_DOGetter_int_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_int_Event(func);
			DG.Tweening.Core.DOGetter<System.Int32> d = new DG.Tweening.Core.DOGetter<int>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<int>;
		}

		// Self path for the int getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_int_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_int_Event(func, self);
		DG.Tweening.Core.DOGetter<System.Int32> d_r_ = new DG.Tweening.Core.DOGetter<int>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<int>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;int&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the int getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<System.Int32> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for int; the fallback discards its argument.
	/// </summary>
	public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one int.
			return new DG.Tweening.Core.DOSetter<int>((int param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one int.
			DelegateFactory.DG_Tweening_Core_DOSetter_int_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_int_Event(func);
			DG.Tweening.Core.DOSetter<System.Int32> d = new DG.Tweening.Core.DOSetter<int>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<int>;
		}

		// Self path for the int setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_int_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_int_Event(func, self);
		DG.Tweening.Core.DOSetter<System.Int32> d_r_ = new DG.Tweening.Core.DOSetter<int>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<int>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;int&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<int>), L, pos);
	}

	/// <summary>
	/// Pushes an int setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<System.Int32> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for uint; the fallback returns default(System.UInt32), which is 0 and also the
	/// smallest uint.
	/// </summary>
	public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Always yields 0u.
			return new DG.Tweening.Core.DOGetter<uint>(() => { return default(System.UInt32); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a uint, so a signed int result would not bind.
			DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event(func);
			DG.Tweening.Core.DOGetter<System.UInt32> d = new DG.Tweening.Core.DOGetter<uint>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<uint>;
		}

		// Self path for the uint getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event(func, self);
		DG.Tweening.Core.DOGetter<System.UInt32> d_r_ = new DG.Tweening.Core.DOGetter<uint>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<uint>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;uint&gt;, kept separate from the int check because the generic
	/// arguments differ.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<uint>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the uint getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt32> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for uint; the fallback ignores the value.
	/// </summary>
	public DG.Tweening.Core.DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one uint.
			return new DG.Tweening.Core.DOSetter<uint>((uint param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one uint.
			DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event(func);
			DG.Tweening.Core.DOSetter<System.UInt32> d = new DG.Tweening.Core.DOSetter<uint>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<uint>;
		}

		// Self path for the uint setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event(func, self);
		DG.Tweening.Core.DOSetter<System.UInt32> d_r_ = new DG.Tweening.Core.DOSetter<uint>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<uint>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;uint&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<uint>), L, pos);
	}

	/// <summary>
	/// Pushes a uint setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt32> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for long; the fallback returns default(System.Int64), which is 0L.
	/// </summary>
	public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns 0L on every call.
			return new DG.Tweening.Core.DOGetter<long>(() => { return default(System.Int64); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a long.
			DelegateFactory.DG_Tweening_Core_DOGetter_long_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_long_Event(func);
			DG.Tweening.Core.DOGetter<System.Int64> d = new DG.Tweening.Core.DOGetter<long>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<long>;
		}

		// Self path for the long getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_long_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_long_Event(func, self);
		DG.Tweening.Core.DOGetter<System.Int64> d_r_ = new DG.Tweening.Core.DOGetter<long>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<long>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;long&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<long>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the long getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<System.Int64> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for long; the fallback discards its argument.
	/// </summary>
	public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one long.
			return new DG.Tweening.Core.DOSetter<long>((long param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one long.
			DelegateFactory.DG_Tweening_Core_DOSetter_long_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_long_Event(func);
			DG.Tweening.Core.DOSetter<System.Int64> d = new DG.Tweening.Core.DOSetter<long>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<long>;
		}

		// Self path for the long setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_long_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_long_Event(func, self);
		DG.Tweening.Core.DOSetter<System.Int64> d_r_ = new DG.Tweening.Core.DOSetter<long>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<long>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;long&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<long>), L, pos);
	}

	/// <summary>
	/// Pushes a long setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<System.Int64> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for ulong; the fallback returns default(System.UInt64), which is 0UL.
	/// </summary>
	public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns 0UL on every call.
			return new DG.Tweening.Core.DOGetter<ulong>(() => { return default(System.UInt64); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a ulong.
			DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event(func);
			DG.Tweening.Core.DOGetter<System.UInt64> d = new DG.Tweening.Core.DOGetter<ulong>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<ulong>;
		}

		// Self path for the ulong getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event(func, self);
		DG.Tweening.Core.DOGetter<System.UInt64> d_r_ = new DG.Tweening.Core.DOGetter<ulong>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<ulong>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;ulong&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<ulong>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the ulong getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt64> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for ulong; the fallback ignores the value.
	/// </summary>
	public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one ulong.
			return new DG.Tweening.Core.DOSetter<ulong>((ulong param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one ulong.
			DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event(func);
			DG.Tweening.Core.DOSetter<System.UInt64> d = new DG.Tweening.Core.DOSetter<ulong>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<ulong>;
		}

		// Self path for the ulong setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event(func, self);
		DG.Tweening.Core.DOSetter<System.UInt64> d_r_ = new DG.Tweening.Core.DOSetter<ulong>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<ulong>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;ulong&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<ulong>), L, pos);
	}

	/// <summary>
	/// Pushes a ulong setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt64> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for string. Unlike the numeric getters, the fallback's default(System.String) is null
	/// rather than a value, so anything that reads through it receives a null reference.
	/// </summary>
	public DG.Tweening.Core.DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Yields null on every call.
			return new DG.Tweening.Core.DOGetter<string>(() => { return default(System.String); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a string.
			DelegateFactory.DG_Tweening_Core_DOGetter_string_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_string_Event(func);
			DG.Tweening.Core.DOGetter<System.String> d = new DG.Tweening.Core.DOGetter<string>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<string>;
		}

		// Self path for the string getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_string_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_string_Event(func, self);
		DG.Tweening.Core.DOGetter<System.String> d_r_ = new DG.Tweening.Core.DOGetter<string>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<string>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;string&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<string>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the string getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<System.String> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for string; the fallback accepts null or any text and drops it.
	/// </summary>
	public DG.Tweening.Core.DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one string.
			return new DG.Tweening.Core.DOSetter<string>((string param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one string.
			DelegateFactory.DG_Tweening_Core_DOSetter_string_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_string_Event(func);
			DG.Tweening.Core.DOSetter<System.String> d = new DG.Tweening.Core.DOSetter<string>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<string>;
		}

		// Self path for the string setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_string_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_string_Event(func, self);
		DG.Tweening.Core.DOSetter<System.String> d_r_ = new DG.Tweening.Core.DOSetter<string>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<string>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;string&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<string>), L, pos);
	}

	/// <summary>
	/// Pushes a string setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<System.String> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for UnityEngine.Vector2; the fallback returns default(Vector2), whose x and y are
	/// both 0.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns the zero vector (0, 0) each time.
			return new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(() => { return default(UnityEngine.Vector2); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a Vector2.
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<UnityEngine.Vector2>;
		}

		// Self path for the Vector2 getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d_r_ = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<UnityEngine.Vector2>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;Vector2&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the Vector2 getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for Vector2; the fallback drops the vector it is given.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one Vector2.
			return new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>((UnityEngine.Vector2 param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one Vector2.
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<UnityEngine.Vector2>;
		}

		// Self path for the Vector2 setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d_r_ = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<UnityEngine.Vector2>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;Vector2&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
	}

	/// <summary>
	/// Pushes a Vector2 setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for UnityEngine.Vector3; the fallback returns default(Vector3), which is (0, 0, 0).
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns (0, 0, 0) each time.
			return new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(() => { return default(UnityEngine.Vector3); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a Vector3.
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<UnityEngine.Vector3>;
		}

		// Self path for the Vector3 getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d_r_ = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<UnityEngine.Vector3>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;Vector3&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the Vector3 getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for Vector3; the fallback discards the vector.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one Vector3.
			return new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>((UnityEngine.Vector3 param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one Vector3.
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<UnityEngine.Vector3>;
		}

		// Self path for the Vector3 setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d_r_ = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<UnityEngine.Vector3>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;Vector3&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
	}

	/// <summary>
	/// Pushes a Vector3 setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for UnityEngine.Vector4; the fallback returns default(Vector4), with all four
	/// components 0.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns (0, 0, 0, 0) each time.
			return new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(() => { return default(UnityEngine.Vector4); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a Vector4.
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<UnityEngine.Vector4>;
		}

		// Self path for the Vector4 getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d_r_ = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<UnityEngine.Vector4>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;Vector4&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the Vector4 getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for Vector4; the fallback ignores the value.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one Vector4.
			return new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>((UnityEngine.Vector4 param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one Vector4.
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<UnityEngine.Vector4>;
		}

		// Self path for the Vector4 setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d_r_ = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<UnityEngine.Vector4>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;Vector4&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
	}

	/// <summary>
	/// Pushes a Vector4 setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for UnityEngine.Quaternion. The fallback's default(Quaternion) has x, y, z and w all
	/// 0, which is not Quaternion.identity (0, 0, 0, 1), so a rotation read through it has zero
	/// length.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns (0, 0, 0, 0), not the identity rotation.
			return new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(() => { return default(UnityEngine.Quaternion); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a Quaternion.
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>;
		}

		// Self path for the Quaternion getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d_r_ = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;Quaternion&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the Quaternion getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for Quaternion; the fallback drops the rotation it is given.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one Quaternion.
			return new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>((UnityEngine.Quaternion param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one Quaternion.
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>;
		}

		// Self path for the Quaternion setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d_r_ = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;Quaternion&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
	}

	/// <summary>
	/// Pushes a Quaternion setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for UnityEngine.Color. default(Color) has r, g, b and a all 0, which is fully
	/// transparent black, unlike Color.black, whose alpha is 1.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns (0, 0, 0, 0), so anything drawn with this color has zero alpha.
			return new DG.Tweening.Core.DOGetter<UnityEngine.Color>(() => { return default(UnityEngine.Color); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a Color.
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Color> d = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<UnityEngine.Color>;
		}

		// Self path for the Color getter.
		DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Color> d_r_ = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<UnityEngine.Color>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;Color&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
	}

	/// <summary>
	/// Push counterpart for the Color getter.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Setter for Color; the fallback discards the color.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// No-op fallback taking one Color.
			return new DG.Tweening.Core.DOSetter<UnityEngine.Color>((UnityEngine.Color param0 ) => { });
		}

		if (flag == false)
		{
			// Plain path; Call takes one Color.
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Color> d = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOSetter<UnityEngine.Color>;
		}

		// Self path for the Color setter.
		DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
		DG.Tweening.Core.DOSetter<UnityEngine.Color> d_r_ = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(target_r_.CallWithSelf);
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOSetter<UnityEngine.Color>;
	}

	/// <summary>
	/// Type test for DOSetter&lt;Color&gt;.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
	}

	/// <summary>
	/// Pushes a Color setter unchanged.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Getter for UnityEngine.Rect; the fallback returns default(Rect), whose x, y, width and
	/// height are all 0.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returns an empty rectangle at the origin each time.
			return new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(() => { return default(UnityEngine.Rect); });
		}

		if (flag == false)
		{
			// Plain path; Call must return a Rect.
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(target.Call);
			target.method = d.Method;
			return d as DG.Tweening.Core.DOGetter<UnityEngine.Rect>;
		}

		// Self path for the Rect getter, bound to CallWithSelf with self stored next to func.
		DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target_r_ = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
		DG.Tweening.Core.DOGetter<UnityEngine.Rect> d_r_ = new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(target_r_.CallWithSelf);
		// Records CallWithSelf's MethodInfo on the wrapper, as in every factory above.
		target_r_.method = d_r_.Method;
		return d_r_ as DG.Tweening.Core.DOGetter<UnityEngine.Rect>;
	}

	/// <summary>
	/// Type test for DOGetter&lt;Rect&gt; at stack position pos.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
	}

	/// <summary>
	/// Pushes a Rect getter unchanged through ToLua.Push.
	/// </summary>
	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
	{
		LuaInterface.ToLua.Push(L, o);
	}
}
