/*
 * Check the start-up scripts, the self-destroying effect and the timer under simulated time, then
 * run the sample program on scripted console input.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
    [Theory]
    [InlineData(typeof(SplashScreen))]
    [InlineData(typeof(SceneObject))]
    public void LoadsSceneOneAbout50MillisecondsAfterTheFirstFrame(Type script)
    {
        // For SceneObject this lookup gives null, so only SplashScreen gets a texture and draws
        // it.
        var splash = new GameObject("Splash", script).GetComponent<SplashScreen>();
        if (splash)
            splash.splashTexture = new Texture2D(8, 8) { name = "splash" };
        Host.Frame();
        Assert.Equal(splash ? 1 : 0, Host.drawn.FindAll(d => d.text == "splash").Count);
        // Scene 1 must still be unloaded after 0.03 s and loaded by 0.08 s in total.
        Host.Run(0.03f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.05f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void AutoDestroyRemovesItsObjectOnceItsTimeRunsOut()
    {
        var effect = Add<AutoDestroy>("Effect");
        effect.time = 0.5f;
        Host.Run(0.45f);
        Assert.True(effect.gameObject);
        Host.Run(0.1f);
        // A destroyed object compares as false, so the effect disappears between 0.45 and 0.55 s.
        Assert.False(effect.gameObject);
    }

    [Fact]
    public void TimerCountsUnpausedTimeAsMinutesAndSeconds()
    {
        GameManager.isPause = false;
        GameManager.tim = 0;
        var clock = Add<timer>("Timer");
        Host.Run(65.5f);
        // 65.5 s shows as "1:05", dropping the fraction.
        Assert.Equal("1:05", clock.str.ToString());
        GameManager.isPause = true;
        float tim = GameManager.tim;
        Host.Run(1);
        // Paused time must not advance the shared clock.
        Assert.Equal(tim, GameManager.tim);
    }

    [Fact]
    public void ExamplePlaysTheReadmeSample()
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("tap 400 240\ntap 620 370\nwait 8\ntap 1190 570\nwait 1\ntap 50 35\ndance\n"));
        Program.Main();
        Console.SetOut(console);
        Assert.Contains("* loaded scene 1", output.ToString());
        Assert.Contains("label 1 at (896, 22, 7, 36)", output.ToString());
        Assert.Contains("texture bg_pause at (0, 0, 1280, 720)", output.ToString());
        Assert.Contains("unknown command: dance", output.ToString());
    }
}
