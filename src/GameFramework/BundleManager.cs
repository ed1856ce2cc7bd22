/*
 * Keeps one BundleInfo per lowercased bundle path in static tables and passes loads, downloads,
 * reference counts and progress events on to it. Init registers Update with GameLoop, which ticks
 * every BundleInfo in _bundleCache each frame. An info created while that loop runs goes into
 * _tempBundle, because adding to _bundleCache during enumeration would throw; it is merged after
 * the loop, and lookups check both tables. UnloadUnusedBundle and Clear dispose infos and remove
 * them from the tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace GameFramework
{
    public class BundleManager
    {
        static Dictionary<string, BundleInfo> _bundleCache = new Dictionary<string, BundleInfo>();
        static Dictionary<string, BundleInfo> _tempBundle = new Dictionary<string, BundleInfo>();
        static bool _isUpdate = false;
        public static uint BundleVersion = 0;

        public static bool Test_New_BundleInfo_Update = true;
        /// <summary>
        /// With 1, bundles download through Unity's versioned cache; with any other value, bundle
        /// files are written to AssetConst's cache path.
        /// </summary>
        public static int ReqBundleType = 0;
        public static int CacheTime = 100;

        public static string DownLoadingBundle = "";
        /// <summary>
        /// Seconds without received bytes before a remote download counts as timed out.
        /// </summary>
        public static int Time_Out = 10;

        public static void Init()
        {
            GameLoop.Instance.AddUpdate(Update);
            BundleVersion = GameConfig.instance.appVer;
        }
        /// <summary>
        /// Lowercases the path and looks in both tables. When create is true and nothing is found,
        /// it adds a new info to _tempBundle during the update loop, or to _bundleCache otherwise.
        /// </summary>
        public static BundleInfo GetBundleInfo(string path, bool create = true)
        {
            path = path.ToLower();
            BundleInfo bundle = null;
            if (!_bundleCache.TryGetValue(path, out bundle))
                _tempBundle.TryGetValue(path, out bundle);
            if (bundle == null && create)
            {
                bundle = new BundleInfo(path);
                if (_isUpdate)
                {
                    _tempBundle[path] = bundle;
                }
                else
                {
                    _bundleCache[path] = bundle;
                }
            }
            return bundle;
        }


        public static void LoadBundleAsync(string path, Action<BundleInfo> onDone)
        {
            GetBundleInfo(path, true).LoadAsync(onDone);
        }

        public static bool DownLoadBundle(string path)
        {
            return GetBundleInfo(path, true).DownLaodBundle();
        }


        /// <summary>
        /// Removes the callback first, so it cannot fire after the unload, then releases one
        /// reference.
        /// </summary>
        public static void UnloadBundle(string path, Action<BundleInfo> onDone, bool unloadImmediate = false)
        {
            BundleInfo bundle = GetBundleInfo(path, false);
            if (bundle != null)
            {
                bundle.RemoveDoneAction(onDone);
                ReleaseBundle(path, 1, unloadImmediate);
            }
        }

        public static BundleInfo LoadBundle(string path)
        {

            BundleInfo bundle = GetBundleInfo(path, true);
            bundle.Load();
            return bundle;
        }

        public static void Update(float dt)
        {
            _isUpdate = true;
            // Merging after the loop leaves _bundleCache unchanged while it is enumerated. Add
            // cannot hit a duplicate key, because GetBundleInfo creates only paths absent from
            // both tables.
            foreach (var kv in _bundleCache)
            {
                kv.Value.Update();
            }
            _isUpdate = false;

            if (_tempBundle.Count > 0)
            {
                foreach (var kv in _tempBundle)
                {
                    _bundleCache.Add(kv.Key, kv.Value);
                }
                _tempBundle.Clear();
            }
        }

        public static void RetainBundle(string path, int num = 1)
        {
            BundleInfo bundle = GetBundleInfo(path, false);
            if (bundle != null)
            {
                bundle.RetainBundle(num);
            }
        }

        public static void ReleaseBundle(string path, int num = 1, bool unloadImmediate = false)
        {
            BundleInfo bundle = GetBundleInfo(path, false);
            if (bundle != null)
            {
                bundle.ReleaseBundle(num, unloadImmediate);
            }
        }
        public static void UnLoadBundleData(string path)
        {
            BundleInfo bundle = GetBundleInfo(path, false);
            if (bundle != null)
            {
                bundle.UnLoadBundleData();
            }
        }
        //不需要加载，直接可用
        public static bool IsGetReady(string path)
        {
            // Unlike IsLoading, this creates the info when the path is new.
            return GetBundleInfo(path, true).IsGetReady();
        }

        public static bool IsLoading(string path)
        {
            BundleInfo bundle = GetBundleInfo(path, false);
            return (bundle != null && bundle.IsLoading());
        }

        public static void AddLoadProgressEvent(string path, Action<float> onProgress)
        {
            GetBundleInfo(path, true).AddProgressAction(onProgress);
        }
        public static void RemoveLoadProgressEvent(string path, Action<float> onProgress)
        {
            BundleInfo bundle = GetBundleInfo(path, false);
            if (bundle != null)
            {
                bundle.RemoveProgressAction(onProgress);
            }
        }

        /// <summary>
        /// Disposes only the infos in _bundleCache that report themselves inactive. Keys are
        /// gathered first, because removing entries during enumeration throws.
        /// </summary>
        public static void UnloadUnusedBundle()
        {
            List<string> unusedList = new List<string>();
            foreach (var kv in _bundleCache)
            {
                if (!kv.Value.IsActive())
                {
                    unusedList.Add(kv.Key);
                }
            }
            foreach (string key in unusedList)
            {
                _bundleCache[key].Dispose();
                _bundleCache.Remove(key);
            }
        }

        /// <summary>
        /// Keeps only the infos whose path appears in withOut, compared in lowercase, and disposes
        /// the rest in both tables. It then asks Unity to unload assets that are no longer
        /// referenced.
        /// </summary>
        public static void Clear(string[] withOut)
        {
            var s = withOut.Select(p => p.ToLower()).ToArray();
            List<string> unusedList = new List<string>();
            foreach (var kv in _bundleCache)
            {
                if (Array.IndexOf(s, kv.Value.path) == -1)
                {
                    unusedList.Add(kv.Key);
                }
            }
            foreach (string key in unusedList)
            {
                _bundleCache[key].Dispose();
                _bundleCache.Remove(key);
            }

            unusedList.Clear();
            foreach (var kv in _tempBundle)
            {
                if (Array.IndexOf(s, kv.Value.path) == -1)
                {
                    unusedList.Add(kv.Key);
                }
            }
            foreach (string key in unusedList)
            {
                _tempBundle[key].Dispose();
                _tempBundle.Remove(key);
            }

            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Sets the cap that remote loaders check before sending a request.
        /// </summary>
        public static void SetBundleLoadMax(int maxCount)
        {
            BundleLoader.Loading_Max = maxCount;
        }

        public static string DumpBundleReference(int topN)
        {
            // 收集所有 BundleInfo
            var list = new List<BundleInfo>(_bundleCache.Values);
            foreach (var kv in _tempBundle)
            {
                list.Add(kv.Value);
            }
            // 按引用计数从高到低排序
            list.Sort((a, b) => b.reference.CompareTo(a.reference));

            int loadedCount = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].IsLoaded())
                    loadedCount++;
            }

            var sb = new StringBuilder(256);
            sb.AppendFormat("[MemWatch][Bundle] total={0} loaded={1}", list.Count, loadedCount);
            // A topN of 0 or less, or larger than the count, lists every info; with 10 infos and
            // topN 3, the text is the header plus 3 lines.
            int n = (topN <= 0 || topN > list.Count) ? list.Count : topN;
            for (int i = 0; i < n; i++)
            {
                var b = list[i];
                sb.Append('\n');
                sb.AppendFormat("ref={0} loaded={1} path={2}",
                    b.reference, b.IsLoaded() ? 1 : 0, b.path);
            }
            return sb.ToString();
        }
    }

}
