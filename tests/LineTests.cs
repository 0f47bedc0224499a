/*
 * Xunit tests of drawing and looping the line. They cover the recorded path and how it repeats,
 * mirroring at the side edges, stopping at the top or on an obstacle, cracking paws, counting each
 * paw once until a reset, and presses that start no line.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LineTests : Play
{
    /// <summary>
    /// Every test begins inside the game at level 0.
    /// </summary>
    public LineTests() => StartGame();

    static Vector3 At(float x, float y) => new Vector3(x, y, 0);

    [Fact]
    public void ADrawnLineIsRecordedInShortStepsThenRepeatsItsShape()
    {
        // A single click records one point and sets StateNum to 2, with no exception in the sound
        // log.
        Click(At(-40, -20));
        Assert.Single(Line.RecordPath);
        Assert.Equal(2, Line.StateNum);
        Assert.DoesNotContain("Exception", Heard());
        // A drag 12 units right and then 6 up is recorded at z -2, in steps of at most 2.8 units,
        // with at least one step close to 2.8.
        Drag(6, At(-40, -20), At(-28, -20), At(-28, -14));
        var path = Line.RecordPath;
        Assert.Equal(new Vector3(-40, -20, -2), path[0]);
        Assert.All(path.Zip(path.Skip(1)), s => Assert.True((s.Second - s.First).magnitude <= 2.8f + 1e-4f));
        Assert.Contains(path.Zip(path.Skip(1)), s => (s.Second - s.First).magnitude > 2.79f);
        Assert.Equal(2, Line.StateNum);
        // After DeltaPath.Count - 1 frames, one per entry, the line stands at the path's end plus
        // the last DeltaPath offset.
        Vector3 end = path[path.Count - 1], shape = Line.DeltaPath[Line.DeltaPath.Count - 1];
        Engine.Run((Line.DeltaPath.Count - 1) / 60f);
        Assert.Equal(end + shape, Scene["Line"].transform.position);
    }

    [Fact]
    public void ALoopingLineMirrorsAtBothSideEdges()
    {
        // A short rightward line loops for 900 frames (15 s), stays within x -50 to 50, and goes
        // past 44 on both sides.
        Drag(1, At(-10, -20), At(-2, -20));
        float[] xs = new float[900];
        for (int i = 0; i < xs.Length; i++)
        {
            Engine.Frame();
            xs[i] = Scene["Line"].transform.position.x;
        }
        Assert.All(xs, x => Assert.InRange(x, -50f, 50f));
        Assert.Contains(xs, x => x > 44);
        Assert.Contains(xs, x => x < -44);
    }

    // Up through the first paw, then off the top: the line stops, and the paw counts again.
    [Fact]
    public void ALoopLeavingTheTopStopsAndResetsThePaws()
    {
        // The upward line crosses the paw at (10, 0), so Live_P drops to 1; 2 s later the paw is
        // white at scale 1.8 again, and the line stands still but stays enabled.
        Drag(1, At(10, -22), At(10, -14));
        Engine.Run(0.5f);
        Assert.Equal(1, Game.Live_P);
        Engine.Run(2);
        Assert.Equal(2, Game.Live_P);
        Assert.Equal(new Color(1, 1, 1, 1), Game.PClone[0].color);
        Assert.Equal(new Vector3(1.8f, 1.8f, 0), Game.PClone[0].transform.localScale);
        Vector3 stopped = Scene["Line"].transform.position;
        Engine.Run(0.5f);
        Assert.Equal(stopped, Scene["Line"].transform.position);
        Assert.True(Line.enabled);
    }

    [Fact]
    public void TouchingAPawWhileDrawingCracksItAndFinishesTheLineToIt()
    {
        // Drawing toward the paw at (10, 0) cracks it during the drag; within 0.3 s the path ends
        // at the paw's centre and the paw has alpha 0 and a scale above 1.8.
        Drag(1, At(2, 0), At(7, 0));
        Assert.Contains("sound: Crack", Heard());
        Assert.Equal(1, Game.Live_P);
        Engine.Run(0.3f);
        Assert.Equal(new Vector3(10, 0, -2), Line.RecordPath.Last());
        Assert.Equal(2, Line.StateNum);
        Assert.Equal(0, Game.PClone[0].color.a);
        Assert.True(Game.PClone[0].transform.localScale.x > 1.8f);
    }

    // Level 1: the line finishes at the paw on the right, mirrors at the edge, passes it again and goes on to the other.
    [Fact]
    public void APawCountsOnceUntilThePawsAreReset()
    {
        Game.NextCp(1, true);
        // The drag ends at the paw at (19, 0); frames run until the line's x falls to 0 (capped at
        // 600), and Live_P is still 1; after 2 s more, the paw at (-19, 0) takes it to 0, with two
        // Crack sounds in all.
        Drag(1, At(10, 0), At(16, 0));
        for (int i = 0; i < 600 && Line.transform.position.x > 0; i++)
        {
            Engine.Frame();
        }
        Assert.Equal(1, Game.Live_P);
        Engine.Run(2);
        Assert.Equal(0, Game.Live_P);
        Assert.Equal(2, Heard().Split("sound: Crack").Length - 1);
    }

    [Fact]
    public void PressingOnAPawOrAnObstacleStartsNoLine()
    {
        Game.NextCp(3, true);
        // Pressing on paw 0 and on the obstacle at (0, 0) each records no path, leaves the line at
        // rest, and counts no paw.
        foreach (Vector3 target in new[] { Paw(0), At(0, 0) })
        {
            Drag(1, target, target + At(0, 5));
            Assert.Empty(Line.RecordPath);
            Assert.Equal(new Vector3(46, 26, -2), Scene["Line"].transform.position);
        }
        Assert.Equal(2, Game.Live_P);
    }

    // Level 3: paws at (13, 0) and (-13, 0), an obstacle between them at (0, 0).
    [Fact]
    public void HittingAnObstacleStopsTheLineAndResetsThePaws()
    {
        Game.NextCp(3, true);
        // The recorded path stops before it crosses the obstacle, so its last point is still above
        // y 0.
        Drag(1, At(-10, 10), At(-2, 2), At(-2, -10));
        Assert.True(Line.RecordPath.Last().y > 0);
        // A line from the left counts the paw at (-13, 0) and then hits the obstacle; 2 s later
        // the paws are reset, the line rests between x -6 and -3, and StateNum is -1.
        Drag(1, At(-22, 0), At(-18, 0));
        Engine.Run(0.2f);
        Assert.Equal(1, Game.Live_P);
        Engine.Run(2);
        Assert.Equal(2, Game.Live_P);
        Assert.Equal(new Color(1, 1, 1, 1), Game.PClone[1].color);
        Assert.InRange(Scene["Line"].transform.position.x, -6f, -3f);
        Assert.Equal(-1, Line.StateNum);
    }
}
