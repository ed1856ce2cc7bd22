/*
 * Loads from the local bundle path when that file exists, and otherwise falls back to the cache
 * loader's decrypted-or-source lookup, keeping its decrypt step and remote fallback.
 */
using System.IO;
using UnityEngine;

namespace GameFramework
{
    public class BundleLoaderNative : BundleLoaderCache
    {
        public BundleLoaderNative(string resPath, uint ver = 1) : base(resPath, ver)
        {
        }

        protected override string GetLocalPath()
        {
            var localPath = AssetConst.GetBundleLocalPath(_bundlePath);
            if (!File.Exists(localPath))
            {
                localPath = base.GetLocalPath();
            }
            return localPath;
        }
    }
}
