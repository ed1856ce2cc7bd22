/*
 * Serves assets from loose files under the project's Assets folder instead of bundles, for editor
 * runs chosen by CreateInstance. A resource path such as 'ui/icon' is mapped to Assets/Res/ui and
 * to a file named icon with any extension except .meta, then loaded through AssetDatabase; paths
 * starting with /Assets/ or Packages/ are used as given. Retain, release and unload settings do
 * nothing here, and async loads are a GameLoop coroutine. Each requested path is recorded in a
 * static set, which OnDestroy merges with a UseAssetPath text resource and writes to
 * Assets/UseAssetPath.txt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// 资源管理类（编辑器下）
    /// </summary>
    public class AssetManagerEditor : AssetManager
    {
        /// <summary>
        /// Skips BundleManager.Init. The base methods that use _asyncCallbackDic (GetAssetAsync,
        /// ReleaseAsset, Clear) are all overridden in this class.
        /// </summary>
        protected override void _Init()
        {
        }
        /// <summary>
        /// {0} takes the directory part of the resource path.
        /// </summary>
        static string _ResPath = Application.dataPath + "/Res/{0}";

        #region PUBLIC

        /// <summary>
        /// Returns the first non-.meta file in the top directory whose name is the given stem with
        /// any extension; for example, 'icon' matches icon.png but not icon.png.meta. It returns
        /// null on no match, and also when the directory is missing or any IO error occurs.
        /// </summary>
        public static string FindFilesWithSameName(string directoryPath, string fileNameWithoutExtension)
        {
            string searchPattern = fileNameWithoutExtension + ".*";
            try
            {
                var files = Directory.GetFiles(directoryPath, searchPattern, SearchOption.TopDirectoryOnly);
                foreach (var f in files)
                {
                    if (Path.GetExtension(f) != ".meta")
                    {
                        return f;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        private static string _GetEditorPath(string path)
        {
            if (path.StartsWith("Packages/"))
            {
                return path;
            }

            // For example, '/Assets/ui/a.png' becomes '<dataPath>/ui/a.png'. This branch does not
            // check that the file exists.
            if (path.StartsWith("/Assets/"))
            {
                path = path.Replace("/Assets/", "");
                return Application.dataPath + "/" + path;
            }
            else
            {
                // The extension of the given path is ignored; only its directory and stem drive
                // the search.
                var dir = Path.GetDirectoryName(path);
                var name = Path.GetFileNameWithoutExtension(path);
                return FindFilesWithSameName(string.Format(_ResPath, dir), name);
            }
        }

        public static bool HasEditorRes(string path)
        {
            return _GetEditorPath(path) != null;
        }

        public static string GetEditorResPath(string path)
        {
            // AssetDatabase takes project-relative paths, so the absolute dataPath prefix is
            // swapped for 'Assets'. An unresolved path yields an empty string.
            var fullPath = _GetEditorPath(path);
            if (fullPath != null)
            {
                fullPath = fullPath.Replace(Application.dataPath, "Assets");
            }
            else
            {
                fullPath = "";
            }

            return fullPath;
        }

        /// <summary>
        /// Records the path and loads the file found for it under Assets/Res; null (with a warning
        /// when tip is set) if there is none.
        /// </summary>
        public static UnityEngine.Object GetEditoreAsset(string path, bool tip = true)
        {
            AddUsePath(path);
            var asset = UnityEditor.AssetDatabase.LoadAssetAtPath<UnityEngine.Object>(GetEditorResPath(path));
            if (asset == null && tip)
            {
                Debug.LogWarning("editor asset not found: " + path);
            }
            return asset;
        }

        public override bool IsAssetLoaded(string path)
        {
            return HasEditorRes(path);
        }

        public override void GetAssetAsync(string path, Action<UnityEngine.Object> onDone)
        {
            AddUsePath(path);
            GameLoop.Instance.StartCoroutine(_GetEditorAssetAsync(path, onDone));
        }

        /// <summary>
        /// Waits 0.1 s of scaled time, so onDone never runs inside GetAssetAsync itself. The asset
        /// passed on may be null.
        /// </summary>
        System.Collections.Generic.IEnumerator<YieldInstruction> _GetEditorAssetAsync(string path, Action<UnityEngine.Object> onDone)
        {
            yield return new WaitForSeconds(0.1f);
            var data = GetEditoreAsset(path);
            onDone(data);
        }

        public override void ReleaseAsset(string path, Action<UnityEngine.Object> onDone = null)
        {

        }

        public override void RetainAsset(string path, int num = 1)
        {

        }

        /// <summary>
        /// With an assetName, the file is looked up next to the bundle path, and a miss logs no
        /// warning; for example, 'Shader/Shader' with 'Unlit' becomes 'Shader/Unlit'. A path with
        /// no directory part keeps the bundle path itself.
        /// </summary>
        public override UnityEngine.Object GetAsset(string path, string assetName = null)
        {
            AddUsePath(path);
            var showTip = true;
            if (assetName != null)
            {
                var ext = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(ext))
                {
                    path = ext + "/" + assetName;
                    showTip = false;
                }
            }
            return GetEditoreAsset(path, showTip);
        }


        public override void SetUnloadBundleCfg(string path, bool isUnloadBundle)
        {
        }

        public override bool IsGetReady(string path)
        {
            return HasEditorRes(path);
        }

        /// <summary>
        /// Stopping every coroutine on GameLoop abandons pending GetAssetAsync callbacks along with
        /// any other coroutine GameLoop runs. withOut is ignored.
        /// </summary>
        public override void Clear(string[] withOut)
        {
            GameLoop.Instance.StopAllCoroutines();
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Used as a set of requested paths; only the keys are read.
        /// </summary>
        public static Dictionary<string, string> UseAssetPath_dic = new Dictionary<string, string>();
        public override void OnDestroy()
        {
            Debug.Log("OnDestroy");
            // Entries from the UseAssetPath resource are merged in, so the output keeps them as
            // well as this run's paths.
            var usePathAsset = Resources.Load<TextAsset>("UseAssetPath");
            if (usePathAsset != null)
            {
                var dataArr = usePathAsset.bytes;
                var items = Encoding.UTF8.GetString(dataArr).Split('\n');
                for (int i = 0, iMax = items.Length; i < iMax; ++i)
                {
                    if (!UseAssetPath_dic.ContainsKey(items[i]))
                    {
                        UseAssetPath_dic.Add(items[i], "1");
                    }
                }
            }

            var items_list = new StringBuilder();
            foreach (var item in UseAssetPath_dic)
            {
                var k = item.Key;
                items_list.Append(k + "\n");
            }
            // Overwrites Assets/UseAssetPath.txt, writing each path followed by a newline.
            File.WriteAllText(Application.dataPath + "/UseAssetPath.txt", items_list.ToString(), Encoding.UTF8);
        }

        public static void AddUsePath(string path)
        {
            // Backslashes are normalised, so Windows-style and forward-slash forms count once;
            // letter case is kept.
            path = path.Replace("\\", "/");
            if (!UseAssetPath_dic.ContainsKey(path))
            {
                UseAssetPath_dic.Add(path, "1");
            }
        }
        #endregion
    }
}
