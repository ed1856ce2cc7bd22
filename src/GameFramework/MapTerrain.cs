/*
 * Scene-wide terrain access through one shared instance. It loads the grid, area, obstacle and
 * safety byte assets for a map, builds the MapGrid, binds the AStar searcher to it, and answers
 * queries by world position. World positions are passed to the grid as (z, x), and grid points
 * come back in the same (z, x) order. Heights are corrected by casting rays down onto the physics
 * layer, with a second ray from the cell's point when the first misses. InitTerrain must run
 * before the obstacle loader and before the queries that use _grid without a null check.
 */
using UnityEngine;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GameFramework
{
    public class MapTerrain
    {
        //地跟文件标示
        public const string OBSTACLE_FLG = "_obstacle";
        /// <summary>
        /// These suffixes are appended to a terrain or scene name to form asset names. For example,
        /// a scene id plus "_safety" names its safety data, and InitTerrain loads area ids from the
        /// terrain name plus "_areaid".
        /// </summary>
        public const string SAFETYAREA_FLG = "_safety";
        public const string GRASS_FLG = "_grass";
        public const string AREAID_FLG = "_areaid";

        /// <summary>
        /// Created eagerly. The static height helpers read _grid through this instance.
        /// </summary>
        private static MapTerrain _instance = new MapTerrain();
        private MapGrid _grid;
        private MapObstacle _obstacle;
        private MapSafetyArea _safetyArea;
        private const string TERRAINS_BUNDLE = "Terrains/Terrains";
        /// <summary>
        /// Constructed without a grid; InitTerrain binds each new MapGrid to it.
        /// </summary>
        private AStar astar = new AStar();

        public static MapTerrain GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// 获取阻挡数据
        /// </summary>
        private byte[] GetTerrainsData(string tName)
        {
            TextAsset bytesData = null;
            bytesData = AssetManager.Instance.GetAsset(TERRAINS_BUNDLE, tName) as TextAsset;
            byte[] data = null;
            if (bytesData)
            {
                // The bytes are copied out before the asset is unloaded. The bundle is released
                // whether or not the asset was found, and a missing asset returns null.
                data = bytesData.bytes;
                Resources.UnloadAsset(bytesData);
            }
            AssetManager.Instance.ReleaseAsset(TERRAINS_BUNDLE, null);
            return data;
        }

        /// <summary>
        /// Scratch origin reused by SampleTerrainPosition.
        /// </summary>
        private static Vector3 hitOrigin = Vector3.zero;

        /// <summary>
        /// 寻路 (a*寻路)
        /// </summary>
        public string FindPath(Vector3 sPt, Vector3 tPt)
        {
            string path = "";

            // The search runs in the (z, x) plane, so each returned Vector2 holds world z in x and
            // world x in y.
            List<Vector2> list = astar.FindPath(sPt.z, sPt.x, tPt.z, tPt.x);
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (i < list.Count - 1)
                    {
                        // Each point is written as x,0,z in hundredths, with commas between points
                        // and none at the end. Example: z = 1.234 and x = 5.6 give "560,0,123".
                        // When there is no path, the result is an empty string.
                        path = path + Mathf.RoundToInt(list[i].y * 100).ToString() + ",0," + Mathf.RoundToInt(list[i].x * 100).ToString() + ",";
                    }
                    else
                    {
                        path = path + Mathf.RoundToInt(list[i].y * 100).ToString() + ",0," + Mathf.RoundToInt(list[i].x * 100).ToString();
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// 获取偏移修正坐标
        /// </summary>
        public Vector3 GetOffsetEnable(Vector3 pt, int angle, float speed)
        {
            return _grid.GetOffsetEnable(pt, angle, speed);
        }

        /// <summary>
        /// 检查可以移动的角度
        /// </summary>
        public int GetCanMoveAngel(Vector3 pt, int angle,float speed)
        {
            return _grid.GetCanMoveAngel(pt.z, pt.x, angle, speed);
        }

        /// <summary>
        /// Physics terrain transform and its positions, filled in by InitPhy.
        /// </summary>
        static Transform phy = null;
        static Vector3 phyPos = new Vector3(0, 0, 0);
        static Vector3 phyUpPos = new Vector3(0, 0, 0);
        static Vector3 direction = new Vector3(0, -1, 0);

        /// <summary>
        /// 指定类型路径是否可行
        /// </summary>
        public bool IsPathWalkable(Vector3 pt, float radian, float distance)
        {
            // Samples points along a ray from pt at angle radian over distance, once per unit step
            // along each axis.
            float curZ = pt.z; float curX = pt.x;
            float xOffset = 1; float zOffset = 1;
            float checkDistance = distance;
            float checkRadian = radian;
            //检查垂直方向每个点
            float addZDir = 1;
            float cosRadian = (float)System.Math.Cos(checkRadian);

            if (cosRadian < 0)
            {
                addZDir = -1;
            }
            // The first pass steps the z offset by 1 in the sign of cos, up to distance·cos plus
            // just under one step, and derives x from tan. Example: radian 0 and distance 3 sample
            // z offsets 1, 2 and 3 at the same x.
            for (float x = xOffset * addZDir; x * addZDir < addZDir * (checkDistance * cosRadian + addZDir * (xOffset - 0.01)); x += xOffset * addZDir)
            {
                float newZ = (float)(curZ + x);
                float newX = (float)(curX + x * System.Math.Tan(checkRadian));
                if (_grid.IsWalkable(newZ, newX) == false)
                {
                    // One blocked sample is enough to report failure; true comes only when every
                    // sampled point is walkable.
                    return false;
                }
            }
            //检查水平方向每个点 
            addZDir = 1;
            float sinRadian = (float)System.Math.Sin(checkRadian);
            if (sinRadian < 0)
            {
                addZDir = -1;
            }
            // The second pass steps the x offset by 1 in the sign of sin and derives z by dividing
            // by tan. With radian 0 the bound is 0.99, so the loop does not run and it never
            // divides by tan 0.
            for (float z = zOffset * addZDir; z * addZDir < addZDir * (checkDistance * sinRadian + addZDir * (zOffset - 0.01)); z += zOffset * addZDir)
            {
                float newZ = (float)(curZ + z / System.Math.Tan(checkRadian));
                float newX = (float)(curX + z);
                if (_grid.IsWalkable(newZ, newX) == false)
                {
                    return false;
                }
            }
            return true;
        }

        //获取指定位置的格子区域
        public int GetAreaId(Vector3 pos)
        {
            // Returns -1 when the position maps to no node. GetPointAreaId, by contrast, returns 0
            // when no grid is loaded.
            GridNode node = _grid.getNode(pos.z, pos.x);
            if (node != null)
            {
                return node.areaid;
            }
            return -1;
        }

        //是否是同一个格子
        public bool IsInSameGrid(Vector3 pos1, Vector3 pos2)
        {
            // False when the first position is off the grid; otherwise true only when both
            // positions map to the same node.
            GridNode node1 = _grid.getNode(pos1.z, pos1.x);
            if (node1 != null)
            {
                GridNode node2 = _grid.getNode(pos2.z, pos2.x);
                return (node1 == node2);
            }
            return false;
        }

        //获取指定格子坐标
        public Vector2 GetGridPos(Vector3 pos)
        {
            Vector2 gridPos = new Vector2();
            GridNode node = _grid.getNode(pos.z, pos.x);
            if (node != null)
            {
                // x carries the row and y the column; (-1, -1) means the position is off the grid.
                gridPos.x = node.row;
                gridPos.y = node.col;
            }
            else
            {
                gridPos.x = -1;
                gridPos.y = -1;
            }
            return gridPos;
        }

        public MapGrid grid { get { return _grid; } }

        /// <summary>
        /// 初始化寻路
        /// </summary>
        public void InitTerrain(string terrainFile)
        {
            // Both assets are read before the old grid is destroyed. A new MapGrid is then built
            // and handed to astar.
            byte[] gridData = GetTerrainsData(terrainFile);
            byte[] areaIdData = GetTerrainsData(terrainFile + AREAID_FLG);
            if (_grid != null)
            {
                _grid.Destroy();
                _grid = null;
            }
            _grid = new MapGrid(gridData, areaIdData);
            astar.InitGrid(_grid);
            //阻挡,安全区由具体每个场景切换后,进行初始化
            if (_obstacle != null)
            {
                // The old obstacle data was built against the previous grid through Init(_grid,
                // data), so it is cleared here rather than kept.
                _obstacle.Clear();
                _obstacle = null;
            }
            if (_safetyArea != null)
            {
                _safetyArea.Clear();
                _safetyArea = null;
            }
        }

        //记录物理层
        public static void InitPhy()
        {
            // Clears the previous reference, then keeps the first transform under "Scene/Terrain",
            // the root included, whose name contains "_phy". It stores that transform's local
            // position and raises it by 10 on y. If none matches, phy stays null.
            phy = null;
            Transform[] trans = GameObject.Find("Scene/Terrain").GetComponentsInChildren<Transform>();
            for (int i = 0; i < trans.Length; i++)
            {
                if (trans[i].gameObject.name.Contains("_phy"))
                {
                    phy = trans[i];
                    phyPos = phy.transform.localPosition;
                    phyUpPos = new Vector3(phyPos.x, phyPos.y + 10, phyPos.z);
                    phy.transform.localPosition = phyUpPos;
                    return;
                }
            }
        }


        //初始化阻挡数据(某些场景不需要子)
        public bool InitObstacle(string curMapSceneId)
        {
            // Previous obstacles are cleared first, so a scene without obstacle data ends with
            // none and the method returns false. MapObstacle.Init takes _grid, so InitTerrain must
            // come first.
            if (_obstacle != null)
            {
                _obstacle.Clear();
                _obstacle = null;
            }
            byte[] data = GetTerrainsData(curMapSceneId + OBSTACLE_FLG);
            if (data == null) return false;
            _obstacle = new MapObstacle().Init(_grid, data);
            return true;
        }

        /// <summary>
        /// Follows the same pattern as InitObstacle, but the safety data is built without the grid.
        /// </summary>
        public bool InitSafetyArea(string curMapSceneId)
        {
            if (_safetyArea != null)
            {
                _safetyArea.Clear();
                _safetyArea = null;
            }
            byte[] data = GetTerrainsData(curMapSceneId + SAFETYAREA_FLG);
            if (data == null) return false;
            _safetyArea = new MapSafetyArea().Init(data);
            return true;
        }

        //阻挡状态改变
        public void ChangeObstacleState(int id, bool open)
        {
            // Does nothing until InitObstacle has loaded data.
            if (_obstacle != null)
            {
                _obstacle.ChangeObstacleState(id, open);
            }
        }

        //是否可以行走
        public bool IsWalkable(Vector3 pt)
        {
            if (_grid == null) return false;
            return _grid.IsWalkable(pt.z, pt.x);
        }

        // 判断附近一圈格子是否可走
        public bool IsWalkRound(Vector3 pt)
        {
            if (_grid != null)
            {
                GridNode node = _grid.getNode(pt.z, pt.x);
                if (node != null)
                {
                    return _grid.CanWalkRound(node.row, node.col);
                }
            }
            return false;
        }

        //是否可以行走并且是同一格子
        public bool CanWalkTo(Vector3 src, Vector3 to)
        {
            if (_grid != null)
            {
                GridNode n1 = _grid.getNode(src.z, src.x);
                GridNode n2 = _grid.getNode(to.z, to.x);
                // True only when the source lies on a walkable node and the target falls in that
                // same node.
                return n1 != null && n1.walkable && (n1 == n2);
            }
            return false;
        }

        //是否在安全区
        public bool IsInSafetyArea(Vector3 pt)
        {
            if (_safetyArea != null)
            {
                return _safetyArea.IsInSafetyArea(pt);
            }
            return false;
        }

        //获取点所在的位置区域ID
        public int GetPointAreaId(Vector3 pt)
        {
            return (_grid != null) ? _grid.GetPointAreaId(pt.z, pt.x) : 0;
        }

        //检查点是否在地形内
        public bool CheckInTerrain(Vector3 pt)
        {
            return _grid.CheckInTerrain(pt);
        }

        //获取一个行走点
        public Vector3 GetWalkPoint(Vector3 spt, float angle, float dis)
        {
            // The grid's point is then dropped onto the ground height.
            return SampleTerrainPosition(_grid.GetWalkPoint(spt, angle, dis));
        }

        //location:目标位置
        public Vector3 GetWalkPointNearest(Vector3 spt)
        {
            // If the cell is already walkable, the input is returned unchanged, without height
            // correction. Otherwise the found node's (z, x) point is turned back into a world
            // point and height corrected. (0, 0, 0) means nothing was found within range.
            int row = _grid.toRow(spt.z);
            int col = _grid.toCol(spt.x);
            GridNode pointNode = _grid.getNodeBy(row, col);
            if (pointNode != null && pointNode.walkable)
            {
                return spt;
            }
            GridNode node = GetWalkPointNearestNode(row, col);
            if (node != null)
            {
                return SampleTerrainPosition(new Vector3(node.y, spt.y, node.x));
            }
            return new Vector3(0.0f, 0f, 0f);
        }

        //寻找最近可走节点
        public GridNode GetWalkPointNearestNode(int row, int col)
        {
            // Scans square rings at distance i = 2 to 15 around (row, col). It first checks rows
            // row - i and row + i across columns col - i to col + i, then columns col - i and col
            // + i across rows. The first walkable node in that order wins, so the result is on the
            // nearest ring with a hit but is not always the closest cell on it. Example: at i = 2
            // the first probe is (row - 2, col - 2).
            GridNode retNode = null;
            //最远找15步
            for (int i = 2; i <= 15; i++)
            {
                //查找垂直方向
                int rCol = col - i;
                for (; rCol <= col + i; rCol++)
                {
                    //左侧
                    int rRow = row - i;
                    retNode = _grid.getNodeBy(rRow, rCol);
                    if (retNode != null && retNode != null && retNode.walkable)
                    {
                        return retNode;
                    }
                    //右侧
                    rRow = row + i;
                    retNode = _grid.getNodeBy(rRow, rCol);
                    if (retNode != null && retNode != null && retNode.walkable)
                    {
                        return retNode;
                    }
                }
                //查找水平方向
                int rRow_ = row - i;
                for (; rRow_ <= row + i; rRow_++)
                {
                    //左侧
                    rCol = col - i;
                    retNode = _grid.getNodeBy(rRow_, rCol);
                    if (retNode != null && retNode != null && retNode.walkable)
                    {
                        return retNode;
                    }
                    //右侧
                    rCol = col + i;
                    retNode = _grid.getNodeBy(rRow_, rCol);
                    if (retNode != null && retNode != null && retNode.walkable)
                    {
                        return retNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 修正AI本地传回来的地面高度
        /// </summary>
        public static Vector3 SampleTerrainPosition(Vector3 pt)
        {
            // Casts down from 200 units above the point. On a miss, if the point's cell is
            // walkable, it casts again from height 200 above the cell's point. If both miss, pt's
            // y is left unchanged.
            hitOrigin = pt;
            hitOrigin.y += 200;
            float y = 0f;
            if (Raycast(hitOrigin, out y))
            {
                pt.y = y;
            }
            else
            {
                //从配置查找
                MapGrid _grid = MapTerrain._instance._grid;
                if (_grid != null)
                {
                    GridNode node = _grid.getNode(pt.z, pt.x);
                    if (node != null && node.walkable
                        && Raycast(new Vector3(node.point.y, 200, node.point.x), out y))
                    {
                        pt.y = y;
                    }
                }
            }
            return pt;
        }

        public static bool Raycast(Vector3 pos, out float y)
        {
            RaycastHit hit;
            // Casts 2000 units down against the AssetConst.PHY_LAYER mask. On a miss, y is set to
            // the origin height.
            if (Physics.Raycast(pos, Vector3.down, out hit, 2000, AssetConst.PHY_LAYER))
            {
                y = hit.point.y;
                return true;
            }
            y = pos.y;
            return false;
        }

        /// <summary>
        /// Same as the overload above, but with a layer mask chosen by the caller.
        /// </summary>
        public static bool Raycast(Vector3 pos, out float y, int layer)
        {
            RaycastHit hit;
            if (Physics.Raycast(pos, Vector3.down, out hit, 2000, layer))
            {
                y = hit.point.y;
                return true;
            }
            y = pos.y;
            return false;
        }

        public static bool RaycastGrid(Vector3 pos, out float y)
        {
            // Unlike SampleTerrainPosition, this reports success. If the cell's fallback ray
            // misses, y ends as 200, the fallback origin height. If no walkable cell is found, y
            // keeps pos.y from the first cast.
            if (Raycast(pos, out y)) return true;
            MapGrid _grid = MapTerrain._instance._grid;
            if (_grid != null)
            {
                GridNode node = _grid.getNode(pos.z, pos.x);
                if (node != null && node.walkable)
                {
                    // The node's point is stored as (z, x), so its y component is world x.
                    return Raycast(new Vector3(node.point.y, 200, node.point.x), out y);
                }
            }
            return false;
        }

        /// <summary>
        /// 修正模型服务器点的地面高度
        /// </summary>
        public static void SampleTerrainPositionAndSetPos(Component co, Vector3 pt)
        {
            // Unity's object bool test skips null or destroyed components; the overloads below do
            // the same for their targets.
            if (co)
            {
                co.transform.position = SampleTerrainPosition(pt);
            }
        }

        public static void SampleTerrainPositionAndSetPos(GameObject go, Vector3 pt)
        {
            if (go)
            {
                go.transform.position = SampleTerrainPosition(pt);
            }
        }


        /// <summary>
        /// Snaps the object's current position onto the ground.
        /// </summary>
        public static void SampleTerrainPositionAndSetPos(Component co)
        {
            if (co)
            {
                co.transform.position = SampleTerrainPosition(co.transform.position);
            }
        }

        public static void SampleTerrainPositionAndSetPos(GameObject go)
        {
            if (go)
            {
                go.transform.position = SampleTerrainPosition(go.transform.position);
            }
        }
    }
}   
