using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static void StartGame()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        GameManager.Coins = 0;
        GameManager.isCompleted = false;
        MenuManager.SceneOneLevelNo = 0;
        MenuManager.SceneTwoLevelNo = 0;
        Program.Start();
    }

    static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    [Fact]
    public void MenuOpensWithMusic()
    {
        StartGame();
        Assert.True(Find<AudioSource>("MenuManager").isPlaying);
        Assert.Equal(1, Find<UIPanel>("MenuPanel").alpha);
        Assert.Equal(0, Find<UIPanel>("ScenesPanel").alpha);
    }
}
