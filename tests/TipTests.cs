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
        Assert.Equal(0, PlayerPrefs.GetInt("LastCp"));
        Assert.DoesNotContain("Exception", Heard());
    }
}
