/*
 * Adds a bloom and color-grading post effect to the camera on the same GameObject by recording a
 * CommandBuffer that runs at CameraEvent.BeforeImageEffects. OnEnable attaches the buffer. Each
 * OnPreRender pushes only changed inspector values into the material, then re-records the buffer
 * only when the pixel size, level count, buffer format or quarter-start flag differs from the last
 * recording. The recorded sequence copies the camera target into a temporary texture, builds a
 * downsample pyramid, walks it back up, and composites the result onto the camera target with pass
 * 3. OnDisable and OnDestroy detach and release the buffer and clear every cache, so the next
 * enable starts fresh.
 */
using UnityEngine;
using UnityEngine.Rendering;

[ExecuteInEditMode]
public class CameraBloomGrading : MonoBehaviour
{
	/// <summary>
	/// Passes 0 to 3 of this material are used by the recorded buffer. The buffer refers to the
	/// material itself, so later SetFloat calls take effect without re-recording.
	/// </summary>
	public Material material;
	
	[Header("Bloom")]
	[Range(0f, 10f)]
	public float _Intensity = 0.55f;
	[Range(0f, 10f)]
	public float _Threshold = 1.1f;
	[Range(0f, 1f)]
	public float _SoftKnee;
	[Range(0f, 10f)]
	public float _BlurOffset = 1.0f;
	[Range(1, 6)]
	public int Iterations = 5;
	[Range(0f, 1f)]
	public float _Desaturated = 0.5f;
	/// <summary>
	/// When false, the pyramid uses RenderTextureFormat.Default instead of the format picked in
	/// Awake; toggling it re-records the buffer.
	/// </summary>
	public bool UseHDRBuffers = true;
	[Tooltip("预筛选保持全分辨率，降采样从1/4开始以节省带宽")]
	public bool DownsampleStartFromQuarter = true;

	[Header("Color Grading")]
	public bool EnableGrading = true;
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

	[Header("Underwater")]
	public bool EnableUnderwater=false;
	[Range(0f, 0.01f)]
	public float _UnderwaterStrength = 0.0025f;
	[Range(0f, 8f)]
	public float _UnderwaterSpeed = 1.2f;
	[Range(0f, 80f)]
	public float _UnderwaterFrequency = 24f;
	[Range(0f, 1f)]
	public float _UnderwaterTintStrength = 0.18f;
	public Color _UnderwaterTintColor = new Color(0.15f, 0.42f, 0.5f, 1f);

