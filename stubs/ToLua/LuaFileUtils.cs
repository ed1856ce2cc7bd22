// Stand-in for tolua's LuaFileUtils (tolua not available): finds Lua files. Instance stays null until
// set. Search paths are relative to Application.dataPath + "/Res" (the folder LuaConst.luaDir points
// into) unless rooted; bundles added with AddSearchBundle are kept in zipMap for subclasses to read.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        public static LuaFileUtils Instance { get; set; }
        protected List<string> searchPaths = new List<string>();
        protected Dictionary<string, AssetBundle> zipMap = new Dictionary<string, AssetBundle>();

        public void AddSearchPath(string path, bool front = false)
        {
            if (searchPaths.Contains(path)) return;
            if (front) searchPaths.Insert(0, path); else searchPaths.Add(path);
        }

        public void AddSearchBundle(string name, AssetBundle bundle) => zipMap[name] = bundle;

        protected string FindFile(string fileName)
        {
            if (!fileName.EndsWith(".lua")) fileName += ".lua";
            if (Path.IsPathRooted(fileName) && File.Exists(fileName)) return fileName;
            foreach (string p in searchPaths)
            {
                string full = Path.Combine(Path.IsPathRooted(p) ? p : Application.dataPath + "/Res/" + p, fileName);
                if (File.Exists(full)) return full;
            }
            return null;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            return path == null ? null : File.ReadAllBytes(path);
        }

        public virtual void Dispose()
        {
            searchPaths.Clear();
            zipMap.Clear();
            if (Instance == this) Instance = null;
        }
    }
}
