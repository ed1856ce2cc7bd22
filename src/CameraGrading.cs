/*
 * Applies color grading and a vignette to the camera on the same GameObject in one full-screen
 * pass 0, through a CommandBuffer recorded at CameraEvent.BeforeImageEffects. Awake picks the
 * buffer format and checks copy support, and OnEnable attaches the buffer. Each OnPreRender sends
 * changed inspector values to the material and re-records the buffer only when the pixel size or
 * buffer format changed. The recorded sequence copies the camera target into a temporary texture,
 * using CopyTexture when the formats allow and Blit otherwise, then grades it back onto the camera
 * target. OnDisable and OnDestroy detach and release the buffer and clear every cache.
 */
using UnityEngine;
using UnityEngine.Rendering;

[ExecuteInEditMode]
public class CameraGrading : MonoBehaviour
{
	/// <summary>
	/// The recorded buffer refers to this material, so uniform changes apply without re-recording.
	/// </summary>
	public Material material;

	[Header("Color Grading")]
	[Range(0f, 2f)]
	public float _Saturation = 1f;
	[Range(0f, 2f)]
	public float _Brightness = 1f;
	[Range(0f, 2f)]
	public float _Contrast = 1f;

	[Header("Vignette (Classic)")]
	[Range(0f, 2f)]
	public float _VignetteIntensity;
	[Range(0f, 2f)]
	public float _VignetteSmoothness = 1f;
	[Range(0f, 1f)]
	public float _VignetteRoundness = 1f;
	public Color _VignetteColor = Color.black;

	/// <summary>
	/// Selects between the format chosen in Awake and Default. It also feeds the direct-copy check
	/// in RebuildCommandBuffer.
	/// </summary>
	public bool UseHDRBuffers = true;
	private static readonly int _saturationId = Shader.PropertyToID("_Saturation");
	private static readonly int _brightnessId = Shader.PropertyToID("_Brightness");
	private static readonly int _contrastId = Shader.PropertyToID("_Contrast");
	private static readonly int _vignetteIntensityId = Shader.PropertyToID("_VignetteIntensity");
	private static readonly int _vignetteSmoothnessId = Shader.PropertyToID("_VignetteSmoothness");
	private static readonly int _vignetteRoundnessId = Shader.PropertyToID("_VignetteRoundness");
	private static readonly int _vignetteColorId = Shader.PropertyToID("_VignetteColor");
	private static readonly int _sourceTexId = Shader.PropertyToID("_CameraGrading_SourceTex");
	private CommandBuffer _gradingBuffer;
	private Camera _camera;
	/// <summary>
	/// True only when the platform reports both basic copies and render-texture-to-texture copies.
	/// </summary>
	private bool _supportsCopyTexture;
	/// <summary>
	/// Falls back from RGB111110Float to ARGBHalf to Default. None of these fallbacks disables the
	/// component.
	/// </summary>
	private RenderTextureFormat _hdrFormat = RenderTextureFormat.Default;
	/// <summary>
	/// Set when a new buffer is created or caches are reset, and cleared after each recording. The
	/// -1 sentinels below sit outside every inspector range, so the first update after a reset
	/// sends each float.
	/// </summary>
	private bool _forceCommandBufferRebuild = true;
	private int _prevPixelWidth = -1;
	private int _prevPixelHeight = -1;
	private RenderTextureFormat _prevRenderTextureFormat = (RenderTextureFormat)(-1);
	private float _cachedSaturation = -1f;
	private float _cachedBrightness = -1f;
	private float _cachedContrast = -1f;
	private float _cachedVignetteIntensity = -1f;
	private float _cachedVignetteSmoothness = -1f;
	private float _cachedVignetteRoundness = -1f;
	private Color _cachedVignetteColor = Color.clear;

