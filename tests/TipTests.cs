/*
 * Checks the level tips under a comma decimal separator and a working directory outside the
 * project. One test plays the JSON tip of each of the first forty levels until it wins and hands
 * the level back. Another stores a dragged path as XML and replays it frame by frame. A third
 * parses vector text back.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class TipTests : Play
{
    // A player started from another folder, on a system whose decimal separator is a comma.
    public TipTests()
    {
        // These run after the base constructor has loaded the scene, so they only affect what the
        // tests do; Dispose restores the culture and directory.
        Directory.SetCurrentDirectory(Path.GetTempPath());
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
    }

    [Fact]
    public void EachLevelsTipWinsItThenGivesItBackToThePlayer()
    {
        StartGame();
        for (int n = 0; n < 40; n++)
        {
            Game.NextCp(n, true);
            Tip_Json.Instance.PutIt(n);
            // Waits at most 600 frames for the checkpoint panel; the assert after it names the
            // level that never showed it.
            for (int frames = 0; frames < 600 && !Scene["CheckPoint"].activeSelf; frames++)
            {
                Engine.Frame();
            }
            Assert.True(Scene["CheckPoint"].activeSelf, "level " + n);
            Assert.Equal("tip", CPPanelCtrl.CauseChange);
            Engine.Run(1.1f);
            Assert.False(Scene["CheckPoint"].activeSelf);
            Assert.True(Scene["Line"].activeSelf);
            Assert.Equal(n, Game.Cur_Cp);
            Assert.Equal(LevelInfo.Instance.AllData[n].P_Num, Game.Live_P);
        }
        // After forty tip wins both saved keys are still 0, which the base constructor's cleared
        // PlayerPrefs also start at.
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Cp1"), PlayerPrefs.GetInt("LastCp")));
        Assert.DoesNotContain("Exception", Heard());
    }

    // Level 0: a slanting line, kept to the last digit (its start is (-2, 1.3) through the camera's pixels), played back as drawn
    // until it wins; the level is then the player's again, as it is after Escape during a replay.
    [Fact]
    public void ARecordedPathIsStoredAndPlayedBack()
    {
        StartGame();
        // With a step of 1, the first segment (length about 7.04) becomes 8 drag moves.
        Drag(1, new Vector3(-2, 1.3f, 0), new Vector3(5, 0.6f, 0));
        Engine.Run(0.15f);
        Vector3 start = Line.RecordPath[0];
        var path = Line.DeltaPath.ToArray();
        Tip_Xml.Instance.GetIt();
        string xml = File.ReadAllText(Path.Combine(Application.dataPath, "StreamingAssets/haha.xml"));
        // The start is expected with dots, not commas, even under de-DE.
        Assert.Contains("<StartPos>(-1.99999917, 1.29999948, -2)</StartPos>", xml);
        // Splitting on the tag gives one more piece than there are tags, so one stored position
        // per recorded delta.
        Assert.Equal(path.Length, xml.Split("<Pos>").Length - 1);
        Tip_Xml.Instance.PutIt();
        Assert.True(Game.IsTip);
        Assert.False(Scene["Buttons"].activeSelf || Scene["LockBt"].GetComponent<Collider>().enabled);
        // Each delta is an offset from the start, not from the previous frame.
        foreach (Vector3 delta in path)
        {
            Assert.Equal(start + delta, Scene["Line"].transform.position);
            Engine.Frame();
        }
        Engine.Run(3);
        Assert.Equal("tip", CPPanelCtrl.CauseChange);
        // Checked again after a second PutIt and Escape: the line stays at this position.
        Vector3 rest = new Vector3(46, 26, -2);
        Assert.Equal(rest, Scene["Line"].transform.position);
        Tip_Xml.Instance.PutIt();
        Key(KeyCode.Escape);
        Engine.Run(0.5f);
        Assert.Equal(rest, Scene["Line"].transform.position);
    }

    [Fact]
    public void VectorTextRoundTripsThroughTheTipParser()
    {
        Vector3 v = new Vector3(-12.5f, 3.2f, -2);
        // The vector is formatted under de-DE and must parse back exactly.
        Assert.Equal(v, Tip_Xml.Instance.TextToVec3(v.ToString()));
    }
}
