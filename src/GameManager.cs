/*
 * Runs one gameplay level. Start applies the sound setting, loads the coin total, picks the enemy
 * count and player start point from the scene name and the menu's level number, and spawns that
 * many enemies. Update copies health, enemies left and coins into the HUD each frame and turns
 * health and the enemy count into a panel state stored in PanelNo. A switch on PanelNo applies
 * that state every frame, so the button handlers only need to set PanelNo or load a scene. Level
 * completion runs once and shows its panel after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Filled in Start with the objects named Spawnpoint1 to Spawnpoint10, in that order; enemy i
    /// spawns at entry i.
    /// </summary>
    public GameObject[] Spawnpoints;
    public GameObject Enemy;
    /// <summary>
    /// Enemies still to defeat in this level. It is set in Start and shown in EnemyLeft, and
    /// reaching zero starts completion.
    /// </summary>
    public int TotalEnemy = 0;
    public Slider HealthBar;
    /// <summary>
    /// Copied each frame from the HealthText clone; a value of 5 or less selects the game-over
    /// state.
    /// </summary>
    public float health = 0f;
    public GameObject[] Flesh;
    public int NoOfEnemy = 0;
    public Text EnemyLeft;
    public Text CoinsText;
    /// <summary>
    /// Static, so the total outlives this object. It is loaded from TotalCoins in Start and written
    /// back every frame and on quit.
    /// </summary>
    public static int Coins;
    public GameObject CFPP;
    public GameObject MapCamera;
    public GameObject UGUICanvas;
    public GameObject player;
    /// <summary>
    /// Cleared in Start and set by Next just before the menu loads, so code outside this level can
    /// tell the last level was finished.
    /// </summary>
    public static bool isCompleted;
    /// <summary>
    /// Starts true in Start and is cleared only when the game-over state is applied.
    /// </summary>
    public bool Adtogle = false;
    public GameObject FPSMyPlayer;
    
    public UIPanel PausePanel;
    public UIPanel LevelCompletPanel;
    public UIPanel GameOverPanel;
    /// <summary>
    /// Panel state read by Update's switch: 0 is play, 1 pause, 2 level complete and 3 game over.
    /// </summary>
    public int PanelNo;
    /// <summary>
    /// Keeps the completion block in Update from running more than once, since its condition stays
    /// true on every frame after the last enemy is gone.
    /// </summary>
    bool completing;

    void Start ()
    {
		// Preloads the interstitial ad that Menu, OnResume, Restart and Next later show.
		AdmobAd.Instance().LoadInterstitialAd(true);
        if(GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("GamePlay");

		
        Adtogle = true;
        isCompleted = false;
        FPSMyPlayer =  GameObject.Find("FPS Player");
        // SoundOn holds the text True or False. Any other value, including a missing key, leaves
        // the listeners and this object's volume as they are.
        if(PlayerPrefs.GetString("SoundOn") == "True")
        {
            AudioListener [] listeners = (Object.FindObjectsOfType(typeof(AudioListener)) as AudioListener[]);
            foreach (AudioListener audioListener in listeners) 
            {
                audioListener.enabled = true;
            }
        }
        else if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            AudioListener[] listeners = (Object.FindObjectsOfType(typeof(AudioListener)) as AudioListener[]);
            foreach (AudioListener audioListener in listeners)
            {
                audioListener.enabled = false;
            }
            // This also needs an AudioSource on the same GameObject.
            this.GetComponent<AudioSource>().volume = 0;
        }
        // Coins are loaded only when the coin label is assigned; otherwise the static total keeps
        // the value it already had.
        if(CoinsText)
        {
            Coins = PlayerPrefs.GetInt("TotalCoins");
        }
        else
        {
            Debug.Log("drage text");
        }
        
        PanelNo = 0;
        // In scene1 the enemy count equals the level number, and most levels move the player to a
        // named start point. For example, level 3 uses StartPointLevel3 and spawns 3 enemies,
        // while level 2 leaves the player where the scene placed it.
        if(Application.loadedLevelName == "scene1")
        {
            if(MenuManager.SceneOneLevelNo == 1)
            {
                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel2").transform.position;
                TotalEnemy = 1;
            }
            else  if(MenuManager.SceneOneLevelNo == 2)
            {
                TotalEnemy = 2;
            }
            else  if(MenuManager.SceneOneLevelNo == 3)
            {
                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel3").transform.position;
                TotalEnemy = 3;
            }
            else  if(MenuManager.SceneOneLevelNo == 4)
            {
                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel4").transform.position;
                TotalEnemy = 4;
            }
            else  if(MenuManager.SceneOneLevelNo == 5)
            {
                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel1").transform.position;
                TotalEnemy = 5;
            }
            else  if(MenuManager.SceneOneLevelNo == 6)
            {
                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel2").transform.position;

                TotalEnemy = 6;
            }
            else  if(MenuManager.SceneOneLevelNo == 7)
            {
                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel2").transform.position;

                TotalEnemy = 7;
            }
            else  if(MenuManager.SceneOneLevelNo == 8)
            {
                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel2").transform.position;

                TotalEnemy = 8;
            }
            else  if(MenuManager.SceneOneLevelNo == 9)
            {
                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel2").transform.position;

                TotalEnemy = 9;
            }
            else  if(MenuManager.SceneOneLevelNo == 10)
            {

                FPSMyPlayer.transform.position = GameObject.Find("StartPointLevel2").transform.position;

                TotalEnemy = 10;
            }
        }
        // Scene2 levels never move the player and map level numbers to enemy counts 1, 2, 4, 5, 6
        // and 10. Any other level number leaves TotalEnemy at its inspector value.
        if(Application.loadedLevelName == "scene2")
        {
            if(MenuManager.SceneTwoLevelNo ==1)
            {
                TotalEnemy = 1;
            }
            else if(MenuManager.SceneTwoLevelNo==2){
                TotalEnemy = 2;
            }
            else if(MenuManager.SceneTwoLevelNo==3)
            {
                TotalEnemy = 4;
            }
            else if(MenuManager.SceneTwoLevelNo==4)
            {
                TotalEnemy = 5;
            }
            else if(MenuManager.SceneTwoLevelNo==5)
            {
                TotalEnemy = 6;
            }
            else if(MenuManager.SceneTwoLevelNo==6)
            {
                TotalEnemy = 10;
            }
           
        }
        // Ten slots are found by name, and spawning reads the first TotalEnemy of them. TotalEnemy
        // must therefore not exceed 10, and every slot it uses must exist in the scene. For scene2
        // level 3, the four enemies go to Spawnpoint1 through Spawnpoint4.
        Spawnpoints = new GameObject [10];
        for (int i = 0; i < 10; i++)
        {
            Spawnpoints[i] = GameObject.Find("Spawnpoint"+(i+1));
        }
        // The enemy prefab is loaded by name from a Resources folder, replacing whatever was
        // assigned in the inspector.
        Enemy = (GameObject)Resources.Load("SoldierBadNPC",typeof(GameObject));
        for (int i = 0; i < TotalEnemy; i++)
        {
            Instantiate(Enemy, Spawnpoints[i].transform.position, Spawnpoints[i].transform.rotation);
        }
        // Player input starts enabled; case 1 of Update's switch disables it and case 0 enables it
        // again.
        player.gameObject.GetComponent<InputControl>().enabled = true;
        
    }
	
	void Update ()
    {
        // Health is looked up by object name every frame, so the HealthText clone must exist by
        // the first Update.
        health = GameObject.Find("HealthText(Clone)").GetComponent<HealthText>().healthGui;
        HealthBar.value = health;
        EnemyLeft.text = TotalEnemy.ToString();
        CoinsText.text = Coins.ToString();
        
        // Saving on every frame keeps the stored total current even if OnApplicationQuit never
        // runs.
        PlayerPrefs.SetInt("TotalCoins", Coins);
        PlayerPrefs.Save();

        // This only selects the state; the switch below applies it on the same frame.
        if (health <= 5)
        {
            PanelNo = 3;
        }
        // The completing flag blocks any second entry, and the coroutine sets PanelNo to 2 after
        // its delay. The unlock keys below are written at once, before the panel appears.
        if (health >= 5 && TotalEnemy == 0 && !completing)
        {
            completing = true;
            StartCoroutine("Complete");
            // Finishing level N sets the key for level N plus one to 1; for example, scene1 level
            // 4 sets S1L5. Scene1 level 10 sets Scene2 instead, and scene2 level 6 writes no key.
            if(Application.loadedLevelName == "scene1")
            {
                if(MenuManager.SceneOneLevelNo == 1)
                {
                    PlayerPrefs.SetInt("S1L2" ,1);
                }
                else if(MenuManager.SceneOneLevelNo == 2)
                {
                    PlayerPrefs.SetInt("S1L3", 1);
                }
                else if(MenuManager.SceneOneLevelNo == 3)
                {
                    PlayerPrefs.SetInt("S1L4", 1);
                }
                else if(MenuManager.SceneOneLevelNo == 4)
                {
                    PlayerPrefs.SetInt("S1L5", 1);
                }
                else if(MenuManager.SceneOneLevelNo == 5)
                {
                    PlayerPrefs.SetInt("S1L6", 1);
                }
                else if(MenuManager.SceneOneLevelNo == 6)
                {
                    PlayerPrefs.SetInt("S1L7", 1);
                }
                else if(MenuManager.SceneOneLevelNo == 7)
                {
                    PlayerPrefs.SetInt("S1L8", 1);
                }
                else if(MenuManager.SceneOneLevelNo == 8)
                {
                    PlayerPrefs.SetInt("S1L9", 1);
                }
                else if(MenuManager.SceneOneLevelNo == 9)
                {
                    PlayerPrefs.SetInt("S1L10", 1); 
                }
                else if(MenuManager.SceneOneLevelNo == 10)
                {
                    PlayerPrefs.SetInt("Scene2", 1);
                }
            }
            else if(Application.loadedLevelName=="scene2")
            {
                if(MenuManager.SceneTwoLevelNo==1)
                {
                    PlayerPrefs.SetInt("S2L2", 1);
                }
                else if(MenuManager.SceneTwoLevelNo==2)
                {
                    PlayerPrefs.SetInt("S2L3", 1);
                }
                else if(MenuManager.SceneTwoLevelNo == 3)
                {
                    PlayerPrefs.SetInt("S2L4", 1);
                }
                else if(MenuManager.SceneTwoLevelNo ==4)
                {
                    PlayerPrefs.SetInt("S2L5", 1);
                }
                else if(MenuManager.SceneTwoLevelNo==5)
                {
                    PlayerPrefs.SetInt("S2L6", 1);
                }
            }
           
        }
        // Applied on every frame, so each state keeps replaying its tweens and reapplying its
        // toggles. The selected panel plays its tweens forward while the other two play in
        // reverse.
        switch (PanelNo)
        {
            // Normal play turns the controller, HUD canvas, map camera and input back on but
            // leaves Time.timeScale alone, so OnResume has to restore it.
            case 0:
                PausePanel.GetComponent<TweenAlpha>().PlayReverse();
                LevelCompletPanel.GetComponent<TweenAlpha >().PlayReverse();
                GameOverPanel.GetComponent<TweenAlpha>().PlayReverse();
                PausePanel.GetComponent<TweenScale>().PlayReverse();
                LevelCompletPanel.GetComponent<TweenScale>().PlayReverse();
                GameOverPanel.GetComponent<TweenScale>().PlayReverse();
                CFPP.gameObject.SetActive(true);
                UGUICanvas.gameObject.SetActive(true);
                MapCamera.gameObject.SetActive(true);
                player.gameObject.GetComponent<InputControl>().enabled = true;
                break;
            // Pause stops scaled time and disables the player's input and the TouchController.
            // Case 0 does not turn the TouchController back on; OnResume does.
            case 1:
                Time.timeScale = 0;
                PausePanel.GetComponent<TweenAlpha>().PlayForward();
                LevelCompletPanel.GetComponent<TweenAlpha>().PlayReverse();
                GameOverPanel.GetComponent<TweenAlpha>().PlayReverse();
                PausePanel.GetComponent<TweenScale>().PlayForward();
                LevelCompletPanel.GetComponent<TweenScale>().PlayReverse();
                GameOverPanel.GetComponent<TweenScale>().PlayReverse();


                player.gameObject.GetComponent<InputControl>().enabled = false;
                CFPP.gameObject.GetComponent<TouchController>().enabled = false;
                MapCamera.gameObject.SetActive(false);
                UGUICanvas.gameObject.SetActive(false);
                break;
            // Level complete hides the controller, map camera and HUD canvas but leaves player
            // input enabled.
            case 2:
                Time.timeScale = 0;
                PausePanel.GetComponent<TweenAlpha>().PlayReverse();
                LevelCompletPanel.GetComponent<TweenAlpha>().PlayForward();
                GameOverPanel.GetComponent<TweenAlpha>().PlayReverse();
                PausePanel.GetComponent<TweenScale>().PlayReverse();
                LevelCompletPanel.GetComponent<TweenScale>().PlayForward();
                GameOverPanel.GetComponent<TweenScale>().PlayReverse();
                CFPP.gameObject.SetActive(false);
                MapCamera.gameObject.SetActive(false);
                UGUICanvas.gameObject.SetActive(false);

                break;
            // Game over also clears Adtogle and, like level complete, stops scaled time.
            case 3:
                if (Adtogle == true)
                {
                    Adtogle = false;
                }
                Time.timeScale = 0;
                PausePanel.GetComponent<TweenAlpha>().PlayReverse();
                LevelCompletPanel.GetComponent<TweenAlpha >().PlayReverse();
                GameOverPanel.GetComponent<TweenAlpha>().PlayForward();
                PausePanel.GetComponent<TweenScale>().PlayReverse();
                LevelCompletPanel.GetComponent<TweenScale>().PlayReverse();
                GameOverPanel.GetComponent<TweenScale>().PlayForward();
                CFPP.gameObject.SetActive(false);
                MapCamera.gameObject.SetActive(false);
                UGUICanvas.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Time scale carries across scene loads, so it is reset here; otherwise it would stay at 0
    /// from a panel state.
    /// </summary>
    public void Inventory()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Inventory");
    }

    public void Menu()
    {
	AdmobAd.Instance().ShowInterstitialAd();
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// This only sets the state; Update applies the pause on its next frame.
    /// </summary>
    public void OnPause()
    {
        if(GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Paused");
        Debug.Log("pause clicked");
        PanelNo = 1;
    }

    /// <summary>
    /// Restores the two things the pause state turns off that case 0 does not: the TouchController
    /// and the time scale. Setting PanelNo to 0 then lets Update return to play.
    /// </summary>
    public void OnResume()
    {
	AdmobAd.Instance().ShowInterstitialAd();
        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Resumed");
        CFPP.gameObject.GetComponent<TouchController>().enabled = true;
        Time.timeScale = 1;
        if(PanelNo !=0)
        {
            PanelNo = 0;
        }
    }
    public void Restart()
    {
	AdmobAd.Instance().ShowInterstitialAd();
        Time.timeScale = 1;
        // Reloads the current scene by index, so Start runs again with the same menu level
        // numbers.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void Next()
    {
	AdmobAd.Instance().ShowInterstitialAd();
        // The static flag is set before the load, so it can still be read after this object is
        // destroyed.
        isCompleted = true;
        Time.timeScale = 1;
        Application.LoadLevel("Menu");

    }
    public void RateUS()
    {
        Time.timeScale = 1;
        Application.OpenURL("https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER");
    }

    /// <summary>
    /// Restores the time scale and saves the coin total one last time when the app quits.
    /// </summary>
    void OnApplicationQuit()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("TotalCoins", Coins);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Update starts this once. WaitForSeconds counts scaled time, so a pause during the 2.5-second
    /// wait delays the panel. It then sets PanelNo to 2 even if another state was chosen in the
    /// meantime.
    /// </summary>
    IEnumerator Complete()
    {
        yield return new WaitForSeconds(2.5f);
        if (GoogleAnalytics.instance) GoogleAnalytics.instance.LogScreen("Mission Completed");
        PanelNo = 2;
    }
}
