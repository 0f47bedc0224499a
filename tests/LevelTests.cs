/*
 * Xunit tests of level data and level building: the W key building level 0, obstacles and the
 * obstacle panel grid arriving and leaving with their levels, recycled paws keeping each level's
 * own layout, and the forty levels held in LevelInfo.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void KeyWBuildsLevelZeroWithItsPawsAndGuideHand()
    {
        // With MainGame active, W builds level 0: two paws at scale 1.8, no obstacles, no obstacle
        // panel, and the guide shown.
        Scene["MainGame"].SetActive(true);
        Key(KeyCode.W);
        Assert.Equal(new[] { new Vector3(10, 0, 0), new Vector3(30, 0, 0) }, Game.PClone.Select(p => p.transform.position));
        Assert.All(Game.PClone, p => Assert.Equal(new Vector3(1.8f, 1.8f, 0), p.transform.localScale));
        Assert.Empty(AnalysisLevel.Instance.OClone);
        Assert.Equal((0, 2, 2), (Game.Cur_Cp, Game.Cur_P, Game.Live_P));
        Assert.False(Scene["ObPanel"].activeSelf);
        Assert.True(Scene["Guide"].activeSelf);
        // Over one second the guide hand moves and fades below full alpha.
        Vector3 hand = Scene["Hand"].transform.position;
        Engine.Run(1);
        Assert.NotEqual(hand, Scene["Hand"].transform.position);
        Assert.True(Scene.Get<tk2dSprite>("Hand").color.a < 1);
    }

    [Fact]
    public void ObstaclesAndThePanelGridComeWithTheirLevelsAndGoWithTheNext()
    {
        StartGame();
        // Level 7 hides the guide, leaves the hand at (-27, -7, 0) and places one obstacle clone
        // at each of its O_Pos, in order.
        Game.NextCp(7, true);
        Assert.False(Scene["Guide"].activeSelf);
        Assert.Equal(new Vector3(-27, -7, 0), Scene["Hand"].transform.position);
        Assert.Equal(LevelInfo.Instance.AllData[7].O_Pos, AnalysisLevel.Instance.OClone.Select(o => o.transform.position));
        // Level 9 has no obstacle clones but turns on the panel; after a frame the panel holds 60
        // ObCtrl, from (-45, 25) first to (45, -25) last.
        Game.NextCp(9, true);
        Engine.Frame();
        Assert.Empty(AnalysisLevel.Instance.OClone);
        Assert.True(Scene["ObPanel"].activeSelf);
        Vector3[] grid = Scene["ObPanel"].transform.GetComponentsInChildren<ObCtrl>().Select(o => o.transform.position).ToArray();
        Assert.Equal(60, grid.Length);
        Assert.Equal(new Vector3(-45, 25, 0), grid[0]);
        Assert.Equal(new Vector3(45, -25, 0), grid[59]);
        // Moving on to level 1 hides the panel again.
        Game.NextCp(1, true);
        Assert.False(Scene["ObPanel"].activeSelf);
    }

    // Recycled paws leave PawPaw, so each level's paws stand in its own order and a reset gives each its own scale.
    [Fact]
    public void PawsFromAnEarlierLevelDoNotMixIntoTheNext()
    {
        StartGame();
        // Visiting level 2 first leaves its paws recycled for level 1 to reuse, and PawPaw
        // afterwards holds only level 1's two paws.
        Game.NextCp(2, true);
        Game.NextCp(1, true);
        Round level = LevelInfo.Instance.AllData[1];
        Game.ResetCheckPoint();
        Assert.Equal(level.P_Pos, Game.PClone.Select(p => p.transform.position));
        Assert.Equal(level.P_Sca, Game.PClone.Select(p => p.transform.localScale));
        Assert.Equal(2, Scene["PawPaw"].transform.GetComponentsInChildren<PawCtrl>().Length);
    }

    [Fact]
    public void LevelInfoHoldsFortyDistinctLevelsWithEnoughPawsAndObstacles()
    {
        var levels = LevelInfo.Instance.AllData;
        Assert.Equal(40, levels.Count);
        // Levels are told apart by the paw positions they use plus their obstacle count; the
        // arrays may be longer than P_Num or O_Num but never shorter.
        Assert.Equal(40, levels.Select(r => string.Join(";", r.P_Pos.Take(r.P_Num)) + r.O_Num).Distinct().Count());
        Assert.All(levels, r => Assert.True(r.P_Pos.Length >= r.P_Num && r.P_Sca.Length >= r.P_Num));
        Assert.All(levels.Where(r => r.O_Num > 0), r => Assert.True(r.O_Pos.Length >= r.O_Num && r.O_Sca.Length >= r.O_Num));
    }
}
