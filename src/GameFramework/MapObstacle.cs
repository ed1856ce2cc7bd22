/*
 * Builds and keeps a table of grid obstacles decoded from a byte array, each entry grouping the
 * grid nodes that one obstacle covers. Init empties the table, then reads records made of an id, a
 * node count and that many x,y pairs, fetching or creating each node through the grid.
 * ChangeObstacleState later looks up an entry by id and opens or closes all of its nodes at once.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace GameFramework
{
    /// <summary>
    /// 障碍物 在space
    /// </summary>
    public class MapObstacle
    {
        /// <summary>
        /// Keyed by obstacle id; filled only by Init and emptied by Clear.
        /// </summary>
        private Dictionary<int, ObstacleInfo> _infos = new Dictionary<int, ObstacleInfo>();

        public Dictionary<int, ObstacleInfo> infos
        {
            get
            {
                return _infos;
            }
        }


        //初始化障碍物
        public MapObstacle Init(MapGrid grid, byte[] data)
        {
            // Re-running Init replaces the table rather than merging into it: every old entry is
            // released first.
            Clear();
            int length = data.Length;
            int index = 0;
            // Each record takes 8 + 8×count bytes of native-endian Int32 values; for example id 3
            // with count 2 takes 24 bytes. A truncated tail makes BitConverter throw.
            while (index < length)
            {
                int id = BitConverter.ToInt32(data, index);
                index += 4;
                int nums = BitConverter.ToInt32(data, index);
                index += 4;
                ObstacleInfo info = new ObstacleInfo();
                info.id = id;
                info.num = nums;
                info.obstacles = new GridNode[nums];
                for (int i = 0; i < nums; i++)
                {
                    int x = BitConverter.ToInt32(data, index);
                    index += 4;
                    int y = BitConverter.ToInt32(data, index);
                    index += 4;
                    //row:格子的X， col:格子的Y位置 。  横转纵 x对应col。y对应row。 尽量使用col，row来进行位置的计算。
                    GridNode gn = grid.getNodeBy(x,y);
                    if (gn == null)
                    {
                        gn = grid.CreateNode(x,y);
                    }
                    info.obstacles[i] = gn;
                }
                // Add throws if the same id appears twice in the data.
                _infos.Add(id, info);
            }
            return this;
        }

        /// <summary>
        /// 根据传入的ID改变障碍物的状态
        /// </summary>
        /// <param name="id">障碍物的ID</param>
        /// <param name="open">Open或者Close</param>
        public void ChangeObstacleState(int id, bool open)
        {
            ObstacleInfo info = null;
            // An unknown id leaves everything unchanged.
            _infos.TryGetValue(id, out info);
            if (info != null)
            {
                if (open)
                {
                    info.Open();
                }
                else
                {
                    info.Close();
                }
            }
        }

        public void Clear()
        {
            if (_infos.Count > 0)
            {
                foreach (ObstacleInfo info in _infos.Values)
                {
                    info.Clear();
                }
            }
            _infos.Clear();
        }
        //复写方法
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ObstacleInfo info in _infos.Values)
            {
                // Entries are joined with a trailing comma, e.g.
                // "[ObstacleInfo:id=3,num=2,isOpen=True],".
                sb.Append(info).Append(',');
            }
            return sb.ToString();
        }
    }
}
