/*
 * Plays GameScene through Play, sending command lines to the game and checking the HUD line "HP: n
 * | a b c | MP:m", the values saved in PlayerPrefs, the scene named when one loads and the
 * velocities stored on Rigidbody components. Rolled sets up most cases: it saves HP 100 and MP 50,
 * clicks AttackButton, gives each of the three dice a rotation, then hits the plate a chosen
 * number of times. Much of it rests on timing, as the MP score shows only about nine seconds after
 * it is set going.
 */
using System;
using UnityEngine;
using Xunit;

public class DiceSceneTests
{
    /// <summary>
    /// catches is how many "hit plate" lines follow; the tests use 4 to start scoring and 3 to stay
    /// one short of it.
    /// </summary>
    static Play Rolled(string dice, string dice2, string dice3, int catches)
    {
        Play play = new Play("GameScene", ("HP", 100), ("MP", 50)).Run("click AttackButton", "turn dice " + dice, "turn dice2 " + dice2, "turn dice3 " + dice3);
        for (int i = 0; i < catches; i++)
        {
            play.Run("hit plate");
        }
        return play;
    }

    /// <summary>
    /// GameObject.Find gives null for a missing name, so a wrong name fails here with a
    /// NullReferenceException rather than an assertion.
    /// </summary>
    static Vector3 Velocity(string name)
    {
        return GameObject.Find(name).GetComponent<Rigidbody>().velocity;
    }

    [Fact]
    public void HudShowsAndSavesHpAndMp()
    {
        // Saved values show in the HUD as soon as the scene loads, before any wait.
        Play play = new Play("GameScene", ("HP", 300), ("MP", 20));
        Assert.Equal("HP: 300 | 0 0 0 | MP:20", play.Last);

        // Wiping PlayerPrefs first proves that 0.02 s of play writes HP and MP back.
        PlayerPrefs.DeleteAll();
        play.Run("wait 0.02");
        Assert.Equal(300, PlayerPrefs.GetInt("HP"));
        Assert.Equal(20, PlayerPrefs.GetInt("MP"));
        // With nothing saved, the HUD falls back to HP 1000 and MP 100.
        Assert.Equal("HP: 1000 | 0 0 0 | MP:100", new Play("GameScene").Last);
    }

    [Fact]
    public void DownButtonTradesFiftyHpForFiftyMpUntilHpIsBelowZero()
    {
        // From HP 0, one trade gives HP -50 and MP 50; the second click changes nothing because HP
        // is now below zero.
        Play play = new Play("GameScene", ("HP", 0), ("MP", 0)).Run("click DownButton", "wait 0.1");
        Assert.Equal("HP: -50 | 0 0 0 | MP:50", play.Last);
        Assert.Equal(-50, PlayerPrefs.GetInt("HP"));
        Assert.Equal(50, PlayerPrefs.GetInt("MP"));

        play.Run("click DownButton", "wait 0.1");
        Assert.Equal("HP: -50 | 0 0 0 | MP:50", play.Last);
    }

    [Fact]
    public void DownButtonTradesFourTimesAtMostAndNotWhileRolling()
    {
        Play play = new Play("GameScene", ("HP", 1000), ("MP", 0));
        // Five clicks from HP 1000 and MP 0 end at HP 800 and MP 200, which is four trades of 50,
        // so the fifth is ignored.
        for (int i = 0; i < 5; i++)
        {
            play.Run("click DownButton");
        }
        play.Run("wait 0.1");
        Assert.Equal("HP: 800 | 0 0 0 | MP:200", play.Last);

        // With the roll under way after AttackButton, DownButton leaves the saved HP 1000 and MP 0
        // as they were.
        play = new Play("GameScene", ("HP", 1000), ("MP", 0)).Run("click AttackButton", "wait 0.1", "click DownButton", "wait 0.1");
        Assert.Equal((1000, 0), (PlayerPrefs.GetInt("HP"), PlayerPrefs.GetInt("MP")));
    }

    [Fact]
    public void StoppingTheRollHoldsTheDiceSpinningAndResetsTheScoreTimer()
    {
        // A second AttackButton click after 5 s stops the roll; the first die then sits at (1.5,
        // 7, 3) while its x and z angles keep changing.
        Play play = Rolled("0 0 180", "270 0 0", "0 0 270", 4).Run("wait 5", "click AttackButton", "wait 0.1");
        Transform dice = GameObject.Find("dice").transform;
        Assert.Equal((1.5f, 7f, 3f), (dice.position.x, dice.position.y, dice.position.z));
        Vector3 angles = dice.eulerAngles;
        play.Run("wait 0.1");
        Assert.NotEqual((angles.x, angles.z), (dice.eulerAngles.x, dice.eulerAngles.z));

        // After another click and fresh rotations, MP is still 50 after 5 s and reaches 100 within
        // 4.5 s more; had the earlier 5 s still counted, it would have scored during the first
        // wait.
        play.Run("click AttackButton", "turn dice 0 0 180", "turn dice2 270 0 0", "turn dice3 0 0 270", "wait 5");
        Assert.Equal("HP: 100 | 4 5 6 | MP:50", play.Last);
        play.Run("wait 4.5");
        Assert.Contains("HP: 100 | 4 5 6 | MP:100", play.Lines);
    }

