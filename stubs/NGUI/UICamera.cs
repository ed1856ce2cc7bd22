// Stand-in for NGUI's event side (the NGUI toolkit is not served by any registry): UICamera and
// its delegate types, the controls (UIButton, UIToggle, UIProgressBar, UIInput ...)
// and UIDragDropItem. No input device is read: events reach objects through
// UICamera.Notify(go, "OnClick"/"OnPress"/"OnDrag"/..., arg), which sends the message to every
// component on go, as NGUI's own camera does when it resolves a touch.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public GameObject current, pressed, dragged, last;
    }

    public class Touch { }

    public delegate bool GetKeyStateFunc(KeyCode key);
    public delegate float GetAxisFunc(string name);
    public delegate bool GetAnyKeyFunc();
    public delegate MouseOrTouch GetMouseDelegate(int button);
    public delegate MouseOrTouch GetTouchDelegate(int id, bool createIfMissing);
    public delegate void RemoveTouchDelegate(int id);
    public delegate void OnScreenResize();
    public delegate void OnCustomInput();
    public delegate void OnSchemeChange();
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
    public delegate void MoveDelegate(Vector2 delta);
    public delegate int GetTouchCountCallback();
    public delegate Touch GetTouchCallback(int index);

    /// <summary>While true, Notify delivers nothing (the UI is blocked by an overlay).</summary>
    public static bool ignoreAllEvents;
    /// <summary>The touch being processed; a press records it and a drag follows it.</summary>
    public static MouseOrTouch currentTouch;
    /// <summary>The object under the touch; a drag-and-drop release lands on it.</summary>
    public static GameObject hoveredObject;

    /// <summary>Sends funcName(obj) to every component on go when go is active.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (ignoreAllEvents || !NGUITools.GetActive(go)) return;
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }
}

public class UIButtonColor : MonoBehaviour
{
    public GameObject tweenTarget;
    public Color defaultColor = Color.white;

    protected virtual void Awake() { if (tweenTarget == null) tweenTarget = gameObject; }
}

/// <summary>Runs onClick when its object gets OnClick.</summary>
public class UIButton : UIButtonColor
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public string normalSprite;

    protected virtual void OnClick() { if (enabled) EventDelegate.Execute(onClick); }
}

public class UIToggle : MonoBehaviour
{
    public delegate bool Validate(bool choice);
}

public class UIProgressBar : MonoBehaviour
{
    public delegate void OnDragFinished();

    float mValue = 1f;
    public float value { get => mValue; set => mValue = Mathf.Clamp01(value); }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UISlider { }

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public UILabel label;
    public string defaultText;
}

/// <summary>The code only names these tween components.</summary>
public class UIPlayTween : MonoBehaviour { }

public class TweenScale : MonoBehaviour { }

/// <summary>
/// An item dragged with the touch: press, then OnDragStart starts the drag (StartDragging),
/// OnDrag moves it by the delta, OnDragEnd releases it on UICamera.hoveredObject. A clone (made
/// for cloneOnDrag by a subclass, which calls OnClone on it) is destroyed on release.
/// </summary>
public class UIDragDropItem : MonoBehaviour
{
    public bool cloneOnDrag;
    public bool interactable = true;

    protected UICamera.MouseOrTouch mTouch;
    protected bool mPressed, mDragging;
    bool mIsClone;

    protected virtual void Start() { }

    protected virtual void OnPress(bool isPressed)
    {
        if (!interactable) return;
        if (isPressed) { mTouch = UICamera.currentTouch; mPressed = true; }
        else mPressed = false;
    }

    protected virtual void OnDragStart()
    {
        if (!interactable || !enabled || !mPressed || mTouch != UICamera.currentTouch) return;
        StartDragging();
    }

    public virtual UIDragDropItem StartDragging()
    {
        if (!interactable || mDragging) return null;
        mDragging = true;
        OnDragDropStart();
        return this;
    }

    protected virtual void OnClone(GameObject original) => mIsClone = true;

    protected virtual void OnDragDropStart() { if (mTouch != null) mTouch.dragged = gameObject; }

    protected virtual void OnDrag(Vector2 delta) { if (interactable && mDragging && enabled) OnDragDropMove(delta); }

    protected virtual void OnDragDropMove(Vector2 delta) => transform.localPosition += new Vector3(delta.x, delta.y, 0f);

    protected virtual void OnDragEnd() { if (interactable && mDragging) OnDragDropRelease(UICamera.hoveredObject); }

    protected virtual void OnDragDropRelease(GameObject surface)
    {
        mDragging = false;
        mPressed = false;
        if (mIsClone) NGUITools.Destroy(gameObject);
    }
}
