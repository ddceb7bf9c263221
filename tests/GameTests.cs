/*
 * Drives Host.Step on a freshly built game scene and compares its one-line screen report; each
 * test resets time and rebuilds first, and Play runs one Step per comma-separated line, keeping
 * only the last report.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests() { Time.timeScale = 1; Time.time = 0; Host.Build("game"); }

    /// <summary>
    /// Aggregate discards earlier results, so an empty string is one Step with no input.
    /// </summary>
    static string Play(string lines, int fps = 60) => lines.Split(',').Aggregate("", (_, line) => Host.Step(line, fps));

    [Theory, InlineData(60), InlineData(30)]
    public void Driving(int fps) => Assert.Equal("Score: 11, time 1, buttons off, car 2.67, traffic 5, road 5.50", Play("right,,,,,,,,,,", fps));

    [Fact]
    public void Crash()
    {
        Host.Build("game", 0);
        var over = Play(",,,,");
        Assert.Contains("on, car gone", over);
        Assert.Equal(over, Play("pause"));
        Assert.StartsWith("Score: 1, time 1, buttons off, car 0", Play("play"));
    }

    [Fact]
    public void Buttons()
    {
        var s = Play("");
        Assert.Equal(s.Replace("1, b", "0, b").Replace("off", "on"), Play("pause"));
        Assert.StartsWith("Score: 2, time 1, buttons off", Play("play"));
        Assert.Contains("car gone", Play("pause,menu"));
        Assert.StartsWith("Score: 2, time 1", Play("initPlay,exit"));
        Assert.True(Application.quit);
    }
}
