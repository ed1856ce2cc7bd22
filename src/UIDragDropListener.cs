/*
 * NGUI drag-and-drop item that reports drag start and drop to two optional delegates.
 * StartDragging either drags this object itself or, when cloneOnDrag is set, creates a copy under
 * the same parent, moves the current touch and both delegates onto the copy and returns the copy
 * as the dragged item. The overrides call the delegate first and then the base behaviour.
 */
using System;
using UnityEngine;

public class UIDragDropListener : UIDragDropItem
{
	public Action<GameObject> onDragStart;

	public Action<GameObject> onDragDrop;

	public override UIDragDropItem StartDragging()
	{
		// With no parent there is nowhere to add the clone, so dragging is refused.
		if (!interactable || !(bool)base.transform || !(bool)base.transform.parent)
		{
			return null;
		}
		// An item already being dragged returns null instead of starting a second drag.
		if (!mDragging)
		{
			if (cloneOnDrag)
			{
				mPressed = false;
				GameObject gameObject = NGUITools.AddChild(base.transform.parent.gameObject, base.gameObject);
				gameObject.transform.localPosition = base.transform.localPosition;
				gameObject.transform.localRotation = base.transform.localRotation;
				gameObject.transform.localScale = base.transform.localScale;
				UIButtonColor component = gameObject.GetComponent<UIButtonColor>();
				if (component != null)
				{
					component.defaultColor = base.GetComponent<UIButtonColor>().defaultColor;
				}
				// The touch moves to the clone only when this object is the one pressed, so the
				// ongoing press carries on with the copy.
				if (mTouch != null && mTouch.pressed == base.gameObject)
				{
					mTouch.current = gameObject;
					mTouch.pressed = gameObject;
					mTouch.dragged = gameObject;
					mTouch.last = gameObject;
				}
				// The clone has this same component, and it is marked pressed and dragging and
				// given the same delegates before its Start and drag-start run.
				UIDragDropListener uIDragDropListener = gameObject.GetComponent<UIDragDropListener>();
				uIDragDropListener.mTouch = mTouch;
				uIDragDropListener.mPressed = true;
				uIDragDropListener.mDragging = true;
				uIDragDropListener.onDragStart = onDragStart;
				uIDragDropListener.onDragDrop = onDragDrop;
				uIDragDropListener.Start();
				uIDragDropListener.OnClone(base.gameObject);
				uIDragDropListener.OnDragDropStart();
				if (UICamera.currentTouch == null)
				{
					UICamera.currentTouch = mTouch;
				}
				// The original lets go of the touch and gets press and hover released, so it stays
				// in place while the copy follows the pointer.
				mTouch = null;
				UICamera.Notify(base.gameObject, "OnPress", false);
				UICamera.Notify(base.gameObject, "OnHover", false);
				return uIDragDropListener;
			}
			mDragging = true;
			OnDragDropStart();
			return this;
		}
		return null;
	}

	protected override void OnDragStart()
	{
		if (onDragStart != null)
		{
			onDragStart(base.gameObject);
		}
		base.OnDragStart();
	}

	protected override void OnDragDropRelease(GameObject surface)
	{
		if (onDragDrop != null)
		{
			onDragDrop(surface);
		}
		base.OnDragDropRelease(surface);
	}
}
