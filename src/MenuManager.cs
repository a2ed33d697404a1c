/*
 * Drives a main menu with six panels, where the integer PanelNo picks the one on screen. Button
 * handlers mostly just change PanelNo, logging a screen name to analytics when that singleton
 * exists. Update reads PanelNo on every frame. It plays the chosen panel's alpha and scale tweens
 * forward and every other panel's tweens in reverse. For the scene and level panels it also
 * refreshes the locked or unlocked markers from PlayerPrefs. Level buttons store the chosen level
 * number in a static field, show an interstitial and the loading sprite, and start loading the
 * level scene asynchronously.
 */
using UnityEngine;

using UnityEngine.UI;

public class MenuManager : MonoBehaviour {

    /// <summary>
    /// Panel shown for PanelNo 0. The others map as ScenesPanel 1, MusicPanel 2, SceneOnePanel 3,
    /// SceneTwoPanel 4 and EscapePanel 5. Every panel must carry both a TweenAlpha and a TweenScale
    /// component, because Update fetches both from all six panels on every frame.
    /// </summary>
    public UIPanel MenuPanel;
    public UIPanel MusicPanel;
    public UIPanel ScenesPanel;
    public UIPanel SceneOnePanel;
    public UIPanel SceneTwoPanel;
    public UIPanel EscapePanel;

    /// <summary>
    /// These two objects are switched as a pair so that only one is active. Scene2Unlocked shows
    /// when the Scene2 pref is exactly 1, and Scene2Locked shows otherwise.
    /// </summary>
    public GameObject Scene2Locked;
    public GameObject Scene2Unlocked;

    /// <summary>
    /// Locked and unlocked pairs for scene one's levels 2 to 10, driven by the keys S1L2 to S1L10.
    /// Level 1 has no pair, so nothing here ever shows it as locked.
    /// </summary>
    public GameObject Level2Locked;
    public GameObject Level2Unlocked;
    public GameObject Level3Locked;
    public GameObject Level3Unlocked;
    public GameObject Level4Locked;
    public GameObject Level4Unlocked;
    public GameObject Level5Locked;
    public GameObject Level5Unlocked;
    public GameObject Level6Locked;
    public GameObject Level6Unlocked;
    public GameObject Level7Locked;
    public GameObject Level7Unlocked;
    public GameObject Level8Locked;
    public GameObject Level8Unlocked;
    public GameObject Level9Locked;
    public GameObject Level9Unlocked;
    public GameObject Level10Locked;
    public GameObject Level10Unlocked;

    /// <summary>
    /// Same scheme for scene two's levels 2 to 6, driven by the keys S2L2 to S2L6. Again, level 1
    /// has no pair.
    /// </summary>
    public GameObject S2Level2Locked;
    public GameObject S2Level2Unlocked;
    public GameObject S2Level3Locked;
    public GameObject S2Level3Unlocked;
    public GameObject S2Level4Locked;
    public GameObject S2Level4Unlocked;
    public GameObject S2Level5Locked;
    public GameObject S2Level5Unlocked;
    public GameObject S2Level6Locked;
    public GameObject S2Level6Unlocked;

    /// <summary>
    /// Selects the visible panel: 0 main menu, 1 scene selection, 2 music settings, 3 scene one
    /// levels, 4 scene two levels, 5 escape prompt. A value outside 0 to 5 matches no case in
    /// Update, so no tweens are played for it.
    /// </summary>
    public int PanelNo;
    /// <summary>
    /// Static, so the chosen level number outlives this component after LoadLevelAsync replaces the
    /// scene. LoadS1L1 to LoadS1L10 set it to a value from 1 to 10.
    /// </summary>
    public static int SceneOneLevelNo;
    /// <summary>
    /// Static for the same reason. LoadS2L1 to LoadS2L6 set it to a value from 1 to 6.
    /// </summary>
    public static int SceneTwoLevelNo;
    /// <summary>
    /// Hidden in Start, then shown again by every level loader while the next scene loads.
    /// </summary>
    public GameObject LoadingSprite;

