/*
 * Loads a grid of walkable cells from a packed byte buffer, optionally tags each walkable cell
 * with a 16-bit area id, and then answers movement queries against it. Most queries turn a
 * coordinate into two indices with toRow/toCol, look the cell up through getNodeBy, and treat a
 * null slot as blocked, so InitTerrain (run by the constructor) must finish before any query. The
 * higher-level helpers build on these lookups: AmendNode snaps to a nearby walkable cell,
 * balkRound and CanWalkRound judge a cell's neighbours, and the path, direction and walk-point
 * methods sample cells along a line or angle. The grid's x/row axis follows world z and its y/col
 * axis follows world x, which is why the Vector3 entry points swap components.
 */
using System;
using UnityEngine;

namespace GameFramework
{
    public class MapGrid
    {
        /// <summary>
        /// Edge length of one cell in world units; every index-to-coordinate conversion multiplies
        /// or divides by it.
        /// </summary>
        public const float SIDE_LENGTH = 1f;
        /// <summary>
        /// Step length used when sampling along a line in GetWalkPoint and isBalkPath.
        /// </summary>
        public const float SEARCH_UNIT = 0.5f;
        /// <summary>
        /// Adding half a cell before flooring in toRow/toCol rounds a coordinate to the nearest
        /// cell centre.
        /// </summary>
        public const float GRID_SIZE_HALF = 0.5f;
        //格子行 0，X，纬度 
        private GridNode[,] _data;
        /// <summary>
        /// Count of cells along the first index of getNodeBy (the grid x axis); _data stores this
        /// as its second dimension.
        /// </summary>
        private int _gridWidth;
        private int _gridHeight;

        /// <summary>
        /// Grid x of the centre of index 0, read from the header in hundredths, e.g. a stored 1250
        /// gives 12.5.
        /// </summary>
        private float _offsetX;
        private float _offsetY;
        public float OffsetX { get { return _offsetX; } }
        public float OffsetY { get { return _offsetY; } }

        /// <summary>
        /// Parsing happens at once; data shorter than the 16-byte header makes BitConverter throw.
        /// </summary>
        public MapGrid(byte[] data, byte[] areaData)
        {
            InitTerrain(data, areaData);
        }
        public int gridWidth
        {
            get { return _gridWidth; }
        }
        public int gridHeight
        {
            get { return _gridHeight; }
        }

        /// <summary>
        /// After this, any in-range lookup through getNodeBy dereferences a null array and throws
        /// NullReferenceException.
        /// </summary>
        public void Destroy()
        {
            _data = null;
        }

