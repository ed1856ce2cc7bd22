/*
 * Decodes a safety area from bytes: a center, a radius, a rectangle of cells and one flag byte per
 * cell. The flagged cells are kept as points on the x–z plane. IsInSafetyArea first tries a cheap
 * rejection against the center and radius, then scans the kept points for one within a unit of the
 * position on both x and z. Height is ignored throughout.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework
{
    public class MapSafetyArea
    {
        public List<Vector3> _boundBoxPoints = new List<Vector3>();
        public Vector3 _centerPoint;
        public int _iRadius;

        public MapSafetyArea Init(byte[] data)
        {
            Clear();
            // The header is eight Int32 values (center x, y, z, radius, startX, startY, endX,
            // endY), so anything under 32 bytes cannot hold it.
            if (data.Length < 32)
            {
                throw new Exception("SafetyArea init error!");
            }
            
            int index = 0;

            int rx = BitConverter.ToInt32(data, index);
            index += 4;
            int ry = BitConverter.ToInt32(data, index);
            index += 4;
            int rz = BitConverter.ToInt32(data, index);
            index += 4;

            _centerPoint = new Vector3(rx, ry, rz);

            _iRadius = BitConverter.ToInt32(data, index);
            index += 4;

            int startX = BitConverter.ToInt32(data, index);
            index += 4;
            int startY = BitConverter.ToInt32(data, index);
            index += 4;
            int endX = BitConverter.ToInt32(data, index);
            index += 4;
            int endY = BitConverter.ToInt32(data, index);
            index += 4;

            //bool表示
            int valueIndex = index;
            Vector3 pointPos = Vector3.zero;
            // Flags are laid out with x outer and y inner, so the byte for cell (x,y) sits at 32 +
            // (x-startX)*(endY-startY) + (y-startY). With startX = startY = 0 and endY = 3, cell
            // (1,2) is byte 37. A flag of 1 adds the point (x,0,y), so the grid's y becomes world
            // z.
            for (float x = startX; x < endX; x++)
            {
                for (float y = startY; y < endY; y++)
                {
                    if (data[valueIndex] == 1)
                    {
                        pointPos.Set(x, 0, y);
                        // Vector3 is a struct, so each Add stores the current value and pointPos
                        // can be reused for the next cell.
                        _boundBoxPoints.Add(pointPos);
                    }
                    valueIndex++;
                }
            }

            return this;
        }

        public bool IsInSafetyArea(Vector3 pos)
        {
            // Rejects early only when the position is beyond the radius on both x and z; if either
            // axis is within the radius, the full scan decides.
            if (Mathf.Abs(pos.x - _centerPoint.x) > _iRadius && Mathf.Abs(pos.z - _centerPoint.z) > _iRadius)
            {
                return false;
            }
            for (int i = 0; i < _boundBoxPoints.Count; i++)
            {
                if (InGrid(pos, _boundBoxPoints[i]))
                {
                    return true;
                }
            }
            return false;
        }
        private bool InGrid(Vector3 pos, Vector3 gridPos)
        {
            // Open interval: the point (5,0,3) covers x in (4,6) and z in (2,4), so (5.5,·,3.2) is
            // inside and (6,·,3) is not.
            return (Mathf.Abs(pos.x - gridPos.x) < 1 && Mathf.Abs(pos.z - gridPos.z) < 1);
        }
        public void Clear()
        {
            // Center and radius are left as they are; Init overwrites them.
            _boundBoxPoints.Clear();
        }
    }
}
