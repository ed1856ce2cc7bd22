/*
 * Adds bloom to a camera's image through a command buffer attached after image effects. OnEnable
 * creates and attaches the buffer. Each OnPreRender pushes changed slider values to the material,
 * then re-records the buffer only when the pixel size, level count, format or start resolution has
 * changed. A recorded buffer copies the camera target into a full-size source texture, builds a
 * downsample pyramid from it, upsamples back up while blending in each level, and combines the
 * result with the source into the camera target. Disabling or destroying detaches and releases the
 * buffer and resets every cache, so the next enable records again.
 */
using UnityEngine;
using UnityEngine.Rendering;

[ExecuteInEditMode]
public class CameraBloom : MonoBehaviour
{
    public Material material;

    // ID cache to avoid runtime string lookups
    private static readonly int _sourceTexId = Shader.PropertyToID("_CameraBloomOld_SourceTex");
    /// <summary>
    /// Set globally twice per recording: before each upsample it holds the down level being blended
    /// in, and before Combine it holds the final upsampled result.
    /// </summary>
    private static readonly int _bloomTexId = Shader.PropertyToID("_BloomTex");
    private static readonly int _intensityId = Shader.PropertyToID("_Intensity");
    private static readonly int _thresholdId = Shader.PropertyToID("_Threshold");
    private static readonly int _softKneeId = Shader.PropertyToID("_SoftKnee");
    private static readonly int _blurOffsetId = Shader.PropertyToID("_BlurOffset");
    private static readonly int _desaturatedId = Shader.PropertyToID("_Desaturated");
    private static readonly int _mainTexTexelSizeId = Shader.PropertyToID("_MainTex_TexelSize");

    // 材质Pass索引
    private static class Pass
    {
        /// <summary>
        /// Values are shader pass indices given to Blit, so they must follow the pass order in the
        /// material's shader.
        /// </summary>
        public const int PrefilterDownsample = 0;
        public const int Downsample = 1;
        public const int Upsample = 2;
        public const int Combine = 3;
    }

    // 公开的调节参数
    [Range(0f, 10f)] public float _Intensity = 0.55f;
    [Range(0f, 10f)] public float _Threshold = 1.1f;
    [Range(0f, 1f)] public float _SoftKnee;
    [Range(0f, 10f)] public float _BlurOffset = 1f;
    /// <summary>
    /// OnPreRender clamps this to 1..kMaxIterations; fewer levels are built when a level would drop
    /// below 2 pixels on either side.
    /// </summary>
    [Range(1, kMaxIterations)] public int Iterations = 5; // 下采样级数
    [Range(0f, 1f)] public float _Desaturated = 0.5f;
    public bool UseHDRBuffers = true;
    /// <summary>
    /// When true, level 0 is width&gt;&gt;2 by height&gt;&gt;2, otherwise width&gt;&gt;1 by
    /// height&gt;&gt;1; for a 1920x1080 camera that is 480x270 versus 960x540.
    /// </summary>
    [Tooltip("预筛选保持全分辨率，降采样从1/4开始以节省带宽")]
    public bool DownsampleStartFromQuarter = true; // 降采样决策：true=1/4起始，false=1/2起始
    
    private const int kMaxIterations = 6;

    // 金字塔资源ID缓冲
    private readonly int[] _downIds = new int[kMaxIterations];
    /// <summary>
    /// One slot fewer than the down levels, because the deepest down level is where upsampling
    /// starts and needs no up target of its own.
    /// </summary>
    private readonly int[] _upIds = new int[kMaxIterations - 1];

    // 预存每一级的尺寸，避免跨Pass再取一次RT属性
    private readonly int[] _levelWidths = new int[kMaxIterations];
    /// <summary>
    /// Up target i is allocated at the size stored for down level i.
    /// </summary>
    private readonly int[] _levelHeights = new int[kMaxIterations];

    // 帧缓冲资源
    private RenderTextureFormat _hdrFormat = RenderTextureFormat.ARGB32;

    // CommandBuffer生命周期管理
    private CommandBuffer _bloomBuffer;
    private Camera _camera;

