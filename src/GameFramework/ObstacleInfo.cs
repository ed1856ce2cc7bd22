/*
 * Holds one obstacle's id and the grid nodes it covers, and switches the walkable flag of all
 * those nodes together.
 */
namespace GameFramework
{
    /// <summary>
    /// 格子障碍物信息
    /// </summary>
    public class ObstacleInfo
    {
        internal int id;
        /// <summary>
        /// Loops run over num rather than obstacles.Length, so num must not exceed the array
        /// length.
        /// </summary>
        internal int num;
        internal GridNode[] obstacles;
        internal bool isOpen = true;
      
        /// <summary>
        /// 将构成OBSTACLE的途径都打开
        /// </summary>
        public void Open()
        {
            isOpen = true;
            // Every covered node follows isOpen: opening makes the nodes walkable and closing
            // blocks them.
            for (int i = num-1; i >= 0; i--)
            {
                obstacles[i].walkable = isOpen;
            }
        }

        public void Close()
        {
            isOpen = false;
            for (int i = num - 1; i >= 0; i--)
            {
                obstacles[i].walkable = isOpen;
            }
        }

        public void Clear()
        {
            // Drops the node references without touching walkable, so the nodes keep whatever
            // state they had. Open and Close need a non-null array, so they must be called before
            // this.
            for (int i = num - 1; i >= 0; i--)
            {
                obstacles[i] = null;
            }
            obstacles = null;
        }
        public override string ToString()
        {
            return string.Format("[ObstacleInfo:id={0},num={1},isOpen={2}]",
                id, num, isOpen);
        }
    }

}
