using System.IO;
using GameFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The map jobs driven from Lua through GameFramework_MapTerrainWrap, on the shipped terrain
    /// Res/Terrains/Terrains/maptest (with maptest_areaid, scene1_obstacle, scene1_safety), read from
    /// the Terrains/Terrains bundle or, in local-assets mode, through the links in Res/Terrains.
    /// Its cells, row r = world x - 20, column c = world z - 10 ('#' blocked, digit = area id):
    ///   ################
    ///   #11111111111111#   c8: door (obstacle 7)
    ///   #1111111#112111#   c11, rows 2-6: area 2
    ///   #1111111#112111#
    ///   #1111111#112111#
    ///   #1111111#112111#
    ///   #11111111112111#   c8: gap (obstacle 8)
    ///   #1111111#111111#
    ///   ################
    ///   #333#1##########   an island of area 3; a walled-in cell of area 1
    ///   ################
    /// Safety area: centre (30,0,40), r 3, box x 27-33 z 37-43: safe within 2 of the centre.
    /// </summary>
    public class MapTests : GameTest
    {
        const string Launch = @"
MT = GameFramework.MapTerrain
function GameStart() T = MT.GetInstance() T:InitTerrain('maptest') end
function DisposeGame() end
function W(x, z, y) return {x = x, y = y or 0, z = z} end
local function str(v)
  if type(v) == 'number' then return ('%g'):format(v) end
  if type(v) == 'table' then return str(v.x) .. ',' .. str(v.y) .. (v.z and ',' .. str(v.z) or '') end
  return tostring(v)
end
function Show(...) local t = {} for i = 1, select('#', ...) do t[i] = str((select(i, ...))) end print(table.concat(t, ' ')) end";

        void Load(bool localAssets = false)
        {
            WriteData("Res/Lua/Launch/Launch.lua", Launch);
            Setting("useLocalAssets", localAssets);
            Boot();
        }

        /// <summary>Runs <paramref name="before"/>, then prints the values of <paramref name="exprs"/> in Lua.</summary>
        string Lua(string exprs, string before = "")
        {
            LuaClient.GetMainState().DoString(before + "\nShow(" + exprs + ")");
            return Logs[^1];
        }

        [Fact]
        public void TerrainLoadAndQueries()
        {
            Load();
            MapGrid grid = MapTerrain.GetInstance().grid;   // MapGrid has no wrap

            Assert.Equal("true _obstacle", Lua("T.grid ~= nil and T.grid == MT.GetInstance().grid, MT.OBSTACLE_FLG"));
            Assert.Equal((16, 11, 10f, 20f), (grid.gridWidth, grid.gridHeight, grid.OffsetX, grid.OffsetY));
            Assert.True(grid.IsWalkable(new Vector3(21, 0, 11)));
            Assert.Equal("true false", Lua("T:IsWalkable(W(21, 11)), T:IsWalkable(W(22, 18))"));
            Assert.Equal("1 2 3 -1", Lua("T:GetAreaId(W(21, 11)), T:GetAreaId(W(22, 20.6)), T:GetAreaId(W(29, 11)), T:GetAreaId(W(20, 11))"));
            Assert.Equal("1", Lua("T:GetPointAreaId(W(20, 11))"));   // a wall: the nearest walkable cell's
            Assert.Equal("11,2", Lua("T:GetGridPos(W(22, 21))"));
            Assert.Equal("21,0,12 21,0,14", Lua("T:GetWalkPointNearest(W(21, 12)), T:GetWalkPointNearest(W(20, 12))"));
            Assert.Equal("24,0,17", Lua("T:GetWalkPoint(W(24, 13), 0, 10)"));   // +z up to the wall at z 18
            Assert.Equal("true false", Lua("T:IsPathWalkable(W(21, 11), 0, 5), T:IsPathWalkable(W(22, 12), 0, 10)"));   // the second crosses z 18
            Assert.Equal("24.50 12.04", Lua("('%.2f %.2f'):format(p.x, p.z)", "p = T:GetOffsetEnable(W(24, 12), 90, 0.5)"));
            Assert.Equal("180 180", Lua("T:GetCanMoveAngel(W(24, 14), 140, 0.5), T:GetCanMoveAngel(W(24, 14), -140, 0.5)"));   // past 135 either way: -z
        }

        [Fact]
        public void PathFinding()
        {
            Load();

            Assert.Equal("2200,0,1200,2200,0,1700,2100,0,1800,2100,0,1900,2200,0,2000,2100,0,2100,2200,0,2200,2200,0,2300,2100,0,2400",
                Lua("T:FindPath(W(21, 11), W(21, 24))"));   // through the door, round area 2
            Assert.Equal("2400,0,1500", Lua("T:FindPath(W(24, 12), W(24, 15))"));
            Assert.Equal("2200,0,1200,2300,0,1100", Lua("T:FindPath(W(21, 11), W(23, 11))"));   // one step off the wall, then back
            Assert.Equal("2100,0,2100,2200,0,2200,2300,0,2300", Lua("T:FindPath(W(23, 19), W(23, 23))"));
            Assert.Equal("", Lua("T:FindPath(W(24, 12), W(29, 12))"));   // area 3
            Assert.Equal("", Lua("T:FindPath(W(24, 12), W(29, 15))"));   // walled in
        }

        [Fact]
        public void Obstacles()
        {
            Load(localAssets: true);
            string open = Lua("T:FindPath(W(21, 11), W(21, 24))");

            Assert.Equal("false true", Lua("T:InitObstacle('nosuch'), T:InitObstacle('scene1')"));
            Assert.Equal("false 2200,0,1200,2200,0,1400,2600,0,1800,2400,0,2000,2200,0,2000,2100,0,2100,2200,0,2200,2200,0,2300,2100,0,2400",
                Lua("T:IsWalkable(W(21, 18)), T:FindPath(W(21, 11), W(21, 24))", "T:ChangeObstacleState(7, false)"));   // through the gap
            Assert.Equal("", Lua("T:FindPath(W(21, 11), W(21, 24))", "T:ChangeObstacleState(8, false)"));
            Assert.Equal(open, Lua("T:FindPath(W(21, 11), W(21, 24))", "T:ChangeObstacleState(7, true)"));
        }

        [Fact]
        public void SafetyArea()
        {
            File.WriteAllBytes(Path.Combine(Data, "Res/Terrains/Terrains/short_safety.bytes"), new byte[28]);
            Load();

            Assert.Equal("false false true", Lua("T:IsInSafetyArea(W(30, 40)), T:InitSafetyArea('nosuch'), T:InitSafetyArea('scene1')"));
            Assert.Equal("true true true false false false", Lua("T:IsInSafetyArea(W(30, 40)), T:IsInSafetyArea(W(31.5, 40.2)), T:IsInSafetyArea(W(28.2, 40)), " +
                "T:IsInSafetyArea(W(33, 40)), T:IsInSafetyArea(W(32.5, 42.5)), T:IsInSafetyArea(W(0, 0))"));
            Assert.StartsWith("false System.Exception: SafetyArea init error!", Lua("pcall(T.InitSafetyArea, T, 'short')"));
        }

        [Fact]
        public void TerrainHeight()
        {
            Load();
            GameObject pad = new GameObject("pad") { layer = 8 };   // AssetConst.PHY_LAYER
            pad.transform.position = new Vector3(23, 7, 15);
            pad.AddComponent<BoxCollider>().size = new Vector3(0.2f, 1, 0.2f);   // top at 7.5, under the centre of one cell
            const string q = "W(23.4, 15.3, 1)";   // in that cell, beside the pad

            Assert.Equal("true 7.5", Lua("MT.Raycast(W(23, 15, 200), nil)"));
            Assert.Equal("false 1", Lua($"MT.Raycast({q}, nil)"));
            Assert.Equal("23.4,7.5,15.3", Lua($"MT.SampleTerrainPosition({q})"));   // from the cell's centre
            Assert.Equal("true 7.5", Lua($"MT.RaycastGrid({q}, nil)"));
            Assert.Equal("20.4,1,11", Lua("MT.SampleTerrainPosition(W(20.4, 11, 1))"));   // a wall: kept
        }
    }
}
