using System.IO;
using UnityEngine;
using Xunit;

public class TipTests : Play
{
    [Fact]
    public void EachLevelsTipWinsItThenGivesItBackToThePlayer()
    {
        StartGame();
        for (int n = 0; n < 40; n++)
        {
            Game.NextCp(n, true);
            Tip_Json.Instance.PutIt(n);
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
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Cp1"), PlayerPrefs.GetInt("LastCp")));
        Assert.DoesNotContain("Exception", Heard());
    }

    [Fact]
    public void ARecordedPathIsStoredAndPlayedBack()
    {
        StartGame();
        Drag(1, new Vector3(-40, 10, 0), new Vector3(-30, 14, 0));
        Vector3 start = Line.RecoardPath[0];
        var path = Line.DeltaPath.ToArray();
        Tip_Xml.Instance.GetIt();
        string xml = File.ReadAllText("Assets/Resources/haha.xml");
        Assert.Contains("<StartPos>(-40.0, 10.0, -2.0)</StartPos>", xml);
        Assert.Equal(path.Length, xml.Split("<Pos>").Length - 1);
        Tip_Xml.Instance.PutIt();
        Assert.True(Game.IsTip);
        Assert.False(Scene["Buttons"].activeSelf || Scene["LockBt"].GetComponent<Collider>().enabled);
        foreach (Vector3 delta in path)
        {
            Assert.Equal((start + delta).ToString(), Scene["Line"].transform.position.ToString());
            Engine.Frame();
        }
    }

    [Fact]
    public void VectorTextRoundTripsThroughTheTipParser()
    {
        Vector3 v = new Vector3(-12.5f, 3.2f, -2);
        Assert.Equal(v, Tip_Xml.Instance.TextToVec3(v.ToString()));
    }
}
