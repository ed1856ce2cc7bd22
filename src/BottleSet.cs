/*
 * Pushes the public progress value into the material's _GrowUp float on every render of the
 * attached UITexture, by chaining a callback onto its onRender delegate in Start.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class BottleSet : MonoBehaviour
{
	public float progress;

	private Material curMat;

	private UITexture tex;

	private void Start()
	{
		tex = GetComponent<UITexture>();
		// Delegate.Combine keeps any callbacks already on onRender, and the lambda reads progress
		// at each render, so later changes to the field show up without calling anything again.
		tex.onRender = (UIDrawCall.OnRenderCallback)Delegate.Combine(tex.onRender, new UIDrawCall.OnRenderCallback(delegate(Material mat)
		{
			mat.SetFloat("_GrowUp", progress);
		}));
	}
}
