// The start: stands in for the Unity player (the host program, not rebuilt). It does the host's
// part and no more: sets the Application paths, packs Assets/Res into streaming bundles as
// Unity's build would, builds the launch scene's objects in code and runs frames.
//   dotnet run --project stubs/Player -- [--data DIR] [--frames N]
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using UnityEngine;

namespace Player
{
    public static class Host
    {
        /// <summary>Points the engine at a data folder; run output goes to its git-ignored Run/.</summary>
        public static void SetPaths(string dataDir)
        {
            string data = Path.GetFullPath(dataDir);
            string run = Path.Combine(data, "Run");
            Application.dataPath = data;
            Application.streamingAssetsPath = Path.Combine(run, "StreamingAssets");
            Application.persistentDataPath = Path.Combine(run, "Persistent");
            Application.temporaryCachePath = Path.Combine(run, "Cache");
            Directory.CreateDirectory(Application.persistentDataPath);
            Directory.CreateDirectory(Application.temporaryCachePath);
        }

        /// <summary>
        /// Each folder of Res that holds files becomes StreamingAssets/&lt;path in lower case&gt;.unity3d,
        /// a zip of the folder's own files.
        /// </summary>
        public static void PackBundles()
        {
            string res = Path.Combine(Application.dataPath, "Res");
            if (!Directory.Exists(res))
                return;
            foreach (string dir in Directory.GetDirectories(res, "*", SearchOption.AllDirectories))
            {
                string[] files = Directory.GetFiles(dir);
                if (files.Length == 0)
                    continue;
                string rel = Path.GetRelativePath(res, dir).Replace('\\', '/').ToLowerInvariant();
                string bundle = Path.Combine(Application.streamingAssetsPath, rel + ".unity3d");
                Directory.CreateDirectory(Path.GetDirectoryName(bundle));
                File.Delete(bundle);
                using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
                    foreach (string file in files)
                        zip.CreateEntryFromFile(file, Path.GetFileName(file));
            }
        }

        /// <summary>The launch scene: Setting (GameConfig, Logger), Main Camera, UIRootPrefab/Camera and GameLaunch.</summary>
        public static void BuildLaunchScene()
        {
            GameObject setting = new GameObject("Setting");
            setting.SetActive(false);
            GameConfig config = setting.AddComponent<GameConfig>();
            setting.AddComponent<Logger>();
            string json = Path.Combine(Application.dataPath, "Setting.json");
            if (File.Exists(json))
                JsonUtility.FromJsonOverwrite(File.ReadAllText(json), config);
            setting.SetActive(true);

            GameObject main = new GameObject("Main Camera");
            main.tag = "MainCamera";
            main.AddComponent<Camera>();

            GameObject uiRoot = new GameObject("UIRootPrefab");
            GameObject uiCamera = new GameObject("Camera");
            uiCamera.transform.SetParent(uiRoot.transform, false);
            uiCamera.AddComponent<Camera>();
            uiCamera.AddComponent<UICamera>();

            new GameObject("GameLaunch").AddComponent<GameLaunch>();
        }

        /// <summary>Runs frames at 30 a second until Application.Quit() or the frame count, then quits the game.</summary>
        public static void Run(int frames)
        {
            const float frameTime = 1f / 30;
            for (int i = 0; (frames < 0 || i < frames) && !EngineHost.QuitRequested; i++)
            {
                EngineHost.Frame(frameTime);
                Thread.Sleep((int)(frameTime * 1000));
            }
            EngineHost.Quit();
        }

        public static int Main(string[] args)
        {
            string data = "Assets";
            int frames = -1;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                    data = args[++i];
                else if (args[i] == "--frames" && i + 1 < args.Length)
                    frames = int.Parse(args[++i]);
            }
            SetPaths(data);
            PackBundles();
            BuildLaunchScene();
            Run(frames);
            return 0;
        }
    }
}
