/*
 * Plays the game through Program.Start and Program.Command as a typing player would, then checks
 * panel alphas, active flags, HUD texts, PlayerPrefs and console output. StartGame must come first
 * in each test: it captures Console output in a fresh StringWriter and resets PlayerPrefs, the
 * time scale and the static fields of GameManager and MenuManager, which outlive scene loads.
 * Because every test shares this static state, parallel running is turned off for the assembly.
 * The helpers find objects by name among Engine.Objects and read their components.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// AssertShown expects exactly one of these panels at alpha 1 and all the others at 0.
    /// </summary>
    static readonly string[] MenuPanels = { "MenuPanel", "MusicPanel", "ScenesPanel", "SceneOnePanel", "SceneTwoPanel", "EscapePanel" };
    /// <summary>
    /// This writer is replaced on each StartGame, so counts of printed lines cover only the current
    /// test.
    /// </summary>
    static StringWriter output;

    static void StartGame()
    {
        Console.SetOut(output = new StringWriter());
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        GameManager.Coins = 0;
        GameManager.isCompleted = false;
        MenuManager.SceneOneLevelNo = 0;
        MenuManager.SceneTwoLevelNo = 0;
        Program.Start();
    }

    static void Type(params string[] lines)
    {
        foreach (var line in lines)
        {
            Program.Command(line);
        }
    }

    static GameObject Get(string name)
    {
        // First throws when no object has the name, failing the test; among duplicates it returns
        // the earliest.
        return Engine.Objects.First(o => o.name == name);
    }

    static float Alpha(string panel)
    {
        return Get(panel).GetComponent<UIPanel>().alpha;
    }

    static void AssertShown(string panel)
    {
        foreach (var name in MenuPanels)
        {
            // Exact equality holds only once the tweens have finished. The 0.4 duration fits
            // inside the Run(1) that every command performs.
            Assert.Equal(name == panel ? 1 : 0, Alpha(name));
        }
    }

    static string Text(string name)
    {
        return Get(name).GetComponent<Text>().text;
    }

    static int Enemies()
    {
        return Engine.Objects.Count(o => o.name == "SoldierBadNPC(Clone)");
    }

    [Fact]
    public void MenuOpensWithMusicAndOnTheSceneSelectAfterALevel()
    {
        StartGame();
        Assert.True(Get("MenuManager").GetComponent<AudioSource>().isPlaying);
        AssertShown("MenuPanel");

        // The second Start rebuilds the menu with isCompleted set, which should open it on the
        // scene select.
        GameManager.isCompleted = true;
        Program.Start();
        AssertShown("ScenesPanel");
    }

    [Fact]
    public void MenuNavigation()
    {
        StartGame();
        Type("Play");
        AssertShown("ScenesPanel");
        Type("SceneOne");
        AssertShown("SceneOnePanel");
        Type("Back");
        AssertShown("ScenesPanel");
        Type("SceneTwo", "Back");
        AssertShown("ScenesPanel");
        Type("Back");
        AssertShown("MenuPanel");
        Type("Music");
        AssertShown("MusicPanel");
        // Pressing escape here, on the scene-two panel, is expected to bring up the escape panel.
        Type("Back", "SceneTwo", "escape");
        AssertShown("EscapePanel");
        Type("No");
        AssertShown("MenuPanel");
        Type("escape", "Yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void SavedProgressShowsLocks()
    {
        StartGame();
        // Keys set before Play are read by the scene select. With Scene2 unset, scene two shows as
        // locked.
        PlayerPrefs.SetInt("S1L3", 1);
        PlayerPrefs.SetInt("S2L2", 1);
        Type("Play");
        Assert.True(Get("Scene2Locked").activeSelf);
        Assert.False(Get("Scene2Unlocked").activeSelf);

        // Scene2 is set after the scene select has drawn, so the lock only updates once Back shows
        // it again. The S1L3 key alone opens level 3 while level 2 stays locked.
        PlayerPrefs.SetInt("Scene2", 1);
        Type("SceneOne");
        Assert.True(Get("Level2Locked").activeSelf);
        Assert.False(Get("Level2Unlocked").activeSelf);
        Assert.False(Get("Level3Locked").activeSelf);
        Assert.True(Get("Level3Unlocked").activeSelf);
        Type("Back");
        Assert.False(Get("Scene2Locked").activeSelf);
        Assert.True(Get("Scene2Unlocked").activeSelf);
        Type("SceneTwo");
        Assert.True(Get("S2Level2Unlocked").activeSelf);
        Assert.True(Get("S2Level3Locked").activeSelf);
    }

    [Fact]
    public void LevelStartsWithItsEnemiesAndStartPoint()
    {
        StartGame();
        Type("SceneOne");
        var menu = Get("MenuManager").GetComponent<MenuManager>();
        // Calling LoadS1L3 directly, with no run, shows the loading state before the next frame
        // loads the level.
        menu.LoadS1L3();
        Assert.True(Get("LoadingSprite").activeSelf);
        Assert.False(Get("LevelsOne").activeSelf);
        Engine.Run(1);
        Assert.Equal("scene1", Application.loadedLevelName);
        // Level 3 of scene one brings three enemies, the last of them at Spawnpoint3 (15, 0, 20),
        // and puts the player at StartPointLevel3 (30, 0, 0).
        Assert.Equal("3", Text("EnemyLeft"));
        Assert.Equal(3, Enemies());
        Assert.Equal(Get("Spawnpoint3").transform.position, Engine.Objects.Last().transform.position);
        Assert.Equal(Get("StartPointLevel3").transform.position, Get("FPS Player").transform.position);

        Type("Menu", "LoadS2L3");
        Assert.Equal("scene2", Application.loadedLevelName);
        Assert.Equal(4, Enemies());
    }

    [Fact]
    public void HudShowsHealthEnemiesAndCoinsAndKeepsCoins()
    {
        StartGame();
        // Health goes 100 − 30 = 70. The level starts with two enemies, so one kill leaves 1.
        // Coins are set directly, and the Run(1) puts them on the HUD.
        Type("LoadS1L2", "hurt 30", "kill");
        GameManager.Coins = 7;
        Engine.Run(1);
        Assert.Equal(70, Get("HealthBar").GetComponent<Slider>().value);
        Assert.Equal("1", Text("EnemyLeft"));
        Assert.Equal("7", Text("CoinsText"));
        Type("quit");
        Assert.Contains("TotalCoins=7", File.ReadAllLines("PlayerPrefs.txt"));

        // The static count is zeroed here, so the 7 shown after the reload can only come from the
        // saved TotalCoins.
        GameManager.Coins = 0;
        Program.Start();
        Type("LoadS1L2");
        Assert.Equal("7", Text("CoinsText"));
    }

    [Fact]
    public void PauseAndResume()
    {
        StartGame();
        Type("LoadS1L1", "OnPause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Alpha("Pause"));
        // While time scale is 0, tweens still reach their ends, so Resume lands on (0, 0, 0).
        Assert.Equal(new Vector3(0, 0, 0), Get("Resume").transform.position);
        Assert.False(Get("FPS Player").GetComponent<InputControl>().enabled);
        Assert.False(Get("CFPP").GetComponent<TouchController>().enabled);
        Assert.False(Get("MapCamera").activeSelf);

        Type("OnResume");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, Alpha("Pause"));
        Assert.Equal(new Vector3(0, -300, 0), Get("Resume").transform.position);
        Assert.True(Get("FPS Player").GetComponent<InputControl>().enabled);
        Assert.True(Get("CFPP").GetComponent<TouchController>().enabled);
        Assert.True(Get("MapCamera").activeSelf);
    }

    [Fact]
    public void GameOverAtHealthFiveAndNoCompletionAfter()
    {
        StartGame();
        // Health 100 − 94 = 6 does not end the game; one more point brings it to 5, which does.
        Type("LoadS1L1", "hurt 94");
        Assert.Equal(0, Alpha("GameOver"));
        Type("hurt 1");
        Assert.Equal(1, Alpha("GameOver"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(new Vector3(0, 0, 0), Get("TryAgain").transform.position);
        Assert.False(Get("CFPP").activeSelf);

        // After game over, killing the last enemy and waiting neither shows completion nor unlocks
        // level 2.
        Type("hurt 1", "kill", "wait 3");
        Assert.Equal(0, Alpha("LevelComplet"));
        Assert.Equal(0, PlayerPrefs.GetInt("S1L2"));
    }

    [Fact]
    public void LevelCompleteUnlocksTheNextAndNextGoesOn()
    {
        StartGame();
        Type("LoadS1L1", "kill");
        // Counting the Run(1) after kill, nothing shows at 2.4 but the panel is fully shown at
        // 4.0. The panel therefore appears somewhere in between.
        Engine.Run(1.4f);
        Assert.Equal(0, Alpha("LevelComplet"));
        Engine.Run(1.6f);
        Assert.Equal(1, Alpha("LevelComplet"));
        Assert.Equal(new Vector3(0, 0, 0), Get("Next").transform.position);
        Assert.Equal(1, PlayerPrefs.GetInt("S1L2"));

        Type("Next");
        AssertShown("ScenesPanel");
        Type("LoadS1L2", "kill", "kill", "wait 3");
        Assert.Equal(1, Alpha("LevelComplet"));
        Assert.Equal(1, PlayerPrefs.GetInt("S1L3"));
        // Pausing and resuming after completion must not complete the level again. "Mission
        // Completed" appears once for each of the two finished levels.
        Type("OnPause", "OnResume", "wait 3");
        Assert.Equal(2, output.ToString().Split("Mission Completed").Length - 1);

        // Clearing level 10 of scene one unlocks scene two.
        Type("Next", "LoadS1L10");
        while (Enemies() > 0)
        {
            Type("kill");
        }
        Type("wait 3");
        Assert.Equal(1, PlayerPrefs.GetInt("Scene2"));
    }

    [Fact]
    public void SoundSettingReachesTheLevel()
    {
        StartGame();
        // A sound setting chosen in the menu must carry into the level: with sound off, the
        // listener is disabled and the volume is 0.
        Type("Music", "SoundOff", "Back", "LoadS1L1");
        Assert.False(Get("FPS Player").GetComponent<AudioListener>().enabled);
        Assert.Equal(0, Get("GameManager").GetComponent<AudioSource>().volume);

        Type("Menu", "Music", "SoundOn", "Back", "LoadS1L1");
        Assert.True(Get("FPS Player").GetComponent<AudioListener>().enabled);
        Assert.Equal(1, Get("GameManager").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void RestartMenuInventoryAndLinks()
    {
        StartGame();
        // Restart rebuilds the level, with full health and all three enemies.
        Type("LoadS1L3", "hurt 50", "kill", "Restart");
        Assert.Equal("scene1", Application.loadedLevelName);
        Assert.Equal(100, Get("HealthBar").GetComponent<Slider>().value);
        Assert.Equal(3, Enemies());
        // RateUS here and RateUs in the menu differ in case, so each matches only its own
        // manager's method.
        Type("RateUS", "Menu");
        Assert.Equal("Menu", Application.loadedLevelName);
        Type("Store", "RateUs", "FbLink", "TwitterLink", "LoadS2L1", "Inventory");
        Assert.Equal("Inventory", Application.loadedLevelName);
        // The expected list fixes the order of the five link commands; the last two print the same
        // address.
        var urls = output.ToString().Split('\n').Where(line => line.StartsWith("Open URL: ")).ToArray();
        Assert.Equal(new[]
        {
            "Open URL: https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER",
            "Open URL: https://play.google.com/store/apps/developer?id=ExampleStudio",
            "Open URL: https://play.google.com/store/apps/details?id=com.example.ninja.assassin.revenge.assault",
            "Open URL: https://web.facebook.com/Example-Studio-Page",
            "Open URL: https://web.facebook.com/Example-Studio-Page"
        }, urls);

        // The Inventory scene is also reachable straight from the menu.
        Program.Start();
        Type("Inventory");
        Assert.Equal("Inventory", Application.loadedLevelName);
    }

    [Fact]
    public void GunTurnsAndSpawnpointsDrawRedSpheres()
    {
        StartGame();
        Type("Inventory");
        var gun = Get("Gun").transform.rotation.eulerAngles.y;
        Engine.Run(1);
        // One run turns the gun by 25 degrees around y, compared to 3 decimal places.
        Assert.Equal(gun + 25, Get("Gun").transform.rotation.eulerAngles.y, 3);

        Program.Start();
        Type("LoadS1L1", "gizmos");
        var spheres = output.ToString().Split('\n').Where(line => line.StartsWith("Gizmos: ")).ToArray();
        // One red sphere of radius 1 is drawn per spawn point, in order, at (5·i, 0, 20) for i
        // from 1 to 10.
        Assert.Equal(Enumerable.Range(1, 10).Select(i => "Gizmos: sphere at (" + 5 * i + ", 0, 20), radius 1, RGBA(1, 0, 0, 1)"), spheres);
    }
}
