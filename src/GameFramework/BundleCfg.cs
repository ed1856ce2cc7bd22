/*
 * Keeps the static version tables that decide where a bundle is read from: the version shipped in
 * the build, the remote version list, and the version recorded for the local download cache. Init
 * sets the shipped version. InitStreamingFile limits that version to the listed bundles.
 * InitRemoteBundleVersion fills in remote versions and sizes and switches the default load type to
 * Cache_Priority. Loaders compare these numbers through IsStreamingBunldeValid, IsCacheBunldeValid
 * and GetBundleCachePath, and SaveCacheBunldeVersion records a finished download in PlayerPrefs
 * and in Unity's cache. Setters lowercase paths but getters do not, so callers must pass lowercase
 * paths.
 */
using Core;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Networking;

namespace GameFramework
{
    public class BundleCfg
    {
        public static Bundle_Load_Type BundleLoadType = Bundle_Load_Type.Local_Priority;

        public static string BundleCacheName = "__data";
        public static string StreamingFilePath { get { return "streaming_file"; } }

        /// <summary>
        /// Holds per-bundle load type overrides; GetBundleLoadType falls back to BundleLoadType for
        /// any path not set here.
        /// </summary>
        static Dictionary<string, Bundle_Load_Type> _LoadTypeMap = new Dictionary<string, Bundle_Load_Type>();

        public static Hash128 Null_Hash = new Hash128(0, 0, 0, 0);
        /// <summary>
        /// Holds the remote version for each bundle path, filled from the version file or by
        /// SetBundleVersion; GetBundleVersion returns 0 for an unlisted path.
        /// </summary>
        public static Dictionary<string, uint> _BundleVersionMap = new Dictionary<string, uint>();
        public static Dictionary<string, long> _BundleSizeMap = new Dictionary<string, long>();
        public static Dictionary<string, bool> _StreamingBundleMap = new Dictionary<string, bool>();
        /// <summary>
        /// Memoizes the cached versions read from PlayerPrefs, so each path reads PlayerPrefs at
        /// most once.
        /// </summary>
        static Dictionary<string, uint> _CacheBundleVersionMap = new Dictionary<string, uint>();
        /// <summary>
        /// Memoizes resolved cache file paths; once a path is stored here, GetBundleCachePath
        /// returns it without checking versions again.
        /// </summary>
        private static Dictionary<string, string> _CacheBundlePathMap = new Dictionary<string, string>();

        public static uint StreamingBunldeVersion = 0;
        public static bool _IsStreamingFileInit = false;
        private static bool _IsInitCache = false;


        /// <summary>
        /// Clears _IsStreamingFileInit, so until InitStreamingFile runs, GetStreamingBundleVersion
        /// reports streamingVersion for every path.
        /// </summary>
        public static void Init(uint streamingVersion)
        {
            Debug.Log(" cacheing.path   " + Caching.currentCacheForWriting.path);

            StreamingBunldeVersion = streamingVersion;
            BundleLoadType = Bundle_Load_Type.Local_Priority;
            _IsStreamingFileInit = false;
        }
        public static void InitStreamingFile(string streamPath)
        {
            if (streamPath == null)
            {
                streamPath = StreamingFilePath;
            }
            // A null streamPath falls back to StreamingFilePath. The list is a TextAsset of bundle
            // paths separated by ';'. If the asset is missing, data stays empty and an error is
            // logged, yet the flag is still set, so afterwards no real path is reported as
            // shipped.
            UnityEngine.Object o = Resources.Load(streamPath);
            string data = "";
            if (o != null && o is TextAsset)
            {
                data = (o as TextAsset).text;
            }

            if (string.IsNullOrEmpty(data))
                Debug.Log(" error InitStreamingFile");

            string[] lines = Regex.Split(data, ";");
            foreach (var path in lines)
            {
                _StreamingBundleMap[path] = true;
            }
            _IsStreamingFileInit = true;
        }