        /// <summary>
        /// 初始化场景地形数据
        /// </summary>
        public void InitTerrain(byte[] data, byte[] areaData)
        {
            int length = data.Length;
            int index = 0;
            // Area buffers of two bytes or fewer are treated as absent, so no area ids are
            // assigned.
            if (areaData != null && areaData.Length <= 2)
                areaData = null;

            // Header is four Int32 values: width, height, then the x and y offsets scaled by 100;
            // cell bits begin at byte 16.
            _gridWidth = BitConverter.ToInt32(data, index);
            index += 4; ;
            _gridHeight = BitConverter.ToInt32(data, index);
            index += 4;
            _offsetX = BitConverter.ToInt32(data, index) / 100.0f;
            index += 4;
            _offsetY = BitConverter.ToInt32(data, index) / 100.0f;
            index += 4;

            // First dimension is height and second is width, so the loop below stores each cell at
            // [row, col] with col < width.
            _data = new GridNode[_gridHeight, _gridWidth];

            int gridIndex = 0;
            // Each byte packs eight cells, lowest bit first, filled row by row; e.g. with width
            // 10, bit 3 of the third data byte is gridIndex 19, i.e. row 1, col 9. Padding bits
            // past width*height fail the row check and are skipped.
            for (int i = index; i < length; i++)
            {
                byte grid = data[i];
                for (int j = 0; j < 8; j++)
                {
                    bool gridValue = ((byte)(grid >> j) & 1) > 0;
                    int row = gridIndex / _gridWidth;
                    int col = gridIndex % _gridWidth;
                    if (row < _gridHeight)
                    {
                        float x = _offsetX + col * SIDE_LENGTH;
                        float y = _offsetY + row * SIDE_LENGTH;
                        if (gridValue)
                        {
                            // The width index is passed first, the same order CreateNode uses for
                            // its row argument.
                            _data[row, col] = new GridNode(col, row, x, y, gridValue);
                        }
                        else
                        {
                            //不可进入的格子，作为空对象
                            _data[row, col] = null;
                        }
                    }
                    gridIndex++;
                }
            }
            if (areaData != null)
            {
                int areaIdx = 0;
                // Ids are read two bytes per walkable cell with the width index outer and the
                // height index inner, a different order from the bit layout above; blocked cells
                // consume no bytes.
                for (int c = 0; c < _gridWidth; c++)
                {
                    for (int r = 0; r < _gridHeight; r++)
                    {
                        GridNode node = getAbleNode(c, r);
                        if (node != null)
                        {
                            short aid = BitConverter.ToInt16(areaData, areaIdx);
                            areaIdx += 2;
                            node.areaid = aid;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  在给定的坐标查询格子信息，可以查询到不可进入的格子信息
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public GridNode getNode(float x, float y)
        {
            // x picks the width index and y the height index; e.g. offsetX 10 and x 12.6 give
            // floor(3.1) = 3.
            int row = toRow(x);
            int col = toCol(y);
            return getNodeBy(row, col);
        }

        public int toRow(float x)
        {
            // Rounds to the nearest centre: with offset 10, x 12.4 gives floor(2.9) = 2.
            return (int)Math.Floor((x - _offsetX + GRID_SIZE_HALF) / SIDE_LENGTH);
        }

        public int toCol(float y) 
        {
            return (int)Math.Floor((y - _offsetY + GRID_SIZE_HALF) / SIDE_LENGTH);
        }
        // 根据 row1-xgrid, row2-xgrid+1, row3-xgrid+2  ---> xgrid
        public float toX(int row)
        {
            // Yields the lower edge of the cell, half a cell below the centre InitTerrain stores;
            // toRow maps it back, e.g. offset 10, row 3 gives 12.5 and floor(3.0) = 3.
            return row * SIDE_LENGTH - GRID_SIZE_HALF + _offsetX;
        }

        public float toY(int col)
        {
            return col * SIDE_LENGTH - GRID_SIZE_HALF + _offsetY;
        }

        /// <summary>
        /// row:格子的X， col:格子的Y位置 。  
        /// 横转纵 x对应col。y对应row。 尽量使用col，row来进行位置的计算。
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public GridNode getNodeBy(int row, int col)
        {
            // row is bounded by width and col by height, then they are swapped into _data's
            // [height, width] order; out-of-range indices return null, just like a blocked cell.
            if (row >= 0 && row < _gridWidth && col >= 0 && col < _gridHeight)
            {
                return _data[col, row];
            }
            return null;
        }

        public GridNode CreateNode(int row, int col) 
        {
            // Overwrites the slot with no bounds check, so indices outside the grid throw
            // IndexOutOfRangeException.
            GridNode gn = new GridNode(row, col, toX(row), toY(col),true);
            _data[col, row] = gn;
            return gn;
        }

        public GridNode getAbleNodeBy(float x, float y, ref bool hasAmend)
        {
            GridNode gn = getNode(x, y);

            //为空，或者不可用
            hasAmend = gn == null || !gn.walkable;
            if (hasAmend)
            {
                int row = toRow(x);
                int col = toCol(y);
                gn = AmendNode(row, col);
            }
            return gn;
        }


        /// <summary>
        ///  查询可以进入的格子信息
        /// </summary>
        public GridNode getAbleNode(int row, int col)
        {
            GridNode node = getNodeBy(row, col);
            if (node != null && node.walkable)
            {
                return node;
            }
            return null;
        }

        /// <summary>
        /// 根据传入的格子坐标，矫正格子坐标，使矫正后的格子可以正常点击
        /// 使用方法: getAbleNodeBy()
        /// </summary>
        /// <param name="row">传入的行坐标</param>
        /// <param name="col">传入的列坐标</param>
        public GridNode AmendNode(int row, int col)
        {
            // Searches outward along eight rays only, testing left, right, up, down, then the four
            // diagonals at distance i, and returns the first walkable hit; from (5,5) radius 1
            // tests (5,4),(5,6),(4,5),(6,5),(4,4),(4,6),(6,4),(6,6). The start cell and cells
            // between rays are never tested, and null comes back if no ray hits within
            // width+height-1 steps.
            int i = 1;
            int maxRadius = _gridWidth + _gridHeight;
            GridNode gn = null;
            for (; i < maxRadius; i++)
            {
                if ((gn = getAbleNode(row, col - i)) != null) break;
                if ((gn = getAbleNode(row, col + i)) != null) break;
                if ((gn = getAbleNode(row - i, col)) != null) break;
                if ((gn = getAbleNode(row + i, col)) != null) break;
                if ((gn = getAbleNode(row - i, col - i)) != null) break;
                if ((gn = getAbleNode(row - i, col + i)) != null) break;
                if ((gn = getAbleNode(row + i, col - i)) != null) break;
                if ((gn = getAbleNode(row + i, col + i)) != null) break;
            }
            return gn;
        }

        /// <summary>
        /// 返回一个偏移可行的位置
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public Vector3 GetOffsetEnable(Vector3 pt, int angle, float speed)
        {
            // Fans out from the heading in 5-degree steps up to 60, trying angle-a before angle+a;
            // angles are degrees with 0 pointing along world +z.
            const int MAX_ANGLE = 60;

            float z0 = pt.z;
            float x0 = pt.x;
            float deg2Rad = Mathf.Deg2Rad;

            for (int a = 5; a <= MAX_ANGLE; a += 5)
            {
                float tr = (angle - a) * deg2Rad;
                float cos = Mathf.Cos(tr);
                float sin = Mathf.Sin(tr);
                // Probes two units ahead, passing z as getNode's x because grid x follows world z;
                // the probe cell is accepted only if it and all eight neighbours are walkable.
                float tz = z0 + cos * 1 * 2;
                float tx = x0 + sin * 1 * 2;
                GridNode node = getNode(tz, tx);
                if (node != null && node.walkable && !balkRound(node.row, node.col))
                {
                    // Height is sampled at the probe cell, but pt itself moves only speed units
                    // along the accepted direction; if every direction in the fan fails, pt is
                    // returned unchanged.
                    Vector3 npt = new Vector3(node.y, pt.y, node.x);
                    pt.y = MapTerrain.SampleTerrainPosition(npt).y;
                    pt.x = x0 + sin * speed;
                    pt.z = z0 + cos * speed;
                    return pt;
                }

                tr = (angle + a) * deg2Rad;
                cos = Mathf.Cos(tr);
                sin = Mathf.Sin(tr);
                tz = z0 + cos * 1 * 2; //获取前进方向的格子
                tx = x0 + sin * 1 * 2;
                node = getNode(tz, tx);
                if (node != null && node.walkable && !balkRound(node.row, node.col))
                {
                    Vector3 npt = new Vector3(node.y, pt.y, node.x);
                    pt.y = MapTerrain.SampleTerrainPosition(npt).y;
                    pt.x = x0 + sin * speed;
                    pt.z = z0 + cos * speed;
                    return pt;
                }
            }
            return pt;
        }

        //归一化角度
        private float _StandardAngle(float angle)
        {
            // Folds only once, so only inputs in (-540, 540) land in [-180, 180]; e.g. 270 gives
            // -90, but 600 gives 240.
            if (angle > 180)
            {
                angle = angle - 360f;
            }
            else if (angle < -180f)
            {
                angle = angle + 360f;
            }
            return angle;
        }

        //AI追踪时通过此方法获取可走的格子
        private Vector2 GetNodePosByAngelEx(int row, int col, float angle)
        {
            // Snaps the heading to one of four neighbours: [-45,45) steps +row, [45,135) +col,
            // [-135,-45) -col, and both [135,180] and below -135 step -row. Angles still out of
            // range (or NaN) log an error and return the same cell, which GetCanMoveAngel treats
            // as standing still.
            angle = _StandardAngle(angle);
            //顺移一格
            if (angle < -135f)
            {
                row--;
            }
            else if (angle < -45f)
            {
                col--;
            }
            else if (angle < 45f)
            {
                row++;
            }
            else if (angle < 135f)
            {
                col++;
            }
            else if (angle <= 180f)
            {
                row--;
            }
            else
            {
                Debug.LogError(" angle 角度错误:" + angle);
            }
            return new Vector2(row, col);
        }

        //通过XZ坐标得到指向目标的方位角
        private int GetNodeAngel(int row, int col, int tRow, int tCol)
        {
            // Degrees from the row axis toward the col axis, truncated, matching
            // GetNodePosByAngelEx: from (5,5), (6,5) is 0, (5,6) is 90 and (6,6) is 45.
            return (int)(Mathf.Atan2(tCol - col, tRow - row) * 180 / Mathf.PI);
        }

        //追踪时根据格子边缘移动
        private int _GetLeanAngel(int row, int col, int tRow, int tCol)
        {
            // A target straight along one axis is shifted sideways by one to the first side
            // passing CanWalkRound, minus side first; e.g. from (5,5) toward (5,6), if (4,6)
            // passes the result is atan2(1,-1) = 135. If neither side passes, the straight angle
            // is kept.
            if (tRow == row)
            {
                if (CanWalkRound(tRow - 1, tCol))
                {
                    tRow -= 1;
                }
                else if (CanWalkRound(tRow + 1, tCol))
                {
                    tRow += 1;
                }
            }
            else if(tCol == col)
            {
                if (CanWalkRound(tRow, tCol - 1))
                {
                    tCol -= 1;
                }
                else if (CanWalkRound(tRow, tCol + 1))
                {
                    tCol += 1;
                }
            }
            return GetNodeAngel(row, col, tRow, tCol);
        }
        // 获得可移动的方向角
        public int GetCanMoveAngel(float x, float y, int angle, float speed)
        {
            // Decision order: a clear straight neighbour returns its snapped axis angle; a
            // walkable but cramped neighbour may return a leaning diagonal within 90 degrees of
            // the input; an input within 10 degrees of the axis is kept; otherwise the axis turned
            // 90 degrees toward the input's side is tried.
            int row = toRow(x);
            int col = toCol(y);
            Vector2 vNext = GetNodePosByAngelEx(row, col, angle);
            if (((int)vNext.x == row) && ((int)vNext.y == col)) { return angle; } //静止不动
            int nodeAngel = GetNodeAngel(row, col, (int)vNext.x, (int)(vNext.y));
            if (CanWalkRound((int)vNext.x, (int)vNext.y))//直线可以走
            {//必须返回计算的角度
                return nodeAngel;
            }
            if (_IsWalkable((int)vNext.x, (int)vNext.y))//后退一格测试
            {
                int leanAngel = _GetLeanAngel(row, col, (int)vNext.x, (int)vNext.y);
                if (leanAngel != nodeAngel && Mathf.Abs(_StandardAngle(angle) - leanAngel) < 90f)
                {
                    return leanAngel;
                }
            }

            // Example: angle 30 snaps to row+1 with nodeAngel 0; if that is blocked, the positive
            // difference 30 selects 90, so col+1 is tested, and if it also fails, 30 is returned.
            int angleValue = angle - nodeAngel;

            if (Mathf.Abs(angleValue) < 10)
            {
                return angle;
            }
            if (angleValue > 0)
            {
                nodeAngel += 90;
            }
            else
            {
                nodeAngel -= 90;
            }
            Vector2 v2 = GetNodePosByAngelEx(row, col, nodeAngel);
            if (CanWalkRound((int)v2.x, (int)v2.y))
            {
                return nodeAngel;
            }
            return angle;
        }

        /// <summary>
        /// 获取点是否格子点
        /// </summary>
        /// <param name="pt"></param>
        public bool CheckInTerrain(Vector3 pt)
        {
            return CheckInTerrain(pt.x, pt.z);
        }

        public bool CheckInTerrain(float x, float y)
        {
            // Casts straight down from height 100 for 200 units on AssetConst.PHY_LAYER, so only
            // colliders between y 100 and -100 at this x,z count; grid data is not consulted.
            Vector3 v = new Vector3(x, 100, y);
            Vector3 direction = new Vector3(0, -1, 0);
            RaycastHit hit;
            Physics.Raycast(v, direction, out hit, 200, AssetConst.PHY_LAYER);
            if (hit.collider != null)
            {
                return true;
            }
            return false;
        }

        public Vector3 GetWalkPoint(Vector3 spt, float angle, float dis)
        {
            // Marches in SEARCH_UNIT steps and clamps the last one to dis, e.g. dis 1.2 samples
            // 0.5, 1.0 and 1.2.
            angle = angle / 180 * 3.1415926f;
            float curDis = 0;
            float xg = 0;
            float zg = 0;
            float xv = spt.z, zv = spt.x; //最终位置x，z
            bool t = true;
            while(t)
            {
                curDis += SEARCH_UNIT;
                if (curDis > dis)
                {
                    curDis = dis; //修正最大距离
                    t = false;
                }
                xg = spt.z + Mathf.Cos(angle) * curDis; //通过方位角计算地点位置
                zg = spt.x + Mathf.Sin(angle) * curDis;
                GridNode node = this.getNode(xg, zg);
                if (node != null && node.walkable)
                {
                    // Each walkable sample moves the result to that cell's centre; the first
                    // blocked sample ends the march, so a blocked first step returns the start
                    // x,z.
                    xv = node.x; //直接改为格子坐标
                    zv = node.y;
                }
                else
                {
                    t = false;
                }
            }
            // Swaps back from grid order to world x,z; y is always 0.
            return new Vector3(zv, 0, xv);
        }

        //判断是否被格子阻挡
        public bool isBalkPath(float sx, float sy, float tx, float ty, int areaId=-1)
        {
            // dis counts half-unit steps and (dx,dy) is one step; decrementing a fractional dis
            // rounds the count up, e.g. distance 1.2 gives 2.4 and samples at 0.5, 1.0 and 1.5.
            // The start point is never sampled, and equal endpoints skip the loop and return
            // false.
            float dis = Mathf.Sqrt((sx - tx) * (sx - tx) + (sy - ty) * (sy - ty)) / SEARCH_UNIT;
            float dx = (tx - sx) / dis;
            float dy = (ty - sy) / dis;

            float gx = sx;
            float gy = sy;

            while (dis > 0)
            {
                gx += dx;
                gy += dy;

                //非法点
                GridNode node = this.getNode(gx, gy);
                if (node == null || !node.walkable) 
                {
                    return true;
                }
                // With areaId -1 any area is accepted; otherwise a sample in a different area
                // counts as blocked.
                if (areaId != -1 && areaId != node.areaid)
                    return true;
                if (balkRound(node.row, node.col))
                    return true;
                dis--;
            }
            return false;
        }
        
        //周围八个格子有一个不可以走 也会出现卡住
        public bool balkRound(int row, int col, int r = 1) 
        {
            // Checks the eight cells at offset r on the axes and diagonals; out-of-range cells
            // count as blocked, so any cell within r of the grid edge reports true.
            if (getAbleNode(row, col - r) == null
                || getAbleNode(row, col + r) == null
                || getAbleNode(row - r, col) == null
                || getAbleNode(row + r, col) == null
                || getAbleNode(row - r, col - r) == null
                || getAbleNode(row - r, col + r) == null
                || getAbleNode(row + r, col - r) == null
                || getAbleNode(row + r, col + r) == null)
            {
                return true;
            }
            return false;
        }

        public bool CanWalkRound(int row, int col)
        {
            // A walkable cell passes if it has a clear line through it on either axis, or else if
            // no corner has its diagonal and both adjacent sides blocked: with only (row-1,col)
            // and (row,col-1) blocked it passes, and blocking (row-1,col-1) too makes it fail.
            if (!_IsWalkable(row, col))
            {
                return false;
            }
            //前后可以通过
            if (_IsWalkable(row - 1, col) && _IsWalkable(row + 1, col))
            {
                return true;
            }
            //左右可以通过
            if (_IsWalkable(row, col + 1) && _IsWalkable(row, col - 1))
            {
                return true;
            }
            if (!_IsWalkable(row - 1, col - 1) && !_IsWalkable(row - 1, col) && !_IsWalkable(row, col - 1))
            {
                return false; //左上角的三个格子都不可走则不能通过
            }
            if (!_IsWalkable(row - 1, col + 1) && !_IsWalkable(row - 1 , col) && !_IsWalkable(row, col + 1))
            {
                return false; //右上角的三个格子都不可走则不能通过
            }
            if (!_IsWalkable(row + 1, col + 1) && !_IsWalkable(row + 1, col) && !_IsWalkable(row, col + 1))
            {
                return false; //右下角的三个格子都不可走则不能通过
            }
            if (!_IsWalkable(row + 1 , col - 1) && !_IsWalkable(row + 1, col) && !_IsWalkable(row, col - 1))
            {
                return false; //左下角的三个格子都不可走则不能通过
            }
            return true;
        }



        public bool IsWalkable(float x, float y)
        {
            // x is grid x (world z) and y is grid y (world x).
            GridNode gn = getNode(x, y);
            if (gn == null)
            {
                return false;
            }
            return gn.walkable;
        }


        private bool _IsWalkable(int row, int col)
        {
            GridNode gn = getNodeBy(row, col);

            return gn != null && gn.walkable;
        }

        public int GetPointAreaId(float x, float y)
        {
            bool bAmend = false;
            // Snaps to a nearby walkable cell first, so a point in a blocked cell reports a
            // neighbour's area; 0 means no walkable cell was found.
            GridNode gn = getAbleNodeBy(x, y, ref bAmend);
            if (gn != null && gn.walkable)
            {
                return gn.areaid;
            }
            return 0;
        }
        //判断点是否是可走点，
        //坐标转换之后，需要根据 xgrid ygrid 计算行列数 再从格子数据中查找。
        public bool IsWalkable(Vector2 pt)
        {
            return IsWalkable(pt.x, pt.y);
        }
        public bool IsWalkable(Vector3 pt)
        {
            // World z feeds grid x and world x feeds grid y.
            return IsWalkable(pt.z, pt.x);
        }

        //判断A到B两个格子有没有阻挡物
        public bool isBalkPath(GridNode sNode, GridNode tNode)
        {
            // Uses the start node's area, so the path counts as blocked once it enters any other
            // area.
            return this.isBalkPath(sNode.x, sNode.y, tNode.x, tNode.y, sNode.areaid);
        }
    }
}