    // 脏标记与帧级缓存
    private int _prevPixelWidth = -1;
    private int _prevPixelHeight = -1;
    private int _prevIterations = -1;
    /// <summary>
    /// Casting -1 gives a sentinel that matches no format the code selects, so the first comparison
    /// always reports a change.
    /// </summary>
    private RenderTextureFormat _prevRenderTextureFormat = (RenderTextureFormat)(-1);
    /// <summary>
    /// Set when a buffer is created or state is reset, so the first OnPreRender records commands
    /// into an empty buffer even if the size matches the cached one.
    /// </summary>
    private bool _forceCommandBufferRebuild = true;
    private bool _prevDownsampleStartFromQuarter = true;

    // 材质参数缓存
    private float _cachedIntensity = -1f;
    /// <summary>
    /// Sliders and the intensity mapping never give negative values, so the -1 sentinels make the
    /// first UpdateMaterialUniforms write every property.
    /// </summary>
    private float _cachedThreshold = -1f;
    private float _cachedSoftKnee = -1f;
    private float _cachedBlurOffset = -1f;
    private float _cachedDesaturated = -1f;

    private void Awake()
    {
        _camera = GetComponent<Camera>();

        // 检测并缓存HDR格式支持
        if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.RGB111110Float))
        {
            // Prefers the packed 11/11/10-bit float format, then 16-bit half float; ARGB32 is the
            // last choice and holds no values above 1.
            _hdrFormat = RenderTextureFormat.RGB111110Float;
        }
        else if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGBHalf))
        {
            _hdrFormat = RenderTextureFormat.ARGBHalf;
        }
        else
        {
            _hdrFormat = RenderTextureFormat.ARGB32;
        }

        // 缓存每级的PropertyID，避免运行时字符串拼接
        for (int i = 0; i < _downIds.Length; i++)
        {
            // Produces names such as _CameraBloom_Down0 through _CameraBloom_Down5; the check
            // below stops the up names at index 4, since the up array is shorter.
            _downIds[i] = Shader.PropertyToID("_CameraBloom_Down" + i);
            if (i < _upIds.Length)
            {
                _upIds[i] = Shader.PropertyToID("_CameraBloom_Up" + i);
            }
        }
    }

    private void OnEnable()
    {
        EnsureMaterialReady();
        // Creates and attaches the buffer only when none exists; it stays empty until the next
        // OnPreRender records into it.
        EnsureCommandBuffer();
    }

    private void OnDisable()
    {
        // Detaching stops the camera from running the bloom commands; a later enable makes a fresh
        // buffer and forces a new recording.
        ReleaseCommandBuffer();
    }

    private void OnDestroy()
    {
        ReleaseCommandBuffer();
    }

    private void OnPreRender()
    {
        if (!isActiveAndEnabled) return;
        // Can set enabled to false if the material or shader was lost since OnEnable.
        if (!EnsureMaterialReady()) return;
        if (_bloomBuffer == null || _camera == null) return;

        // 更新材质参数（减少重复的setter调用）
        UpdateMaterialUniforms();

        // 基于相机像素尺寸构建或重用CommandBuffer
        int width = Mathf.Max(1, _camera.pixelWidth);
        // The size is clamped to at least 1 pixel before being used for render texture sizes.
        int height = Mathf.Max(1, _camera.pixelHeight);
        if (width == 0 || height == 0) return;

        // For example, 0 becomes 1 and 9 becomes 6.
        int maxLevels = Mathf.Clamp(Iterations, 1, kMaxIterations);
        var desiredFmt = UseHDRBuffers ? _hdrFormat : RenderTextureFormat.ARGB32;

        // 检查是否需要重建CommandBuffer
        if (NeedsCommandBufferRebuild(width, height, maxLevels, desiredFmt))
        {
            // Slider values live on the material, so changing them needs no new recording; only
            // values that change the command list trigger one.
            RebuildCommandBuffer(width, height, desiredFmt, maxLevels);
        }
    }

    #region 生命周期与命令缓冲管理
    private bool EnsureMaterialReady()
    {
        if (material == null || material.shader == null || !material.shader.isSupported)
        {
            // Turns the component off so OnPreRender does no further work until it is enabled
            // again.
            enabled = false;
            return false;
        }
        return true;
    }

    private void EnsureCommandBuffer()
    {
        if (_camera == null)
        {
            _camera = GetComponent<Camera>();
            if (_camera == null) return;
        }

        if (_bloomBuffer == null)
        {
            _bloomBuffer = new CommandBuffer { name = "CameraBloom_Bloom" };
            // Running at AfterImageEffects means the buffer reads the camera image after the
            // camera's other image effects have written it.
            _camera.AddCommandBuffer(CameraEvent.AfterImageEffects, _bloomBuffer);
            _forceCommandBufferRebuild = true;
        }
    }

    private void ReleaseCommandBuffer()
    {
        if (_camera != null && _bloomBuffer != null)
        {
            // Detaches before Release so the camera never keeps a released buffer.
            _camera.RemoveCommandBuffer(CameraEvent.AfterImageEffects, _bloomBuffer);
        }

        if (_bloomBuffer != null)
        {
            _bloomBuffer.Release();
            _bloomBuffer = null;
        }

        // 重置缓存状态
        ResetCachedState();
    }
    #endregion

