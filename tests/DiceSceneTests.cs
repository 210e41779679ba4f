using UnityEngine;
using Xunit;

public class DiceSceneTests
{
    [Fact]
    public void DownButtonTradesFiftyHpForFiftyMpUntilHpIsBelowZero()
    {
        Play play = new Play("GameScene").Run("click DownButton", "wait 0.1");
        Assert.Equal("HP: -50 | 0 0 0 | MP:50", play.Last);
        Assert.Equal(-50, PlayerPrefs.GetInt("HP"));
        Assert.Equal(50, PlayerPrefs.GetInt("MP"));

        play.Run("click DownButton", "wait 0.1");
        Assert.Equal("HP: -50 | 0 0 0 | MP:50", play.Last);
    }
}
