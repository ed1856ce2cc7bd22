/*
 * Boots the game with a Launch.lua of small Lua entry points and calls them through
 * CallLuaFunction, passing scene objects built in C#. Each test then checks the effect on NGUI
 * widgets, materials, particle systems and cameras, together with lines that Lua prints. The areas
 * covered are localisation by saved language, symbol labels, the system tip panel, drag and drop,
 * UIUtil helpers, event listeners, label gradients, text lists, clipping, effect order and blur.
 * Dispose puts back the static state these tests change, namely the current language, the language
 * callback, the shared listener callbacks and UICamera's touch and hover, because statics persist
 * from one test to the next.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Core.Common;
using Core.Utilities;
using GameFramework;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The UI components and localisation; the Lua-facing ones run from this Launch.lua.</summary>
    public class UITests : GameTest
    {
        /// <summary>
        /// Each function prints what the C# assertions count. Localized prints the current
        /// language, the translation of "确定" and each path passed through GetLocalizePath,
        /// separated by spaces.
        /// </summary>
        const string LaunchLua = @"
function GameStart() print('GameStart') end
function DisposeGame() end
local U = Core.Utilities.UIUtil

function Symbols(sl) print('symbols ' .. tostring(sl:UpdateLabel())) end
function ClearSymbols(sl) sl:Clear() end

function ShowTip(cancel)
  local ok = function() print('tip ok') end
  if cancel then TipUI.ShowTip('Bag is full', ok, function() print('tip cancel') end, 'Yes', 'No')
  else TipUI.ShowTip('Bag is full', ok) end
end
function CloseTip() TipUI.CloseTip() end

local LM = GameFramework.LocalizeMgr
function Localized(...)
  local t = {LM.CurLocalize, LM.GetTranslation('确定')}
  for _, path in ipairs({...}) do t[#t + 1] = LM.GetLocalizePath(path) end
  print(table.concat(t, ' '))
end
function SwitchLanguage(lang)
  LM.SetChangeLanguageCallback(function(l) print('language ' .. l) end)
  LM.CurLocalize = lang
end

function HookDrag(item)
  item.onDragStart = function(go) print('drag ' .. tostring(go)) end
  item.onDragDrop = function(surface) print('drop ' .. tostring(surface)) end
end

function UIFind(win, grid)
  print('find ' .. tostring(U.GetChildByName(win, 'UILabel', 'btn/Label')) .. ' | ' .. tostring(U.GetChildByName(win, 'UILabel', 'Label', true)))
  local slots = U.GetChildrenByName(win, 'UISprite', 'slot', 1, 3)
  print('slots ' .. #slots .. ' ' .. tostring(slots[0]) .. ' ' .. tostring(slots[2]))
  print('types ' .. #U.GetComponentsInChildren(win, 'MyUICenterOnChild') .. ' ' .. #U.GetComponentsInChildren(win, 'Avtar') .. ' ' .. #U.GetComponents(win, 'UIPanel'))
  local l = U.AddComponent(win, 'LuaUIEventListener')
  print('add ' .. tostring(l == U.GetComponent(win, 'LuaUIEventListener', false)) .. ' ' .. tostring(U.AddComponent(win, 'Nope')))
  U.AddChild(U.GetComponent(grid, 'Transform'), U.GetChildByName(win, 'slot2'))
  U.RestGrid(grid)
  U.RemoveAllChildren(U.GetChildByName(win, 'trash'))
  local p = {x = 0, y = 10 * math.tan(math.rad(30)), z = 10}
  local ui, view = U.WorldToUI(p), U.WorldToView(p)
  print(string.format('ui %.2f %.2f %.2f view %.2f %.2f', ui.x, ui.y, ui.z, view.x, view.y))
end

function UIFx(fx, step, widget)
  if step == 1 then
    U.SetRoleAlpha(U.GetComponent(fx, 'Transform'), 0.3)
    U.SetGameObjectTintColor(fx, {r = 1, g = 0, b = 0, a = 1})
    local mesh = U.GetChildByName(fx, 'MeshRenderer', 'mesh')
    print('float ' .. tostring(U.SetRenderFloat(mesh, '_Alpha', 0.5)) .. ' ' .. tostring(U.SetRenderFloat(mesh, '_Nope', 1)))
    print('keyword ' .. tostring(U.SetRenderKeyword(mesh, 'GRAY_ON', true)))
    U.PlayParticleSystem(fx) U.PauseParticleSystem(fx)
  elseif step == 2 then
    U.StopParticleSystem(fx) U.ScaleParticleSystem(fx, 2)
  else
    U.SetEffectOrder(U.GetChildGameObjectByName(fx, 'mesh'), widget)
    U.AddEffectAnchor(U.GetChildGameObjectByName(widget, 'anchored'), 2)
    U.SetRenderQueue(U.GetChildGameObjectByName(fx, 'spark'), 4, 3100)
  end
end

function UIEvents(bag, plain, label, list)
  Core.Common.LuaUIEventListener.onComClickFunction = function(go, op) print('com click ' .. tostring(op)) end
  Core.Common.LuaUIEventListener.onComPressFunction = function(go, op, down) print('com press ' .. op .. ' ' .. tostring(down)) end
  bag:RegisterDelegate('OnClick', function(go) print('click ' .. tostring(go)) end)
  bag:RegisterDelegate('OnPress', function(go, down) print('press ' .. tostring(down)) end)
  bag:MonitorOperator('bag')
  plain:MonitorClick()
  UILabelHGradient.Apply(label, {r = 1, g = 0, b = 0, a = 1}, {r = 0, g = 0, b = 1, a = 1})
  list.paragraphHistory = 2
  list:Add('one') list:Add('two') list:Add('three')
  print('paragraphs ' .. list.paragraphCount)
end
function ClearGradient(label) UILabelHGradient.Clear(label) end

function UIEffects(bottle, blur)
  bottle.progress = 0.75
  print('blurred ' .. tostring(blur:CreateWithEffect(4, 0.25)))
  blur:Create(function(rt) print('created ' .. tostring(rt)) end)
end
";

        /// <summary>
        /// The script must be written before Boot so that the launch loads it; the setting chooses
        /// between loose assets and bundles.
        /// </summary>
        void BootLua(bool localAssets = false)
        {
            WriteData("Res/Lua/Launch/Launch.lua", LaunchLua);
            Setting("useLocalAssets", localAssets);
            Boot();
        }

        /// <summary>
        /// Every call passes four arguments, and the unused ones are null.
        /// </summary>
        static void Lua(string func, object a = null, object b = null, object c = null, object d = null) =>
            LuaClientExtend.CallLuaFunction(func, a, b, c, d);

        /// <summary>
        /// SetParent with worldPositionStays false keeps the child's local position at zero under
        /// its parent.
        /// </summary>
        static GameObject Child(GameObject parent, string name, params System.Type[] components)
        {
            var go = new GameObject(name, components);
            if (parent != null)
                go.transform.SetParent(parent.transform, false);
            return go;
        }

        /// <summary>
        /// The optional float is set to 1 so the material carries that property, and later checks
        /// can tell it apart from one that is missing.
        /// </summary>
        static Material Mat(string name, string prop = null)
        {
            var m = new Material(Shader.Find("Unlit/Transparent")) { name = name };
            if (prop != null)
                m.SetFloat(prop, 1f);
            return m;
        }

        public override void Dispose()
        {
            // Writing the private field bypasses the CurLocalize setter, which runs the change
            // callback and saves the choice, as SwitchLanguage below shows.
            typeof(LocalizeMgr).GetField("_curLocalize", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, "CN");
            LocalizeMgr.SetChangeLanguageCallback(null);
            Localization.language = "CN";
            LuaUIEventListener.onComClickFunction = LuaUIEventListener.onComPressFunction = null;
            UICamera.currentTouch = null;
            UICamera.hoveredObject = null;
            base.Dispose();
        }

        [Fact]
        public void LocalisationFollowsTheSavedLanguage()
        {
            // The saved value under LanguageKeyCN makes the boot pick EN.
            PlayerPrefs.SetString("LanguageKeyCN", "EN");
            BootLua();
            // In EN the cn path becomes ui/lang_en/tip_EN and "确定" translates to "OK".
            Lua("Localized", "ui/lang_cn/tip_cn");
            Assert.Equal(1, Count("EN OK ui/lang_en/tip_EN"));
            // Once ui/lang_en/icon is listed as a streaming file and the list is reloaded, ui/icon
            // maps to its EN version, while ui/bg, which has no listed version, stays as it is.
            WriteData("Resources/streaming_file.txt", "ui/lang_en/icon");
            BundleCfg.InitStreamingFile(null);
            Lua("Localized", "ui/icon", "ui/bg");
            Assert.Equal(1, Count("EN OK ui/lang_en/icon ui/bg"));

            // The appended row uses the same text in both columns; its value contains the
            // [ASCII=10] marker, which must come out as a newline.
            File.AppendAllText(Path.Combine(Data, "Resources/Localization.csv"), "两行,两行,A[ASCII=10]B\n");
            Localization.language = "EN";   // NGUI's table is the shipped Resources/Localization.csv (and the row above)
            var label = Child(null, "ok", typeof(UILabel)).GetComponent<UILabel>();
            var twoLines = Child(null, "lf", typeof(UILabel)).GetComponent<UILabel>();
            label.text = "确定";
            twoLines.text = "两行";
            // With no key set, UILocalize takes the label's current text as its key, so "确定"
            // becomes "OK" after a frame.
            label.gameObject.AddComponent<UILocalize>();
            twoLines.gameObject.AddComponent<UILocalize>();
            Frames(1);
            Assert.Equal("OK", label.text);
            Assert.Equal("A\nB", twoLines.text);
            label.text = "确定";
            label.gameObject.SetActive(false);
            label.gameObject.SetActive(true);
            Assert.Equal("确定", label.text);   // swapped once only

            // LcLabel is filled in while the object is inactive, so activating it applies the
            // entry for the current language EN.
            var title = Child(null, "title");
            title.SetActive(false);
            var tl = title.AddComponent<UILabel>();
            var lc = title.AddComponent<LcLabel>();
            lc.oldData = new LcData { language = "CN", fontSize = 20, size = new Vector2(100, 30) };
            lc.selectLangs.Add("EN");
            lc.selectDatas.Add(new LcData
            {
                language = "EN", fontSize = 14, overflow = UILabel.Overflow.ClampContent, spacing = new Vector2(2, 3),
                pivot = UIWidget.Pivot.Left, size = new Vector2(240, 40), depth = 5, position = new Vector3(10, 20, 0),
            });
            title.SetActive(true);
            // Every field of the EN entry reaches the label, and langIndex 0 is EN's place in
            // selectLangs.
            Assert.Equal((14, UILabel.Overflow.ClampContent, 2, 3), (tl.fontSize, tl.overflowMethod, tl.spacingX, tl.spacingY));
            Assert.Equal((UIWidget.Pivot.Left, 240, 40, 5), (tl.pivot, tl.width, tl.height, tl.depth));
            Assert.Equal(new Vector3(10, 20, 0), title.transform.localPosition);
            Assert.Equal(0, lc.langIndex);

            // Setting CurLocalize runs the callback, saves CN to the preference, and restores the
            // untranslated key and cn path.
            Lua("SwitchLanguage", "CN");
            Assert.Equal(1, Count("language CN"));
            Assert.Equal("CN", PlayerPrefs.GetString("LanguageKeyCN"));
            Lua("Localized", "ui/lang_cn/tip_cn");
            Assert.Equal(1, Count("CN 确定 ui/lang_cn/tip_cn"));
        }

        [Fact]
        public void SymbolLabelPutsAtlasIconsOnTheMarkersFromLua()
        {
            BootLua();
            var panel = Child(null, "panel", typeof(UIPanel));
            var go = Child(panel, "chat");
            var label = go.AddComponent<UILabel>();
            label.fontSize = 20;
            label.width = 300;
            label.height = 20;
            label.depth = 3;
            // Two markers appear, but the atlas holds only sprite "01".
            label.text = "ab#01#cd#99#";
            var atlas = ScriptableObject.CreateInstance<NGUIAtlas>();
            atlas.spriteList.Add(new UISpriteData { name = "01", width = 32, height = 32 });
            // SymbolLabel has to find the UILabel on its own object, since none is assigned to it.
            var symbols = go.AddComponent<SymbolLabel>();   // label left unassigned
            symbols.atlas = atlas;

            Lua("Symbols", symbols);

            Assert.Equal(1, Count("symbols true"));
            var icon = go.GetComponentsInChildren<UISprite>().Single();
            // A single icon is created, 40 by 40 (twice the font size of 20) and one depth above
            // the label's 3.
            Assert.Equal(("01", 40, 40, 4), (icon.spriteName, icon.width, icon.height, icon.depth));
            // 12 glyphs of 10 centred in 300 start at 90; the icon sits at the marker's second glyph (x 120),
            // moved from the top-left corner to the centre pivot (-150, +10), mid-line (-10).
            Assert.Equal(new Vector3(-30, 0, 0), icon.transform.localPosition);
            // Both markers, including "99" which has no sprite, are replaced with #00# wrapped in
            // a fully transparent NGUI colour, so they keep their width but draw nothing.
            Assert.Equal("ab[00000000]#00#[-]cd[00000000]#00#[-]", label.text);

            // Clear moves the icon under "symbolPool" and deactivates it instead of destroying it.
            Lua("ClearSymbols", symbols);
            Assert.Equal("symbolPool", icon.transform.parent.name);
            Assert.False(icon.gameObject.activeInHierarchy);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SystemTipFromLuaShowsItsTextsAndButtonsCallBack(bool localAssets)
        {
            // Run once with bundles and once with loose assets, so the tip prefab loads both ways.
            BootLua(localAssets);
            Transform tip = null;
            Transform Shown()
            {
                // Polls up to 30 frames for the panel's clone and keeps it in tip, which Click and
                // the assertions use.
                for (int i = 0; i < 30 && (tip = SceneCite.uiLayer2D.Find("UI_SysTipPanel(Clone)")) == null; i++)
                    Frames(1);
                return tip;
            }
            void Click(string button)
            {
                // UICamera.Notify sends the click straight to the button, and the following frame
                // lets the panel close.
                UICamera.Notify(tip.Find("trsContent/" + button).gameObject, "OnClick", null);
                Frames(1);
            }

            Lua("ShowTip", true);
            Assert.NotNull(Shown());
            Assert.Equal("Bag is full", tip.Find("trsContent/tip").GetComponent<UILabel>().text);
            Assert.Equal("Yes", tip.Find("trsContent/btn_ok/Label").GetComponent<UILabel>().text);
            Assert.Equal("No", tip.Find("trsContent/btn_close/Label").GetComponent<UILabel>().text);
            Click("btn_close");
            Assert.Equal((1, 0), (Count("tip cancel"), Count("tip ok")));
            // Unity's overloaded == is true for a destroyed object, so this shows the panel was
            // destroyed after the callback.
            Assert.True(tip == null);

            Lua("ShowTip", false);
            Assert.NotNull(Shown());
            // When no cancel callback is given, the close button is hidden.
            Assert.False(tip.Find("trsContent/btn_close").gameObject.activeSelf);
            Click("btn_ok");
            Assert.Equal(1, Count("tip ok"));
            Assert.True(tip == null);

            Lua("ShowTip", false);
            Assert.Null(SceneCite.uiLayer2D.Find("UI_SysTipPanel(Clone)"));   // still loading
            // Closing while the prefab is still loading must stop it from appearing at all, so all
            // 30 frames pass without a panel.
            Lua("CloseTip");
            Assert.Null(Shown());

            Lua("ShowTip", false);
            Assert.NotNull(Shown());
            // Closing a shown tip destroys it without calling ok, so "tip ok" stays at 1.
            Lua("CloseTip");
            Frames(1);
            Assert.True(tip == null);
            Assert.Equal(1, Count("tip ok"));

            Lua("ShowTip", false);
            // A second request during loading must not produce a second panel.
            Lua("ShowTip", false);                  // again while the first is loading
            Assert.NotNull(Shown());
            Frames(1);
            Assert.Single(SceneCite.uiLayer2D.Cast<Transform>(), t => t.name == "UI_SysTipPanel(Clone)");
        }

        [Fact]
        public void DragDropListenerReportsStartAndDropToLuaAlsoForAClone()
        {
            BootLua();
            var grid = Child(null, "grid");
            var item = Child(grid, "item");
            var listener = item.AddComponent<UIDragDropListener>();
            var slot = Child(null, "slot");
            Lua("HookDrag", listener);
            // Plays NGUI's drag sequence by hand: press, drag start (the listener sets
            // currentTouch.dragged), one drag of 5 in x, a hovered surface, then drag end.
            GameObject Drag(GameObject surface)
            {
                UICamera.currentTouch = new UICamera.MouseOrTouch { pressed = item };
                UICamera.Notify(item, "OnPress", true);
                UICamera.Notify(item, "OnDragStart", null);
                GameObject dragged = UICamera.currentTouch.dragged;
                UICamera.Notify(dragged, "OnDrag", new Vector2(5, 0));
                UICamera.hoveredObject = surface;
                UICamera.Notify(dragged, "OnDragEnd", null);
                return dragged;
            }

            // Without cloning the item itself is dragged, moved 5 in x, and the drop reports the
            // hovered slot.
            Assert.Same(item, Drag(slot));
            Assert.Equal(1, Count("drag item (UnityEngine.GameObject)"));
            Assert.Equal(1, Count("drop slot (UnityEngine.GameObject)"));
            Assert.Equal(5f, item.transform.localPosition.x);

            // With cloneOnDrag a copy is created under the same parent and dragged instead.
            // Dropping on nothing reports nil, the copy is gone after a frame, and the item keeps
            // its x of 5.
            listener.cloneOnDrag = true;
            GameObject clone = Drag(null);
            Assert.NotSame(item, clone);
            Assert.Same(grid.transform, clone.transform.parent);
            Assert.Equal(2, Count("drag item (UnityEngine.GameObject)"));
            Assert.Equal(1, Count("drop nil"));
            Frames(1);
            Assert.True(clone == null);
            Assert.Equal(5f, item.transform.localPosition.x);
        }

        [Fact]
        public void UIUtilHelpersWorkFromLua()
        {
            BootLua();
            var win = Child(null, "win", typeof(UIPanel));
            var panel = win.GetComponent<UIPanel>();
            panel.sortingOrder = 7;
            Child(Child(win, "btn", typeof(UISprite)), "Label", typeof(UILabel));
            Child(win, "slot1", typeof(UISprite));
            Child(win, "slot2", typeof(UISprite));
            Child(win, "center", typeof(MyUICenterOnChild));
            Child(win, "hero", typeof(Avtar));
            var view = Child(win, "view", typeof(UIScrollView));
            var grid = Child(view, "grid", typeof(UIGrid));
            grid.GetComponent<UIGrid>().cellWidth = 50;
            Child(grid, "a");
            var trash = Child(win, "trash");
            Child(trash, "x");
            Child(trash, "y");
            // An orthographic UI camera of size 1 puts the top of the view at y 1, which the
            // WorldToUI check relies on.
            SceneCite.uiCamera2D.orthographic = true;
            SceneCite.uiCamera2D.orthographicSize = 1;

            Lua("UIFind", win, grid);

            Assert.Equal(1, Count("find Label (UILabel) | Label (UILabel)"));
            // GetChildrenByName with 1 to 3 returns a three-element array indexed from 0; slot3
            // does not exist, so the last entry is nil.
            Assert.Equal(1, Count("slots 3 slot1 (UISprite) nil"));
            Assert.Equal(1, Count("types 1 1 1"));
            // AddComponent returns the same component GetComponent finds, and an unknown type name
            // gives nil.
            Assert.Equal(1, Count("add true nil"));
            // AddChild put slot2 after "a" in the grid, and RestGrid laid them out 50 apart, so
            // slot2 sits at x 50.
            Assert.Equal(new Vector3(50, 0, 0), win.transform.Find("view/grid/slot2").localPosition);
            Frames(1);
            // The removed children are gone only after a frame.
            Assert.Equal(0, trash.transform.childCount);
            // The point is 30 degrees above the forward axis at depth 10 (y = 10·tan 30°), and it
            // maps to the view's top centre (0.5, 1), which the UI camera places at y 1.
            Assert.Equal(1, Count("ui 0.00 1.00 0.00 view 0.50 1.00"));

            var fx = Child(win, "fx");
            var mesh = Child(fx, "mesh", typeof(MeshRenderer)).GetComponent<MeshRenderer>();
            var shared = Mat("glow", "_Alpha");
            shared.SetColor("_Color", Color.white);
            shared.SetColor("_TintColor", new Color(1, 1, 1, 0.5f));
            mesh.sharedMaterial = shared;
            var spark = Child(fx, "spark", typeof(ParticleSystem), typeof(ParticleSystemRenderer), typeof(Animator));
            var ps = spark.GetComponent<ParticleSystem>();
            ps.startSize = 3;
            var sparkRenderer = spark.GetComponent<ParticleSystemRenderer>();
            sparkRenderer.sharedMaterial = Mat("spark");

            // Step 1 sets the role alpha and tint on the shared material first (alpha 0.3, red
            // kept at alpha 0.5). SetRenderFloat then gives the renderer its own copy, so the
            // shared _Alpha stays 1.
            Lua("UIFx", fx, 1);
            Assert.Equal(new Color(1, 1, 1, 0.3f), shared.GetColor("_Color"));
            Assert.Equal(new Color(1, 0, 0, 0.5f), shared.GetColor("_TintColor"));
            Assert.False(mesh.receiveShadows);
            Assert.Equal(1, Count("float true false"));
            Assert.Equal(1, Count("keyword true"));
            Assert.Equal(0.5f, mesh.sharedMaterial.GetFloat("_Alpha"));
            Assert.True(mesh.sharedMaterial.IsKeywordEnabled("GRAY_ON"));
            Assert.Equal(1f, shared.GetFloat("_Alpha"));   // the renderer got its own copy
            // Pausing stops both the particle system and the Animator, whose speed drops to 0.
            Assert.True(ps.isPaused);
            Assert.Equal(0f, spark.GetComponent<Animator>().speed);

            // time is set to 1 first, so that Stop resetting it to 0 can be seen; afterwards the
            // system still reads as paused and alive.
            ps.time = 1;
            Lua("UIFx", fx, 2);
            Assert.Equal((true, true, 0f), (ps.isPaused, ps.IsAlive(), ps.time));
            // Scaling by 2 doubles startSize from 3 to 6 and the object's scale.
            Assert.Equal((6f, 2f), (ps.startSize, fx.transform.localScale.x));

            var first = Child(win, "first", typeof(UITexture)).GetComponent<UITexture>();
            first.mainTexture = new Texture2D(4, 4);
            var widget = Child(win, "icon", typeof(UITexture)).GetComponent<UITexture>();
            widget.mainTexture = new Texture2D(4, 4);
            widget.depth = 1;
            var anchored = Child(widget.gameObject, "anchored", typeof(MeshRenderer)).GetComponent<MeshRenderer>();
            anchored.sharedMaterial = Mat("ring");
            Frames(1);
            // With first at depth 0, the icon at depth 1 draws at queue 3001.
            Assert.Equal(3001, widget.drawCall.renderQueue);

            // SetEffectOrder puts the mesh one queue above the widget (3002) and takes the panel's
            // sorting order 7. The anchor with 2 lands at 3001 + 2 = 3003. SetRenderQueue sets
            // order 4 and queue 3100 directly.
            Lua("UIFx", fx, 3, widget);
            Assert.Equal((3002, 7), (mesh.sharedMaterial.renderQueue, mesh.sortingOrder));
            Assert.Equal((3003, 7), (anchored.sharedMaterial.renderQueue, anchored.sortingOrder));
            Assert.Equal((3100, 4), (sparkRenderer.sharedMaterial.renderQueue, sparkRenderer.sortingOrder));
        }

        [Fact]
        public void LuaEventListenerAndLabelAddOnsWorkFromLua()
        {
            BootLua();
            var panel = Child(null, "panel", typeof(UIPanel));
            var bag = Child(panel, "bag", typeof(LuaUIEventListener));
            var plain = Child(panel, "plain", typeof(LuaUIEventListener));
            var label = Child(panel, "name", typeof(UILabel)).GetComponent<UILabel>();
            label.text = "ab";
            var chat = Child(panel, "chat", typeof(UILabel), typeof(UITextList));
            var lines = chat.GetComponent<UILabel>();
            lines.fontSize = 20;
            lines.height = 20;
            var list = chat.GetComponent<UITextList>();
            list.textLabel = lines;
            list.style = UITextList.Style.Chat;

            Lua("UIEvents", bag.GetComponent<LuaUIEventListener>(), plain.GetComponent<LuaUIEventListener>(), label, list);
            // Both listeners get a click and a press. Only bag has delegates and an operator name,
            // so plain's click reaches the shared callback with a nil operator and its press
            // reaches neither callback.
            foreach (var go in new[] { bag, plain })
            {
                UICamera.Notify(go, "OnClick", null);
                UICamera.Notify(go, "OnPress", true);
            }
            Assert.Equal(1, Count("click bag (UnityEngine.GameObject)"));
            Assert.Equal(1, Count("com click bag"));
            Assert.Equal(1, Count("com click nil"));
            Assert.Equal(1, Count("press true"));
            Assert.Equal(1, Count("com press bag true"));

            Frames(1);
            List<Color> cols = label.geometry.cols;
            List<Vector3> verts = label.geometry.verts;
            // The leftmost vertex carries the start colour (red) and the rightmost the end colour
            // (blue).
            Assert.Equal(Color.red, cols[verts.IndexOf(verts.OrderBy(v => v.x).First())]);
            Assert.Equal(Color.blue, cols[verts.IndexOf(verts.OrderBy(v => v.x).Last())]);
            // Clear removes the gradient component, and after a frame every vertex colour is white
            // again.
            Lua("ClearGradient", label);
            Frames(1);
            Assert.Null(label.GetComponent<UILabelHGradient>());
            Assert.All(label.geometry.cols, c => Assert.Equal(Color.white, c));

            // paragraphHistory 2 keeps two of the three paragraphs, and a 20 px label at font size
            // 20 shows only the last line.
            Assert.Equal(1, Count("paragraphs 2"));
            Assert.Equal("three", lines.text);
        }

        [Fact]
        public void UIEffectsBottleClipperRenderOrderBlurAndOrthoCamera()
        {
            BootLua();
            var root = SceneCite.uiLayer2D.gameObject;
            var outer = Child(root, "outer", typeof(UIPanel)).GetComponent<UIPanel>();
            // Outer spans x -200..200 and y -100..100. Inner, centred at x 50 and 200 by 300,
            // spans x -50..150 and y -150..150. Their overlap, -50, -100, 150, 100, is the _Area
            // expected on the clipped material.
            outer.clipping = UIDrawCall.Clipping.SoftClip;
            outer.baseClipRegion = new Vector4(0, 0, 400, 200);
            var inner = Child(outer.gameObject, "inner", typeof(UIPanel)).GetComponent<UIPanel>();
            inner.clipping = UIDrawCall.Clipping.SoftClip;
            inner.baseClipRegion = new Vector4(50, 0, 200, 300);
            inner.sortingOrder = 5;
            var clipped = Mat("smoke");
            var fx = Child(inner.gameObject, "fx", typeof(MeshRenderer)).GetComponent<MeshRenderer>();
            var sparks = Child(inner.gameObject, "sparks", typeof(ParticleSystem), typeof(ParticleSystemRenderer)).GetComponent<ParticleSystemRenderer>();
            // Both renderers share one material and sit on layer 5 under the clipped inner panel.
            foreach (Renderer r in new Renderer[] { fx, sparks })
            {
                r.sharedMaterial = clipped;
                r.gameObject.layer = 5;
            }
            inner.gameObject.AddComponent<ParticleSystemClipperTwo>();

            var order = inner.gameObject.AddComponent<EffectRenderOrder>();
            var halo = Child(inner.gameObject, "halo", typeof(MeshRenderer));
            var badge = Child(halo, "badge", typeof(UISprite), typeof(MeshRenderer));
            // The halo is the only prefab; its child badge carries a UISprite.
            order.prefabs = new List<GameObject> { halo };

            var bottle = Child(inner.gameObject, "bottle", typeof(UITexture), typeof(BottleSet));
            var tex = bottle.GetComponent<UITexture>();
            tex.mainTexture = new Texture2D(4, 4);
            tex.material = Mat("bottle");

            var cam = Child(null, "blurCam", typeof(Camera), typeof(BlurEffect), typeof(UIBlurMBCreate), typeof(UIOrthoCamera));
            var camera = cam.GetComponent<Camera>();
            camera.rect = new Rect(0, 0.25f, 1, 0.5f);
            var blur = cam.GetComponent<UIBlurMBCreate>();
            blur._effect = cam.GetComponent<BlurEffect>();
            blur._effect.enabled = false;
            blur._effect.shader = Shader.Find("Hidden/Blur");
            var renders = new List<object>();
            Camera.CameraCallback seen = c => renders.Add((blur._effect.enabled, blur._effect.iterations, blur._effect.blurSpread, c.cullingMask, c.targetTexture));
            // One frame lets the components start before the callback is attached, so only the
            // renders made during the Lua call are recorded.
            Frames(1);
            Camera.onPreRender += seen;
            try { Lua("UIEffects", bottle.GetComponent<BottleSet>(), blur); }
            finally { Camera.onPreRender -= seen; }
            Frames(1);

            Assert.Equal(new Vector4(-50, -100, 150, 100), fx.sharedMaterial.GetVector("_Area"));
            // The clipper gives the renderers one shared copy that carries _Area, and the original
            // material never gains the property.
            Assert.NotSame(clipped, fx.sharedMaterial);
            Assert.Same(fx.sharedMaterial, sparks.sharedMaterial);
            Assert.False(clipped.HasProperty("_Area"));

            // The halo draws one above the panel's order of 5, while the badge stays at 0.
            Assert.Equal((6, 0), (halo.GetComponent<MeshRenderer>().sortingOrder, badge.GetComponent<MeshRenderer>().sortingOrder));
            // A progress of 0.75 reaches the bottle's dynamic material as _GrowUp.
            Assert.Equal(0.75f, tex.drawCall.dynamicMaterial.GetFloat("_GrowUp"));

            Assert.Equal(1, Count("blurred TempBuffer (UnityEngine.RenderTexture)"));
            Assert.Equal(1, Count("created TempBuffer (UnityEngine.RenderTexture)"));
            // Each of the two blur calls rendered once, at once, into blur.Texture with culling
            // mask 1. CreateWithEffect used 4 passes and a spread of 0.25, while Create used 0 and
            // 0.6.
            Assert.Equal(2, renders.Count);
            Assert.Equal((true, 4, 0.25f, 1, blur.Texture), renders[0]);   // the Default layer, into the texture
            Assert.Equal((true, 0, 0.6f, 1, blur.Texture), renders[1]);
            Assert.Equal(1.75f, blur._effect._Material.GetFloat("_BlurOffset"));   // 4 passes, offset 1 + 3 * 0.25
            // After rendering, the effect is off again, the culling mask is back to everything
            // (-1), and the camera renders to the screen.
            Assert.Equal((false, -1, (RenderTexture)null), (blur._effect.enabled, camera.cullingMask, camera.targetTexture));
            Assert.Equal((600, 300), (blur.Texture.width, blur.Texture.height));
            Assert.True(camera.orthographic);
            Assert.Equal(270f, camera.orthographicSize);   // half of the viewport's 540 px

            // Destroying the clipper gives both renderers back the original material.
            Object.Destroy(inner.GetComponent<ParticleSystemClipperTwo>());
            Frames(1);
            Assert.Same(clipped, fx.sharedMaterial);
            Assert.Same(clipped, sparks.sharedMaterial);
        }
    }
}
