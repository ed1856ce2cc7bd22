/*
 * Hides and shows registered GameObjects by testing their bounds against a camera's view frustum,
 * optionally also by distance to that camera. Objects are registered with a type and a moving flag
 * through AddActive or AddActives, and each entry is kept as a pooled ActiveInfo in one static
 * list. InitScene or SetCamera must supply the camera before UpdateAll or Update, which recompute
 * the frustum planes and call SetActive on each enabled entry. The TestPlanesAABB overloads reuse
 * whatever planes the last update computed. Entries whose object has been destroyed are dropped
 * and pooled during updates or EnableType, and Clear releases everything.
 */
using System;
using System.Text;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Core
{
    public class CameraActiveMgr
    {
        /// <summary>
        /// Upper limit on registered entries; both add methods log the current contents and refuse
        /// further entries at this count.
        /// </summary>
        public static int maxActive = 512;
        static List<ActiveInfo> _actives = new List<ActiveInfo>();//需剔除的物体,正向遍历的话,移除掉需考虑位移
        private static Bounds bounds = new Bounds(Vector3.zero, Vector3.one);//测试planes用的
        private static Camera _cameraer;
        private static Plane[] planes;
        /// <summary>
        /// Compared against the squared distance, so 2500 means a radius of 50 units around the
        /// camera.
        /// </summary>
        public static float nearDistanceThreshold = 2500; //50米距离阈值,检测类型type是1的话
        /// <summary>
        /// Does nothing if a camera is already set. It prefers Camera.main and otherwise takes the
        /// last found camera whose clear flags are Skybox; if neither exists, the camera stays
        /// null.
        /// </summary>
        public static void InitScene()
        {
            if (_cameraer == null)
            {
                SetCamera(Camera.main);
            }
            if (_cameraer == null)
            {
                Camera[] cams = GameObject.FindObjectsOfType<Camera>();
                for (int i = cams.Length - 1; i >= 0; i--)
                {
                    if (cams[i].clearFlags == CameraClearFlags.Skybox)
                    {
                        SetCamera(cams[i]);
                        break;
                    }
                }
            }
        }
        public static void SetCamera(Camera c)
        {
            _cameraer = c;
        }

        /// <summary>
        /// Lua tables are 1-based, so indices run from Length down to 1. Adding stops with an error
        /// once maxActive entries are registered.
        /// </summary>
        public static void AddActives(LuaTable gs, int type, bool canMove)
        {
            List<ActiveInfo> list = _actives;
            //key 1 开始
            for (int i = gs.Length; i > 0; i--)
            {
                if (list.Count >= maxActive)
                {
                    Debug.LogError(string.Format("AddActives max,outprintGos={0}", outprintGos(list)));
                    return;
                }
                ActiveInfo info = GetActiveInfo(gs[i] as GameObject, type, canMove);
                list.Add(info);
            }
        }

        /// <summary>
        /// Builds the diagnostic text for a full list by counting entries per object name and
        /// writing "name-count," for each distinct name, e.g. three entries named Tree and one
        /// named Rock give "Tree-3," and "Rock-1," in reverse key order.
        /// </summary>
        private static string outprintGos(List<ActiveInfo> gs)
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            for (int i = gs.Count - 1; i >= 0; i--)
            {
                GameObject go = gs[i].go;
                int count = 0;
                string name = go.name;
                if (dic.TryGetValue(name, out count))
                {
                    dic[name] = count + 1;
                }
                else
                {
                    dic.Add(name, 1);
                }
            }
            List<string> keys;
            StringBuilder sb = new StringBuilder();
            keys = new List<string>(dic.Keys);

            for (int i = keys.Count - 1; i >= 0; i--)
            {
                sb.Append(keys[i]).Append('-').Append(dic[keys[i]]).Append(',');
            }
            return sb.ToString();
        }
        /// <summary>
        /// Null or destroyed objects are ignored, and nothing is added once the count reaches
        /// maxActive.
        /// </summary>
        public static void AddActive(GameObject go, int type, bool canMove)
        {
            if (!go)
            {
                return;
            }
            if (_actives.Count >= maxActive)
            {
                Debug.LogError(string.Format("AddActive max,outprintGos={0}", outprintGos(_actives)));
                return;
            }
            ActiveInfo info = GetActiveInfo(go, type, canMove);
            _actives.Add(info);
        }

        /// <summary>
        /// Removes only the last entry that refers to this object, because the loop breaks after
        /// the first match from the end.
        /// </summary>
        public static void RemoveActive(GameObject go)
        {
            if (!go)
            {
                return;
            }
            List<ActiveInfo> list = _actives;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].go == go)
                {
                    list.RemoveAt(i);
                    break;
                }
            }
        }



        /// <summary>
        /// Uses a Renderer on the object, or failing that on a child, but only if its bounds have
        /// both a non-zero center and a non-zero size. Otherwise a BoxCollider gives a box at
        /// position plus collider center with its size scaled by lossyScale, e.g. size (1,1,1) with
        /// scale (2,1,1) gives (2,1,1); with neither, a unit box at the object's position is used.
        /// </summary>
        private static Bounds GetBounds(GameObject go)
        {
            Renderer r = go.GetComponent<Renderer>();
            if (!r)
            {
                r = go.GetComponentInChildren<Renderer>();
            }
            if (r)
            {
                Bounds bs = r.bounds;
                Vector3 center = bs.center;
                if (center != Vector3.zero && bs.size != Vector3.zero)
                {
                    return bs;
                }
            }
            BoxCollider c = go.GetComponent<BoxCollider>();
            if (c)
            {
                Transform t = go.transform;
                Vector3 center = t.position + c.center;
                Vector3 size = c.size;
                Vector3 ls = t.lossyScale;
                size.x *= ls.x;
                size.y *= ls.y;
                size.z *= ls.z;
                return new Bounds(center, size);
            }
            return new Bounds(go.transform.position, Vector3.one);
        }
        /// <summary>
        /// Every field of the pooled instance is written here except trf, which is set only for
        /// moving objects; for static objects it keeps the null left by ActiveInfo.Clear.
        /// </summary>
        static ActiveInfo GetActiveInfo(GameObject go, int type, bool canMove)
        {
            ActiveInfo info = ObjectPool.GetInstance<ActiveInfo>(null);
            info.bounds = GetBounds(go);
            info.enable = true;
            info.type = type;
            info.canMove = canMove;
            if (canMove)
            {
                info.trf = go.transform;
            }
            info.go = go;
            return info;
        }
        /// <summary>
        /// The enable flag set here also controls UpdateAll and Update, which skip disabled
        /// entries, so an object hidden by this call stays hidden until it is enabled again.
        /// </summary>
        public static void EnableType(int type, bool val)
        {
            List<ActiveInfo> list = _actives;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                ActiveInfo info = list[i];
                if (info.type == type)
                {
                    GameObject go = info.go;
                    if (go)
                    {
                        info.enable = val;
                        go.SetActive(val);
                    }
                    else
                    {
                        list.RemoveAt(i);
                        ObjectPool.ReturnInstance<ActiveInfo>(info);
                    }
                }
            }
        }
        /// <summary>
        /// Disabled entries are skipped without touching their object. For a moving entry only the
        /// bounds center follows the transform, and the size is kept from registration.
        /// </summary>
        public static void UpdateAll()
        {
            //策划java:x右手定则,做好的模型也要是这样,这样有的和Getbounds提供的正负,如果不是这样,算出来的脸消失的结果肯定不对.
            planes = GeometryUtility.CalculateFrustumPlanes(_cameraer);
            List<ActiveInfo> list = _actives;
            Vector3 cameraPos = _cameraer.transform.position;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                ActiveInfo info = list[i];
                if (info.enable)
                {

                    GameObject go = info.go;
                    if (go)
                    {
                        if (info.canMove)
                        {
                            info.bounds.center = info.trf.position;
                        }
                        // Type 1 must pass the distance check before the frustum test runs, e.g.
                        // an object 30 and 40 units away along two axes has a squared distance of
                        // 2500 and stays eligible, while 30 and 41 give 2581 and it is hidden at
                        // once.
                        bool active = true;
                        if (info.type == 1)
                        {
                            active = IsNear(info, cameraPos);
                        }
                        if (active)
                        {
                            active = GeometryUtility.TestPlanesAABB(planes, info.bounds);
                        }
                        go.SetActive(active);
                    }
                    else
                    {
                        list.RemoveAt(i);
                        ObjectPool.ReturnInstance<ActiveInfo>(info);
                    }
                }
            }
        }

        private static bool IsNear(ActiveInfo info, Vector3 cameraPos)
        {
            Vector3 center = info.bounds.center;

            return (center - cameraPos).sqrMagnitude <= nearDistanceThreshold;
        }

        /// <summary>
        /// Refreshes only entries of the given type and applies the frustum test alone, with no
        /// distance check even for type 1.
        /// </summary>
        public static void Update(int type)
        {
            planes = GeometryUtility.CalculateFrustumPlanes(_cameraer);
            List<ActiveInfo> list = _actives;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                ActiveInfo info = list[i];

                if (info.enable && info.type == type)
                {
                    GameObject go = info.go;
                    if (go)
                    {

                        if (info.canMove)
                        {
                            //solution cache center data when moving
                            info.bounds.center = info.trf.position;
                        }
                        bool active = GeometryUtility.TestPlanesAABB(planes, info.bounds);
                        go.SetActive(active);
                    }
                    else
                    {
                        list.RemoveAt(i);
                        ObjectPool.ReturnInstance<ActiveInfo>(info);
                    }
                }
            }
        }

        /// <summary>
        /// These overloads test against the planes from the most recent UpdateAll or Update call,
        /// not the camera's current view.
        /// </summary>
        public static bool TestPlanesAABB(GameObject go)
        {
            if (!go)
            {
                return false;
            }
            return GeometryUtility.TestPlanesAABB(planes, GetBounds(go));
        }
        public static bool TestPlanesAABB(Vector3 pos)
        {
            // Moves the shared unit-size bounds, so the point is tested as a one-unit box centered
            // on it.
            bounds.center = pos;
            return GeometryUtility.TestPlanesAABB(planes, bounds);
        }

        public static bool TestPlanesAABB(Bounds bounds)
        {
            return GeometryUtility.TestPlanesAABB(planes, bounds);
        }
        /// <summary>
        /// Objects are left in whatever active state they last had; the camera is reset, so
        /// InitScene or SetCamera is needed before the next update.
        /// </summary>
        public static void Clear()
        {
            _cameraer = null;
            List<ActiveInfo> list = _actives;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                ObjectPool.ReturnInstance<ActiveInfo>(list[i]);
            }
            list.Clear();
        }
        /// <summary>
        /// Instances come from ObjectPool and go back to it when removed; Clear resets flags and
        /// references, and GetActiveInfo then writes the fields again on reuse.
        /// </summary>
        private class ActiveInfo : IClear
        {
            internal Bounds bounds;
            internal bool enable;
            internal int type;//1当前相机物体,2第二摄像机,对摄像机效果区别化剔除
            internal bool canMove;
            internal GameObject go;
            internal Transform trf;

            public void Clear()
            {
                enable = false;
                canMove = false;
                go = null;
                trf = null;
            }
        }
    }
}
