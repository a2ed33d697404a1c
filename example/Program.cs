// The host: does Unity's part for the five scripts. Builds the scenes in code, runs the frames, and passes typed lines to the scripts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hosts the game in a console: Main feeds each typed line to Command until quit is set or input
/// ends, and Command acts on whatever scene is loaded, then advances the engine by 1 unless it
/// rejected the line or quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        // The loop ends on either of two things: a quit command sets Engine.quit, or ReadLine
        // returns null at the end of input.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Command(line.Trim());
        }
        // When input simply runs out, Engine.Quit is still called, so end of input shuts down the
        // same way as typing quit.
        if (!Engine.quit)
        {
            Engine.Quit();
        }
    }

    /// <summary>
    /// Scene names map to builder methods, and scene1 and scene2 share BuildLevel. Clear lets Start
    /// be called again, as the tests do, without doubling the list. The Run(1) lets the menu's
    /// scripts run before the first command arrives.
    /// </summary>
    public static void Start()
    {
        Engine.Scenes.Clear();
        Engine.Scenes.Add(("Menu", BuildMenu));
        Engine.Scenes.Add(("scene1", BuildLevel));
        Engine.Scenes.Add(("scene2", BuildLevel));
        Engine.Scenes.Add(("Inventory", BuildInventory));
        Engine.Load("Menu");
        Engine.Run(1);
    }

    public static void Command(string line)
    {
        // Empty entries are dropped, so "wait   3" still splits into two words.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The manager is the first MenuManager, or else the first GameManager; in the Inventory
        // scene neither exists and it stays null.
        var manager = Object.FindObjectsOfType(typeof(MenuManager)).Concat(Object.FindObjectsOfType(typeof(GameManager))).FirstOrDefault();
        // The whole trimmed line is the method name, matched case-sensitively among the manager
        // type's own public parameterless instance methods; for example, "Play" finds
        // MenuManager.Play.
        var method = manager == null ? null : manager.GetType().GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        var health = Object.FindObjectsOfType(typeof(HealthText)).FirstOrDefault() as HealthText;
        var enemy = GameObject.Find("SoldierBadNPC(Clone)");
        float number = 0;
        // The line counts as numbered only with exactly two words and an invariant-culture float
        // second: "hurt 30" gives 30, while "hurt" or "hurt x" falls through to the method lookup.
        bool numbered = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        // Built-in words are tested before the manager's methods, so a built-in wins when a method
        // has the same name.
        if (line == "quit")
        {
            Engine.Quit();
            return;
        }
        else if (line == "escape")
        {
            Engine.Press(KeyCode.Escape);
        }
        else if (numbered && words[0] == "wait")
        {
            Engine.Run(number);
        }
        else if (numbered && words[0] == "hurt" && health)
        {
            // This only lowers healthGui; the level's scripts pick the new value up during the
            // Run(1) below.
            health.healthGui -= number;
        }
        else if (line == "kill" && enemy && manager is GameManager)
        {
            // One enemy is found by its clone name and destroyed, and the manager's TotalEnemy
            // count is lowered by one to match.
            Engine.Destroy(enemy);
            ((GameManager)manager).TotalEnemy--;
        }
        else if (line == "show")
        {
            Show();
        }
        else if (line == "gizmos")
        {
            Engine.Send("OnDrawGizmos");
        }
        else if (method != null)
        {
            // The matched method is handed to Engine.Click, so it runs as a button press would.
            Engine.Click(() => method.Invoke(manager, null));
        }
        else
        {
            Console.WriteLine("Unknown, or not in this scene: " + line);
            // Rejected lines return before Run, so they do not advance time.
            return;
        }
        Engine.Run(1);
    }

    /// <summary>
    /// Prints the scene name and time scale, then one line per object listing each of its
    /// components as Describe renders it.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("Scene " + Application.loadedLevelName + ", time scale " + Time.timeScale);
        foreach (var gameObject in Engine.Objects)
        {
            var parts = gameObject.GetComponents<Component>().Select(Describe);
            Console.WriteLine("  " + gameObject.name + (gameObject.activeSelf ? "" : " (inactive)") + ": " + string.Join(", ", parts));
        }
    }

    static string Describe(Component component)
    {
        switch (component)
        {
            case Transform transform:
                return "position " + transform.position + " rotation " + transform.rotation.eulerAngles + " scale " + transform.localScale;
            case UIPanel panel:
                return "UIPanel alpha " + panel.alpha;
            case Text text:
                return "Text \"" + text.text + "\"";
            case Slider slider:
                return "Slider " + slider.value;
            case AudioSource source:
                return "AudioSource volume " + source.volume + (source.isPlaying ? " playing" : "");
            case HealthText healthText:
                return "HealthText " + healthText.healthGui;
            // Earlier cases win, so a disabled Text or Slider still shows its value; only the
            // remaining disabled behaviours are marked off.
            case Behaviour behaviour when !behaviour.enabled:
                return component.GetType().Name + " (off)";
            default:
                return component.GetType().Name;
        }
    }

    /// <summary>
    /// Makes a hidden panel (alpha 0) carrying the alpha and scale tweens that the scripts play to
    /// show or hide it.
    /// </summary>
    static UIPanel Panel(string name)
    {
        var panel = new GameObject(name, typeof(UIPanel), typeof(TweenAlpha), typeof(TweenScale)).GetComponent<UIPanel>();
        panel.alpha = 0;
        return panel;
    }

    /// <summary>
    /// Reflection gives each public UIPanel field of MenuManager a panel named after the field, and
    /// each GameObject field an empty object of that name. Fields of other types are left unset.
    /// </summary>
    static void BuildMenu()
    {
        var menu = new GameObject("MenuManager", typeof(MenuManager), typeof(AudioSource)).GetComponent<MenuManager>();
        foreach (var field in typeof(MenuManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(UIPanel))
            {
                field.SetValue(menu, Panel(field.Name));
            }
            else if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(menu, new GameObject(field.Name));
            }
        }
        // No MenuManager field holds LevelsOne, so it is created here by name; the tests look it
        // up by that name.
        new GameObject("LevelsOne");
    }

    static void BuildLevel()
    {
        var manager = new GameObject("GameManager", typeof(GameManager), typeof(AudioSource)).GetComponent<GameManager>();
        var gui = new GameObject("GamePlayGui", typeof(GamePlayGui)).GetComponent<GamePlayGui>();
        manager.HealthBar = new GameObject("HealthBar", typeof(Slider)).GetComponent<Slider>();
        manager.EnemyLeft = new GameObject("EnemyLeft", typeof(Text)).GetComponent<Text>();
        manager.CoinsText = new GameObject("CoinsText", typeof(Text)).GetComponent<Text>();
        manager.CFPP = new GameObject("CFPP", typeof(TouchController));
        manager.MapCamera = new GameObject("MapCamera");
        manager.UGUICanvas = new GameObject("UGUICanvas");
        manager.player = new GameObject("FPS Player", typeof(InputControl), typeof(AudioListener));
        // Start points sit at x = 10·i, so StartPointLevel3 is at (30, 0, 0).
        for (int i = 1; i <= 4; i++)
        {
            new GameObject("StartPointLevel" + i).transform.position = new Vector3(10 * i, 0, 0);
        }
        // Spawn points sit at (5·i, 0, 20), so Spawnpoint3 is at (15, 0, 20). The tests expect one
        // red gizmo sphere per point.
        for (int i = 1; i <= 10; i++)
        {
            new GameObject("Spawnpoint" + i, typeof(DrawGizmos)).transform.position = new Vector3(5 * i, 0, 20);
        }
        // The "(Clone)" name matches the lookups, and health starts at 100.
        new GameObject("HealthText(Clone)", typeof(HealthText)).GetComponent<HealthText>().healthGui = 100;
        // The same panel object goes into both the GameManager field and the GamePlayGui field.
        manager.PausePanel = gui.Pause = Panel("Pause");
        manager.LevelCompletPanel = gui.LevelComplet = Panel("LevelComplet");
        manager.GameOverPanel = gui.Gameover = Panel("GameOver");
        // Each button's tween starts 300 below the origin and ends at the default (0, 0, 0). Until
        // played, each Update samples factor 0, which keeps the button at from.
        foreach (var name in new[] { "Resume", "Restart", "Menu", "Next", "PlayAgain", "Menu1", "TryAgain", "OtherGames", "Menu2" })
        {
            new GameObject(name, typeof(TweenPosition)).GetComponent<TweenPosition>().from = new Vector3(0, -300, 0);
        }
    }

    static void BuildInventory()
    {
        new GameObject("Gun", typeof(GunRotate));
    }
}