        /// <summary>
        /// The first line must be "__Version:&lt;newVersion&gt;"; otherwise nothing is stored and
        /// the method returns false. Every line, the header included, is split on ':' into path,
        /// version and an optional size, so "ui/main:12:20480" stores version 12 and size 20480 for
        /// ui/main. A line without a colon, or with a non-numeric version, throws.
        /// </summary>
        public static bool InitRemoteBundleVersion(uint newVersion, string path)
        {
            string[] lines = FileTool.ReadAllLines(path);

            if (lines != null && lines.Length > 0)
            {
                string[] vline = Regex.Split(lines[0], ":");
                if (vline[0] == "__Version" && vline[1] == newVersion.ToString())
                {
                    foreach (var line in lines)
                    {
                        var assets = Regex.Split(line, ":");
                        _BundleVersionMap[assets[0]] = Convert.ToUInt32(assets[1]);
                        if (assets.Length > 2)
                        {
                            _BundleSizeMap[assets[0]] = Convert.ToInt64(assets[2]);
                        }
                    }

                    BundleLoadType = Bundle_Load_Type.Cache_Priority;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the remote list names the path, or when the streaming list gives it a nonzero
        /// shipped version.
        /// </summary>
        public static bool HasBundle(string path)
        {
            path = path.ToLower();
            return _BundleVersionMap.ContainsKey(path) || GetStreamingBundleVersion(path) != 0;
        }

        public static void SetBundleLoadType(string path, Bundle_Load_Type type)
        {
            path = path.ToLower();
            _LoadTypeMap[path] = type;
        }
        public static Bundle_Load_Type GetBundleLoadType(string path)
        {
            Bundle_Load_Type t;
            if (!_LoadTypeMap.TryGetValue(path, out t))
            {
                t = BundleLoadType;
            }
            return t;
        }

        public static void SetBundleVersion(string path, uint ver)
        {
            path = path.ToLower();
            _BundleVersionMap[path] = ver;
        }
        public static void SetStreamingBundle(string path, bool flag)
        {
            path = path.ToLower();
            _StreamingBundleMap[path] = flag;
        }
        /// <summary>
        /// Returns 0 for unknown paths. The key is not lowercased here, so it must match the
        /// lowercase key stored by the setters.
        /// </summary>
        public static uint GetBundleVersion(string path)
        {
            uint version;
            if (!_BundleVersionMap.TryGetValue(path, out version))
            {
                return 0;
            }
            return version;
        }
        public static long GetBundleSize(string path)
        {
            long size;
            if (!_BundleSizeMap.TryGetValue(path, out size))
            {
                return 0;
            }
            return size;
        }


        /// <summary>
        /// Before InitStreamingFile, every path gets StreamingBunldeVersion; afterwards only paths
        /// marked true do. A missing key leaves flag false, which gives 0.
        /// </summary>
        public static uint GetStreamingBundleVersion(string path)
        {
            if (!_IsStreamingFileInit)
                return StreamingBunldeVersion;

            bool flag;

            _StreamingBundleMap.TryGetValue(path, out flag);
            if (!flag)
            {
                return 0;
            }
            return StreamingBunldeVersion;
        }
        /// <summary>
        /// PlayerPrefs.GetInt returns 0 for a missing key, so a bundle that was never downloaded
        /// reports 0; the result is memoized either way.
        /// </summary>
        public static uint GetCacheBundleVersion(string path)
        {
            if (_CacheBundleVersionMap.ContainsKey(path))
            {
                return _CacheBundleVersionMap[path];
            }
            uint ver = (uint)PlayerPrefs.GetInt(path);
            _CacheBundleVersionMap[path] = ver;
            return ver;
        }

        /// <summary>
        /// Puts the version in the last 32-bit part of the Hash128, so the same number always maps
        /// to the same cache hash: version 3 gives Hash128(0,0,0,3).
        /// </summary>
        public static Hash128 ToHash(uint version)
        {
            return new Hash128(0, 0, 0, version);
        }

        /// <summary>
        /// Records the version now in the cache: ver, or the remote version when ver is 0. Only
        /// when this differs from the recorded version does it drop Unity cache entries for this
        /// name with any other hash, then update the memo and PlayerPrefs. For example, with 4
        /// recorded and remote 5, the version 4 entry is cleared and 5 is stored.
        /// </summary>
        public static void SaveCacheBunldeVersion(string path, uint ver = 0)
        {
            path = path.ToLower();

            var bundleVersion = ver == 0 ? GetBundleVersion(path) : ver;
            if (bundleVersion != GetCacheBundleVersion(path))
            {
                Hash128 newHash = ToHash(bundleVersion);
                Caching.ClearOtherCachedVersions(path, newHash);
                _CacheBundleVersionMap[path] = bundleVersion;
                PlayerPrefs.SetInt(path, (int)bundleVersion);
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// Returns the local file of a cached bundle, or null. It resolves only when the recorded
        /// cache version is at least the remote one; two unknown versions pass, since 0 &gt;= 0.
        /// For ReqBundleType 1 the file must be in Unity's cache, and its path is built from the
        /// cache folder, bundle name, hash text and BundleCacheName. Otherwise the AssetConst path
        /// is returned without checking that the file exists.
        /// </summary>
        public static string GetBundleCachePath(string path)
        {
            string cachePath;
            _CacheBundlePathMap.TryGetValue(path, out cachePath);
            if (!string.IsNullOrEmpty(cachePath))
            {
                return cachePath;
            }

            uint bundleVersion = GetBundleVersion(path);
            if (GetCacheBundleVersion(path) >= bundleVersion)
            {
                if (BundleManager.ReqBundleType == 1)
                {
                    var hash = ToHash(bundleVersion);
                    if (Caching.IsVersionCached(new CachedAssetBundle(path, hash)))
                    {
                        cachePath = string.Format("{0}/{1}/{2}/{3}", Caching.currentCacheForWriting.path, path, hash.ToString(), BundleCacheName);
                        _CacheBundlePathMap[path] = cachePath;
                        return cachePath;
                    }
                }
                else
                {
                    cachePath = AssetConst.GetBundleCachePath(path);
                    _CacheBundlePathMap[path] = cachePath;
                    return cachePath;
                }
            }
            return null;
        }
        /// <summary>
        /// The shipped copy counts when it is listed and is not older than the remote version:
        /// streaming 5 with remote 7 gives false, and streaming 5 with remote unknown (0) gives
        /// true.
        /// </summary>
        public static bool IsStreamingBunldeValid(string path)
        {
            uint streamingVersion = BundleCfg.GetStreamingBundleVersion(path);
            if (streamingVersion != 0)
            {
                uint bundleVersion = BundleCfg.GetBundleVersion(path);
                if (bundleVersion == 0 || streamingVersion >= bundleVersion)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the same rule to the downloaded copy; a recorded version of 0 means nothing is
        /// cached.
        /// </summary>
        public static bool IsCacheBunldeValid(string path)
        {
            uint cacheVersion = BundleCfg.GetCacheBundleVersion(path);
            if (cacheVersion != 0)
            {
                uint bundleVersion = BundleCfg.GetBundleVersion(path);
                if (bundleVersion == 0 || cacheVersion >= bundleVersion)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
