/*
 * Checks the menu scenes: loading ClearScene wipes saved values, QuitButton makes Game.Run return
 * false and print quit, ResetButton loads StartScene.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void QuitButtonWipesTheSavedGameAndQuits()
    {
        Play play = new Play("ClearScene", ("HP", 100));
        Assert.Equal(0, PlayerPrefs.GetInt("HP"));
        Assert.False(play.Game.Run("click QuitButton"));
        Assert.Equal("quit", play.Last);
    }

    [Fact]
    public void ResetButtonLoadsStartScene()
    {
        Play play = new Play("OverScene").Run("click ResetButton", "wait 0.02");
        Assert.Equal("scene StartScene", play.Last);
    }

    [Fact]
    public void CameraRisesToPointFifteenThenHalvesToZero()
    {
        new Play("StartScene");
        // Frames run directly; z halves each frame but the fifth reads 0, not 0.009375.
        new GameObject("camera").AddComponent<camera>().RiseLevel = 1;
        float[] heights = new float[5];
        for (int i = 0; i < heights.Length; i++)
        {
            Engine.Frame();
            heights[i] = GameObject.Find("camera").transform.position.z;
        }
        Assert.Equal(new[] { 0.15f, 0.075f, 0.0375f, 0.01875f, 0f }, heights);
    }
}