#region CommandBuffer构建与复杂度优化
    private void RebuildCommandBuffer(int width, int height, RenderTextureFormat desiredFmt, int maxLevels)
    {
        // Recorded commands run each frame in order until the next Clear, so the whole chain is
        // recorded again here.
        _bloomBuffer.Clear();

        // MainTex复制到_source
        _bloomBuffer.GetTemporaryRT(_sourceTexId, width, height, 0, FilterMode.Bilinear, desiredFmt);
        // Combine writes to the camera target while reading this copy, so the unaltered image is
        // taken before the target is overwritten.
        CopyCameraTargetToSource();

        // 构建下采样链
        int actualLevels = BuildDownsampleChain(desiredFmt, width, height, maxLevels);

        // 边界情况处理
        if (actualLevels <= 0)
        {
            // For example, a 6x6 camera with quarter start gives 1x1 at level 0, so no level is
            // built and the image is copied back unchanged. This returns before
            // CacheCommandBufferState, so the next frame records again.
            HandleNoDownsampling(_sourceTexId);
            return;
        }

        // 构建上采样链
        int finalTex = BuildUpsampleChain(desiredFmt, actualLevels);

        // 设置Bloom纹理并执行主Pass (Pass.Combine=3)
        _bloomBuffer.SetGlobalTexture(_bloomTexId, finalTex);
        // Releases are recorded after this Blit, so every temporary lives until the combine has
        // read it.
        _bloomBuffer.Blit(_sourceTexId, BuiltinRenderTextureType.CameraTarget, material, Pass.Combine);

        // 释放所有临时资源
        ReleasePyramidResources(actualLevels);

        // 缓存状态
        CacheCommandBufferState(width, height, maxLevels, desiredFmt);
    }

    private void CopyCameraTargetToSource()
    {
        if (_bloomBuffer == null) return;
        _bloomBuffer.Blit(BuiltinRenderTextureType.CameraTarget, _sourceTexId);
    }

    private int BuildDownsampleChain(RenderTextureFormat format, int srcWidth, int srcHeight, int maxLevels)
    {
        int actualLevels = 0;
        for (int i = 0; i < maxLevels; i++)
        {
            int dw, dh;
            if (DownsampleStartFromQuarter)
            {
                // With 1920x1080, quarter start and 5 levels this gives 480x270, 240x135, 120x67,
                // 60x33 and 30x16.
                dw = Mathf.Max(1, srcWidth >> (i + 2));
                dh = Mathf.Max(1, srcHeight >> (i + 2));
            }
            else
            {
                dw = Mathf.Max(1, srcWidth >> (i + 1));
                dh = Mathf.Max(1, srcHeight >> (i + 1));
            }

            // Later levels are only smaller, so the loop stops at the first one that is too small
            // and actualLevels counts only levels that were built.
            if (dw < 2 || dh < 2) break;

            _levelWidths[i] = dw;
            _levelHeights[i] = dh;

            _bloomBuffer.GetTemporaryRT(_downIds[i], dw, dh, 0, FilterMode.Bilinear, format);

            if (i == 0)
            {
                // 第一级：预筛选 + 降采样 (Pass.PrefilterDownsample=0)
                _bloomBuffer.Blit(_sourceTexId, _downIds[i], material, Pass.PrefilterDownsample);
            }
            else
            {
                // 后续级：降采样 (Pass.Downsample=1)
                _bloomBuffer.Blit(_downIds[i - 1], _downIds[i], material, Pass.Downsample);
            }
            actualLevels++;
        }

        return actualLevels;
    }

    /// <summary>
    /// With 3 levels: up1 = upsample of down2 blended with down1 at down1's size, then up0 =
    /// upsample of up1 blended with down0; up0 is returned.
    /// </summary>
    private int BuildUpsampleChain(RenderTextureFormat format, int actualLevels)
    {
        // 如果只有1级，不需要上采样
        if (actualLevels == 1)
        {
            // No up targets are allocated in this case, and ReleasePyramidResources then releases
            // zero up ids because actualLevels - 1 is 0.
            return _downIds[0];
        }

        // 从最深层往上合成
        int prevTex = _downIds[actualLevels - 1];
        for (int i = actualLevels - 2; i >= 0; i--)
        {
            int upId = _upIds[i];
            _bloomBuffer.GetTemporaryRT(upId, _levelWidths[i], _levelHeights[i], 0, FilterMode.Bilinear, format);

            // 直接设置下采样纹理，省去额外的暂存纹理
            _bloomBuffer.SetGlobalTexture(_bloomTexId, _downIds[i]);
            _bloomBuffer.Blit(prevTex, upId, material, Pass.Upsample);

            prevTex = upId;
        }

        return prevTex;
    }

    private void HandleNoDownsampling(int sourceTexId)
    {
        // 退化：直接把源复制回相机目标
        _bloomBuffer.Blit(sourceTexId, BuiltinRenderTextureType.CameraTarget);
        _bloomBuffer.ReleaseTemporaryRT(sourceTexId);
    }

    /// <summary>
    /// The counts match what was allocated: actualLevels down targets, actualLevels - 1 up targets,
    /// and the source.
    /// </summary>
    private void ReleasePyramidResources(int actualLevels)
    {
        // 释放所有下采样金字塔中间RT
        for (int i = 0; i < actualLevels; i++)
        {
            _bloomBuffer.ReleaseTemporaryRT(_downIds[i]);
        }

        // 释放上采样过程中的临时RT
        for (int i = 0; i < actualLevels - 1; i++)
        {
            _bloomBuffer.ReleaseTemporaryRT(_upIds[i]);
        }

        _bloomBuffer.ReleaseTemporaryRT(_sourceTexId);
    }
    #endregion

    #region 材质参数更新与缓存
    private void UpdateMaterialUniforms()
    {
        if (material == null) return;

        // Intensity is compared after mapping; for example, the default 0.55 maps to about 0.039.
        float intensity = InverseDisplay(_Intensity);
        if (!Mathf.Approximately(_cachedIntensity, intensity))
        {
            material.SetFloat(_intensityId, intensity);
            _cachedIntensity = intensity;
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
    }
    #endregion

    #region 脏标记逻辑
    private bool NeedsCommandBufferRebuild(int width, int height, int maxLevels, RenderTextureFormat desiredFmt)
    {
        // Any change to structure, size or format means the recorded chain no longer fits, so all
        // of it is recorded again.
        return _forceCommandBufferRebuild ||
               width != _prevPixelWidth ||
               height != _prevPixelHeight ||
               maxLevels != _prevIterations ||
               desiredFmt != _prevRenderTextureFormat ||
               DownsampleStartFromQuarter != _prevDownsampleStartFromQuarter;
    }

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
    /// Clearing the material caches as well means values are pushed again after the component is
    /// enabled again.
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
    }
    #endregion

    /// <summary>
    /// 将面板上的线性强度映射为指数曲线后的材质强度.
    /// </summary>
    /// <param name="i">面板上的glow强度, 范围0～10.</param>
    /// <returns>exp(i / 10 * 0.693) - 1.</returns>
    private float InverseDisplay(float i)
    {
        // 0.693 is about ln 2, so i = 10 gives about 1.0, i = 5 gives about 0.414, and i = 0 gives
        // 0.
        float curve    = 0.693f;
        float coeff    = i / 10.0f;

        curve = Mathf.Exp(coeff * curve) - 1.0f;

        return curve;
    }

}