	/// <summary>
	/// Matches the length of _downIds and the per-level size arrays. _upIds holds one fewer because
	/// the smallest level is never an upsample target.
	/// </summary>
	private const int kMaxIterations = 6;
	private readonly int[] _downIds = new int[6];
	private readonly int[] _upIds = new int[5];
	/// <summary>
	/// Filled by BuildDownsampleChain and read back by BuildUpsampleChain, so each upsample target
	/// matches the size of its downsample level.
	/// </summary>
	private readonly int[] _levelWidths = new int[6];
	private readonly int[] _levelHeights = new int[6];
	/// <summary>
	/// Set in Awake. It stays Default only when RGB111110Float is unsupported, and in that case the
	/// component is switched off.
	/// </summary>
	private RenderTextureFormat _hdrFormat = RenderTextureFormat.Default;
	private static readonly int _sourceTexId = Shader.PropertyToID("_CameraBloomGrading_SourceTex");
	private static readonly int _bloomTexId = Shader.PropertyToID("_BloomTex");
	private static readonly int _intensityId = Shader.PropertyToID("_Intensity");
	private static readonly int _thresholdId = Shader.PropertyToID("_Threshold");
	private static readonly int _softKneeId = Shader.PropertyToID("_SoftKnee");
	private static readonly int _blurOffsetId = Shader.PropertyToID("_BlurOffset");
	private static readonly int _desaturatedId = Shader.PropertyToID("_Desaturated");
	private static readonly int _gradingEnabledId = Shader.PropertyToID("_GradingEnabled");
	private static readonly int _saturationId = Shader.PropertyToID("_Saturation");
	private static readonly int _brightnessId = Shader.PropertyToID("_Brightness");
	private static readonly int _contrastId = Shader.PropertyToID("_Contrast");
	private static readonly int _vignetteIntensityId = Shader.PropertyToID("_VignetteIntensity");
	private static readonly int _vignetteSmoothnessId = Shader.PropertyToID("_VignetteSmoothness");
	private static readonly int _vignetteRoundnessId = Shader.PropertyToID("_VignetteRoundness");
	private static readonly int _vignetteColorId = Shader.PropertyToID("_VignetteColor");
	private static readonly int _underwaterEnabledId = Shader.PropertyToID("_UnderwaterEnabled");
	private static readonly int _underwaterStrengthId = Shader.PropertyToID("_UnderwaterStrength");
	private static readonly int _underwaterSpeedId = Shader.PropertyToID("_UnderwaterSpeed");
	private static readonly int _underwaterFrequencyId = Shader.PropertyToID("_UnderwaterFrequency");
	private static readonly int _underwaterTintStrengthId = Shader.PropertyToID("_UnderwaterTintStrength");
	private static readonly int _underwaterTintColorId = Shader.PropertyToID("_UnderwaterTintColor");
	private CommandBuffer _bloomGradingBuffer;
	private Camera _camera;
	/// <summary>
	/// Settings baked into the last recording. -1 and the cast -1 format never equal a real value,
	/// so a comparison after a reset always reports a change.
	/// </summary>
	private int _prevPixelWidth = -1;
	private int _prevPixelHeight = -1;
	private int _prevIterations = -1;
	private RenderTextureFormat _prevRenderTextureFormat = (RenderTextureFormat)(-1);
	/// <summary>
	/// Set whenever a new buffer is created or state is reset, and cleared only after a complete
	/// recording.
	/// </summary>
	private bool _forceCommandBufferRebuild = true;
	private bool _prevDownsampleStartFromQuarter = true;
	/// <summary>
	/// Last value pushed to the material for each uniform. -1 lies below every inspector range and
	/// Color.clear marks a color as not yet sent, so the first update after a reset sends each
	/// float and any color other than Color.clear.
	/// </summary>
	private float _cachedIntensity = -1f;
	private float _cachedThreshold = -1f;
	private float _cachedSoftKnee = -1f;
	private float _cachedBlurOffset = -1f;
	private float _cachedDesaturated = -1f;
	private float _cachedGradingEnabled = -1f;
	private float _cachedSaturation = -1f;
	private float _cachedBrightness = -1f;
	private float _cachedContrast = -1f;
	private float _cachedVignetteIntensity = -1f;
	private float _cachedVignetteSmoothness = -1f;
	private float _cachedVignetteRoundness = -1f;
	private Color _cachedVignetteColor = Color.clear;
	private float _cachedUnderwaterEnabled = -1f;
	private float _cachedUnderwaterStrength = -1f;
	private float _cachedUnderwaterSpeed = -1f;
	private float _cachedUnderwaterFrequency = -1f;
	private float _cachedUnderwaterTintStrength = -1f;
	private Color _cachedUnderwaterTintColor = Color.clear;
	/// <summary>
	/// Builds the temporary-texture IDs once per instance, named Down0..Down5 and Up0..Up4, then
	/// picks the pyramid format. Without RGB111110Float support it turns off camera HDR and
	/// disables this component.
	/// </summary>
	private void Awake()
	{
		for (int i = 0; i < _downIds.Length; i++)
		{
			_downIds[i] = Shader.PropertyToID("_CameraBloomGrading_Down" + i);
			// _upIds is one shorter, so the last index gets only a down ID.
			if (i < _upIds.Length)
			{
				_upIds[i] = Shader.PropertyToID("_CameraBloomGrading_Up" + i);
			}
		}
		_camera = GetComponent<Camera>();
		if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.RGB111110Float))
		{
			_hdrFormat = RenderTextureFormat.RGB111110Float;
		}
		else
		{
			_hdrFormat = RenderTextureFormat.Default;
			_camera.allowHDR = false;
			enabled = false;
		}
	}

	private void OnEnable()
	{
		// The result is ignored here. A missing or unsupported material has already disabled the
		// component, and OnPreRender checks again each frame.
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
	/// Runs before each render of this camera: guards first, then uniforms, then a re-record only
	/// when a layout-affecting setting changed. Inspector values that only feed uniforms never
	/// cause a re-record.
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

		if (_bloomGradingBuffer == null || _camera == null)
		{
			return;
		}

		// Runs every frame even when the buffer is reused. Only values that differ from the cache
		// reach the material.
		UpdateMaterialUniforms();

		int pixelWidth = Mathf.Max(1, _camera.pixelWidth);
		int pixelHeight = Mathf.Max(1, _camera.pixelHeight);
		if (pixelWidth == 0 || pixelHeight == 0)
		{
			return;
		}

		// Example: Iterations set to 8 from script becomes 6, and 0 becomes 1.
		int maxLevels = Mathf.Clamp(Iterations, 1, kMaxIterations);
		RenderTextureFormat desiredFmt = UseHDRBuffers ? _hdrFormat : RenderTextureFormat.Default;
		if (NeedsCommandBufferRebuild(pixelWidth, pixelHeight, maxLevels, desiredFmt))
		{
			RebuildCommandBuffer(pixelWidth, pixelHeight, desiredFmt, maxLevels);
		}
	}

	/// <summary>
	/// Turning off a running component leads Unity to call OnDisable, which releases the buffer and
	/// resets the caches.
	/// </summary>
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
	/// Creates and attaches at most one buffer per enable. The new buffer is empty, so the force
	/// flag makes the next OnPreRender record it.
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

		if (_bloomGradingBuffer == null)
		{
			_bloomGradingBuffer = new CommandBuffer
			{
				name = "CameraBloomGrading_BloomGrading"
			};
			_camera.AddCommandBuffer(CameraEvent.BeforeImageEffects, _bloomGradingBuffer);
			_forceCommandBufferRebuild = true;
		}
	}

	/// <summary>
	/// Detaches before releasing, so the camera keeps no reference to a released buffer.
	/// ResetCachedState runs even when no buffer existed.
	/// </summary>
	private void ReleaseCommandBuffer()
	{
		if (_camera != null && _bloomGradingBuffer != null)
		{
			_camera.RemoveCommandBuffer(CameraEvent.BeforeImageEffects, _bloomGradingBuffer);
		}

		if (_bloomGradingBuffer != null)
		{
			_bloomGradingBuffer.Release();
			_bloomGradingBuffer = null;
		}

		ResetCachedState();
	}

	/// <summary>
	/// Records the whole effect from scratch. Clear drops the previous commands so they do not run
	/// twice. Temporary textures are requested and released by the buffer itself as it executes
	/// each frame.
	/// </summary>
	private void RebuildCommandBuffer(int width, int height, RenderTextureFormat desiredFmt, int maxLevels)
	{
		_bloomGradingBuffer.Clear();
		_bloomGradingBuffer.GetTemporaryRT(_sourceTexId, width, height, 0, FilterMode.Bilinear, desiredFmt);
		// The effect reads from this copy and writes back to CameraTarget, so the final blit never
		// reads and writes the same texture.
		_bloomGradingBuffer.Blit(BuiltinRenderTextureType.CameraTarget, _sourceTexId);

		int actualLevels = BuildDownsampleChain(desiredFmt, width, height, maxLevels);
		// Zero levels happens when the first level would be under 2 pixels; for example, a 6x6
		// view with the quarter start gives 1x1. The frame is then copied back unchanged, with no
		// grading. CacheCommandBufferState is skipped, so the next frame records again.
		if (actualLevels <= 0)
		{
			_bloomGradingBuffer.Blit(_sourceTexId, BuiltinRenderTextureType.CameraTarget);
			_bloomGradingBuffer.ReleaseTemporaryRT(_sourceTexId);
			return;
		}

		int bloomTexId = BuildUpsampleChain(desiredFmt, actualLevels);
		// Overwrites the _BloomTex binding left by the upsample loop. Pass 3 then sees the final
		// level-0-sized bloom, while its main texture is the full-size source.
		_bloomGradingBuffer.SetGlobalTexture(_bloomTexId, bloomTexId);
		_bloomGradingBuffer.Blit(_sourceTexId, BuiltinRenderTextureType.CameraTarget, material, 3);

		// Releases are recorded after the last blit that reads these textures.
		ReleasePyramidResources(actualLevels);
		CacheCommandBufferState(width, height, maxLevels, desiredFmt);
	}

	/// <summary>
	/// Allocates one texture per level, each half the size of the previous one, and returns how
	/// many it made. The loop stops at the first level under 2 pixels on a side; later entries of
	/// the size arrays keep old values that are not read. Example for 1920x1080, quarter start, 6
	/// levels: 480x270, 240x135, 120x67, 60x33, 30x16, 15x8.
	/// </summary>
	private int BuildDownsampleChain(RenderTextureFormat format, int srcWidth, int srcHeight, int maxLevels)
	{
		int actualLevels = 0;
		for (int i = 0; i < maxLevels; i++)
		{
			int levelWidth;
			int levelHeight;
			if (DownsampleStartFromQuarter)
			{
				// Shifting by i + 2 halves both sides once more per level, starting from a
				// quarter. Max keeps an over-shifted side at 1 so the break below catches it.
				levelWidth = Mathf.Max(1, srcWidth >> (i + 2));
				levelHeight = Mathf.Max(1, srcHeight >> (i + 2));
			}
			else
			{
				levelWidth = Mathf.Max(1, srcWidth >> (i + 1));
				levelHeight = Mathf.Max(1, srcHeight >> (i + 1));
			}

			if (levelWidth < 2 || levelHeight < 2)
			{
				break;
			}

			_levelWidths[i] = levelWidth;
			_levelHeights[i] = levelHeight;

			_bloomGradingBuffer.GetTemporaryRT(_downIds[i], levelWidth, levelHeight, 0, FilterMode.Bilinear, format);

			// Pass 0 reads the full-size source. Every later level applies pass 1 to the level
			// before it.
			if (i == 0)
			{
				_bloomGradingBuffer.Blit(_sourceTexId, _downIds[i], material, 0);
			}
			else
			{
				_bloomGradingBuffer.Blit(_downIds[i - 1], _downIds[i], material, 1);
			}

			actualLevels++;
		}

		return actualLevels;
	}

	/// <summary>
	/// Walks from the smallest level back to level 0 and returns the ID holding the result. With
	/// one level there is nothing to walk, so level 0 is returned as is. Example with 3 levels:
	/// Down2 to Up1 (with Down1), then Up1 to Up0 (with Down0), returning Up0.
	/// </summary>
	private int BuildUpsampleChain(RenderTextureFormat format, int actualLevels)
	{
		if (actualLevels == 1)
		{
			return _downIds[0];
		}

		int currentUpsampleId = _downIds[actualLevels - 1];
		for (int i = actualLevels - 2; i >= 0; i--)
		{
			int upsampleId = _upIds[i];
			// Each target matches level i, so Up0 ends at level-0 size, not full screen.
			_bloomGradingBuffer.GetTemporaryRT(upsampleId, _levelWidths[i], _levelHeights[i], 0, FilterMode.Bilinear, format);
			// Pass 2 takes the smaller texture as its main input and this same-size down level
			// through _BloomTex. The global is set before each blit because each step needs a
			// different level.
			_bloomGradingBuffer.SetGlobalTexture(_bloomTexId, _downIds[i]);
			_bloomGradingBuffer.Blit(currentUpsampleId, upsampleId, material, 2);
			currentUpsampleId = upsampleId;
		}

		return currentUpsampleId;
	}

	/// <summary>
	/// Mirrors the allocations: actualLevels down textures, one fewer up texture (none for a single
	/// level), then the source copy.
	/// </summary>
	private void ReleasePyramidResources(int actualLevels)
	{
		for (int i = 0; i < actualLevels; i++)
		{
			_bloomGradingBuffer.ReleaseTemporaryRT(_downIds[i]);
		}

		for (int i = 0; i < actualLevels - 1; i++)
		{
			_bloomGradingBuffer.ReleaseTemporaryRT(_upIds[i]);
		}

		_bloomGradingBuffer.ReleaseTemporaryRT(_sourceTexId);
	}

	/// <summary>
	/// Pushes a value only when it differs from the last one sent. Floats are compared with
	/// Mathf.Approximately, colors with exact equality, and booleans are sent as 1 or 0.
	/// </summary>
	private void UpdateMaterialUniforms()
	{
		if (material == null)
		{
			return;
		}

		// Worked values: 0 gives 0, the default 0.55 gives about 0.039, and 10 gives about 1.0.
		float intensityValue = Mathf.Exp(_Intensity / 10f * 0.693f) - 1f;
		float gradingEnabledValue = EnableGrading ? 1f : 0f;
		float underwaterEnabledValue = EnableUnderwater ? 1f : 0f;

		if (!Mathf.Approximately(_cachedIntensity, intensityValue))
		{
			material.SetFloat(_intensityId, intensityValue);
			_cachedIntensity = intensityValue;
		}

		if (!Mathf.Approximately(_cachedThreshold, _Threshold))
		{
			material.SetFloat(_thresholdId, _Threshold);
			_cachedThreshold = _Threshold;
		}

		if (!Mathf.Approximately(_cachedSoftKnee, _SoftKnee))
		{
			material.SetFloat(_softKneeId, _SoftKnee);
			_cachedSoftKnee = _SoftKnee;
		}

		if (!Mathf.Approximately(_cachedBlurOffset, _BlurOffset))
		{
			material.SetFloat(_blurOffsetId, _BlurOffset);
			_cachedBlurOffset = _BlurOffset;
		}

		if (!Mathf.Approximately(_cachedDesaturated, _Desaturated))
		{
			material.SetFloat(_desaturatedId, _Desaturated);
			_cachedDesaturated = _Desaturated;
		}

		if (!Mathf.Approximately(_cachedGradingEnabled, gradingEnabledValue))
		{
			material.SetFloat(_gradingEnabledId, gradingEnabledValue);
			_cachedGradingEnabled = gradingEnabledValue;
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

		if (!Mathf.Approximately(_cachedUnderwaterEnabled, underwaterEnabledValue))
		{
			material.SetFloat(_underwaterEnabledId, underwaterEnabledValue);
			_cachedUnderwaterEnabled = underwaterEnabledValue;
		}

		if (!Mathf.Approximately(_cachedUnderwaterStrength, _UnderwaterStrength))
		{
			material.SetFloat(_underwaterStrengthId, _UnderwaterStrength);
			_cachedUnderwaterStrength = _UnderwaterStrength;
		}

		if (!Mathf.Approximately(_cachedUnderwaterSpeed, _UnderwaterSpeed))
		{
			material.SetFloat(_underwaterSpeedId, _UnderwaterSpeed);
			_cachedUnderwaterSpeed = _UnderwaterSpeed;
		}

		if (!Mathf.Approximately(_cachedUnderwaterFrequency, _UnderwaterFrequency))
		{
			material.SetFloat(_underwaterFrequencyId, _UnderwaterFrequency);
			_cachedUnderwaterFrequency = _UnderwaterFrequency;
		}

		if (!Mathf.Approximately(_cachedUnderwaterTintStrength, _UnderwaterTintStrength))
		{
			material.SetFloat(_underwaterTintStrengthId, _UnderwaterTintStrength);
			_cachedUnderwaterTintStrength = _UnderwaterTintStrength;
		}

		if (_cachedUnderwaterTintColor != _UnderwaterTintColor)
		{
			material.SetColor(_underwaterTintColorId, _UnderwaterTintColor);
			_cachedUnderwaterTintColor = _UnderwaterTintColor;
		}
	}

	/// <summary>
	/// Only settings that change texture sizes, counts or formats trigger a re-record. Settings
	/// that only feed uniforms do not.
	/// </summary>
	private bool NeedsCommandBufferRebuild(int width, int height, int maxLevels, RenderTextureFormat desiredFmt)
	{
		if (_forceCommandBufferRebuild)
		{
			return true;
		}

		return width != _prevPixelWidth ||
			height != _prevPixelHeight ||
			maxLevels != _prevIterations ||
			desiredFmt != _prevRenderTextureFormat ||
			DownsampleStartFromQuarter != _prevDownsampleStartFromQuarter;
	}

	/// <summary>
	/// Called only after a full recording, which is also the only place the force flag is cleared.
	/// </summary>
	private void CacheCommandBufferState(int width, int height, int maxLevels, RenderTextureFormat desiredFmt)
	{
		_prevPixelWidth = width;
		_prevPixelHeight = height;
		_prevIterations = maxLevels;
		_prevRenderTextureFormat = desiredFmt;
		_prevDownsampleStartFromQuarter = DownsampleStartFromQuarter;
		_forceCommandBufferRebuild = false;
	}

	/// <summary>
	/// Leaves _prevDownsampleStartFromQuarter as is, but the force flag makes it irrelevant until
	/// the next full recording stores it again.
	/// </summary>
	private void ResetCachedState()
	{
		_prevPixelWidth = -1;
		_prevPixelHeight = -1;
		_prevIterations = -1;
		_prevRenderTextureFormat = (RenderTextureFormat)(-1);
		_forceCommandBufferRebuild = true;
		_cachedIntensity = -1f;
		_cachedThreshold = -1f;
		_cachedSoftKnee = -1f;
		_cachedBlurOffset = -1f;
		_cachedDesaturated = -1f;
		_cachedGradingEnabled = -1f;
		_cachedSaturation = -1f;
		_cachedBrightness = -1f;
		_cachedContrast = -1f;
		_cachedVignetteIntensity = -1f;
		_cachedVignetteSmoothness = -1f;
		_cachedVignetteRoundness = -1f;
		_cachedVignetteColor = Color.clear;
		_cachedUnderwaterEnabled = -1f;
		_cachedUnderwaterStrength = -1f;
		_cachedUnderwaterSpeed = -1f;
		_cachedUnderwaterFrequency = -1f;
		_cachedUnderwaterTintStrength = -1f;
		_cachedUnderwaterTintColor = Color.clear;
	}
}
