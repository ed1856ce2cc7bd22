/*
 * Grid path search. AStar takes start and end coordinates, snaps them to grid nodes through
 * MapGrid, and returns a list of waypoints, or null when no route is found. When _grid.isBalkPath
 * reports the direct segment as not blocked, the result is the end point alone. Otherwise
 * _SearchPath runs a best-first expansion over eight neighbours, _GetPath walks parent links back
 * from the end and drops collinear nodes, and _OptimizationPath skips waypoints that have a clear
 * line between them. _openList, _closeSet and the start and end nodes are instance state reused
 * across calls, so one instance runs one search at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework
{
    public class AStar
    {
        /// <summary>
        /// Upper bound on how many nodes one search may pop from the open list; once it is reached,
        /// _SearchPath gives up and returns null.
        /// </summary>
        const int COST_MAXVALUE = 50000;
        /// <summary>
        /// Eight neighbour offsets stored as (row delta, column delta, step cost) triples and read
        /// at i*3, i*3+1 and i*3+2. Orthogonal steps cost 10 and diagonal steps cost 14, so a
        /// diagonal costs about √2 times a straight step.
        /// </summary>
        private static int[] NEARBY = new int[]
        {
            -1,-1,14, 0,-1,10, 1,-1,14,
            1, 0,10, 1, 1,14, 0, 1,10,
            -1, 1,14,-1, 0,10
        };

        /// <summary>
        /// Nodes waiting to be expanded. _AddNode keeps them sorted by ascending f, so index 0 is
        /// always the cheapest.
        /// </summary>
        private List<AStarNode> _openList = new List<AStarNode>();
        private AStarNode _startNode;
        private AStarNode _endNode;
        private MapGrid _grid;

        private int _gridHeight;
        private int _gridWidth;

        /// <summary>
        /// Per-cell search marks indexed [col, row]. 0 means not yet seen, 99 means queued in
        /// _openList and 1 means expanded. Any nonzero value keeps a cell from being queued again,
        /// so each cell is added at most once per search.
        /// </summary>
        private byte[,] _closeSet;

        /// <summary>
        /// The grid is optional so the object can be created first and bound later through
        /// InitGrid. FindPath needs a grid to be set before it is called.
        /// </summary>
        public AStar(MapGrid grid = null)
        {
            if (grid != null)
            {
                InitGrid(grid);
            }
        }

        public void InitGrid(MapGrid grid)
        {
            _grid = grid;
            _gridHeight = _grid.gridHeight;
            _gridWidth = _grid.gridWidth;
            // Dropping the mark array makes the next search allocate one sized to the new grid
            // instead of reusing one with the old dimensions.
            _closeSet = null;
        }

        /// <summary>
        /// After this the instance cannot run another search, because _SearchPath adds to
        /// _openList, which is now null.
        /// </summary>
        public void Destroy()
        {
            _closeSet = null;
            _openList.Clear();
            _openList = null;
        }

        /// <summary>
        /// Takes coordinates in the grid's own plane (MapTerrain passes z, then x). Returns
        /// waypoints that leave out the start and end with the reachable end point. Returns null
        /// when either point maps to no walkable node, when both map to the same node, or when the
        /// search fails.
        /// </summary>
        public List<Vector2> FindPath(float startX, float startY, float endX, float endY)
        {
            List<Vector2> path = null;
            bool isOffset = false;
            // Both lookups share isOffset, and the end point used later depends on its value after
            // both calls.
            _startNode = new AStarNode(_grid.getAbleNodeBy(startX, startY, ref isOffset));
            _endNode = new AStarNode(_grid.getAbleNodeBy(endX, endY, ref isOffset));
            if (_startNode.node != null
                && _endNode.node != null
                && _startNode.node.walkable
                && _endNode.node.walkable
                && _startNode.node != _endNode.node)
            {
                // When the end lookup moved to another node, the path ends on that node's point
                // rather than on the requested coordinates.
                Vector2 realEnd = isOffset ? new Vector2(_endNode.node.x, _endNode.node.y) : new Vector2(endX, endY);
                // If the direct segment is not blocked within the start node's area, the search is
                // skipped and only the end is returned.
                if (!_grid.isBalkPath(startX, startY, realEnd.x, realEnd.y, _startNode.node.areaid))
                {
                    path = new List<Vector2>();
                    path.Add(realEnd);
                }
                else
                {
                    List<GridNode> stepList = _SearchPath();
                    if (stepList != null)
                    {
                        path = _OptimizationPath(stepList);
                        // _OptimizationPath puts the start node first. It is removed here because
                        // the caller is already there, and the exact end point is appended.
                        // Example: if the end's parent is the start node, the step list is just
                        // [start], so the result becomes [realEnd].
                        path.RemoveAt(0);
                        path.Add(realEnd);
                    }
                    // Emptied here so entries left from this search do not carry into the next
                    // one.
                    _openList.Clear();
                }

            }
            //断开引用
            _startNode = null;
            _endNode = null;
            return path;
        }

        /// <summary>
        /// The input runs from the node before the end back to the start. Beginning at the start
        /// node (the last index), the loop tests whether the segment from the current anchor to a
        /// node two or more steps ahead is blocked. On a block, the node just before the blocked
        /// one becomes the new anchor and is kept. The output starts with the start node and ends
        /// with path[0]. Example with [A, start]: currId becomes -1, giving [start, A].
        /// </summary>
        private List<Vector2> _OptimizationPath(List<GridNode> path)
        {
            List<Vector2> retList = new List<Vector2>();
            int currId = path.Count - 1;
            GridNode nodeA = path[currId];
            retList.Add(nodeA.point);
            currId -= 2;
            // With exactly two entries the loop never runs, so the remaining node is added here.
            if (currId == -1) retList.Add(path[0].point);
            while (currId >= 0)
            {
                GridNode nodeB = path[currId];
                if (_grid.isBalkPath(nodeA, nodeB))
                {
                    // path[currId + 1] sits next to the blocked node in the list, so the next test
                    // starts from it and does not re-test that pair.
                    nodeA = path[currId + 1];
                    retList.Add(nodeA.point);
                    currId--;
                }
                else
                {
                    currId--;
                }
                // After the last test, path[0] is always appended, whichever branch ran.
                if (currId < 0)
                    retList.Add(nodeB.point);
            }

            return retList;
        }

        /// <summary>
        /// Reuses the existing array by zeroing it, and allocates only on the first search after
        /// InitGrid.
        /// </summary>
        private void _ResetCloseSet()
        {
            if (_closeSet != null)
            {
                for (int i = 0; i < _gridHeight; i++)
                {
                    for (int j = 0; j < _gridWidth; j++)
                    {
                        _closeSet[i, j] = 0;
                    }
                }
            }
            else
            {
                _closeSet = new byte[_gridHeight, _gridWidth];
            }
        }

        /// <summary>
        /// Best-first expansion from _startNode, limited to cells whose area id matches the start
        /// node's. The end counts as reached only when it is popped, not when it is first queued.
        /// </summary>
        private List<GridNode> _SearchPath()
        {
            _ResetCloseSet();
            int count = 0;
            _openList.Add(_startNode);

            AStarNode current;
            int currentArea = _startNode.node.areaid;
            while (_openList.Count > 0 && count < COST_MAXVALUE)
            {
                count++;
                // _openList is sorted by f, so index 0 is the lowest-cost candidate.
                current = _openList[0];
                _openList.RemoveAt(0);
                _closeSet[current.node.col, current.node.row] = 1;
                if (current.node != _endNode.node)
                {
                    //遍历当前格子的周围8个格子
                    for (int i = 0; i < 8; i++)
                    {
                        // Neighbour i is at (row + NEARBY[3i], col + NEARBY[3i+1]). The null check
                        // below skips lookups that return no node.
                        GridNode temp = _grid.getNodeBy(current.node.row + NEARBY[i * 3], current.node.col + NEARBY[i * 3 + 1]);
                        if (temp != null && temp.walkable && _closeSet[temp.col, temp.row] == 0 && currentArea == temp.areaid)
                        {
                            AStarNode node = new AStarNode(temp);
                            // A cell for which balkRound(row, col, 1) is true costs 10 more to
                            // enter, so routes favour cells where it is false. Example: a diagonal
                            // step from g 20 into such a cell gives g = 14 + 20 + 10 = 44.
                            bool balkRound = _grid.balkRound(temp.row, temp.col, 1);
                            float g = NEARBY[i * 3 + 2] + current.g + (balkRound ? 10 : 0);
                            // The heuristic counts rows plus columns unscaled, while steps cost 10
                            // or 14, so g dominates the ordering. A cell 3 rows and 4 columns from
                            // the end gets h = 7.
                            float h = Mathf.Abs(temp.row - _endNode.node.row) + Mathf.Abs(temp.col - _endNode.node.col);
                            float f = g + h;
                            node.g = g;
                            node.f = f;
                            node.parent = current;
                            _AddNode(node);
                            // Marked as queued so later neighbours cannot add it again. Its first
                            // parent and cost are kept even if a cheaper route turns up later.
                            _closeSet[temp.col, temp.row] = 99;
                        }
                    }
                }
                else
                {
                    // _GetPath starts from _endNode.parent, so the popped node's parent is copied
                    // onto the shared end node.
                    _endNode.parent = current.parent;
                    return _GetPath();
                }
            }
            return null;
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC, returned as a double.
        /// </summary>
        public static double GetTimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return ts.TotalMilliseconds;
        }

        /// <summary>
        /// Walks parent links from the end's parent to the start and keeps only the nodes where the
        /// direction changes. From each kept node it follows ancestors for as long as each one lies
        /// exactly index steps along the same row and column offset. Example: nodes (5,5), (4,4),
        /// (3,3), (3,2) in parent order keep (5,5), then jump to (3,3). The start node is always
        /// appended last.
        /// </summary>
        private List<GridNode> _GetPath()
        {

            List<GridNode> path = new List<GridNode>();
            AStarNode curItem = _endNode;

            curItem = _endNode.parent;

            while (curItem != _startNode)
            {
                path.Add(curItem.node);
                var nextNode = curItem.parent;
                // Stops before reading the start node's parent, which FindPath leaves null.
                if (_startNode == nextNode) break;
                var offsetRow = nextNode.node.row - curItem.node.row;
                var offsetCol = nextNode.node.col - curItem.node.col;
                int index = 1;
                while (true)
                {
                    index = index + 1;
                    var next = nextNode.parent;
                    if (next.node.row == curItem.node.row + offsetRow * index)
                    {
                        if (next.node.col == curItem.node.col + offsetCol * index)
                        {
                            nextNode = next;
                            if (_startNode == nextNode) break;
                            continue;
                        }
                    }
                    break;
                }
                curItem = nextNode;
            }
            path.Add(_startNode.node);
            return path;
        }

        /// <summary>
        /// Inserts into _openList while keeping ascending f, using a binary search. A node whose f
        /// equals existing entries goes before at least one of them, so newer ties tend to be
        /// popped first. Example: with f values [10, 20, 30] and f = 25, the search narrows to
        /// index 2 and the list becomes [10, 20, 25, 30].
        /// </summary>
        private void _AddNode(AStarNode node)
        {

            if (_openList.Count == 0)
            {
                _openList.Add(node);
                return;
            }
            float f = node.f;
            float nf = _openList[0].f;
            int leftIndex = 0;
            int rightIndex = _openList.Count;

            // The two end checks skip the search; by the time the loop runs, f lies strictly
            // between the first and last values.
            if (f <= nf)
            {
                _openList.Insert(0, node);
                return;
            }
            nf = _openList[rightIndex - 1].f;
            if (f > nf)
            {
                _openList.Insert(rightIndex, node);
                return;
            }

            if (f == nf)
            {
                _openList.Insert(rightIndex - 1, node);
                return;
            }
            int index;
            do
            {
                if (leftIndex == rightIndex)
                {
                    nf = _openList[leftIndex].f;
                    if (f > nf)
                    {
                        _openList.Insert(leftIndex + 1, node);
                    }
                    else
                    {
                        _openList.Insert(leftIndex, node);
                    }
                    return;
                }

                index = leftIndex + (rightIndex - leftIndex) / 2;
                nf = _openList[index].f;

                if (f < nf)
                {
                    rightIndex = index;
                }
                else if (f > nf)
                {
                    leftIndex = index + 1;
                }
                else
                {
                    break;
                }
            }
            while (true);
            _openList.Insert(index, node);
        }

        /// <summary>
        /// Finds some entry with the same f by binary search, then scans right up to rightIndex and
        /// left down to 0 for the same reference. This relies on the list staying sorted the way
        /// _AddNode keeps it.
        /// </summary>
        private void _RemoveNode(AStarNode node)
        {
            float f = node.f;
            int leftIndex = 0,
                rightIndex = _openList.Count,
                index;
            do
            {
                index = leftIndex + (rightIndex - leftIndex) / 2;
                float nf = _openList[index].f;
                if (f < nf)
                {
                    rightIndex = index;
                }
                else if (f > nf)
                {
                    leftIndex = index + 1;
                }
                else
                {
                    break;
                }
            }
            while (true);
            for (int i = index; i < rightIndex; i++)
            {
                if (node == _openList[i])
                {
                    _openList.RemoveAt(i);
                    return;
                }
            }
            for (int i = index - 1; i >= 0; i--)
            {
                if (node == _openList[i])
                {
                    _openList.RemoveAt(i);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Search wrapper around a GridNode. g is the cost from the start in NEARBY units, f is g plus
    /// the heuristic, and parent links back toward the start for rebuilding the path.
    /// </summary>
    public class AStarNode
    {
        public float g = 0;
        public float f = 0;
        public GridNode node;
        public AStarNode parent;

        public AStarNode(GridNode node)
        {
            this.node = node;
        }
    }

    /// <summary>
    /// One grid cell. Row and column locate it, point holds its plane coordinates (x, y), and only
    /// walkability and area id can be changed.
    /// </summary>
    public class GridNode
    {
        int _areaid;
        int _col;
        int _row;
        bool _walkable;
        Vector2 _point;

        public GridNode(int row, int col, float x, float y, bool walkable, int areaid = 0)
        {
            _row = row;
            _col = col;
            _point = new Vector2(x, y);
            _walkable = walkable;
            _areaid = areaid;
        }

        public int col
        {
            get { return _col; }
        }

        public int row
        {
            get { return _row; }
        }

        public Vector2 point
        {
            get { return _point; }
        }

        public float x
        {
            get { return _point.x; }
        }

        public float y
        {
            get { return _point.y; }
        }

        public Boolean walkable
        {
            get { return _walkable; }
            // Can only be set inside the assembly. Because _SearchPath reads walkable on each
            // lookup, a change applies from the next search.
            internal set { _walkable = value; }
        }
        public int areaid
        {
            get { return _areaid; }
            set { _areaid = value; }
        }

        public override string ToString()
        {
            return string.Format("GridNode[col={0},row={1},able={2}]", _col, _row, _walkable);
        }
    }
}
