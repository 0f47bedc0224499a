/*
 * Checks the title screen and the ambient pieces of a fresh scene. It covers the timed entry of
 * the title and its buttons with their sounds, star fading, light turning and cloud drift. It also
 * covers leaf animations under wind, particles stopping when hidden, the clip each sound method
 * prints, and game events with and without subscribers. Times are seconds run by Engine.Run, and
 * Heard() drains the printed sounds between checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void TheTitleBouncesInBringsItsButtonsThenBreathes()
    {
        // Before any frame runs, the title is at zero scale and the enter sound is already
        // playing.
        Assert.Equal(Vector3.zero, Scene["GameName"].transform.localScale);
        Assert.True(SoundCtrl.Instance.AS_Enter.isPlaying);
        Engine.Run(0.5f);
        // Heard() also empties the buffer, so the check at 201 sees only later sounds.
        Assert.Equal("sound: Enter\nsound: Spring\n", Heard());
        Engine.Run(1.5f);
        Assert.True(Scene["ShareBtn"].activeSelf);
        // At 2 seconds the share button is out but not the start button, which appears by 2.3 s
        // right of x 20 and rests at (20, -18) by 3 s.
        Assert.False(Scene["StartBtn"].activeSelf);
        Engine.Run(0.3f);
        Assert.True(Scene["StartBtn"].activeSelf);
        Assert.True(Scene["StartBtn"].transform.position.x > 20);
        Engine.Run(0.7f);
        Assert.Equal(new Vector3(20, -18, 0), Scene["StartBtn"].transform.position);
        Assert.Equal("sound: Cartoon\nsound: Cartoon\n", Heard());
        // Over 120 frames the breathing scale stays within 51.9 to 54.1 and swings by more than
        // 1.5.
        float[] breath = Enumerable.Range(0, 120).Select(_ => { Engine.Frame(); return Scene["GameName"].transform.localScale.x; }).ToArray();
        Assert.All(breath, x => Assert.InRange(x, 51.9f, 54.1f));
        Assert.True(breath.Max() - breath.Min() > 1.5f);
    }

    [Fact]
    public void StarsTwinkleTheLightTurnsAndTheCloudsDrift()
    {
        float[] alpha = Enumerable.Range(0, 300).Select(_ => { Engine.Frame(); return Scene.Get<tk2dSprite>("Star").color.a; }).ToArray();
        int low = System.Array.FindIndex(alpha, a => a < 0.1f);
        Assert.True(low > 0 && alpha.Skip(low).Max() > 0.9f);
        // The light turns back 0.2 degrees per frame: 301 frames give 360 - 60.2 = 299.8.
        Assert.Equal(360 - 301 * 0.2f, Scene["Light"].transform.eulerAngles.z, 2);
        // Hiding EnterGame resets the light angle to 0 and the star alpha to 1.
        Scene["EnterGame"].SetActive(false);
        Assert.Equal(0, Scene["Light"].transform.eulerAngles.z);
        Assert.Equal(1, Scene.Get<tk2dSprite>("Star").color.a);

        Scene["MainGame"].SetActive(true);
        Engine.Run(1);
        Assert.Equal(-10 + 5, Scene["Cloud"].transform.position.x, 1);
        Assert.Equal(22 + 5, Scene["NC1"].transform.position.x, 0);
        // With IsMove false, the cloud stays at -5 for the next second.
        Cloud.IsMove = false;
        Engine.Run(1);
        Assert.Equal(-5, Scene["Cloud"].transform.position.x, 1);
        Cloud.IsMove = true;
        Engine.Run(16);
        Assert.InRange(Scene["Cloud"].transform.position.x, -71f, -60f);
        // NC1 moves 5 per second over all 18 seconds, paused one included, less one shift of 142:
        // 22 + 90 - 142 = -30.
        Assert.Equal(22 + 5 * 18 - 142, Scene["NC1"].transform.position.x, 0);
    }

    [Fact]
    public void TheWindPlaysTheLeavesAndHiddenParticlesStop()
    {
        Scene["MainGame"].SetActive(true);
        Leaf.Instance.ChangeWind(true);
        // With wind, L1 and L2 play state 0, while L3 and L4 play nothing and L3 is hidden.
        Assert.Equal(new[] { 0, 0, -1, -1 }, new[] { "L1", "L2", "L3", "L4" }.Select(l => Scene.Get<Animator>(l).playedState));
        Assert.False(Scene["L3"].activeSelf);
        Leaf.Instance.ChangeWind(false);
        Assert.True(Scene["L3"].activeSelf && Scene["L4"].activeSelf);
        Assert.Equal(0, Scene.Get<Animator>("L4").playedState);
        Scene["Particles"].SetActive(false);
        Assert.All(new[] { "d1", "p1", "p2", "star" }, p => Assert.True(Scene.Get<ParticleSystem>(p).isStopped && Scene.Get<ParticleSystem>(p).particleCount == 0));
    }

    [Fact]
    public void EachSoundPlaysItsClip()
    {
        // Drains the entry sounds printed on load.
        Heard();
        SoundCtrl s = SoundCtrl.Instance;
        s.Play_Crack();
        s.Play_Spring();
        s.Play_Cartoon();
        s.Play_Bg();
        s.Play_Enter();
        s.Play_Vic();
        s.Play_Arrow();
        s.Play_Begin();
        Assert.Equal("Crack Spring Cartoon Background Enter Vic Arrow Begin", Heard().Replace("sound: ", "").Trim().Replace("\n", " "));
    }

    [Fact]
    public void GameEventsCallTheirSubscribersAndNothingWithoutThem()
    {
        // Triggering with no subscribers must not throw.
        GameEventCtrl.TriggerGameStart();
        string calls = "";
        GameEventCtrl.GameEvent start = () => calls += "start ", over = () => calls += "over ", replay = () => calls += "replay ";
        GameEventCtrl.GameStart += start;
        GameEventCtrl.GameOver += over;
        GameEventCtrl.GameReplay += replay;
        GameEventCtrl.TriggerGameStart();
        GameEventCtrl.TriggerGameOver();
        GameEventCtrl.TriggerGameReplay();
        GameEventCtrl.GameStart -= start;
        GameEventCtrl.GameOver -= over;
        GameEventCtrl.GameReplay -= replay;
        // After unsubscribing, GameOver adds nothing, so each event appears once.
        GameEventCtrl.TriggerGameOver();
        Assert.Equal("start over replay ", calls);
    }
}
