/*
 * Boots the game with a Lua launch script that the constructor writes into the data folder, then
 * drives camera, effect and avatar components from C# and from that script. Each test steps frames
 * with Frames and checks object state, command buffers, material values and the printed or logged
 * lines through Count and Logs. Scenes are built inside each test, often with an object left
 * inactive until its fields are set, so its components enable with a complete setup. Lua calls a
 * named script function with up to nine arguments, filling the rest with null. Private fields are
 * read by reflection where a test needs internal state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Core;
using GameFramework;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

namespace Tests
{
    /// <summary>Camera culling and zoom, post and scene effects, ghost trail and FX curves, avatar.</summary>
    public class CameraTests : GameTest
    {
        /// <summary>
        /// Lua's print joins its arguments with tabs, which is why the expected lines below hold
        /// tab characters; in CullStart five objects go in against maxActive 4, so AddActives logs
        /// its 'AddActives max' line.
        /// </summary>
        const string Launch = @"
function GameStart() print('GameStart') end
function DisposeGame() end
local M = Core.CameraActiveMgr

function CullStart(cam, near, far, side, mover, extra)
  M.Clear()
  M.SetCamera(cam)
  M.maxActive = 4
  M.AddActives({near, far}, 1, false)
  M.AddActive(side, 2, false)
  M.AddActives({extra, mover}, 2, true)
  M.UpdateAll()
  print('aabb', M.TestPlanesAABB(near), M.TestPlanesAABB(side))
end
function CullMoved() M.Update(2) end
function CullTypeOff() M.EnableType(2, false) M.UpdateAll() end
function CullTypeOn(side) M.EnableType(2, true) M.RemoveActive(side) M.UpdateAll() end

function UpdateCameraConfig()
  local c = GameConfig.instance
  print(string.format('UpdateCameraConfig %.1f %.1f %.1f', c.cameraDistance, c.cameraAngle, c.cameraLensRotation))
end

function Grade(g) g._Saturation = 1.5 g.Iterations = 2 g.EnableUnderwater = true end

function Ghost(trail, mat, on)
  trail.ghostMaterial = mat
  trail.intervalTime = 0.2
  trail.lifeTime = 0.5
  trail.fadeTime = 0.2
  trail.openGhostTrail = on
end

function Curves(a, b)
  local i = a:AddCurveInfo()
  local j = a:AddCurveInfo(a:GetCurveInfo(0))
  print('curves', i, j, a:GetCurveInfoCount(), a:GetCurveInfo(5))
  a:CopyTo(b, false)
  a:DeleteCurveInfo(0)
  print('after', a:GetCurveInfoCount(), b:GetCurveInfoCount())
  a.m_fDurationTime = 0.25
  b.m_fDurationTime = 0.45
end

function AvatarStart(avtar, animator, skeleton, body, head)
  avtar:SetAnimation(animator, 'warrior')
  print('play', avtar:PlayAnimation('attack'), Avtar.GetAnimationCount('warrior'))
  avtar:SetSkeleton(skeleton)
  avtar:ChangeSkinnedMesh('body', body, false)
  avtar:ChangeSkinnedMesh('head', head, true)
end
function AvatarName(avtar) return avtar:GetCurAnimationName() end
function AvatarRemoveHead(avtar) avtar:RemoveSkinMeshInfo('head', true) end
function AvatarClear(retain)
  if retain then Avtar.RetainAnimation('warrior', 1) else Avtar.ReleaseAnimation('warrior', 1) end
  Avtar.Clear()
  print('count', Avtar.GetAnimationCount('warrior'))
end
";

        /// <summary>
        /// xUnit builds a new instance for each test, so the script is written afresh before that
        /// test's Boot.
        /// </summary>
        public CameraTests() => WriteData("Res/Lua/Launch/Launch.lua", Launch);

        /// <summary>
        /// Pads to the nine arguments CallLuaFunction takes, passing null for each missing one and
        /// dropping any beyond the ninth; Lua("CullMoved") sends nine nulls.
        /// </summary>
        static void Lua(string func, params object[] a)
        {
            object At(int i) => i < a.Length ? a[i] : null;
            LuaClientExtend.CallLuaFunction(func, At(0), At(1), At(2), At(3), At(4), At(5), At(6), At(7), At(8));
        }

        static GameObject At(string name, float x, float y, float z)
        {
            var go = new GameObject(name);
            go.transform.position = new Vector3(x, y, z);
            return go;
        }

        /// <summary>
        /// Names the material after its shader, so later checks can find it by name, as in the 'mat
        /// bloom' command text and the merged avatar's material names.
        /// </summary>
        static Material Mat(string name) => new Material(Shader.Find(name)) { name = name };

        [Fact]
        public void CullingFromLuaSwitchesObjectsByFrustumNearDistanceAndType()
        {
            Boot();
            // the main camera sits at the origin looking down +z
            GameObject near = At("near", 0, 0, 10), far = At("far", 0, 0, 100), side = At("side", 100, 0, 10);
            // mover and extra start behind the camera at z -10 and go in as the last pair, the one
            // AddActives adds with true.
            GameObject mover = At("mover", 0, 0, -10), extra = At("extra", 0, 0, -10);

            // near and far are type 1, side is type 2, and extra and mover are type 2 with the
            // true flag; UpdateAll then switches each object by frustum and distance.
            Lua("CullStart", Camera.main, near, far, side, mover, extra);
            Assert.True(near.activeSelf);
            Assert.False(far.activeSelf);           // type 1, beyond the near distance
            Assert.False(side.activeSelf);          // outside the frustum
            Assert.False(mover.activeSelf);         // behind the camera
            Assert.True(extra.activeSelf);          // refused by the cap, so never switched
            Assert.Contains(Logs, l => l.StartsWith("AddActives max"));
            // near lies in the frustum and side, 100 units off to the right, does not, so the one
            // print reads true and then false.
            Assert.Equal(1, Count("aabb\ttrue\tfalse"));

            // At z 20 mover is in front of the camera; only Update(2) runs, so only type 2 objects
            // are rechecked.
            mover.transform.position = new Vector3(0, 0, 20);
            Lua("CullMoved");
            Assert.True(mover.activeSelf);          // its bounds follow it
            Assert.False(far.activeSelf);           // Update(2) leaves type 1 alone

            // Switching type 2 off and running UpdateAll turns mover off.
            Lua("CullTypeOff");
            Assert.False(mover.activeSelf);
            // Type 2 comes back on after side is removed, and UpdateAll switches mover on again
            // because it is still in view.
            Lua("CullTypeOn", side);
            Assert.True(side.activeSelf);           // removed while switched on, so it stays on
            Assert.True(mover.activeSelf);
        }

        [Fact]
        public void TwoTouchesZoomAndTurnTheCameraWithinBoundsAndResetRestoresDefaults()
        {
            Boot();
            // CameraZoom is added to the main camera and given one frame to start before any
            // touch.
            Camera.main.gameObject.AddComponent<CameraZoom>();
            Frames(1);
            GameConfig cfg = GameConfig.instance;
            // Sets two touches on the row y 100 and runs one frame; zero deltas mark the start of
            // a gesture as Began, and any other delta gives Moved.
            void Touch(float x1, float x2, float dx1, float dx2)
            {
                TouchPhase phase = dx1 == 0 && dx2 == 0 ? TouchPhase.Began : TouchPhase.Moved;
                Input.SetTouches(new Touch { position = new Vector2(x1, 100), deltaPosition = new Vector2(dx1, 0), phase = phase },
                                 new Touch { position = new Vector2(x2, 100), deltaPosition = new Vector2(dx2, 0), phase = phase });
                Frames(1);
            }

            Touch(100, 200, 0, 0);                  // the gesture's start is only recorded
            Assert.Equal(14f, cfg.cameraDistance);
            Touch(90, 210, -10, 10);                // spread by 20: closer and lower
            // From the defaults 14 and 35, a spread of 20 lowers the distance to 11.4 and the
            // angle to 32.4, 2.6 each.
            Assert.Equal(1, Count("UpdateCameraConfig 11.4 32.4 0.0"));
            Touch(80, 220, -10, 10);                // held at the minimums
            // Another spread of 20 would take them past their minimums, so both stop at 11.0 and
            // 32.0.
            Assert.Equal(1, Count("UpdateCameraConfig 11.0 32.0 0.0"));
            Touch(100, 240, 20, 20);                // both slide right: the midpoint moves 20
            // The midpoint goes from (80+220)/2 = 150 to (100+240)/2 = 170, a move of 20 that
            // turns the lens rotation to 4.0 while distance and angle stay put.
            Assert.Equal(1, Count("UpdateCameraConfig 11.0 32.0 4.0"));
            // The zoom keeps its distance and rotation in PlayerPrefs under the CameraZoom keys.
            Assert.Equal(11f, PlayerPrefs.GetFloat(CameraZoom.CAMERQ_ZOOM_DISTANCE));
            Assert.Equal(4f, PlayerPrefs.GetFloat(CameraZoom.CAMERQ_ZOOM_ANGLE_Y), 3);

            // With the gesture switched off by SetJesture(false), a pinch leaves the distance at
            // 11.
            SceneCite.SetJesture(false);
            Touch(120, 200, 20, -20);               // a pinch while switched off
            Assert.Equal(11f, cfg.cameraDistance);
            SceneCite.SetJesture(true);
            // disableTouch is set twice so that ResetDisableTouch has to clear both settings,
            // which the UICamera check then shows.
            SceneCite.disableTouch = true;
            SceneCite.disableTouch = true;
            SceneCite.ResetDisableTouch();          // every lock cleared: NGUI takes touches again
            Assert.True(SceneCite.uiCamera2D.GetComponent<UICamera>().enabled);

            // Reset brings back 14, 35 and 0, prints the config once and stores the angle 35.
            SceneCite.CameraResetDefault();
            Assert.Equal((14f, 35f, 0f), (cfg.cameraDistance, cfg.cameraAngle, cfg.cameraLensRotation));
            Assert.Equal(1, Count("UpdateCameraConfig 14.0 35.0 0.0"));
            Assert.Equal(35f, PlayerPrefs.GetFloat(CameraZoom.CAMERQ_ZOOM_ANGLE));
        }

        [Fact]
        public void PostAndSceneEffectsRunTheirLifecycleOnACamera()
        {
            Boot();
            var go = new GameObject("fx");
            // The object stays inactive until every material and shader is set, so the components
            // enable with a complete setup.
            go.SetActive(false);
            Camera cam = go.AddComponent<Camera>();
            var bloom = go.AddComponent<CameraBloom>();
            bloom.material = Mat("bloom");
            var bloomGrading = go.AddComponent<CameraBloomGrading>();
            bloomGrading.material = Mat("bloomGrading");
            var grading = go.AddComponent<CameraGrading>();
            grading.material = Mat("grading");
            var gray = go.AddComponent<SceneGray>();
            gray.material = Mat("gray");
            var tone = go.AddComponent<TonemappingCtrl>();
            tone.toneMat = Mat("tone");
            tone.isTonemapping = true;
            var camBlur = go.AddComponent<CameraBlurEffect>();
            camBlur.blurShader = Shader.Find("camBlur");
            var blur = go.AddComponent<BlurEffect>();
            blur.shader = Shader.Find("blur");
            go.SetActive(true);
            // Grade sets _Saturation 1.5, Iterations 2 and EnableUnderwater on the grading
            // component from Lua before the first render.
            Lua("Grade", bloomGrading);
            Frames(1);                              // the camera renders once

            CommandBuffer b = Assert.Single(cam.GetCommandBuffers(CameraEvent.AfterImageEffects));
            Assert.Equal(10, b.commands.Count(c => c.StartsWith("GetTemporaryRT")));   // source, 5 down, 4 up
            Assert.Equal(10, b.commands.Count(c => c.StartsWith("ReleaseTemporaryRT")));
            // The command eleven from the end, one place before the last ten, is the pass 3 blit
            // with the bloom material to the camera target.
            Assert.Contains("-> Type CameraTarget mat bloom pass 3", b.commands[^11]);
            // exp(0.055 × 0.693) − 1 comes to about 0.0389.
            Assert.Equal(Mathf.Exp(0.055f * 0.693f) - 1f, bloom.material.GetFloat("_Intensity"), 5);
            CommandBuffer[] before = cam.GetCommandBuffers(CameraEvent.BeforeImageEffects);
            // BeforeImageEffects holds two buffers, bloom grading first and colour grading second,
            // named as shown.
            Assert.Equal(new[] { "CameraBloomGrading_BloomGrading", "CameraGrading_ColorGrading" }, before.Select(x => x.name));
            Assert.Equal(4, before[0].commands.Count(c => c.StartsWith("GetTemporaryRT")));   // Iterations 2 from Lua
            // _UnderwaterEnabled is 1 because Lua set EnableUnderwater to true.
            Assert.Equal((1.5f, 1f), (bloomGrading.material.GetFloat("_Saturation"), bloomGrading.material.GetFloat("_UnderwaterEnabled")));
            // The grading buffer's second command blits from the camera target.
            Assert.StartsWith("Blit Type CameraTarget", before[1].commands[1]);
            Assert.Equal(1f, grading.material.GetFloat("_Contrast"));
            // image effects in component order: gray -> tone -> camera blur -> blur -> screen
            Assert.Equal(1f, gray.material.GetFloat("_grayScale"));
            // The tone pass's source texture is 1920 wide, the width the capture further down also
            // reports.
            Assert.Equal(1920, tone.toneMat.GetTexture("_MainTex").width);
            // blurMaterial is private, so reflection reads it.
            var blurMat = (Material)typeof(CameraBlurEffect).GetField("blurMaterial", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(camBlur);
            Assert.Equal((6f, 0.73f), (blurMat.GetFloat("_BlurSize"), blurMat.GetFloat("_BrightnessCompression")));
            // 1 + 2 × 0.6 = 2.2.
            Assert.Equal(1f + 2 * 0.6f, blur._Material.GetFloat("_BlurOffset"), 5);
            // Disabling bloom takes its AfterImageEffects buffer off the camera, and disabling the
            // camera blur destroys its material, which then compares equal to null as destroyed
            // Unity objects do.
            bloom.enabled = false;
            camBlur.enabled = false;
            Assert.Empty(cam.GetCommandBuffers(CameraEvent.AfterImageEffects));
            Assert.True(blurMat == null);

            // GetTexture renders the camera one more time into a 1920 by 1080 RGB565 texture with
            // a 16-bit depth buffer, then sets targetTexture back to null.
            int renders = cam.renderCount;
            RenderTexture shot = go.AddComponent<CaptrueCamera>().GetTexture();
            Assert.Equal((1920, 1080, 16, RenderTextureFormat.RGB565), (shot.width, shot.height, shot.depth, shot.format));
            Assert.Equal(renders + 1, cam.renderCount);
            Assert.Null(cam.targetTexture);

            Frames(1, 0.1f);
            int start = Time.frameCount, middle = 0, done = 0;
            float middleAlpha = 0;
            // Three spans of 0.2 at 0.1 per frame: the middle callback fires two frames in, while
            // the colour's alpha is at 0.8, and the done callback fires four frames after that,
            // leaving the GL.color alpha at 0.
            ScreenEffect.instance.Fade(() => done = Time.frameCount, () => { middle = Time.frameCount; middleAlpha = GL.color.a; },
                new Color(1, 1, 1, 0.8f), 0.2f, 0.2f, 0.2f);
            Frames(6, 0.1f);
            Assert.Equal((start + 2, start + 6, 0.8f), (middle, done, middleAlpha));
            Assert.Equal(0f, GL.color.a);

            // The target sits at (1,0,0), and the projector stays inactive until its material and
            // target are set.
            var target = At("target", 1, 0, 0);
            var pj = new GameObject("shadow");
            pj.SetActive(false);
            pj.AddComponent<Projector>().material = Mat("shadow");
            var shadow = pj.AddComponent<SimpleShadowProjector>();
            shadow.trfTarget = target.transform;
            pj.SetActive(true);
            Frames(4);
            Camera pjCam = pj.GetComponent<Camera>();
            RenderTexture rt = shadow.GetShadowRT();
            Assert.Equal((900, 500, RenderTextureFormat.ARGB4444), (rt.width, rt.height, rt.format));
            Assert.Same(rt, pjCam.targetTexture);
            Assert.Same(rt, pj.GetComponent<Projector>().material.GetTexture("_ShadowTex"));
            // The projector takes the fixed rotation Euler(45, -140, -180) and sits one unit
            // behind the target along that view.
            Assert.True(pj.transform.rotation == Quaternion.Euler(45, -140, -180));
            Assert.True(pj.transform.position == new Vector3(1, 0, 0) + pj.transform.rotation * Vector3.back);
            Assert.Equal((true, 4.6f, 38f), (pjCam.orthographic, pjCam.orthographicSize, pjCam.fieldOfView));
            Assert.Equal(2, pjCam.renderCount);     // a still target renders every third frame
            // Moving the target makes the next frame render, taking the count from 2 to 3.
            target.transform.position = new Vector3(2, 0, 0);
            Frames(1);
            Assert.Equal(3, pjCam.renderCount);
            // Both setters write to the projector's camera and to the Projector component itself.
            shadow.SetFieldView(50);
            shadow.SetOrthographicSize(3);
            Assert.Equal((50f, 50f, 3f, 3f), (pjCam.fieldOfView, pj.GetComponent<Projector>().fieldOfView, pjCam.orthographicSize, pj.GetComponent<Projector>().orthographicSize));

            var uvGo = new GameObject("uv");
            Material water = Mat("water");
            uvGo.AddComponent<MeshRenderer>().sharedMaterial = water;
            var uv = uvGo.AddComponent<UvAnimation>();
            var roll = uvGo.AddComponent<UvRoll>();
            // Both scrollers get xspeed 0.5 and yspeed -1; after four frames of 0.1, 0.4 seconds
            // in all, the offset is (0.2, -0.4).
            uv.xspeed = roll.xspeed = 0.5f;
            uv.yspeed = roll.yspeed = -1f;
            Frames(4, 0.1f);
            Assert.True(uv.material.mainTextureOffset == new Vector2(0.2f, -0.4f));
            Assert.True(water.mainTextureOffset == Vector2.zero);   // the renderer scrolls its own copy
            // The roll's material is the renderer's own copy, so destroying the object and running
            // two frames leaves that copy destroyed and equal to null.
            Material rolled = roll.material;
            Object.Destroy(uvGo);
            Frames(2);
            Assert.True(rolled == null);

            var line = new GameObject("line").AddComponent<ui_wuqidandao_001>();
            line.startPoint = At("start", 0, 0, 0).transform;
            line.endPoint = At("end", 4, 0, 0).transform;
            // From (0,0,0) to (4,0,0) with resolution 5, the points sit at t 0, 0.25, 0.5, 0.75
            // and 1, and the heights 0, 0.75, 1, 0.75, 0 are 4t(1−t) with a peak of 1.
            line.curvature = 2;
            line.resolution = 5;
            Frames(1);
            LineRenderer lr = line.GetComponent<LineRenderer>();
            Vector3[] points = new Vector3[5];
            lr.GetPositions(points);
            Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(1, 0.75f, 0), new Vector3(2, 1, 0), new Vector3(3, 0.75f, 0), new Vector3(4, 0, 0) }, points);
            // With the end at (8,0,0), the middle point moves to x 4 and keeps its height of 1.
            line.endPoint.position = new Vector3(8, 0, 0);
            Frames(1);
            Assert.Equal(new Vector3(4, 1, 0), lr.GetPosition(2));
        }

        /// <summary>
        /// _items is private; the list itself is returned, so later frames change what the test's
        /// reference sees, as the counts below show.
        /// </summary>
        static List<AboutVFXGhostItem> Items(AboutVFXGhostTrail trail) =>
            (List<AboutVFXGhostItem>)typeof(AboutVFXGhostTrail).GetField("_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trail);

        [Fact]
        public void GhostTrailSnapshotsFadeAndExpireAndEffectNodesHideWhenTheirCurvesEnd()
        {
            Boot();
            var hero = new GameObject("hero");
            var trail = hero.AddComponent<AboutVFXGhostTrail>();
            var body = new GameObject("body").AddComponent<SkinnedMeshRenderer>();
            body.transform.SetParent(hero.transform, false);
            body.sharedMesh = new Mesh { vertices = new Vector3[3] };
            var sword = new GameObject("sword").AddComponent<MeshFilter>();
            sword.transform.SetParent(hero.transform, false);
            sword.sharedMesh = new Mesh { vertices = new Vector3[3] };
            Material ghost = Mat("ghost");
            ghost.color = new Color(1, 1, 1, 0.6f);
            // Ghost sets intervalTime 0.2, lifeTime 0.5 and fadeTime 0.2 and turns the trail on.
            Lua("Ghost", trail, ghost, true);

            Frames(2, 0.1f);                        // the first snapshot, one item per mesh
            List<AboutVFXGhostItem> items = Items(trail);
            Assert.Equal(2, items.Count);
            // The body's item holds a baked mesh, so it is the item whose Mesh is not the sword's
            // shared mesh.
            AboutVFXGhostItem baked = items.Find(i => i.Mesh != sword.sharedMesh);
            // A new snapshot starts at age 0 with the ghost material's alpha of 0.6.
            Assert.Equal((0f, 0.6f), (baked.Age, baked.Mat.color.a));
            Frames(4, 0.1f);                        // a snapshot every intervalTime
            // Six items are three snapshots of two meshes.
            Assert.Equal(6, items.Count);
            // At age 0.4, with lifeTime 0.5 and fadeTime 0.2, the fade began at 0.3, so Alpha is
            // 0.5 and the colour's alpha is 0.6 × 0.5 = 0.3.
            Assert.Equal(0.5f, baked.Alpha, 4);    // halfway through the fade
            Assert.Equal(0.3f, baked.Mat.color.a, 4);
            // Turning the trail off stops new snapshots, and the next frame brings the first pair
            // to age 0.5, their lifeTime.
            Lua("Ghost", trail, ghost, false);
            Frames(1, 0.1f);
            Assert.Equal(4, items.Count);           // gone at lifeTime
            // The expired item's baked mesh and material are destroyed, but the sword's shared
            // mesh is not.
            Assert.True(baked.Mesh == null && baked.Mat == null);
            Assert.True(sword.sharedMesh != null);
            Frames(4, 0.1f);
            Assert.Empty(items);                    // no snapshots while off

            // node stays inactive while its two curve children are set up.
            var node = new GameObject("node");
            node.SetActive(false);
            node.AddComponent<EffectNodeControl>();
            var a = new GameObject("a").AddComponent<NcCurveAnimation>();
            var b = new GameObject("b").AddComponent<NcCurveAnimation>();
            a.transform.SetParent(node.transform, false);
            b.transform.SetParent(node.transform, false);
            // AddCurveInfo returns index 0, adding a copy of info 0 returns 1, the count is 2 and
            // index 5 gives nil; b gets both infos through CopyTo, and deleting a's first leaves a
            // with 1. The durations are 0.25 for a and 0.45 for b.
            Lua("Curves", a, b);
            Assert.Equal(1, Count("curves\t0\t1\t2\tnil"));
            Assert.Equal(1, Count("after\t1\t2"));
            node.SetActive(true);
            // After 0.3 seconds a, at 0.25, has ended, and b, at 0.45, has not.
            Frames(3, 0.1f);
            Assert.True(node.activeSelf);           // a ended, b still plays
            // At 0.5 both have ended and the node is switched off.
            Frames(2, 0.1f);
            Assert.False(node.activeSelf);
            node.SetActive(true);                   // replays both
            Assert.Equal(NcEffectAniBehaviour.AnimationState.STATE_PLAY, a.GetAnimationState());
            // On the replay, 0.4 seconds is still short of b's 0.45, and the fifth frame, at 0.5,
            // ends it.
            Frames(4, 0.1f);
            Assert.True(node.activeSelf);
            Frames(1, 0.1f);
            Assert.False(node.activeSelf);
        }

        [Fact]
        public void AvatarLoadsClipsPlaysTheNextOneCountsReferencesAndMergesParts()
        {
            // Three warrior clips and three prefabs are written before Boot so the asset loading
            // finds them.
            WriteData("Res/Animations/warrior/Animation/attack/attack.anim", "clip");
            WriteData("Res/Animations/warrior/Animation/run/run.anim", "clip");
            WriteData("Res/Animations/warrior/Animation/stand/stand.anim", "clip");
            WriteData("Res/Avatar/skeleton/skeleton.prefab", ".: Animator, Avtar\nHips/Spine/Head\n");
            WriteData("Res/Avatar/body/body.prefab", ".: SkinnedMeshRenderer\nHips/Spine\n");
            WriteData("Res/Avatar/head/head.prefab", ".: SkinnedMeshRenderer\nHead\n");
            Boot();
            GameObject skeleton = Object.Instantiate((GameObject)AssetManager.Instance.GetAsset("Avatar/skeleton"));
            // Loads a part, binds its bones by path under the part, and gives it a 4-vertex mesh
            // and a material named after the part, so the merge can be traced by counts and names.
            GameObject Part(string name, params string[] bones)
            {
                var part = (GameObject)AssetManager.Instance.GetAsset("Avatar/" + name);
                var smr = part.GetComponent<SkinnedMeshRenderer>();
                smr.bones = bones.Select(p => part.transform.Find(p)).ToArray();
                smr.sharedMesh = new Mesh { vertices = new Vector3[4] };
                smr.sharedMaterials = new[] { Mat(name) };
                return part;
            }
            GameObject body = Part("body", "Hips", "Hips/Spine"), head = Part("head", "Head");
            var animator = skeleton.GetComponent<Animator>();
            // The override controller carries its own run clip, so the test can see Avtar put its
            // cached clip in its place.
            var controller = new AnimatorOverrideController();
            var defaultRun = new AnimationClip { name = "run" };
            controller["run"] = defaultRun;         // the controller's own clip for its run state
            animator.runtimeAnimatorController = controller;
            var avtar = skeleton.GetComponent<Avtar>();

            Lua("AvatarStart", avtar, animator, skeleton, body, head);
            // PlayAnimation returns true, and warrior has one clip loaded, attack.
            Assert.Equal(1, Count("play\ttrue\t1"));
            Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("attack"));
            Assert.Equal("attack", animator.GetCurrentAnimatorClipInfo(0)[0].clip.name);
            animator.CrossFade("run", 0.01f);       // the controller moves on to run within the frame
            Frames(1);
            Assert.Equal("run", avtar.GetCurAnimationName());
            // The clip playing for run is the one from Avtar's cache, and the controller no longer
            // holds the default run clip.
            Assert.Same(Avtar.GetAnimation("warrior", "run"), animator.GetCurrentAnimatorClipInfo(0)[0].clip);
            Assert.NotSame(defaultRun, controller["run"]);
            BundleInfo attackBundle = BundleManager.GetBundleInfo("animations/warrior/animation/attack", false);
            Assert.Equal(1, attackBundle.reference);   // held by the clip cache

            // The merged renderer on the skeleton maps the parts' bones to the skeleton's Hips,
            // Hips/Spine and Hips/Spine/Head, keeps one material per part, and joins the two
            // 4-vertex meshes into 8 vertices in two submeshes.
            var smrOut = skeleton.GetComponent<SkinnedMeshRenderer>();
            Transform bones = skeleton.transform;
            Assert.Equal(new[] { bones.Find("Hips"), bones.Find("Hips/Spine"), bones.Find("Hips/Spine/Head") }, smrOut.bones);
            Assert.Equal(new[] { "body", "head" }, smrOut.sharedMaterials.Select(m => m.name));
            Assert.Equal((8, 2), (smrOut.sharedMesh.vertexCount, smrOut.sharedMesh.subMeshCount));
            // With the head removed only the body is left, so its own mesh is used and its two
            // bones remain.
            Lua("AvatarRemoveHead", avtar);
            Assert.Same(body.GetComponent<SkinnedMeshRenderer>().sharedMesh, smrOut.sharedMesh);
            Assert.Equal(2, smrOut.bones.Length);

            Lua("AvatarClear", true);               // still in use: the cache stays
            // count 2: attack and run are both loaded.
            Assert.Equal(1, Count("count\t2"));
            Assert.Equal(1, attackBundle.reference);
            Object.Destroy(skeleton);               // its Avtar lets go of the type
            Frames(1);
            // With the skeleton gone, releasing and clearing empties the warrior cache and drops
            // the attack bundle's reference to 0.
            Lua("AvatarClear", false);
            Assert.Equal(1, Count("count\t0"));
            Assert.Equal(0, attackBundle.reference);
        }
    }
}
