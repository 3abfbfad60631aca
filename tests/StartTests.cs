using System;
using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
    [Theory]
    [InlineData(typeof(SplashScreen))]
    [InlineData(typeof(SceneObject))]
    public void LoadsSceneOneAbout50MillisecondsAfterTheFirstFrame(Type script)
    {
        var splash = new GameObject("Splash", script).GetComponent<SplashScreen>();
        if (splash)
            splash.splashTexture = new Texture2D(8, 8) { name = "splash" };
        Host.Frame();
        Assert.Equal(splash ? 1 : 0, Host.drawn.FindAll(d => d.text == "splash").Count);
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
        Assert.False(effect.gameObject);
    }

    [Fact]
    public void TimerCountsUnpausedTimeAsMinutesAndSeconds()
    {
        GameManager.isPause = false;
        GameManager.tim = 0;
        var clock = Add<timer>("Timer");
        Host.Run(65.5f);
        Assert.Equal("1:5", clock.str.ToString());
        GameManager.isPause = true;
        float tim = GameManager.tim;
        Host.Run(1);
        Assert.Equal(tim, GameManager.tim);
    }
}
