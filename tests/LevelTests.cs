using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    [Fact]
    public void LevelStartFollowsTheSelectedLevel()
    {
        GamePlay gamePlay = Host.Level(5);
        Assert.NotNull(GameObject.Find("Level5(Clone)"));
        Assert.NotNull(GameObject.Find("Environment(Clone)"));
        Assert.StartsWith("Drive the Loader tanker", gamePlay.Txt_Objective.text);
        Assert.Equal(200, gamePlay.level_time);
        Assert.False(GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled);
        Engine.Run(5);
        Assert.False(gamePlay.Panel_Objective.activeSelf);
        gamePlay.ObjectiveOn();
        Engine.Run(4.9f);
        Assert.True(gamePlay.Panel_Objective.activeSelf);
        Engine.Run(0.2f);
        Assert.False(gamePlay.Panel_Objective.activeSelf);

        gamePlay = Host.Level(13);
        Assert.Equal(100, gamePlay.level_time);
        Assert.Null(gamePlay.Txt_Objective.text);
        Assert.True(GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled);
    }
}
