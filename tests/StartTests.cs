/*
 * Exercises game startup through the test player: booting from packed streaming bundles or
 * straight from Assets/Res, quitting, restarting from Lua, clearing the cache when the app version
 * changes, per-frame services, reference-counted asset loading, and calls between C# and Lua. Each
 * test builds or boots the launch scene and advances frames with Frames. It then judges the
 * outcome by counting console lines that Lua prints, such as "GameStart", together with the state
 * of singletons like LuaClient.Instance and GameLoop.Instance.
 */
using System.IO;
using Common.Utils;
using Core;
using GameFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Relies on the GameTest helpers Boot, Frames, Count, Logs, WriteData, Setting and Data, so
    /// every test sees the player, its data folder and its captured console output.
    /// </summary>
    public class StartTests : GameTest
    {
        [Fact]
        public void BundleModeBootsFromTheStreamingBundles()
        {
            // Packing writes the bundles into Application.streamingAssetsPath, and the next
            // assertion confirms the launch Lua bundle is among them.
            Player.Host.PackBundles();
            Assert.True(File.Exists(Path.Combine(Application.streamingAssetsPath, "lua/launch.unity3d")));
            Directory.Delete(Path.Combine(Data, "Res"), true);   // only the bundles can serve now

            // Builds the launch scene without Boot, so the test controls what exists on disk; the
            // two frames are what the assertions below wait for.
            Player.Host.BuildLaunchScene();
            Frames(2);

            // Exactly one "GameStart" means the Lua launch entry ran once, loaded from the bundles
            // alone.
            Assert.Equal(1, Count("GameStart"));
            Assert.NotNull(GameLoop.Instance);
            Assert.NotNull(SceneCite.uiCamera2D);
            // In the default language the key translates to itself, and the label table read from
            // the bundles holds two entries.
            Assert.Equal("确定", LocalizeMgr.GetTranslation("确定"));
            Assert.Equal(2, LocalizeMgr.CurLabelLocalization.Count);
        }

        [Fact]
        public void LocalAssetsModeReadsAssetsResDirectly()
        {
            // useLocalAssets makes the loader read the loose Assets/Res files, so no bundle is
            // ever packed.
            Setting("useLocalAssets", true);
            Player.Host.BuildLaunchScene();   // nothing packed
            Frames(2);

            // The missing streaming folder proves the boot never went near bundles, yet Lua still
            // started and localisation still loaded.
            Assert.False(Directory.Exists(Application.streamingAssetsPath));
            Assert.Equal(1, Count("GameStart"));
            Assert.Equal(2, LocalizeMgr.CurLabelLocalization.Count);
        }

        [Fact]
        public void QuitRunsDisposeGameAndDropsTheLuaClient()
        {
            Boot();
            // Quit must reach Lua's DisposeGame once and leave no LuaClient instance behind.
            EngineHost.Quit();

            Assert.Equal(1, Count("DisposeGame"));
            Assert.Null(LuaClient.Instance);
        }

        [Fact]
        public void RestartDisposesLuaAndBootsAgain()
        {
            // The module prints once when it loads and returns 7, so the two counts below show
            // that require loaded it once and handed its return value back.
            WriteData("Res/Lua/Extra/Extra.lua", "print('extra loaded') return 7");
            Boot();
            // The folder must be added before require can find Extra; ReSart is passed a callback
            // and an empty table, and the callback prints "began".
            LuaClient.GetMainState().DoString("GameLaunch.Instance:AddLuaFolder('Lua/Extra') print('extra ' .. require('Extra'))"
                + " GameLaunch.Instance:ReSart(function() print('began') end, {})");
            // Eight frames give the restart time to dispose the old Lua state and boot the new
            // one.
            Frames(8);

            Assert.Equal(1, Count("extra loaded"));
            Assert.Equal(1, Count("extra 7"));
            Assert.Equal(1, Count("began"));
            Assert.Equal(1, Count("DisposeGame"));
            // Two "GameStart" lines come from the first boot and from the restart, while one
            // "DisposeGame" shows only the old state was torn down.
            Assert.Equal(2, Count("GameStart"));
            Assert.NotNull(LuaClient.Instance);
        }

        [Fact]
        public void NewVersionClearsTheOldCacheFolderOnlyWhenTheNumberChanges()
        {
            // A stored version of 7, plus an existing cache folder for 7, stands for an earlier
            // install.
            Util.SetInt("_appVer", 7);
            string old = AssetConst.GetCacheURI(7);
            Directory.CreateDirectory(old);
            Boot();

            // Because the stored number differed from the current one, boot deleted the old cache,
            // saved the new number, created that version's cache and flagged the app as new.
            Assert.False(Directory.Exists(old));
            Assert.Equal(0, Util.GetInt("_appVer", -1));   // "1.0.0" -> 0
            Assert.True(Directory.Exists(AssetConst.GetCacheURI(0)));
            Assert.True(GameConfig.instance.isNewApp);

            // A marker file in the current cache, followed by a second launch on the same stored
            // number, must survive, and this time isNewApp is false.
            string kept = Path.Combine(AssetConst.GetCacheURI(0), "kept.txt");
            File.WriteAllText(kept, "x");
            // Reset and BuildLaunchScene launch again on the same data folder and saved settings,
            // without the fresh setup Boot would do.
            EngineHost.Reset();
            Player.Host.BuildLaunchScene();
            Frames(1);

            Assert.True(File.Exists(kept));
            Assert.False(GameConfig.instance.isNewApp);
        }

        /// <summary>
        /// Sums the delays it receives and unregisters itself on its third Update, so the test can
        /// check that ticking stops and how much time three ticks covered.
        /// </summary>
        class CountingTick : Tick
        {
            public float total;
            public int calls;
            public override void Update(float delay)
            {
                total += delay;
                // The pre-increment makes the third call itself trigger UnRegister, so exactly
                // three calls happen.
                if (++calls == 3)
                    TickManager.GetIns().UnRegister(this);
            }
        }

        [Fact]
        public void FrameServicesRunOnThePlayersFrames()
        {
            // Registers three kinds of per-frame work: an update callback, a call delayed by 0.1
            // s, and a self-removing Tick.
            Boot();
            int updates = 0, delayed = 0;
            System.Action<float> update = dt => updates++;
            GameLoop.Instance.AddUpdate(update);
            GameLoop.Instance.DelayCall(() => delayed++, 0.1f);
            CountingTick tick = new CountingTick();
            TickManager.GetIns().Register(tick);

            // After two frames the update ran twice and the 0.1 s delay has not yet passed.
            Frames(2);
            Assert.Equal(2, updates);
            Assert.Equal(0, delayed);
            // After three more frames updates reach 5. Once the callback is removed, the last two
            // frames add nothing, which the final count of 5 proves.
            Frames(3);
            GameLoop.Instance.RemoveUpdate(update);
            Frames(2);

            Assert.Equal(5, updates);
            Assert.Equal(1, delayed);
            Assert.Equal(3, tick.calls);
            Assert.False(TickManager.GetIns().IsRegister(tick));
            // Three ticks summing to 0.1 within three decimals means each frame hands out about
            // 1/30 s, and that is why the delayed call fired only in the later frames.
            Assert.Equal(0.1f, tick.total, 3);
        }

        [Fact]
        public void AssetsLoadFromBundlesWithReferenceCounts()
        {
            WriteData("Res/UI/Hello/hello.txt", "hello");   // a bundle's main asset bears its name
            Boot();
            AssetManager assets = AssetManager.Instance;

            // A bundle path given to GetAsset yields that bundle's main asset, here the text file.
            TextAsset text = assets.GetAsset("UI/Hello") as TextAsset;
            Assert.Equal("hello", text.text);

            Object async = null;
            System.Action<Object> onDone = o => async = o;
            // The asynchronous request delivers through onDone within three frames.
            assets.GetAssetAsync("UI/Hello", onDone);
            Frames(3);
            Assert.NotNull(async);
            BundleInfo info = BundleManager.GetBundleInfo("ui/hello", false);
            Assert.Equal(2, info.reference);   // the synchronous and the asynchronous holder
            // Retain adds a holder (2 to 3), and the two releases below bring it back to 1.
            assets.RetainAsset("UI/Hello");
            Assert.Equal(3, info.reference);
            assets.ReleaseAsset("UI/Hello");
            assets.ReleaseAsset("UI/Hello");
            // Half the cache time is waited out while one holder remains, and the asset stays
            // loaded.
            Frames(BundleManager.CacheTime / 2);
            Assert.True(assets.IsAssetLoaded("UI/Hello"));
            // Releasing with the async callback drops the last holder, so the count reaches 0 and
            // the cache countdown starts.
            assets.ReleaseAsset("UI/Hello", onDone);
            Assert.Equal(0, info.reference);

            // With no holders for longer than CacheTime frames, the bundle is unloaded.
            Frames(BundleManager.CacheTime + 5);
            Assert.False(assets.IsAssetLoaded("UI/Hello"));

            assets.GetAssetAsync("UI/Hello", onDone);   // cancelled before it arrives: both references go back
            assets.ReleaseAsset("UI/Hello", onDone);
            Assert.Equal(0, BundleManager.GetBundleInfo("ui/hello", false).reference);
            Frames(BundleManager.CacheTime + 5);
            Assert.False(assets.IsAssetLoaded("UI/Hello"));

            // A missing asset returns null and logs its path, compared here in lower case.
            Assert.Null(assets.GetAsset("UI/Missing", "nothing"));
            Assert.Contains(Logs, l => l.ToLower().Contains("ui/missing"));
        }

        [Fact]
        public void LuaFunctionsAndPanelsAreReachedFromCSharp()
        {
            // This Launch.lua replaces the default one with three functions that C# and the panel
            // callbacks below reach.
            WriteData("Res/Lua/Launch/Launch.lua", @"
                function GameStart() print('GameStart') end
                function Echo(a, b) print('Echo ' .. tostring(a) .. ' ' .. tostring(b)) end
                function OnPanel(name) print('panel ' .. name) end");
            Boot();

            // Arguments go to Lua as passed. Calling a function that does not exist must not throw
            // and prints nothing.
            LuaClientExtend.CallLuaFunction("Echo", 3, "x");
            LuaClientExtend.CallLuaFunction("NoSuchFunction", 1);
            Assert.Equal(1, Count("Echo 3 x"));

            // The object starts inactive so that every delegate is registered before LuaPanel's
            // OnEnable and Start can run.
            GameObject go = new GameObject("Panel");
            go.SetActive(false);
            Core.Common.LuaPanel panel = go.AddComponent<Core.Common.LuaPanel>();
            LuaState lua = LuaClient.GetMainState();
            // Each name gets a Lua function On<name> that prints "panel <name>" through OnPanel,
            // registered on the panel under that name.
            foreach (string name in new[] { "Start", "OnEnable", "OnDisable", "OnDestroy", "OnRecycle" })
            {
                lua.DoString($"function On{name}() OnPanel('{name}') end");
                panel.RegisterDelegate(name, lua.GetFunction("On" + name));
            }
            // Activating runs OnEnable, the frame runs Start, OnRecycle is called directly,
            // deactivating runs OnDisable and DestroyImmediate runs OnDestroy, so all five must
            // appear.
            go.SetActive(true);
            Frames(1);
            panel.OnRecycle();
            go.SetActive(false);
            Object.DestroyImmediate(go);

            foreach (string name in new[] { "Start", "OnEnable", "OnDisable", "OnDestroy", "OnRecycle" })
                Assert.Contains("panel " + name, Logs);

            LuaClientExtend.DisposeLuaClient();
            LuaClientExtend.CallLuaFunction("Echo", 1, 2);   // no client: quietly nothing
            Assert.Equal(1, Count("Echo 3 x"));
        }
    }
}
