/*
 * Loads a bundle from local storage, first decrypting it into a separate file when needed, and
 * hands over to the remote loader when the local async load yields nothing. The encrypted source
 * is the downloaded cache copy if present, otherwise the StreamingAssets copy when the config
 * marks it valid. GetLocalPath prefers the decrypted file only while it is at least as new as its
 * source, and EnsureDecrypted runs before each load to refresh it. Update polls the local request,
 * reports progress, calls back on success, and otherwise starts the remote load or reports an
 * error.
 */
using System;
using System.IO;
using UnityEngine;

namespace GameFramework
{
    public class BundleLoaderCache : BundleLoaderRemote
    {
        protected AssetBundleCreateRequest localReq;
        private bool _useBaseLoadAsync;
        private static bool _logCfgOnce;

        public BundleLoaderCache(string resPath, uint ver = 1) : base(resPath, ver)
        {
        }

        /// <summary>
        /// A pending local request counts as loading on its own; otherwise the remote loader
        /// decides.
        /// </summary>
        public override bool IsLoading()
        {
            if (localReq != null)
            {
                return true;
            }
            else
            {
                return base.IsLoading();
            }
        }

        public override void LoadAsync(Action<AssetBundle> onDone)
        {
            if (TrySetCallback(onDone))
            {
                // Tries local first and starts the remote load now only when no local path exists.
                // If the local request later yields no bundle, Update starts the remote load
                // instead.
                if (LoadCacheAsync(true))
                {
                    return;
                }
                else
                {
                    base.LoadAsync(onDone);
                }
            }
        }

        protected override bool LoadCacheAsync(bool useBaseLoadAsync = false)
        {
            _useBaseLoadAsync = useBaseLoadAsync;
            EnsureDecrypted();
            // Null here means there is neither a source nor a decrypted file.
            var fullPath = GetLocalPath();
            if (fullPath != null)
            {
                localReq = AssetBundle.LoadFromFileAsync(fullPath);
                return true;
            }
            return false;
        }

        public override AssetBundle Load()
        {
            EnsureDecrypted();
            return base.Load();
        }

        /// <summary>
        /// 取加密源的绝对路径（StreamingAssets / 热更新下载目录）
        /// </summary>
        protected virtual string GetEncryptSourcePath()
        {
            var cachePath = BundleCfg.GetBundleCachePath(_bundlePath);
            if (cachePath != null && File.Exists(cachePath))
            {
                return cachePath;
            }
            if (BundleCfg.IsStreamingBunldeValid(_bundlePath))
            {
                return AssetConst.GetBundleStreamingPath(_bundlePath, ".unity3d");
            }
            return null;
        }

        protected override string GetLocalPath()
        {
            // 优先解密缓存
            var decryptPath = AssetConst.GetBundleDecryptPath(_bundlePath);
            var src = GetEncryptSourcePath();
            // The decrypted copy wins when it exists and either there is no source or it was
            // written no earlier than the source. A newer download makes it stale, and the source
            // is returned instead.
            if (File.Exists(decryptPath) && (src == null || File.GetLastWriteTimeUtc(decryptPath) >= File.GetLastWriteTimeUtc(src)))
            {
                return decryptPath;
            }
            // 降级到加密源（兼容）
            return src;
        }

        /// <summary>
        /// 首次访问时把加密 bundle 解密到解密缓存路径。
        /// 使用本地资源时直接返回。
        /// </summary>
        protected void EnsureDecrypted()
        {
            // Skipped entirely in local-assets mode.
            var cfg = GameConfig.instance;
            if (cfg != null && cfg.useLocalAssets)
            {
                return; // editor 模式不走加密链路
            }

            var src = GetEncryptSourcePath();
            if (string.IsNullOrEmpty(src) || !File.Exists(src))
            {
                return; // 没有加密源，直接交给基类兜底
            }

            var dst = AssetConst.GetBundleDecryptPath(_bundlePath);
            if (File.Exists(dst) && File.GetLastWriteTimeUtc(dst) >= File.GetLastWriteTimeUtc(src))
            {
                return; // 缓存已是最新
            }

            // A plain bundle is loaded straight from its source. No decrypted copy is made, so
            // GetLocalPath keeps returning the source unless an up-to-date copy already exists.
            if (AssetConst.IsPlainBundleFile(src))
            {
                return; // 非加密 bundle，直接用
            }

            // The flags are logged at error level once per process, because the guard is static.
            if (!_logCfgOnce)
            {
                _logCfgOnce = true;
                Debug.LogError(string.Format("[DEC][CFG] UseXXtea={0} ChangeName={1} first={2}", AssetConst.IOS_Assets_UseXXtea, AssetConst.IOS_Assets_ChangeName, _bundlePath));
            }

            try
            {
                var dir = Path.GetDirectoryName(dst);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // Decrypts into a .tmp file and moves it into place only on success. A failed or
                // interrupted run therefore never leaves a partial file at the decrypted path,
                // which GetLocalPath would prefer.
                var tmp = dst + ".tmp";
                if (File.Exists(tmp)) File.Delete(tmp);
                if (AssetConst.AESDecryptToFile(src, tmp))
                {
                    if (File.Exists(dst)) File.Delete(dst);
                    File.Move(tmp, dst);
                }
                else
                {
                    // On failure any older decrypted file is left untouched; since it is older
                    // than the source, the source remains the load path.
                    if (File.Exists(tmp)) File.Delete(tmp);
                    Debug.LogError("[DEC] DECRYPT_FAIL : " + _bundlePath + " src=" + src);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("[DEC] DECRYPT_EXCEPTION : " + _bundlePath + " err=" + e.Message);
            }
        }

        public override void Update()
        {
            if (localReq != null)
            {
                AssetBundle localBundle = null;
                if (localReq.isDone)
                {
                    // The request is cleared before its result is used, so IsLoading is already
                    // false when the callback runs.
                    var req = localReq;
                    localReq = null;
                    localBundle = req.assetBundle;
                    if (localBundle != null)
                    {
                        DoneCallback(localBundle);
                    }
                    else
                    {
                        // _useBaseLoadAsync is true when the load came from LoadAsync. In that
                        // case a local file that yields no bundle falls through to the remote
                        // loader with the same callback.
                        if (_useBaseLoadAsync)
                        {
                            base.LoadAsync(_onDone);
                        }
                        else
                        {
                            errorStr = "error:local assetBundle can't create";
                            DoneCallback(null);
                        }
                    }
                }
                else
                {
                    if (_onProgress != null)
                    {
                        _onProgress(localReq.progress);
                    }
                }
            }
            else
            {
                base.Update();
            }
        }

        public override void Dispose()
        {
            if (localReq != null)
            {
                // The in-flight request is left to finish, and the bundle it produces is unloaded
                // on completion rather than left loaded with no owner.
                localReq.completed += op =>
                {
                    var b = ((AssetBundleCreateRequest)op).assetBundle;
                    if (b != null) b.Unload(true);
                };
            }
            localReq = null;
            base.Dispose();
        }
    }
}
