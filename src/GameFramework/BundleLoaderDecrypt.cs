/*
 * Decrypting loader chosen when the XXtea flag is set; it reuses the cache loader's
 * decrypt-to-file flow but looks for the encrypted source in more places. For Local_Priority
 * bundles an existing local copy comes first, then the downloaded cache copy, then the
 * StreamingAssets copy, whose extension depends on the ChangeName flag.
 */
using System.IO;
using UnityEngine;

namespace GameFramework
{
    public class BundleLoaderDecrypt : BundleLoaderCache
    {
        public BundleLoaderDecrypt(string resPath, uint ver) : base(resPath, ver)
        {
        }

        protected override string GetEncryptSourcePath()
        {
            if (BundleCfg.GetBundleLoadType(_bundlePath) == Bundle_Load_Type.Local_Priority)
            {
                var localPath = AssetConst.GetBundleLocalPath(_bundlePath);
                if (File.Exists(localPath))
                {
                    return localPath;
                }
            }
            var cachePath = BundleCfg.GetBundleCachePath(_bundlePath);
            if (cachePath != null && File.Exists(cachePath))
            {
                return cachePath;
            }
            if (BundleCfg.IsStreamingBunldeValid(_bundlePath))
            {
                return GetStreamingPath();
            }
            return null;
        }

        /// <summary>
        /// Rejects a synchronous load while an async one is running, before the base Load can start
        /// EnsureDecrypted.
        /// </summary>
        public override AssetBundle Load()
        {
            if (IsLoading())
            {
                Debug.LogError("error: assetbundle request is exist, can't Load at the same time: " + _bundlePath);
                return null;
            }
            else
            {
                return base.Load();
            }
        }

        /// <summary>
        /// With ChangeName, the streaming file uses ENCRYPT_BUNDLE_EXTENSION instead of .unity3d;
        /// the name part is the bundle path either way.
        /// </summary>
        string GetStreamingPath()
        {
            var resPath = _bundlePath;
            string ext = ".unity3d";
            if (AssetConst.IOS_Assets_ChangeName)
            {
                resPath = _bundlePath;
                ext = AssetConst.ENCRYPT_BUNDLE_EXTENSION;
            }
            var fullPath = AssetConst.GetBundleStreamingPath(resPath, ext);
            return fullPath;
        }
    }
}