    /// <summary>
    /// Each row gives the three dice rotations, the faces the HUD should read and the MP after
    /// scoring from 50: 4 5 6 gives 100, 1 2 3 gives -50 and 2 2 3 gives 50.
    /// </summary>
    [Theory]
    [InlineData("0 0 180", "270 0 0", "0 0 270", "4 5 6", 100)]
    [InlineData("0 0 90", "90 0 0", "0 0 0", "1 2 3", -50)]
    [InlineData("90 0 0", "90 0 0", "0 0 0", "2 2 3", 50)]
    public void FacesScoreTheMpAfterFourCatchesAndNineSeconds(string dice, string dice2, string dice3, string faces, int mp)
    {
        // 8.9 s after the fourth catch the faces show but MP is still 50.
        Play play = Rolled(dice, dice2, dice3, 4).Run("wait 8.9");
        Assert.Equal("HP: 100 | " + faces + " | MP:50", play.Last);

        play.Run("wait 0.2");
        string[] lines = play.Lines;
        // The scored HUD line must appear, and the next output line must be the load of GardScene.
        int scored = Array.IndexOf(lines, "HP: 100 | " + faces + " | MP:" + mp);
        Assert.True(scored > 0);
        Assert.Equal("scene GardScene", lines[scored + 1]);
    }

    [Fact]
    public void OtherFacesEmptyTheMpOrRollAgainAndTheGuardSceneLoads()
    {
        Play play = Rolled("0 0 90", "90 0 0", "0 0 180", 4).Run("wait 14");
        Assert.Contains("scene GardScene", play.Lines);
        // Either outcome is accepted, since which one happens is not fixed.
        Assert.Contains(PlayerPrefs.GetInt("MP"), new[] { 0, 250 });
    }

    [Fact]
    public void JumpButtonPushesReleasedDiceUpByTheirFacesAndRestartsTheScoreTimer()
    {
        // Without AttackButton first, JumpButton leaves the die's y velocity at 0.
        Play play = new Play("GameScene").Run("turn dice 90 0 0", "click JumpButton", "wait 0.2");
        Assert.Equal(0, Velocity("dice").y);

        play = Rolled("90 0 0", "270 0 0", "0 0 270", 4).Run("wait 8", "click JumpButton", "wait 0.2");
        foreach (string name in new[] { "dice", "dice2", "dice3" })
        {
            Assert.True(Velocity(name).y > 0, name);
        }
        // Precision 3 means x and z must round to 0 at three decimals.
        Assert.Equal(0, Velocity("dice").x, 3);
        Assert.Equal(0, Velocity("dice").z, 3);

        // MP is 50 after 8 s and 100 within 1.5 s more, so the jump restarted the nine-second wait
        // instead of adding to the 8 s before it.
        play.Run("turn dice 0 0 180", "turn dice2 270 0 0", "turn dice3 0 0 270", "wait 8");
        Assert.Equal("HP: 100 | 4 5 6 | MP:50", play.Last);
        play.Run("wait 1.5");
        Assert.Contains("HP: 100 | 4 5 6 | MP:100", play.Lines);
    }

    [Fact]
    public void SpacePushesThePlateThreeTimesAndFourCatchesStartTheScore()
    {
        Play play = Rolled("0 0 180", "270 0 0", "0 0 270", 3);
        for (int i = 0; i < 4; i++)
        {
            play.Run("key Space", "wait 0.02");
        }
        // 18 is 0.02 times the y force summed by the stub's AddForce, so the pushes total 900 on
        // y.
        Assert.Equal(18, Velocity("plate").y, 3);

        // Three catches score nothing in 9.5 s; the fourth hit brings the score and the GardScene
        // load within another 9.5 s.
        play.Run("wait 9.5");
        Assert.Equal("HP: 100 | 4 5 6 | MP:50", play.Last);
        play.Run("hit plate", "wait 9.5");
        Assert.Contains("scene GardScene", play.Lines);
    }

    [Theory]
    [InlineData(50, "HP: 150 | 0 0 0 | MP:0")]
    [InlineData(-30, "HP: 100 | 0 0 0 | MP:0")]
    public void ReturnButtonAddsMpToHpAndEmptiesMp(int mp, string hud)
    {
        // A positive MP is added to HP, 100 + 50 = 150; a negative one leaves HP at 100, and MP
        // becomes 0 either way.
        Play play = new Play("GameScene", ("HP", 100), ("MP", mp)).Run("click ReturnButton", "wait 0.1");
        Assert.Equal(hud, play.Last);
    }

    [Fact]
    public void PozeButtonStopsTimeSavesWithSceneZeroAndLoadsPozeScene()
    {
        // PozeButton saves scene as 0 whatever was saved before and keeps HP, MP and count; the
        // timeScale of 0 it leaves is set back to 1 by the next Play.
        Play play = new Play("GameScene", ("HP", 100), ("MP", 20), ("count", 3), ("scene", 1)).Run("click PozeButton", "wait 0.02");
        Assert.Equal("scene PozeScene", play.Last);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal((0, 100, 20, 3), (PlayerPrefs.GetInt("scene"), PlayerPrefs.GetInt("HP"), PlayerPrefs.GetInt("MP"), PlayerPrefs.GetInt("count")));
    }
}