	private void Awake()
	{
		_camera = GetComponent<Camera>();
		if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.RGB111110Float))
		{
			_hdrFormat = RenderTextureFormat.RGB111110Float;
		}
		else if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGBHalf))
		{
			_hdrFormat = RenderTextureFormat.ARGBHalf;
		}
		else
		{
			_hdrFormat = RenderTextureFormat.Default;
		}

		_supportsCopyTexture = (SystemInfo.copyTextureSupport & CopyTextureSupport.Basic) != CopyTextureSupport.None &&
			(SystemInfo.copyTextureSupport & CopyTextureSupport.RTToTexture) != CopyTextureSupport.None;
	}

	private void OnEnable()
	{
		EnsureMaterialReady();
		EnsureCommandBuffer();
	}

	private void OnDisable()
	{
		ReleaseCommandBuffer();
	}

	private void OnDestroy()
	{
		ReleaseCommandBuffer();
	}

	/// <summary>
	/// Only size or format changes re-record. Grading values reach the shader through the material
	/// alone.
	/// </summary>
	private void OnPreRender()
	{
		if (!isActiveAndEnabled)
		{
			return;
		}

		if (!EnsureMaterialReady())
		{
			return;
		}

		if (_gradingBuffer == null || _camera == null)
		{
			return;
		}

		UpdateMaterialUniforms();

		int pixelWidth = Mathf.Max(1, _camera.pixelWidth);
		int pixelHeight = Mathf.Max(1, _camera.pixelHeight);
		if (pixelWidth == 0 || pixelHeight == 0)
		{
			return;
		}

		// Example: with UseHDRBuffers on, where RGB111110Float is unsupported but ARGBHalf is
		// supported, the temporary texture is ARGBHalf.
		RenderTextureFormat desiredFmt = UseHDRBuffers ? _hdrFormat : RenderTextureFormat.Default;
		if (NeedsCommandBufferRebuild(pixelWidth, pixelHeight, desiredFmt))
		{
			RebuildCommandBuffer(pixelWidth, pixelHeight, desiredFmt);
		}
	}

	private bool EnsureMaterialReady()
	{
		if (material == null || material.shader == null || !material.shader.isSupported)
		{
			enabled = false;
			return false;
		}

		return true;
	}

	/// <summary>
	/// Creates and attaches at most one buffer per enable. The force flag makes the next
	/// OnPreRender fill it.
	/// </summary>
	private void EnsureCommandBuffer()
	{
		if (_camera == null)
		{
			_camera = GetComponent<Camera>();
		}

		if (_camera == null)
		{
			return;
		}

		if (_gradingBuffer == null)
		{
			_gradingBuffer = new CommandBuffer
			{
				name = "CameraGrading_ColorGrading"
			};
			_camera.AddCommandBuffer(CameraEvent.BeforeImageEffects, _gradingBuffer);
			_forceCommandBufferRebuild = true;
		}
	}

	/// <summary>
	/// Detaches before releasing. Caches reset whether or not a buffer existed, so re-enabling
	/// re-sends each float and re-records.
	/// </summary>
	private void ReleaseCommandBuffer()
	{
		if (_camera != null && _gradingBuffer != null)
		{
			_camera.RemoveCommandBuffer(CameraEvent.BeforeImageEffects, _gradingBuffer);
		}

		if (_gradingBuffer != null)
		{
			_gradingBuffer.Release();
			_gradingBuffer = null;
		}

		ResetCachedState();
	}

	/// <summary>
	/// Clear drops the old commands before recording, so a re-record never leaves duplicate passes
	/// on the camera.
	/// </summary>
	private void RebuildCommandBuffer(int width, int height, RenderTextureFormat desiredFmt)
	{
		_gradingBuffer.Clear();
		_gradingBuffer.GetTemporaryRT(_sourceTexId, width, height, 0, FilterMode.Bilinear, desiredFmt);

		// A direct CopyTexture needs the source and destination formats to match. A camera target
		// texture is compared by format, and the backbuffer is assumed to match only when both the
		// camera HDR setting and UseHDRBuffers are off. Otherwise Blit converts the format.
		bool canCopyDirectly = _supportsCopyTexture;
		if (_camera != null)
		{
			if (_camera.targetTexture != null)
			{
				canCopyDirectly &= _camera.targetTexture.format == desiredFmt;
			}
			else
			{
				canCopyDirectly &= !_camera.allowHDR && !UseHDRBuffers;
			}
		}

		if (canCopyDirectly)
		{
			_gradingBuffer.CopyTexture(BuiltinRenderTextureType.CameraTarget, _sourceTexId);
		}
		else
		{
			_gradingBuffer.Blit(BuiltinRenderTextureType.CameraTarget, _sourceTexId);
		}
		// Source and destination differ, so pass 0 reads the copy while it writes the camera
		// target.
		_gradingBuffer.Blit(_sourceTexId, BuiltinRenderTextureType.CameraTarget, material, 0);

		// Recorded after the blit that reads it.
		_gradingBuffer.ReleaseTemporaryRT(_sourceTexId);
		CacheCommandBufferState(width, height, desiredFmt);
	}

	private void UpdateMaterialUniforms()
	{
		if (material == null)
		{
			return;
		}

		if (!Mathf.Approximately(_cachedSaturation, _Saturation))
		{
			material.SetFloat(_saturationId, _Saturation);
			_cachedSaturation = _Saturation;
		}

		if (!Mathf.Approximately(_cachedBrightness, _Brightness))
		{
			material.SetFloat(_brightnessId, _Brightness);
			_cachedBrightness = _Brightness;
		}

		if (!Mathf.Approximately(_cachedContrast, _Contrast))
		{
			material.SetFloat(_contrastId, _Contrast);
			_cachedContrast = _Contrast;
		}

		if (!Mathf.Approximately(_cachedVignetteIntensity, _VignetteIntensity))
		{
			material.SetFloat(_vignetteIntensityId, _VignetteIntensity);
			_cachedVignetteIntensity = _VignetteIntensity;
		}

		if (!Mathf.Approximately(_cachedVignetteSmoothness, _VignetteSmoothness))
		{
			material.SetFloat(_vignetteSmoothnessId, _VignetteSmoothness);
			_cachedVignetteSmoothness = _VignetteSmoothness;
		}

		if (!Mathf.Approximately(_cachedVignetteRoundness, _VignetteRoundness))
		{
			material.SetFloat(_vignetteRoundnessId, _VignetteRoundness);
			_cachedVignetteRoundness = _VignetteRoundness;
		}

		if (_cachedVignetteColor != _VignetteColor)
		{
			material.SetColor(_vignetteColorId, _VignetteColor);
			_cachedVignetteColor = _VignetteColor;
		}
	}

	/// <summary>
	/// Depends on size and format alone, which are the only values RebuildCommandBuffer bakes into
	/// the buffer.
	/// </summary>
	private bool NeedsCommandBufferRebuild(int width, int height, RenderTextureFormat desiredFmt)
	{
		if (_forceCommandBufferRebuild)
		{
			return true;
		}

		return width != _prevPixelWidth ||
			height != _prevPixelHeight ||
			desiredFmt != _prevRenderTextureFormat;
	}

	private void CacheCommandBufferState(int width, int height, RenderTextureFormat desiredFmt)
	{
		_prevPixelWidth = width;
		_prevPixelHeight = height;
		_prevRenderTextureFormat = desiredFmt;
		_forceCommandBufferRebuild = false;
	}

	private void ResetCachedState()
	{
		_prevPixelWidth = -1;
		_prevPixelHeight = -1;
		_prevRenderTextureFormat = (RenderTextureFormat)(-1);
		_forceCommandBufferRebuild = true;
		_cachedSaturation = -1f;
		_cachedBrightness = -1f;
		_cachedContrast = -1f;
		_cachedVignetteIntensity = -1f;
		_cachedVignetteSmoothness = -1f;
		_cachedVignetteRoundness = -1f;
		_cachedVignetteColor = Color.clear;
	}
}