    // Use this for initialization
    void Start ()
    {
        // Loads an interstitial at startup. Back, No and every level loader later call
        // ShowInterstitialAd.
        AdmobAd.Instance().LoadInterstitialAd(true);

        // The check skips the analytics call when no GoogleAnalytics instance exists, so the menu
        // runs without one.
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Main Menu");
        }

        LoadingSprite.gameObject.SetActive(false);

        // Requires an AudioSource on this same GameObject; otherwise GetComponent returns null and
        // Play throws.
        GetComponent<AudioSource>().Play();

        PlayerPrefs.GetInt("TotalCoins");

        // Coming back with GameManager.isCompleted set opens scene selection (panel 1) directly.
        // Otherwise the menu starts on the main panel (0).
        if(GameManager.isCompleted)
        {
            PanelNo = 1;
        }

        else
        {
            PanelNo = 0;
        }
	}

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held. For that whole time PanelNo is forced to
        // 5, so any button that changes it is overridden on the next frame until the key is
        // released.
        if (Input.GetKey(KeyCode.Escape))
        {
            PanelNo = 5;
        }

        // Runs every frame and issues the same tween calls again: the selected panel plays forward
        // and the other five play in reverse. A new value written by any handler therefore takes
        // effect on the next frame, with no extra state to track.
        switch (PanelNo)
        {
            case 0:

                MenuPanel.GetComponent<TweenAlpha>().PlayForward();
                MusicPanel.GetComponent<TweenAlpha>().PlayReverse();
                ScenesPanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneOnePanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanel.GetComponent<TweenAlpha>().PlayReverse();

                MenuPanel.GetComponent<TweenScale>().PlayForward();
                MusicPanel.GetComponent<TweenScale>().PlayReverse();
                ScenesPanel.GetComponent<TweenScale>().PlayReverse();
                SceneOnePanel.GetComponent<TweenScale>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenScale>().PlayReverse();
                EscapePanel.GetComponent<TweenScale>().PlayReverse();

                break;

            case 1:

                MenuPanel.GetComponent<TweenAlpha>().PlayReverse();
                MusicPanel.GetComponent<TweenAlpha>().PlayReverse();
                ScenesPanel.GetComponent<TweenAlpha>().PlayForward();
                SceneOnePanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanel.GetComponent<TweenAlpha>().PlayReverse();

                MenuPanel.GetComponent<TweenScale>().PlayReverse();
                MusicPanel.GetComponent<TweenScale>().PlayReverse();
                ScenesPanel.GetComponent<TweenScale>().PlayForward();
                SceneOnePanel.GetComponent<TweenScale>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenScale>().PlayReverse();
                EscapePanel.GetComponent<TweenScale>().PlayReverse();

                // GetInt returns 0 for a missing key, so scene two shows as locked until the
                // Scene2 pref is set to exactly 1. Any other value, such as 2, also shows the
                // locked marker.
                if (PlayerPrefs.GetInt("Scene2") == 1)
                {
                    Scene2Locked.gameObject.SetActive(false);
                    Scene2Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Scene2Locked.gameObject.SetActive(true);
                    Scene2Unlocked.gameObject.SetActive(false);
                }

                break;

            case 2:

                MenuPanel.GetComponent<TweenAlpha>().PlayReverse();
                MusicPanel.GetComponent<TweenAlpha>().PlayForward();
                ScenesPanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneOnePanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanel.GetComponent<TweenAlpha>().PlayReverse();

                MenuPanel.GetComponent<TweenScale>().PlayReverse();
                MusicPanel.GetComponent<TweenScale>().PlayForward();
                ScenesPanel.GetComponent<TweenScale>().PlayReverse();
                SceneOnePanel.GetComponent<TweenScale>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenScale>().PlayReverse();
                EscapePanel.GetComponent<TweenScale>().PlayReverse();

                break;

            case 3:

                MenuPanel.GetComponent<TweenAlpha>().PlayReverse();
                MusicPanel.GetComponent<TweenAlpha>().PlayReverse();
                ScenesPanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneOnePanel.GetComponent<TweenAlpha>().PlayForward();
                SceneTwoPanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanel.GetComponent<TweenAlpha>().PlayReverse();

                MenuPanel.GetComponent<TweenScale>().PlayReverse();
                MusicPanel.GetComponent<TweenScale>().PlayReverse();
                ScenesPanel.GetComponent<TweenScale>().PlayReverse();
                SceneOnePanel.GetComponent<TweenScale>().PlayForward();
                SceneTwoPanel.GetComponent<TweenScale>().PlayReverse();
                EscapePanel.GetComponent<TweenScale>().PlayReverse();

                // Each level pair is checked again on every frame this panel is selected, so a
                // pref changed while the panel is open shows on the next frame. Example: with S1L2
                // = 1 and no S1L3 key, level 2 shows unlocked and level 3 shows locked.
                if (PlayerPrefs.GetInt("S1L2") == 1)
                {
                    Level2Locked.gameObject.SetActive(false);
                    Level2Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Level2Locked.gameObject.SetActive(true);
                    Level2Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S1L3") == 1)
                {
                    Level3Locked.gameObject.SetActive(false);
                    Level3Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Level3Locked.gameObject.SetActive(true);
                    Level3Unlocked.gameObject.SetActive(false);
                }

	            if (PlayerPrefs.GetInt("S1L4") == 1)
	            {
	                Level4Locked.gameObject.SetActive(false);
	                Level4Unlocked.gameObject.SetActive(true);
	            }
            
	            else
	            {
	                Level4Locked.gameObject.SetActive(true);
	                Level4Unlocked.gameObject.SetActive(false);
	            }

                if (PlayerPrefs.GetInt("S1L5") == 1)
                {
                    Level5Locked.gameObject.SetActive(false);
                    Level5Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Level5Locked.gameObject.SetActive(true);
                    Level5Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S1L6") == 1)
                {
                    Level6Locked.gameObject.SetActive(false);
                    Level6Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Level6Locked.gameObject.SetActive(true);
                    Level6Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S1L7") == 1)
                {
                    Level7Locked.gameObject.SetActive(false);
                    Level7Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Level7Locked.gameObject.SetActive(true);
                    Level7Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S1L8") == 1)
                {
                    Level8Locked.gameObject.SetActive(false);
                    Level8Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Level8Locked.gameObject.SetActive(true);
                    Level8Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S1L9") == 1)
                {
                    Level9Locked.gameObject.SetActive(false);
                    Level9Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Level9Locked.gameObject.SetActive(true);
                    Level9Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S1L10") == 1)
                {
                    Level10Locked.gameObject.SetActive(false);
                    Level10Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    Level10Locked.gameObject.SetActive(true);
                    Level10Unlocked.gameObject.SetActive(false);
                }

	            break;

            case 4:

                MenuPanel.GetComponent<TweenAlpha>().PlayReverse();
                MusicPanel.GetComponent<TweenAlpha>().PlayReverse();
                ScenesPanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneOnePanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenAlpha>().PlayForward();
                EscapePanel.GetComponent<TweenAlpha>().PlayReverse();

                MenuPanel.GetComponent<TweenScale>().PlayReverse();
                MusicPanel.GetComponent<TweenScale>().PlayReverse();
                ScenesPanel.GetComponent<TweenScale>().PlayReverse();
                SceneOnePanel.GetComponent<TweenScale>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenScale>().PlayForward();
                EscapePanel.GetComponent<TweenScale>().PlayReverse();

                // Scene two's level markers follow the same rule, using the S2L keys instead of
                // the S1L keys.
                if (PlayerPrefs.GetInt("S2L2") == 1)
                {
                    S2Level2Locked.gameObject.SetActive(false);
                    S2Level2Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    S2Level2Locked.gameObject.SetActive(true);
                    S2Level2Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S2L3") == 1)
                {
                    S2Level3Locked.gameObject.SetActive(false);
                    S2Level3Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    S2Level3Locked.gameObject.SetActive(true);
                    S2Level3Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S2L4") == 1)
                {
                    S2Level4Locked.gameObject.SetActive(false);
                    S2Level4Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    S2Level4Locked.gameObject.SetActive(true);
                    S2Level4Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S2L5") == 1)
                {
                    S2Level5Locked.gameObject.SetActive(false);
                    S2Level5Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    S2Level5Locked.gameObject.SetActive(true);
                    S2Level5Unlocked.gameObject.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S2L6") == 1)
                {
                    S2Level6Locked.gameObject.SetActive(false);
                    S2Level6Unlocked.gameObject.SetActive(true);
                }

                else
                {
                    S2Level6Locked.gameObject.SetActive(true);
                    S2Level6Unlocked.gameObject.SetActive(false);
                }

                break;

            // Escape prompt. Yes quits the application and No returns to panel 0.
            case 5:

                MenuPanel.GetComponent<TweenAlpha>().PlayReverse();
                MusicPanel.GetComponent<TweenAlpha>().PlayReverse();
                ScenesPanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneOnePanel.GetComponent<TweenAlpha>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanel.GetComponent<TweenAlpha>().PlayForward();

                MenuPanel.GetComponent<TweenScale>().PlayReverse();
                MusicPanel.GetComponent<TweenScale>().PlayReverse();
                ScenesPanel.GetComponent<TweenScale>().PlayReverse();
                SceneOnePanel.GetComponent<TweenScale>().PlayReverse();
                SceneTwoPanel.GetComponent<TweenScale>().PlayReverse();
                EscapePanel.GetComponent<TweenScale>().PlayForward();

                break;
        }
	}

    /// <summary>
    /// Menu button that logs the scene-selection screen and switches to panel 1. Update then
    /// refreshes the Scene2 markers.
    /// </summary>
    public void Play()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Scene Selection");
        }

        PanelNo = 1;
    }

    /// <summary>
    /// Switches to the settings panel (2), where SoundOn and SoundOff are used.
    /// </summary>
    public void Music()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Setting Panel");
        }

        PanelNo = 2;
    }

    /// <summary>
    /// Stores the sound setting under SoundOn as the string True, not as a bool or an int. SoundOff
    /// stores the string False under the same key.
    /// </summary>
    public void SoundOn()
    {
        PlayerPrefs.SetString("SoundOn", "True");
    }

    public void SoundOff()
    {
        PlayerPrefs.SetString("SoundOn", "False");
    }

    /// <summary>
    /// Opens an external store listing through Application.OpenURL. The menu state does not change.
    /// </summary>
    public void Store()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }

    /// <summary>
    /// Opens the game's own store listing so the player can rate it.
    /// </summary>
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ninja.assassin.revenge.assault");
    }

    /// <summary>
    /// Shows an interstitial, then goes back up one level. From either level panel (3 or 4) it
    /// returns to scene selection. From any other panel, including scene selection and settings, it
    /// returns to the main menu.
    /// </summary>
    public void Back()
    {
        AdmobAd.Instance().ShowInterstitialAd();

        if (PanelNo == 3 || PanelNo == 4)
        {
            PanelNo = 1;
        }

        else
        {
            PanelNo = 0;
        }
    }

    /// <summary>
    /// Opens the scene one level grid (panel 3). Update then shows its ten lock states.
    /// </summary>
    public void SceneOne()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Scene One");
        }

        PanelNo = 3;
    }

    /// <summary>
    /// Opens the scene two level grid (panel 4), the panel whose S2 lock markers Update refreshes.
    /// </summary>
    public void SceneTwo()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Scene Two");
        }

        PanelNo = 4;
    }

    /// <summary>
    /// Closes the application. Application.Quit has no effect when running in the editor.
    /// </summary>
    public void Yes()
    {
        Application.Quit();
    }

    /// <summary>
    /// Declines quitting: shows an interstitial and returns to the main menu. If Escape is still
    /// held, the next Update sets panel 5 again.
    /// </summary>
    public void No()
    {
        AdmobAd.Instance().ShowInterstitialAd();

        PanelNo = 0;
    }

    /// <summary>
    /// Loads the Inventory scene asynchronously. Unlike the level loaders, it shows neither the
    /// loading sprite nor an ad.
    /// </summary>
    public void Inventory()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Go to Inventory");
        }

        Application.LoadLevelAsync("Inventory");
    }

	/// <summary>
	/// Opens a social media page in the browser.
	/// </summary>
	public void FbLink()
	{
		Application.OpenURL ("https://web.facebook.com/Example-Studio-Page");
	}

    public void TwitterLink()
    {
        Application.OpenURL("https://web.facebook.com/Example-Studio-Page");
    }

    #region Scene One

    /// <summary>
    /// Every scene one loader follows the same pattern. It logs the level, shows an interstitial
    /// and swaps the level grid for the loading sprite. It then stores the level number in
    /// SceneOneLevelNo and starts loading scene1, which all ten levels share. The stored number is
    /// the only thing that tells the ten loaders apart.
    /// </summary>
    public void LoadS1L1()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level one");
        }

        AdmobAd.Instance().ShowInterstitialAd();
        LoadingSprite.gameObject.SetActive(true);
        // GameObject.Find returns only active objects, so this step depends on an active
        // GameObject named LevelsOne. Hiding it leaves the loading sprite as the visible feedback.
        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        SceneOneLevelNo = 1;
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L2()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Two");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        // Example: the level 2 button stores 2 here, and scene1 starts loading with that value
        // already in place.
        SceneOneLevelNo = 2;
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L3()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level three");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        SceneOneLevelNo = 3;
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L4()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Four");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        SceneOneLevelNo = 4;
        // Level 4 follows the same steps, storing 4 before the shared scene1 load.
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L5()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Five");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        SceneOneLevelNo = 5;
        // Level 5 stores 5 and then loads scene1.
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L6()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Six");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        SceneOneLevelNo = 6;
        // Level 6 stores 6 before scene1 starts loading.
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L7()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Seven");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        SceneOneLevelNo = 7;
        // Level 7 stores 7 and then loads scene1.
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L8()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Eight");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        SceneOneLevelNo = 8;
        // Level 8 stores 8 before the shared load.
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L9()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Nine");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        SceneOneLevelNo = 9;
        // Level 9 stores 9 and then starts loading scene1.
        Application.LoadLevelAsync("scene1");
    }

    public void LoadS1L10()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Ten");
        }
        
        AdmobAd.Instance().ShowInterstitialAd();

        GameObject.Find("LevelsOne").gameObject.SetActive(false);
        LoadingSprite.gameObject.SetActive(true);
        SceneOneLevelNo = 10;
        // Highest scene one level. It matches the S1L10 key, the last lock pair checked for panel
        // 3.
        Application.LoadLevelAsync("scene1");
    }

    #endregion

    #region Scene Two

    /// <summary>
    /// Scene two loaders mirror the scene one ones, but they load scene2 and set SceneTwoLevelNo
    /// from 1 to 6. They also do not look up or hide a level grid object before showing the loading
    /// sprite.
    /// </summary>
    public void LoadS2L1()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level One Scene Two");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        LoadingSprite.gameObject.SetActive(true);
        SceneTwoLevelNo = 1;
        Application.LoadLevelAsync("scene2");
    }

    public void LoadS2L2()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Two Scene Two");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        LoadingSprite.gameObject.SetActive(true);
        SceneTwoLevelNo = 2;
        // Example: the level 2 button of scene two stores 2 in SceneTwoLevelNo before scene2
        // starts loading.
        Application.LoadLevelAsync("scene2");
    }

    public void LoadS2L3()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Three Scene Two");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        LoadingSprite.gameObject.SetActive(true);
        SceneTwoLevelNo = 3;
        Application.LoadLevelAsync("scene2");
    }

    public void LoadS2L4()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Four Scene Two");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        LoadingSprite.gameObject.SetActive(true);
        SceneTwoLevelNo = 4;
        Application.LoadLevelAsync("scene2");
    }

    public void LoadS2L5()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Five Scene Two");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        LoadingSprite.gameObject.SetActive(true);
        SceneTwoLevelNo = 5;
        // Level 5 of scene two stores 5 and then loads scene2.
        Application.LoadLevelAsync("scene2");
    }

    public void LoadS2L6()
    {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Level Six Scene Two");
        }

        AdmobAd.Instance().ShowInterstitialAd();

        LoadingSprite.gameObject.SetActive(true);
        SceneTwoLevelNo = 6;
        // Last scene two level. Scene two has six levels against ten for scene one, which matches
        // the lock pairs S2Level2 to S2Level6.
        Application.LoadLevelAsync("scene2");
    }

    #endregion
}
