/*
 * Renders the attached camera once into a pooled render texture, with an optional blur effect
 * switched on only for that render. Create hands the texture to a callback, and CreateWithEffect
 * returns it directly. Both go through StartBlurAndCapture, which points the camera at the
 * texture, swaps its culling mask, renders, then restores the mask and clears the target. The
 * texture is made on first use, reused afterwards, and released in OnDestroy.
 */
using System;
using UnityEngine;

public class UIBlurMBCreate : MonoBehaviour
{
	private RenderTexture _renderTexture;

	public BlurEffect _effect;

	private Action<RenderTexture> _callFunc;

	private Camera _camera;

	public int tWidth = 600;

	public int tHeight = 300;

	/// <summary>
	/// Culling bitmask used for captures; 0 means only the layer named Default.
	/// </summary>
	public static int M_Layer = 0;

	public static int depth = 8;

	public static RenderTextureFormat rtf = RenderTextureFormat.RGB565;

	public RenderTexture Texture
	{
		get
		{
			return _renderTexture;
		}
	}

	private void Awake()
	{
		_camera = GetComponent<Camera>();
	}

	private void CreateRenderTexture()
	{
		// Only the first capture allocates, so later changes to tWidth, tHeight, depth or rtf do
		// not resize the existing texture.
		if ((UnityEngine.Object)_renderTexture == (UnityEngine.Object)null)
		{
			_renderTexture = RenderTexture.GetTemporary(tWidth, tHeight, depth, rtf);
		}
	}

	public void Create(Action<RenderTexture> callFunc)
	{
		// Create always uses the default blur settings, 0 iterations and 0.6 spread.
		_callFunc = callFunc;
		StartBlurAndCapture();
	}

	public RenderTexture CreateWithEffect(int iterations = 0, float blurSpread = 0.6f)
	{
		_callFunc = null;
		StartBlurAndCapture(iterations, blurSpread);
		return _renderTexture;
	}

	private void StartBlurAndCapture(int iterations = 0, float blurSpread = 0.6f)
	{
		CreateRenderTexture();
		if ((bool)_effect)
		{
			_effect.enabled = true;
			_effect.iterations = iterations;
			_effect.blurSpread = blurSpread;
		}
		_camera.targetTexture = _renderTexture;
		// The camera's own mask is saved so it can be restored after the one-off render.
		int cullingMask = _camera.cullingMask;
		if (M_Layer == 0)
		{
			_camera.cullingMask = 1 << LayerMask.NameToLayer("Default");
		}
		else
		{
			_camera.cullingMask = M_Layer;
		}
		int cullingMask2 = _camera.cullingMask;
		_camera.Render();
		RenderTexture.active = _renderTexture;
		// The saved mask is put back only if the mask still holds the value set for this capture.
		if (cullingMask2 == _camera.cullingMask)
		{
			_camera.cullingMask = cullingMask;
		}
		if ((bool)_effect)
		{
			_effect.enabled = false;
		}
		_camera.targetTexture = null;
		RenderTexture.active = null;
		if (_callFunc != null)
		{
			_callFunc(_renderTexture);
			// Cleared so a later CreateWithEffect call does not invoke the same callback again.
			_callFunc = null;
		}
	}

	private void OnDestroy()
	{
		// The texture came from GetTemporary, so it goes back to the pool rather than being
		// destroyed.
		if ((bool)(UnityEngine.Object)_renderTexture)
		{
			RenderTexture.ReleaseTemporary(_renderTexture);
		}
	}
}
