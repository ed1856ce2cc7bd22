/*
 * Checks that Lua scripts run by the booted game can reach C# members, that Lua functions become
 * typed C# delegates and C# delegates can be called from Lua, and that recycled scroll lists call
 * into Lua to bind their views. Each test writes a launch script, calls Boot so its GameStart
 * runs, then raises engine events, runs frames or calls Lua functions, and asserts on the lines
 * the scripts printed into Logs. The list helpers build a clipped vertical list and a template
 * cell and simulate drags. Binds reads and then clears Logs, so each call reports only the binds
 * made since the previous call.
 */
using System;
using System.Linq;
using System.Reflection;
using GameFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Lua scripts reaching the C# API through the wraps, DelegateFactory and the recycled lists.</summary>
    public class LuaTests : GameTest
    {
        /// <summary>
        /// Every test writes its script to this path before Boot, and Boot then runs the script's
        /// GameStart.
        /// </summary>
        const string Launch = "Res/Lua/Launch/Launch.lua";

        /// <summary>
        /// GameStart sets instance fields and a static property from Lua, then prints one line per
        /// topic that the test matches exactly. Lua's print joins its arguments with tabs, which is
        /// why the expected lines contain \t. The two pcall calls turn the argument-check failures
        /// into message strings instead of stopping GameStart, so the lines after them still print.
        /// </summary>
        const string CallsApi = @"
function GameStart()
  local EU, BM, CAM, UIUtil = Core.Utilities.EncryptUtil, GameFramework.BundleManager, Core.CameraActiveMgr, Core.Utilities.UIUtil
  local cfg = GameConfig.instance
  cfg.frameRate, cfg.openid, BM.BundleVersion = 45, 'u1', 7
  cfg:SetLogLevel(2)
  print('values', EU.md5('abc'), EU.Decode(EU.Encode('Lua')), cfg.version, cfg.frameRate, cfg.openid, cfg.logLevel, cfg.useLocalAssets, BM.BundleVersion)
  print('objects', cfg == GameConfig.instance, cfg == ApplicationEventHandler.Instance, tostring(cfg), tostring(EU.New()),
    UnityEngine.WrapMode.Loop, UnityEngine.WrapMode.IntToEnum(2) == UnityEngine.WrapMode.Loop)
  CAM.SetCamera(UIUtil.GetComponent(UIUtil.GetMainUICamera(), 'Camera', false))
  CAM.UpdateAll()
  print('overloads', BM.GetBundleInfo('ui/none', false), BM.GetBundleInfo('ui/none') ~= nil,
    CAM.TestPlanesAABB({x = 0, y = 0, z = 10}), CAM.TestPlanesAABB({center = {x = 0, y = 0, z = -10}, extents = {x = 1, y = 1, z = 1}}))
  ApplicationEventHandler.Instance:AddQuitCallback(function() print('quit callback') end)
  ApplicationEventHandler.Instance:AddPauseCallback(function(paused) print('pause callback', paused) end)
  print('errors', select(2, pcall(cfg.SetLogLevel, cfg, 'high')), select(2, pcall(BM.GetBundleInfo, 'ui/none', true, 3)))
  BM.LoadBundleAsync('lua/launch', function(info) print('loaded', info ~= nil) end)
  print('GameStart')
end
function DisposeGame() print('DisposeGame') end";

        [Fact]
        public void LuaCallsTheCSharpApi()
        {
            WriteData(Launch, CallsApi);
            Boot();
            // Pause and Quit run after Boot so that the pause and quit callbacks added in
            // GameStart have something to fire.
            EngineHost.Pause(true);
            EngineHost.Quit();

            // Each line only has to appear somewhere in Logs, and order is not checked. The
            // overloads line expects nil for GetBundleInfo called with false, a non-nil result
            // without the flag, true for the point at z 10 and false for the box centred at z -10.
            foreach (string line in new[] {
                "values\t900150983cd24fb0d6963f7d28e17f72\tLua\t1.0.0\t45\tu1\t2\tfalse\t7",
                "objects\ttrue\tfalse\tSetting (GameConfig)\tCore.Utilities.EncryptUtil\t2\ttrue",
                "overloads\tnil\ttrue\ttrue\tfalse",
                "errors\tbad argument #2 to 'SetLogLevel' (number expected, got string)\tinvalid arguments to method: GameFramework.BundleManager.GetBundleInfo",
                "GameStart", "loaded\ttrue", "pause callback\ttrue", "quit callback" })
                Assert.Contains(line, Logs);
            // The openid assigned through the wrap in Lua is read back on the C# singleton, which
            // shows the setter reached that same instance.
            Assert.Equal("u1", GameConfig.instance.openid);
        }

        [Fact]
        public void DelegatesCarryCallsBothWays()
        {
            // Show prints each argument, with tables shown by name or as x,y, and returns 42 so
            // that delegates with a return type get a value. Ret returns the global R, which the
            // loop further down sets for each delegate type.
            WriteData(Launch, @"
function GameStart() end
local function str(v) if type(v) == 'table' then return v.name or (v.x .. ',' .. v.y) end return tostring(v) end
function Show(...) local t = {} for i = 1, select('#', ...) do t[i] = str((select(i, ...))) end print(table.concat(t, ' ')) return 42 end
function Ret() return R end
function CallBack(f, ...) print('C# gave ' .. str(f(...))) end
Self = {name = 'self'}");
            Boot();
            LuaState lua = LuaClient.GetMainState();
            LuaFunction show = lua.GetFunction("Show");
            LuaTable self = lua.GetTable("Self");
            GameObject go = new GameObject("Btn");
            // Removes the boot output so that the exact-sequence assertion below sees only the
            // delegate calls.
            Logs.Clear();

            // One type of each family (.NET, UnityEngine, NGUI, DOTween, CameraPath, project), with and without self.
            DelegateTraits<Action<int, string>>.Create(show)(1, "a");
            // With self, the Lua table is passed as Show's first argument, so the line starts with
            // 'self'. The LogType.Warning argument arrives as the number 2.
            DelegateTraits<Application.LogCallback>.Create(show, self)("cond", "trace", LogType.Warning);
            DelegateTraits<UICamera.VectorDelegate>.Create(show)(go, new Vector2(1, 2));
            // The getter takes no arguments, so Show prints only 'self', and its 42 comes back
            // converted to float.
            Assert.Equal(42f, DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(show, self)());
            DelegateTraits<CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler>.Create(show)(3);
            DelegateTraits<UIScrollGrid.ScrollViewDataChangeUpdate>.Create(show, self)(go, 4, 5);

            // C# delegates pushed to Lua and called there: a C# lambda, and a Lua-made delegate going back.
            LuaFunction callBack = lua.GetFunction("CallBack");
            // This is the manual call sequence. BeginPCall starts the call, the C# lambda is
            // pushed through StackTraits, 21 is pushed after it, then PCall and EndPCall run.
            // CallBack calls the lambda with 21 and prints 'C# gave 42'.
            callBack.BeginPCall();
            StackTraits<Func<int, int>>.Push(lua.L, x => x * 2);
            callBack.Push(21);
            callBack.PCall();
            callBack.EndPCall();
            // A delegate made from Lua is passed back into Lua and CallBack invokes it, so Show
            // prints 'self back'. An Action returns nothing, so CallBack then prints 'C# gave
            // nil'.
            callBack.Call(DelegateTraits<Action<string>>.Create(show, self), "back");

            // All nine lines are checked in exact order, so a delegate that fires twice or out of
            // order fails here.
            Assert.Equal(new[] { "1 a", "self cond trace 2", "Btn (UnityEngine.GameObject) 1,2", "self", "3",
                "self Btn (UnityEngine.GameObject) 4 5", "C# gave 42", "self back", "C# gave nil" }, Logs);

            // Every registered type converts with and without self, passes its arguments and returns its result.
            LuaFunction ret = lua.GetFunction("Ret");
            LuaTable globals = lua.GetTable("_G");
            // Pins the number of registered delegate types, so adding or removing a registration
            // means this count must change too.
            Assert.Equal(116, DelegateFactory.dict.Count);
            foreach (var (type, create) in DelegateFactory.dict)
            {
                MethodInfo invoke = type.GetMethod("Invoke");
                // For a value-type return, R is set to that type's default, for example 0 for int,
                // so Ret hands back a value that must convert to it. For void or reference
                // returns, R stays nil and the expected result is null.
                object r = invoke.ReturnType.IsValueType && invoke.ReturnType != typeof(void) ? Activator.CreateInstance(invoke.ReturnType) : null;
                // Each argument gets its parameter type's default, so DynamicInvoke receives an
                // array that matches the signature. Ret ignores these arguments.
                object[] args = invoke.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
                globals["R"] = r;
                // Each factory is called once without the self table and once with it, and both
                // delegates must return R unchanged.
                Assert.Equal(r, create(ret, null, false).DynamicInvoke(args));
                Assert.Equal(r, create(ret, self, true).DynamicInvoke(args));
            }
        }

        /// <summary>A vertical list in a 400x300 soft-clipped panel: one column of 100x50 cells, 10 between rows (8 views).</summary>
        static T List<T>(string name) where T : UIScrollGrid
        {
            GameObject go = new GameObject(name);
            // The object stays inactive while the components are added, so Unity does not run
            // their Awake and OnEnable before the sizes below are assigned.
            go.SetActive(false);
            UIPanel panel = go.AddComponent<UIPanel>();
            panel.clipping = UIDrawCall.Clipping.SoftClip;
            panel.baseClipRegion = new Vector4(0, 0, 400, 300);
            go.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
            T list = go.AddComponent<T>();
            // A 1x1 grid gives one column. With 50-high cells and 10 of spacing, each row advances
            // 60 units, so the 130-unit drag in RecycledListsAreDrivenFromLua moves the list two
            // rows.
            list._gridSize = new Vector2(1, 1);
            list._itemSize = new Vector2(100, 50);
            list._spaceSize = new Vector2(0, 10);
            go.SetActive(true);
            return list;
        }

        static GameObject Item()
        {
            GameObject item = new GameObject("Item");
            // UIDragScrollView passes drags on the cloned cells to the scroll view, and Drag
            // relies on this. The template stays inactive, so it never shows up as a view itself.
            item.AddComponent<UIDragScrollView>();
            item.SetActive(false);
            return item;
        }

        static void Drag(GameObject go, Vector2 delta)
        {
            // The sequence is press, drag by delta, release, then one frame so the scroll view
            // applies the move and the list rebinds before Binds reads the log.
            UICamera.Notify(go, "OnPress", true);
            UICamera.Notify(go, "OnDrag", delta);
            UICamera.Notify(go, "OnPress", false);
            Frames(1);
        }

        /// <summary>The "data view" pairs the Lua callback printed for tag since the last call.</summary>
        string Binds(string tag)
        {
            // Keeps only the lines that start with the tag followed by a space, and strips that
            // prefix, so 'ex 8 0' becomes '8 0'.
            string binds = string.Join(",", Logs.Where(l => l.StartsWith(tag + " ")).Select(l => l.Substring(tag.Length + 1)));
            Logs.Clear();
            return binds;
        }

        [Fact]
        public void RecycledListsAreDrivenFromLua()
        {
            // Fill passes the template, the entry count and a start of 0 to SetData, along with a
            // Lua closure that prints the tag, the data index and the view index for each bind.
            WriteData(Launch, @"
function GameStart() end
function Fill(list, item, n, tag) list:SetData(item, n, 0, function(go, data, view) print(tag .. ' ' .. data .. ' ' .. view) end) end
function Goto(list, i) list:GotoIndex(i) end
function Max(list) print('max ' .. list.maxDataIndex) end
function Amount(list, n) list:UpdateDataAmount(n) end
function Center(c)
  c.onPressedHandler = function(name) print('pressed ' .. name) end
  c.onFinishedHandler = MyUICenterOnChild.OnFinishedCallback(function(name) print('finished ' .. name) end)
end");
            Boot();
            GameObject item = Item();

            UIScrollViewEx ex = List<UIScrollViewEx>("Ex");
            LuaClientExtend.CallLuaFunction("Fill", ex, item, 20, "ex");
            // With twenty entries and eight views, the first fill binds data 0 to 7 onto views 0
            // to 7.
            Assert.Equal("0 0,1 1,2 2,3 3,4 4,5 5,6 6,7 7", Binds("ex"));
            Drag(ex.transform.Find("ROOT").GetChild(0).gameObject, new Vector2(0, 130));   // two rows up
            // Scrolling two rows up recycles views 0 and 1 for data 8 and 9.
            Assert.Equal("8 0,9 1", Binds("ex"));
            LuaClientExtend.CallLuaFunction("Goto", ex, 15);
            Frames(1);
            // GotoIndex(15) shows data 12 to 19. Views are reused in ring order, so data 18 and 19
            // wrap around to views 0 and 1.
            Assert.Equal("12 2,13 3,14 4,15 5,16 6,17 7,18 0,19 1", Binds("ex"));
            // No wrap reaches InsertIndex/RemoveIndex: C# edits the list, the Lua callback rebinds.
            ex.InsertIndex(14);
            ex.RemoveIndex(3);
            Assert.Equal("13 1", Binds("ex"));
            LuaClientExtend.CallLuaFunction("Max", ex);
            // After one insert and one remove, the highest data index is still 19 for 20 entries.
            Assert.Contains("max 19", Logs);

            UIScrollViewExEx exex = List<UIScrollViewExEx>("ExEx");
            LuaClientExtend.CallLuaFunction("Fill", exex, item, 20, "exex");
            // The 1000-unit drag overshoots the end, and the list stops with data 12 to 19
            // showing. The expected string is therefore the first fill followed by the final
            // window.
            Drag(exex.transform.Find("ROOT").GetChild(0).gameObject, new Vector2(0, 1000));
            Assert.Equal("0 0,1 1,2 2,3 3,4 4,5 5,6 6,7 7,12 0,13 1,14 2,15 3,16 4,17 5,18 6,19 7", Binds("exex"));
            LuaClientExtend.CallLuaFunction("Amount", exex, 10);   // the window stays at the (new) end
            // Shrinking the list to 10 entries moves the window to data 2 to 9, which are the last
            // eight.
            Assert.Equal("2 0,3 1,4 2,5 3,6 4,7 5,8 6,9 7", Binds("exex"));

            GameObject pages = new GameObject("Pages");
            pages.AddComponent<UIPanel>().clipping = UIDrawCall.Clipping.SoftClip;
            pages.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Horizontal;
            GameObject grid = new GameObject("Grid");
            grid.transform.SetParent(pages.transform, false);
            for (int i = 0; i < 3; i++)
            {
                GameObject page = new GameObject("Page" + i);
                page.transform.SetParent(grid.transform, false);
                // Three pages 300 apart sit under the Grid child, which is the object
                // MyUICenterOnChild centres.
                page.transform.localPosition = new Vector3(i * 300, 0, 0);
                page.AddComponent<UIDragScrollView>();
            }
            LuaClientExtend.CallLuaFunction("Center", grid.AddComponent<MyUICenterOnChild>());
            // A 200-unit drag to the left starting from Page0 leaves Page1 as the target, and the
            // pressed handler set from Lua reports it.
            Drag(grid.transform.GetChild(0).gameObject, new Vector2(-200, 0));
            Assert.Contains("pressed Page1", Logs);
            // Sixty frames give the centring time to finish, so the finished handler, wrapped
            // through OnFinishedCallback, gets to run.
            Frames(60);
            Assert.Contains("finished Page1", Logs);
        }

        [Fact]
        public void ScrollGridShowsTheRightEntriesAfterInsertAndRemove()
        {
            // Arrays passed from C# are indexed from 0 in Lua, so the loops run from 0 to #views -
            // 1. Bind records which Data entry each view shows, and Visible prints those entries.
            WriteData(Launch, @"
function GameStart() end
Shown = {}
function Fill(n) Data = {} for i = 1, n do Data[i] = 'd' .. i end end
function Bind(views, indices) for i = 0, #views - 1 do Shown[views[i]] = Data[indices[i]] end end
function Visible(views) local t = {} for i = 0, #views - 1 do t[#t + 1] = Shown[views[i]] end print(table.concat(t, ' ')) end");
            Boot();
            LuaState lua = LuaClient.GetMainState();
            UIScrollGrid grid = List<UIScrollGrid>("Grid");
            Transform root = grid.transform.Find("ROOT");
            // Orders the active views from top to bottom by descending y, so the printed order is
            // the on-screen order whichever view holds which entry.
            void Visible() => LuaClientExtend.CallLuaFunction("Visible",
                root.Cast<Transform>().Where(t => t.gameObject.activeSelf).OrderByDescending(t => t.localPosition.y).ToArray());

            LuaClientExtend.CallLuaFunction("Fill", 3);
            // The bind callback is a Lua-made ScrollViewDataChangeUpdateEx. It is given the
            // template, 3 entries and a start of 0, and UpdateItem then performs the bind.
            grid.SetBasic(DelegateTraits<UIScrollGrid.ScrollViewDataChangeUpdateEx>.Create(lua.GetFunction("Bind")), Item(), 3, 0);
            grid.UpdateItem();
            Visible();
            lua.DoString("Data[4] = 'new'");
            grid.InsertIndex(10);   // past the end: appended
            Visible();

            LuaClientExtend.CallLuaFunction("Fill", 20);
            grid.SetNum(20);
            grid.UpdateItem();
            // ScrollTo(20) followed by one frame moves the window to the end, so d13 to d20 are
            // shown.
            grid.ScrollTo(20);
            Frames(1);
            Visible();
            lua.DoString("table.remove(Data, 1)");
            grid.RemoveIndex(1);    // before the window, which ends at the last entry
            Visible();

            // table.remove shifts Data down by one just as RemoveIndex shifts the grid's indices,
            // so after the removal the last window still reads d13 to d20.
            Assert.Equal(new[] { "d1 d2 d3", "d1 d2 d3 new", "d13 d14 d15 d16 d17 d18 d19 d20", "d13 d14 d15 d16 d17 d18 d19 d20" },
                Logs.Where(l => l.StartsWith("d")));
        }
    }
}
