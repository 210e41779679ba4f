/*
 * Plays GardScene, whose HUD reads "TIME :t | LV :l | HP :h | MP :m", and checks its timer, the
 * scenes it moves to, chasers and the hitter's charge. The saved count decides where passing ten
 * seconds leads: from 0 it adds one to count and returns to GameScene, from 8 it goes to
 * ClearScene. With count 1 chasers come and take HP beyond what MP absorbs, and running out of HP
 * loads OverScene.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GuardSceneTests
{
    [Fact]
    public void TimeCountsAndPastTenTheLevelGoesUp()
    {
        Play play = new Play("GardScene", ("HP", 100), ("MP", 1000)).Run("wait 5.5");
        Assert.Contains("TIME :0 | LV :0 | HP :100 | MP :1000", play.Lines);
        // TIME shows whole seconds: 5 after 5.5 s.
        Assert.Equal("TIME :5 | LV :0 | HP :100 | MP :1000", play.Last);
        // At 11.5 s the ten seconds are past: GameScene loads and count goes from 0 to 1.
        play.Run("wait 6");
        Assert.Contains("scene GameScene", play.Lines);
        Assert.Equal(1, PlayerPrefs.GetInt("count"));

        play = new Play("GardScene", ("HP", 100), ("MP", 1000), ("count", 8)).Run("wait 11.5");
        Assert.Contains("scene ClearScene", play.Lines);
    }

    [Fact]
    public void ChasersOfTheLevelCloseOnTheCoreAndCostHpBeyondMp()
    {
        Play play = new Play("GardScene", ("HP", 1000), ("count", 1), ("MP", 5)).Run("wait 1.1");
        Assert.NotNull(GameObject.Find("Chaser1(Clone)"));
        play.Run("wait 0.7");
        // The asserted range means a hit of 10 to 49 less the 5 MP absorbed: 1000 - 49 + 5 = 956
        // up to 995.
        int hp = int.Parse(Regex.Match(play.Last, "HP :(-?\\d+)").Groups[1].Value);
        Assert.InRange(hp, 1000 - 49 + 5, 1000 - 10 + 5);
        Assert.Equal(hp, PlayerPrefs.GetInt("HP"));
        Assert.Null(GameObject.Find("Chaser1(Clone)"));

        play = new Play("GardScene", ("HP", 5), ("count", 1));
        // Frames stop as soon as the scene changes, after at most 120 steps of 0.02 s, or 2.4 s.
        for (int i = 0; i < 120 && Engine.SceneName == "GardScene"; i++)
        {
            play.Run("wait 0.02");
        }
        Assert.Equal("scene OverScene", play.Last);
        Assert.Equal(0, PlayerPrefs.GetInt("count"));
        // HP 0 already saved sends the scene straight on to OverScene at load.
        Assert.Equal("scene OverScene", new Play("GardScene", ("HP", 0)).Last);

        // With no count saved, no chaser appears within 3.1 s.
        play = new Play("GardScene", ("HP", 1000)).Run("wait 3.1");
        Assert.DoesNotContain(Engine.Scene, o => o.name.StartsWith("Chaser"));
        Assert.Equal("TIME :3 | LV :0 | HP :1000 | MP :0", play.Last);
    }

    [Fact]
    public void HitterAndGartsubSpinAndHitsOnTheHitterCharge()
    {
        // Two hits on hitter give Charge 2 and the gartsub hit adds none; both objects then read
        // angles (7, 0, 7).
        Play play = new Play("GardScene", ("MP", 1000)).Run("wait 0.1", "hit hitter", "hit hitter", "hit gartsub");
        Assert.Equal(2, GameObject.Find("GameChamder").GetComponent<GameChamder>().Charge);
        foreach (string name in new[] { "hitter", "gartsub" })
        {
            Vector3 angles = GameObject.Find(name).transform.eulerAngles;
            Assert.Equal((7f, 0f, 7f), (angles.x, angles.y, angles.z));
        }
    }

    [Fact]
    public void PozeButtonStopsTimeSavesWithSceneOneAndLoadsPozeScene()
    {
        // Unlike GameScene, this PozeButton saves scene as 1 and also keeps time.
        Play play = new Play("GardScene", ("HP", 200), ("MP", 100), ("count", 2), ("time", 4)).Run("click PozeButton", "wait 0.02");
        Assert.Equal("scene PozeScene", play.Last);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal((1, 200, 100, 2, 4), (PlayerPrefs.GetInt("scene"), PlayerPrefs.GetInt("HP"), PlayerPrefs.GetInt("MP"), PlayerPrefs.GetInt("count"), PlayerPrefs.GetInt("time")));
    }
}
