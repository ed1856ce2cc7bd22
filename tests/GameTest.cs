/*
 * Base for the game tests. Each instance resets the engine host, copies the repository's Assets
 * into a new temporary folder and points the Player host at that copy. It also clears the game's
 * process-wide statics through reflection, so a test starts as a fresh process would. Tests then
 * edit Setting.json or data files, call Boot to pack bundles and build the launch scene, and
 * advance time with Frames, while log messages collect in Logs for Count. Parallel test runs are
 * off for the assembly, because the engine host and these statics are shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using GameFramework;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test gets a fresh engine and its own copy of the repository's Assets in a temporary
    /// folder, started the way the Player starts the game.
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        protected readonly string Root;
        protected readonly List<string> Logs = new List<string>();
        protected string Data => Path.Combine(Root, "Assets");

        protected GameTest()
        {
            // The engine is reset before the copy and SetPaths, so the paths are set on the fresh
            // host.
            EngineHost.Reset();
            Root = Directory.CreateTempSubdirectory("gametest").FullName;
            CopyDir(Path.Combine(RepoDir, "Assets"), Data);
            Player.Host.SetPaths(Data);
            ResetGameStatics();
            // Only the message text is kept; Count matches whole messages.
            Application.logMessageReceived += (msg, trace, type) => Logs.Add(msg);
        }

        /// <summary>
        /// What the game keeps for the whole process (one boot per process in a real run) is
        /// dropped, so that each test boots as a fresh process would.
        /// </summary>
        static void ResetGameStatics()
        {
            const BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
            typeof(AssetManager).GetProperty("Instance", flags).SetValue(null, null);
            typeof(LocalizeMgr).GetField("isInit", flags).SetValue(null, false);
            typeof(Localization).GetField("mDictionary", flags).SetValue(null, null);
            // This reads Application.dataPath after Player.Host.SetPaths has run.
            typeof(AssetManagerEditor).GetField("_ResPath", flags).SetValue(null, Application.dataPath + "/Res/{0}");
            ((IDictionary)typeof(BundleManager).GetField("_bundleCache", flags).GetValue(null)).Clear();
            ((IDictionary)typeof(BundleManager).GetField("_tempBundle", flags).GetValue(null)).Clear();
        }

        /// <summary>
        /// Two folders up from this source file, so tests/GameTest.cs gives the repository root.
        /// The path is fixed when the file is compiled, so the sources must still be there when the
        /// tests run.
        /// </summary>
        public static string RepoDir => Path.GetDirectoryName(Path.GetDirectoryName(SourceFile()));

        static string SourceFile([CallerFilePath] string path = "") => path;

        static void CopyDir(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string rel = Path.GetRelativePath(from, file);
                // Skips every relative path beginning with Run, whether it names a folder or a
                // file.
                if (rel.StartsWith("Run"))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(to, rel)));
                File.Copy(file, Path.Combine(to, rel));
            }
        }

        protected void WriteData(string relPath, string text)
        {
            string path = Path.Combine(Data, relPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// Rewrites one top-level key in the copied Setting.json, so it must be called before Boot
        /// reads the settings.
        /// </summary>
        protected void Setting(string key, JToken value)
        {
            string path = Path.Combine(Data, "Setting.json");
            JObject json = JObject.Parse(File.ReadAllText(path));
            json[key] = value;
            File.WriteAllText(path, json.ToString());
        }

        /// <summary>Packs the bundles, builds the launch scene and runs the first frames.</summary>
        protected void Boot(int frames = 2)
        {
            Player.Host.PackBundles();
            Player.Host.BuildLaunchScene();
            Frames(frames);
        }

        /// <summary>
        /// The default step is 1/30 s per frame.
        /// </summary>
        protected static void Frames(int n, float dt = 1f / 30)
        {
            for (int i = 0; i < n; i++)
                EngineHost.Frame(dt);
        }

        protected int Count(string log) => Logs.FindAll(l => l == log).Count;

        public virtual void Dispose()
        {
            // The engine is reset before the folder is deleted; a folder still in use is left
            // behind rather than failing the test.
            EngineHost.Reset();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
