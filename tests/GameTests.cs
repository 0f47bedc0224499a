/*
 * Xunit tests of the game's flow, run through the Play harness: winning a level and the panel that
 * follows, the finish panel after the last level, the level arrows, the title's start button and
 * leaving with Escape. Each test drives the scene with drags, clicks, keys and runs of frames. It
 * then checks which objects are active, the saved PlayerPrefs keys, the sounds heard and the level
 * state held on Game.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    static Vector3 At(float x, float y) => new Vector3(x, y, 0);

    // Level 0's paws stand at (10, 0) and (30, 0).
    void WinLevelZero()
    {
        // The drag starts left of the first paw, and the loop runs frames until Live_P reaches 0,
        // capped at 300 frames (5 s at 60 per second).
        Drag(1, At(4, 0), At(7, 0));
        for (int i = 0; i < 300 && Game.Live_P > 0; i++)
        {
            Engine.Frame();
        }
    }

    [Fact]
    public void WinningALevelUnlocksTheNextShowsThePanelThenStartsIt()
    {
        StartGame();
        WinLevelZero();
        // Vic is the last sound once the level is won.
        Assert.EndsWith("sound: Vic", Heard().Trim());
        // Winning level 0 sets Cp1 and LastCp to 1.
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("Cp1"), PlayerPrefs.GetInt("LastCp")));
        Assert.False(Scene["Buttons"].activeSelf || Scene["Line"].activeSelf);
        Assert.False(Scene["LockBt"].GetComponent<Collider>().enabled);
        // Half a second later the shadow is mid-fade, with its alpha between 0.1 and 0.9.
        Engine.Run(0.5f);
        Assert.True(Scene["Shadow"].activeSelf);
        Assert.InRange(Scene.Get<tk2dSprite>("Shadow").color.a, 0.1f, 0.9f);
        // After 0.35 s more, the level panel has replaced the shadow, opened with cause "normal"
        // while the clouds stand still.
        Engine.Run(0.35f);
        Assert.True(Scene["CheckPoint"].activeSelf);
        Assert.False(Scene["Shadow"].activeSelf);
        Assert.Equal("normal", CPPanelCtrl.CauseChange);
        Assert.False(Cloud.IsMove);
        // After another 1.1 s the panel is gone and level 1 is loaded, with Live_P 2 for its paws
        // at (19, 0) and (-19, 0), and the buttons, line, lock collider and clouds are back.
        Engine.Run(1.1f);
        Assert.False(Scene["CheckPoint"].activeSelf);
        Assert.Equal((1, 2), (Game.Cur_Cp, Game.Live_P));
        Assert.Equal(new[] { At(19, 0), At(-19, 0) }, Game.PClone.Select(p => p.transform.position));
        Assert.True(Scene["Buttons"].activeSelf && Scene["Line"].activeSelf && Scene["LockBt"].GetComponent<Collider>().enabled && Cloud.IsMove);
    }

    [Fact]
    public void WinningTheLastLevelStaysOnTheFinishPanelAndUnlocksNothing()
    {
        StartGame();
        // Jumps straight to the last level, then sets Live_P to 0 and calls Exam, which leads to
        // the finish panel without a drawn line.
        Game.NextCp(39, true);
        Game.Live_P = 0;
        Game.Exam();
        Engine.Run(3);
        Assert.True(Scene["CheckPoint"].activeSelf);
        Assert.Equal("finish", CPPanelCtrl.CauseChange);
        Assert.Empty(Game.PClone);
        // Neither Cp40 nor LastCp is set, because level 39 is the last.
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Cp40"), PlayerPrefs.GetInt("LastCp")));
        Key(KeyCode.Escape);
        Assert.False(Scene["CheckPoint"].activeSelf);
        Assert.True(Scene["EnterGame"].activeSelf);
    }

    [Fact]
    public void ArrowsShowForUnlockedLevelsAndMoveOneLevel()
    {
        StartGame();
        // At level 0, with Cp1 not yet set, neither arrow shows.
        Assert.False(Scene["Min"].activeSelf || Scene["Add"].activeSelf);
        PlayerPrefs.SetInt("Cp1", 1);
        Game.NextCp(0);
        Assert.True(Scene["Add"].activeSelf);
        Assert.False(Scene["Min"].activeSelf);
        // A line is drawn first so that the arrow release can be seen to stop it: StateNum becomes
        // -1, and the line goes back to the spot it holds when no line is drawn.
        Drag(1, At(-40, 10), At(-30, 10));
        Vector3 add = Scene["Add"].transform.position;
        Mouse(add.x, add.y, true);
        // The level only changes on release, not on press.
        Assert.Equal(0, Game.Cur_Cp);
        Mouse(add.x, add.y, false);
        Assert.Contains("sound: Arrow", Heard());
        Assert.Equal((1, -1), (Game.Cur_Cp, Line.StateNum));
        Assert.True(Scene["Min"].activeSelf);
        Assert.False(Scene["Add"].activeSelf);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(46, 26, -2), Scene["Line"].transform.position);
        Click(Scene["Min"].transform.position);
        Assert.Equal(0, Game.Cur_Cp);
    }

    [Fact]
    public void TheStartButtonEntersTheGameAtTheSavedLevelOnRelease()
    {
        // LastCp 2 makes the start button enter level 2, whose paws give Live_P 3.
        PlayerPrefs.SetInt("LastCp", 2);
        Engine.Run(3);
        Assert.True(SoundCtrl.Instance.AS_Enter.isPlaying);
        Vector3 start = Scene["StartBtn"].transform.position;
        // Pressing alone keeps the title up.
        Mouse(start.x, start.y, true);
        Assert.True(Scene["EnterGame"].activeSelf);
        Heard();
        Mouse(start.x, start.y, false);
        // The release plays Begin and then Background, stops the title music, and shows the game
        // with its line.
        Assert.Equal("sound: Begin\nsound: Background\n", Heard());
        Assert.False(Scene["EnterGame"].activeSelf || SoundCtrl.Instance.AS_Enter.isPlaying);
        Assert.True(Scene["MainGame"].activeSelf && Scene["Line"].activeSelf);
        Assert.Equal((2, 3), (Game.Cur_Cp, Game.Live_P));
    }

    [Fact]
    public void EscapeClearsTheLevelAndGoesBackToTheTitle()
    {
        StartGame();
        // Escape after drawing hides the game, the line and both arrows, clears the paws and stops
        // the background music; when MainGame is shown again, no PawCtrl is left under PawPaw.
        Drag(1, At(-40, 10), At(-30, 10));
        Key(KeyCode.Escape);
        Assert.True(Scene["EnterGame"].activeSelf);
        Assert.False(Scene["MainGame"].activeSelf || Scene["Line"].activeSelf || Scene["Add"].activeSelf || Scene["Min"].activeSelf);
        Assert.Empty(Game.PClone);
        Assert.False(SoundCtrl.Instance.AS_Bg.isPlaying);
        Assert.Contains("sound: Enter", Heard());
        Scene["MainGame"].SetActive(true);
        Assert.Empty(Scene["PawPaw"].transform.GetComponentsInChildren<PawCtrl>());
    }
}
