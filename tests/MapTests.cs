using System;
using System.IO;
using GameFramework;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The map jobs on a small terrain written here in the formats of GAPS.md G, read as the game
    /// reads them: from the Terrains/Terrains bundle that the Player packs from Res/Terrains/Terrains
    /// (bundle mode only: local-assets mode looks for Res/Terrains/&lt;name&gt; instead). MapTerrain has
    /// no Lua wrap, so the jobs are called from C#.
    /// </summary>
    public class MapTests : GameTest
    {
        // Row r = grid y = world x - 20; column c = grid x = world z - 10. '#' blocked, digit = area id.
        static readonly string[] Map =
        {
            "################",
            "#11111111111111#",   // c8: door (obstacle 7)
            "#1111111#112111#",   // c11, rows 2-6: area 2
            "#1111111#112111#",
            "#1111111#112111#",
            "#1111111#112111#",
            "#11111111112111#",   // c8: gap (obstacle 8)
            "#1111111#111111#",
            "################",
            "#333#1##########",   // an island of area 3; a walled-in cell of area 1
            "################",
        };

        static MapTerrain T => MapTerrain.GetInstance();
        static Vector3 W(float x, float z) => new Vector3(x, 0, z);

        void WriteAsset(string name, Action<BinaryWriter> write)
        {
            string path = Path.Combine(Data, "Res/Terrains/Terrains", name + ".bytes");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                write(w);
        }

        void Load()
        {
            int h = Map.Length, wd = Map[0].Length;
            WriteAsset("maptest", w =>   // w, h, offsets x100 (world z 10, world x 20), 1 bit per cell
            {
                foreach (int v in new[] { wd, h, 1000, 2000 }) w.Write(v);
                byte[] bits = new byte[(wd * h + 7) / 8];
                for (int i = 0; i < wd * h; i++)
                    if (Map[i / wd][i % wd] != '#') bits[i / 8] |= (byte)(1 << (i % 8));
                w.Write(bits);
            });
            WriteAsset("maptest_areaid", w =>   // int16 per walkable cell, column by column
            {
                for (int c = 0; c < wd; c++)
                    for (int r = 0; r < h; r++)
                        if (Map[r][c] != '#') w.Write((short)(Map[r][c] - '0'));
            });
            WriteAsset("scene1_obstacle", w =>   // [id][n][n x (column, row)]
            {
                foreach (int v in new[] { 7, 1, 8, 1, 8, 1, 8, 6 }) w.Write(v);
            });
            WriteAsset("scene1_safety", w =>   // centre (30,0,40), r 3, box x 27-33 z 37-43: safe within 2 of the centre
            {
                foreach (int v in new[] { 30, 0, 40, 3, 27, 37, 34, 44 }) w.Write(v);
                for (int x = 27; x < 34; x++)
                    for (int z = 37; z < 44; z++)
                        w.Write((byte)((x - 30) * (x - 30) + (z - 40) * (z - 40) <= 4 ? 1 : 0));
            });
            WriteAsset("short_safety", w => w.Write(new byte[28]));
            Boot();
            T.InitTerrain("maptest");
        }

        [Fact]
        public void TerrainLoadAndQueries()
        {
            Load();

            Assert.Equal((16, 11, 10f, 20f), (T.grid.gridWidth, T.grid.gridHeight, T.grid.OffsetX, T.grid.OffsetY));
            Assert.True(T.IsWalkable(W(21, 11)));
            Assert.True(T.grid.IsWalkable(W(21, 11)));
            Assert.False(T.IsWalkable(W(22, 18)));
            Assert.Equal(new[] { 1, 2, 3, -1 }, new[] { T.GetAreaId(W(21, 11)), T.GetAreaId(W(22, 20.6f)), T.GetAreaId(W(29, 11)), T.GetAreaId(W(20, 11)) });
            Assert.Equal(1, T.GetPointAreaId(W(20, 11)));   // a wall: the nearest walkable cell's
            Assert.Equal(new Vector2(11, 2), T.GetGridPos(W(22, 21)));
            Assert.Equal(W(21, 12), T.GetWalkPointNearest(W(21, 12)));
            Assert.Equal(W(21, 14), T.GetWalkPointNearest(W(20, 12)));
            Assert.Equal(W(24, 17), T.GetWalkPoint(W(24, 13), 0, 10));   // +z up to the wall at z 18
            Vector3 offset = T.GetOffsetEnable(W(24, 12), 90, 0.5f);
            Assert.Equal(24.5f, offset.x, 0.01f);
            Assert.Equal(12.04f, offset.z, 0.01f);
        }

        [Fact]
        public void PathFinding()
        {
            Load();

            Assert.Equal("2200,0,1200,2200,0,1700,2100,0,1800,2100,0,1900,2200,0,2000,2100,0,2100,2200,0,2200,2200,0,2300,2100,0,2400",
                T.FindPath(W(21, 11), W(21, 24)));   // through the door, round area 2
            Assert.Equal("2400,0,1500", T.FindPath(W(24, 12), W(24, 15)));
            Assert.Equal("2200,0,1200,2300,0,1100", T.FindPath(W(21, 11), W(23, 11)));   // one step off the wall, then back
            Assert.Equal("2100,0,2100,2200,0,2200,2300,0,2300", T.FindPath(W(23, 19), W(23, 23)));
            Assert.Equal("", T.FindPath(W(24, 12), W(29, 12)));   // area 3
            Assert.Equal("", T.FindPath(W(24, 12), W(29, 15)));   // walled in
        }

        [Fact]
        public void Obstacles()
        {
            Load();
            string open = T.FindPath(W(21, 11), W(21, 24));

            Assert.False(T.InitObstacle("nosuch"));
            Assert.True(T.InitObstacle("scene1"));
            T.ChangeObstacleState(7, false);
            Assert.False(T.IsWalkable(W(21, 18)));
            Assert.Equal("2200,0,1200,2200,0,1400,2600,0,1800,2400,0,2000,2200,0,2000,2100,0,2100,2200,0,2200,2200,0,2300,2100,0,2400",
                T.FindPath(W(21, 11), W(21, 24)));   // through the gap
            T.ChangeObstacleState(8, false);
            Assert.Equal("", T.FindPath(W(21, 11), W(21, 24)));
            T.ChangeObstacleState(7, true);
            Assert.Equal(open, T.FindPath(W(21, 11), W(21, 24)));
        }

        [Fact]
        public void SafetyArea()
        {
            Load();

            Assert.False(T.IsInSafetyArea(W(30, 40)));
            Assert.False(T.InitSafetyArea("nosuch"));
            Assert.True(T.InitSafetyArea("scene1"));
            Assert.True(T.IsInSafetyArea(W(30, 40)));
            Assert.True(T.IsInSafetyArea(W(31.5f, 40.2f)));
            Assert.True(T.IsInSafetyArea(W(28.2f, 40)));
            Assert.False(T.IsInSafetyArea(W(33, 40)));
            Assert.False(T.IsInSafetyArea(W(32.5f, 42.5f)));
            Assert.False(T.IsInSafetyArea(W(0, 0)));
            Assert.Equal("SafetyArea init error!", Assert.Throws<Exception>(() => T.InitSafetyArea("short")).Message);
        }

        [Fact]
        public void TerrainHeight()
        {
            Load();
            GameObject pad = new GameObject("pad") { layer = 8 };   // AssetConst.PHY_LAYER
            pad.transform.position = new Vector3(23, 7, 15);
            pad.AddComponent<BoxCollider>().size = new Vector3(0.2f, 1, 0.2f);   // top at 7.5, under the centre of one cell
            Vector3 q = new Vector3(23.4f, 1, 15.3f);   // in that cell, beside the pad

            Assert.True(MapTerrain.Raycast(new Vector3(23, 200, 15), out float y));
            Assert.Equal(7.5f, y);
            Assert.False(MapTerrain.Raycast(q, out y));
            Assert.Equal(new Vector3(23.4f, 7.5f, 15.3f), MapTerrain.SampleTerrainPosition(q));   // from the cell's centre
            Assert.True(MapTerrain.RaycastGrid(q, out y));
            Assert.Equal(7.5f, y);
            Assert.Equal(new Vector3(20.4f, 1, 11), MapTerrain.SampleTerrainPosition(new Vector3(20.4f, 1, 11)));   // a wall: kept
        }
    }
}
