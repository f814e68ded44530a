/*
 * Sets up and runs one sniper level, chosen by LevelSelection.LevelCounter, and handles the
 * level's UI buttons. Start sets the sky, rain, gun, enemy patrol speed and target text, and moves
 * the player to the object tagged "PlayerPoz". Each frame, while the level is not cleared and
 * Mission_Objectives.isGame_update_function_start is set, Update handles scope zoom, scripted
 * camera timelines and health. It ends the level through one of two coroutines. Failed runs when
 * health reaches 2 or less or isLevelFaild is set. Clear_Level runs when no object tagged "Enemy"
 * is left. Static flags and counters carry state between this class, other scripts and scene
 * reloads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class Level_Spawner : MonoBehaviour
{
    /// <summary>
    /// Shown in Levelup_Player_text at Start and saved under "levelup" by the "Player_Levelup"
    /// button; being static, it keeps its value across scene reloads.
    /// </summary>
    public static int Levelup_Player;
    /// <summary>
    /// Unzoomed field of view; zoom subtracts the zoom slider value from it.
    /// </summary>
    float initFOV = 60.0f;
    /// <summary>
    /// Counts seconds only in levels 4 and 16, where it drives the scripted camera and actor
    /// timelines.
    /// </summary>
    public float timer;
    /// <summary>
    /// In level 4, once timer passes this value, the player is enabled and both intro cameras are
    /// turned off.
    /// </summary>
    public float setTimer;
    public GameObject Player;
    public GameObject Helicam;
    public GameObject SmootCam;
    public GameObject boss;
    public GameObject Wings;
    /// <summary>
    /// Latches after health first drops to 2 or less, so PlayerDead_Image and the Failed coroutine
    /// start only once.
    /// </summary>
    bool chekhealt;
    public Slider sl;
    public GameObject[] Enemies;
    public GameObject PlayerDead_Image;
    /// <summary>
    /// Reset to 100 in Start and copied into slider sl every frame; a value of 2 or less counts as
    /// death.
    /// </summary>
    public static int Player_Health;
    public GameObject[] level_Index;
    public GameObject PlayerObj;
    public GameObject ClearLevel;
    public GameObject Player_Levelup;
    public GameObject Level_reward_counter;
    GameObject PlayerPosistion;
    public int tamp;
    public GameObject[] enemies;
    public GameObject[] Guns;
    /// <summary>
    /// Set true before loading the next level or the main menu, and reset to false in Start.
    /// </summary>
    public static bool isNext;
    public static bool isweapon;
    public GameObject Puase;
    public GameObject pauseButton;
    public GameObject camera;
    public GameObject LevelFailed;
    /// <summary>
    /// When true, Update shows a fail message and hides the controls, and the clear reward is
    /// blocked.
    /// </summary>
    public static bool isLevelFaild;
    bool isTimeScaleCahnge;
    public Animator animLevel3;
    public Animator animLevelWomen; 
    public GameObject NewWeaponScreen;
    /// <summary>
    /// Guards Clear_Level so the clear reward is granted once per level.
    /// </summary>
    bool isCashed_Received;
    public GameObject Level9Car;
    public Animator level7FireMen;
    public Animator Level8SuicidBomber;
    public Animator level11_Boss;
    /// <summary>
    /// Set by Level4 in level 2; Update turns it into one delayed _Level4 call and clears it.
    /// </summary>
    bool isCameClosed;
    /// <summary>
    /// Guards the Failed coroutine on the isLevelFaild path.
    /// </summary>
    bool isFailed_Started;
    public Text Level_fail_text;
    public Text Levelup_Player_text;
    public Text Level_Target_Text;
    public GameObject Button_Sound;
    public GameObject Game_sounds;
    public float Rotatespeed;
    public GameObject zoom_crosshair;
    public GameObject zoomvalue;
    public GameObject Button_Unpressed;
    public GameObject[] Analytics_level_complete;
    public GameObject[] Analytics_level_fail;
    bool isupgrade_Weapon1;
    public GameObject Button_sound;
    public GameObject shoot_btn;
    /// <summary>
    /// Set by ClearLevelScreen; once true, Update stops the gameplay block and only hides the HUD.
    /// </summary>
    public static bool is_level_clear;
    public GameObject Level_16_Helicopter;
    public GameObject Level16Player;
    public GameObject Level16Camoff;
    public GameObject Mission_completed_sound;
    public GameObject level_19_jeep;
    public GameObject Directional_lightControler;
    public GameObject Rain;
    public GameObject FadeImage;
    public GameObject Ui_buttonsFor_Pause;
    public Transform Rain_parent;
    /// <summary>
    /// Makes the rain reparenting in Update happen once.
    /// </summary>
    bool isRainControler;
    public Material[] skyboxes;
    public static int total_cash_count;
    public static int BodyShot_counter;
    public GameObject Zoom_CrossHair;
    public Slider sl2;
    public GameObject MyCamera;
    public Text Zoom_Text;
    /// <summary>
    /// Latches the zoom-in effects so they run once per zoom-in; cleared when the slider drops
    /// below 1.
    /// </summary>
    public bool zoom_sound;
    public GameObject gun;

    public GameObject hud_system;
    /// <summary>
    /// Makes Level4 run once per scene.
    /// </summary>
    bool isEntered;
    public GameObject Traffic_Controller;
    int LevelCount;
    void Awake()
    {
    }
	void Start () 
        {
        // timeScale is global and survives scene loads, and the pause button sets it to 0, so it
        // is restored here.
        Time.timeScale = 1;
        BodyShot_counter = 0;
        fire.isCam_Start = false;
        FadeImage.SetActive(false);
        // Sky per level: level 0 uses skyboxes[1]; levels 1 and 3 use skyboxes[0] with rain, gray
        // ambient light and the directional light switched off.
        if (LevelSelection.LevelCounter == 0)
            RenderSettings.skybox = skyboxes[1];

       if (LevelSelection.LevelCounter == 1 ||LevelSelection.LevelCounter==3)
       {
           Rain.SetActive(true);
           RenderSettings.skybox = skyboxes[0];
           RenderSettings.ambientLight = Color.gray;
           Directional_lightControler.SetActive(false);
       }
        Mission_completed_sound.SetActive(false);
        Level_reward_counter.SetActive(false);
        Levelup_Player_text.text = "" + Levelup_Player;
        Player_Levelup.SetActive(false);
        isupgrade_Weapon1 = false;
        Player_Health = 100; 
        isTimeScaleCahnge = false;

        // A GunCounter of 1 selects the second gun model; any other value selects the first.
        if (MainMenu.GunCounter == 1)
        {
            Guns[1].SetActive(true);
            Guns[0].SetActive(false);
        }
        else
        {
            Guns[0].SetActive(true);
            Guns[1].SetActive(false);
        }
        isNext = false;
        isweapon = false;
        // Only the current level's root object is enabled, so level_Index needs an entry for every
        // LevelCounter value used.
        level_Index[LevelSelection.LevelCounter].SetActive(true);
        Time.timeScale = 1f;
        // Patrol speed is static and chosen per level: level 6 gets 0.7 and levels 16 and 19 get
        // 6. A level not listed, such as 5, falls through to 1.5.
        if (LevelSelection.LevelCounter == 16)
            EnemyAi.patrolSpeed = 6.0f;
        else if (LevelSelection.LevelCounter == 19)
            EnemyAi.patrolSpeed = 6;
        else if(LevelSelection.LevelCounter == 8|| LevelSelection.LevelCounter == 2 )
            EnemyAi.patrolSpeed = 3;
        else if(LevelSelection.LevelCounter==17)
            EnemyAi.patrolSpeed= 4;
        else if(LevelSelection.LevelCounter==18)
            EnemyAi.patrolSpeed = 8;
        else if (LevelSelection.LevelCounter == 6)
            EnemyAi.patrolSpeed = 0.7f;
        else
            EnemyAi.patrolSpeed = 1.5f;

        // Sets isupgrade_Weapon1 only when the stored "UpgradeOK" value is exactly 1.
        if (PlayerPrefs.GetInt("UpgradeOK") == 1)
            isupgrade_Weapon1 = true;

        // Indices 0 to 19 are hardcoded, so both analytics arrays need at least 20 elements. Only
        // the current level's entry is enabled later, on clear or on fail.
        for (int i = 0; i <= 19; i++)
            Analytics_level_complete[i].SetActive(false);

        for (int j = 0; j <= 19; j++)
            Analytics_level_fail[j].SetActive(false);

	   //level 4
       if (LevelSelection.LevelCounter == 4)
       {
           // Level 4 opens on the smooth camera; Update switches to the helicopter camera after 5
           // seconds.
           SmootCam.SetActive(true);
           Helicam.SetActive(false);
        }
       // Level 16 hides its player and shows the camera object until Update's 8-second timer swaps
       // them.
       if (LevelSelection.LevelCounter == 16)
       {
           Level16Player.SetActive(false);
           Level16Camoff.SetActive(true);
       }
       PlayerDead_Image.SetActive(false);
       zoom_crosshair.SetActive(true);
       Button_Unpressed.SetActive(true);
       pauseButton.SetActive(true);
       zoomvalue.SetActive(true);
       if (MainMenu.Game_isSound)
           Game_sounds.SetActive(true);
       else
            Game_sounds.SetActive(false);

        LevelTarget();
        isCashed_Received= false;
        NewWeaponScreen.SetActive(false);
        isLevelFaild = false;
        Puase.SetActive(false);
        pauseButton.SetActive(true);
        // The scene needs an object tagged "PlayerPoz"; the player takes its position and
        // rotation.
        PlayerPosistion = GameObject.FindWithTag("PlayerPoz");
        PlayerObj.transform.position = PlayerPosistion.transform.position;
        PlayerObj.transform.rotation = PlayerPosistion.transform.rotation;
        ClearLevel.SetActive(false);
        LevelFailed.SetActive(false);
        is_level_clear = false;
        // Replaces any inspector value with the object tagged "hud", which Update then shows or
        // hides.
        hud_system = GameObject.FindGameObjectWithTag("hud");
    }
    void Update()
    {  
        // Gameplay runs only after Mission_Objectives allows it and before the level is cleared.
        if (!is_level_clear&&Mission_Objectives.isGame_update_function_start)
        {
            hud_system.SetActive(true);

            // Above 1 the scope is on: sensitivity drops to 0.3, the gun model hides, the near
            // clip moves to 0.3 and the sound plays once. Below 1 these are reversed. At exactly 1
            // neither branch runs, so the previous state stays.
            if (sl2.value > 1 && !zoom_sound)
            {
                FPSController.sensitivityX = 0.3f;
                FPSController.sensitivityY = 0.3f;
                GetComponent<AudioSource>().Play();
                zoom_sound = true;
                gun.SetActive(false);
                Camera.main.GetComponent<Camera>().nearClipPlane = 0.3f;                               
               Zoom_CrossHair.SetActive(true);
            }

            if (sl2.value < 1)
            {
                zoom_sound = false;
                gun.SetActive(true);
                Camera.main.GetComponent<Camera>().nearClipPlane = 0.1f;
                Zoom_CrossHair.SetActive(false);
                FPSController.sensitivityX = 0.7f;
                FPSController.sensitivityY = 0.7f;
            }
            // Slider values up to 2 keep the default field of view; above that they narrow it, so
            // 20 gives 60 - 20 = 40 degrees.
            if (sl2.value <= 2)
                Camera.main.GetComponent<Camera>().fieldOfView = initFOV;
            else
                Camera.main.GetComponent<Camera>().fieldOfView = initFOV - sl2.value;
        
            // In the rainy levels, the rain is moved under Rain_parent once fire.isCam_Start turns
            // true.
            if(LevelSelection.LevelCounter==1||LevelSelection.LevelCounter==3)
            {
                if (!isRainControler && fire.isCam_Start)
                {
                    Rain.transform.SetParent(Rain_parent);
                   isRainControler = true;
             }
         }
	
	  // Level 4 timeline: the helicopter camera turns on at 5 seconds and the player at setTimer.
	  // Between 16 and 18 seconds the boss appears and the wings' rotation and sound stop. Past
	  // setTimer, the second check runs after the first each frame, so the helicopter camera ends
	  // every frame off.
	  if (LevelSelection.LevelCounter == 4)
      {   
		  timer += Time.deltaTime;   
		  if (timer > 5)
		  {
			  SmootCam.SetActive(false);
			  Helicam.SetActive(true);
		  }  
		  if(timer>setTimer)
		  {
			  Player.SetActive(true);
			  SmootCam.SetActive(false);
			  Helicam.SetActive(false);
		  }
		  if (timer > 16 && timer < 18)
		  {
			  boss.SetActive(true);
			  Wings.GetComponent<AutoRotation1>().enabled = false;
			  Wings.GetComponent<AudioSource>().Stop();
		  }
	  }


       // In level 16, the player replaces the intro camera object after 8 seconds.
       if (LevelSelection.LevelCounter == 16)
       {
            timer += Time.deltaTime;
            if (timer > 8)
            {
                Level16Player.SetActive(true);
                Level16Camoff.SetActive(false);
            }
       }

     // Health is shown through slider sl, and the death check reads the slider value.
     sl.value = Player_Health;
		if (sl.value <= 2)
		{
            if (!chekhealt)
             {
                fire.isGeneral_Bool = false;
                PlayerDead_Image.SetActive(true);
				StartCoroutine(Failed());
			}
			   chekhealt = true;
		 }

        // The sky turns steadily with elapsed time, scaled by Rotatespeed.
        RenderSettings.skybox.SetFloat("_Rotation", Time.time * Rotatespeed);

        // Levels 2, 3, 6, 8, 11, 13, 15, 16 and 18 run Level4 once, as soon as fire.isCam_Start is
        // set.
        if(((LevelSelection.LevelCounter == 3 && fire.isCam_Start) || (LevelSelection.LevelCounter == 6 && fire.isCam_Start) || (LevelSelection.LevelCounter == 15 && fire.isCam_Start) || (LevelSelection.LevelCounter == 8 && fire.isCam_Start) || (LevelSelection.LevelCounter == 11 && fire.isCam_Start) || (LevelSelection.LevelCounter == 2 && fire.isCam_Start)
            || (LevelSelection.LevelCounter == 16 && fire.isCam_Start) || (LevelSelection.LevelCounter == 18 && fire.isCam_Start) || (LevelSelection.LevelCounter == 13 && fire.isCam_Start)))
        {
            if (!isEntered)
            {
                Level4();
                isEntered = true;
            }
        }
          // Invoke is scheduled once, because the flag is cleared right away.
          if(isCameClosed)
          {
              Invoke("_Level4", 5.7f);
              isCameClosed = false;
          }


          // Chooses the fail message by level, hides the HUD and controls, and starts Failed once.
          if (isLevelFaild)
          {
              if (LevelSelection.LevelCounter == 2 || LevelSelection.LevelCounter == 6 || LevelSelection.LevelCounter == 13)
              {
                  Level_fail_text.text = "Target Escaped !";
              }
              else if (LevelSelection.LevelCounter == 1 || LevelSelection.LevelCounter == 11)
              {
                  Level_fail_text.text = "You Failed to save the Girl !";
              }
                else if (LevelSelection.LevelCounter ==7||LevelSelection.LevelCounter==18 ||LevelSelection.LevelCounter==17|| LevelSelection.LevelCounter == 16)
                {
                    Level_fail_text.text = "Target Escaped !";
                }
                else if (LevelSelection.LevelCounter ==19 || LevelSelection.LevelCounter == 5 )
                {
                    Level_fail_text.text = "You have to be fast!";
                }
              else
              {
                  Level_fail_text.text = "You Killed an Innocent !";
              }
                hud_system.SetActive(false);
                 zoom_crosshair.SetActive(false);
                pauseButton.SetActive(false);
               zoomvalue.SetActive(false);
               Button_Unpressed.SetActive(false);                
               if (!isFailed_Started)
                   StartCoroutine(Failed());
               isFailed_Started = true;
           }
         

               // Searches all objects tagged "Enemy" every frame. When none remain, the clear
               // coroutine starts once, unless the level has already failed. The level's "level"
               // key is saved each frame until is_level_clear stops this block.
               enemies = GameObject.FindGameObjectsWithTag("Enemy");
                if (enemies.Length <= 0)
                 {
                    Mission_completed_sound.SetActive(true);
                       if (!isCashed_Received && !isLevelFaild)
                        {
                            StartCoroutine(Clear_Level());
                        isCashed_Received = true;
                     }
                     PlayerPrefs.SetInt("level" + LevelSelection.LevelCounter, 1);
                     PlayerPrefs.Save();
                   }

           
    }
        else
            hud_system.SetActive(false);

    }
    /// <summary>
    /// Waits 3.5 seconds of scaled time before showing the clear screen, so a pause also pauses
    /// this wait.
    /// </summary>
    IEnumerator Clear_Level()
    {
        yield return new WaitForSeconds(3.5f);
            ClearLevelScreen();
    }
    /// <summary>
    /// Marking the level clear stops Update's gameplay block. The reward adds the stored headshot
    /// and bodyshot values plus 1000 to total_Cash; for example 500 + 200 + 100 + 1000 = 1800.
    /// </summary>
    void ClearLevelScreen()
    {
        is_level_clear = true;
            Analytics_level_complete[LevelSelection.LevelCounter].SetActive(true);
        Invoke("StartCounting", 1.5f);
            PlayerPrefs.SetInt("total_Cash", PlayerPrefs.GetInt("total_Cash")+PlayerPrefs.GetInt("headshot") +
                                                                                 PlayerPrefs.GetInt("bodyshot") + 1000);
            PlayerPrefs.Save();
            ClearLevel.SetActive(true);
            ClearLevel.GetComponent<AudioSource>().Play();
            pauseButton.SetActive(false);
        zoom_crosshair.SetActive(false);
       Button_Unpressed.SetActive(false);
       zoomvalue.SetActive(false);
    }
    /// <summary>
    /// Shows the reward counter; called 1.5 seconds after the clear screen appears.
    /// </summary>
    void StartCounting()
    {
        Level_reward_counter.SetActive(true);
    }
    /// <summary>
    /// Loads the scene at build index 0.
    /// </summary>
    public void Button()
    {
        Application.LoadLevel(0);
    }
    /// <summary>
    /// Waits 2 seconds so the death image stays up, then shows the fail screen and enables this
    /// level's fail analytics object.
    /// </summary>
    IEnumerator Failed()
    {
        yield return new WaitForSeconds(2f);
        zoom_crosshair.SetActive(false);
        Analytics_level_fail[LevelSelection.LevelCounter].SetActive(true);
        LevelFailed.SetActive(true);
        LevelFailed.GetComponent<AudioSource>().Play();
        PlayerDead_Image.SetActive(false);   
    }
    /// <summary>
    /// Handles UI commands by string. Each command is compared in turn, and since the strings
    /// differ, only one branch runs per call.
    /// </summary>
    public void ButtonMenu_controller(string s)
    {
        Button_Sound.GetComponent<AudioSource>().Play();
        if (s == "next")
        {
            // Level 19 is the last level, so "next" returns to the main menu.
            if (LevelSelection.LevelCounter == 19)
            {
                Application.LoadLevel("MainMenu");
                isNext = true;
                GameOverAds();
            }
            else
            {
                FadeImage.SetActive(true);
                FadeImage.GetComponent<Animator>().CrossFade("start_screen", 0.0003f);  
                Button_sound.GetComponent<AudioSource>().Play();
                // Post-increment: LevelCounter advances to the next level while LevelCount keeps
                // the old value. On level 5, LevelCounter becomes 6 and "level_text" is saved as
                // 5. Reloading the same scene lets Start build the new level.
                LevelCount = LevelSelection.LevelCounter++;
                Time.timeScale = 1;
                LevelSelection.levelCounter_Text = LevelCount;
                PlayerPrefs.SetInt("level_text", LevelSelection.levelCounter_Text);
                PlayerPrefs.Save();
                isNext = true;
                Application.LoadLevel(Application.loadedLevel);
                pauseButton.SetActive(true);
                GameOverAds();
            }
          
        }
        if (s == "replay")
        {
            Time.timeScale = 1f;
            Button_sound.GetComponent<AudioSource>().Play();
            GameOverAds();
            Application.LoadLevel(Application.loadedLevel);
            Time.timeScale = 1f;
            pauseButton.SetActive(false);
        }
        if (s == "Player_Levelup")
        {
            Player_Levelup.SetActive(false);
            PlayerPrefs.SetInt("levelup", Levelup_Player);
            PlayerPrefs.Save();
        }
        // A timeScale of 0 freezes timers and WaitForSeconds coroutines until "resume" sets it
        // back to 1.
        if (s == "pause")
        {
            Time.timeScale = 0;
            Button_sound.GetComponent<AudioSource>().Play();
            Ui_buttonsFor_Pause.SetActive(false);
            Puase.SetActive(true);
            Puase.GetComponent<AudioSource>().Play();
            pauseButton.SetActive(false);
            GameOverAds();
        }
        if (s == "resume")
        {           
            Time.timeScale = 1;
            Ui_buttonsFor_Pause.SetActive(true);
            Button_sound.GetComponent<AudioSource>().Play();
            Puase.SetActive(false);
            Time.timeScale = 1;
            pauseButton.SetActive(true);
        }

        if (s == "home")
        {
            Time.timeScale = 1f;
            FadeImage.SetActive(true);
            FadeImage.GetComponent<Animator>().CrossFade("start_screen", 0.0003f);
            Button_sound.GetComponent<AudioSource>().Play();
            Time.timeScale = 1;
            Application.LoadLevel(0);
            GameOverAds();
        }
        if (s == "menu")
        {
            FadeImage.SetActive(true);
            FadeImage.GetComponent<Animator>().CrossFade("start_screen", 0.0003f);
            Button_sound.GetComponent<AudioSource>().Play();
            Time.timeScale = 1;
            Application.LoadLevel(0);
            GameOverAds();
        }
   
      // Sets isweapon, loads scene index 1 and advances the saved "level_text" counter by one.
      if (s == "Upgrade_Weapon")
        {
            Button_sound.GetComponent<AudioSource>().Play();
            isweapon = true;
            Application.LoadLevel(1);
            LevelSelection.levelCounter_Text++;
            PlayerPrefs.SetInt("level_text", LevelSelection.levelCounter_Text);
            PlayerPrefs.Save();  
        }
      
    }
     /// <summary>
     /// Levels 1, 3, 5, 8, 11 and every level above 12 show an ad, but only when one is ready.
     /// </summary>
     public void  GameOverAds()
    {
        if (LevelSelection.LevelCounter == 1 || LevelSelection.LevelCounter == 3 || LevelSelection.LevelCounter == 5 ||
            LevelSelection.LevelCounter == 8 || LevelSelection.LevelCounter == 11 || LevelSelection.LevelCounter > 12)
        {
            if (Advertisement.IsReady())
                Advertisement.Show();
        }
    }
   
   /// <summary>
   /// Freezes the level's key actor once the camera starts. Levels 2, 13, 15, 16 and 18 have their
   /// own cases. Levels 3, 6, 8 and 11 reach the final branch and stop level7FireMen.
   /// </summary>
   void Level4()
    {
        if (LevelSelection.LevelCounter == 2)
        {
            isCameClosed = true;
            animLevel3.speed = 0;
            animLevel3.GetComponent<EnemyAi>().enabled = false;
            animLevelWomen.GetComponent<EnemyAi>().enabled = false;
            animLevelWomen.speed = 0;
        }
        else if (LevelSelection.LevelCounter == 15)
            CarTranslateLevel10.speed = 0;
        else if (LevelSelection.LevelCounter == 13)
        {
            Level8SuicidBomber.GetComponent<EnemyAi>().enabled = false;
            Level8SuicidBomber.speed = 0;
        }
        else if(LevelSelection.LevelCounter==16)
        {
            Level_16_Helicopter.GetComponent<EnemyAi>().enabled = false;
        }
        else if(LevelSelection.LevelCounter==18)
        {
            level_19_jeep.GetComponent<EnemyAi>().enabled = false;
        }
        else
            level7FireMen.speed = 0;
    }
    /// <summary>
    /// Called 5.7 seconds after Level4 in level 2; restarts the woman's animator and crossfades it
    /// to the "nervous" state.
    /// </summary>
    void _Level4()
    {
        animLevelWomen.CrossFade("nervous", 0.003f);
        animLevelWomen.speed = 1;
    }
    
   
 
    /// <summary>
    /// Every level from 0 to 19 has its own target line; any other value leaves the text unchanged.
    /// </summary>
    void LevelTarget()
    {
        if (LevelSelection.LevelCounter == 0)
            Level_Target_Text.text = "Target:\nMen in blue jacket";
        if (LevelSelection.LevelCounter == 10)
            Level_Target_Text.text = "Target:\nTerrorist Holding Gun";
        if (LevelSelection.LevelCounter == 12)
            Level_Target_Text.text = "Target:\nTerrorist On the RoofTop";
        if (LevelSelection.LevelCounter == 6)
            Level_Target_Text.text = "Target:\n2 Men hanging on rope";
        if (LevelSelection.LevelCounter == 4)
            Level_Target_Text.text = "Target:\nBoss,secretary and guard!";
        if (LevelSelection.LevelCounter == 5)
            Level_Target_Text.text = "Target:\n3 Men near ATM";
        if (LevelSelection.LevelCounter == 11)
            Level_Target_Text.text = "Target:\nFireMen";
        if (LevelSelection.LevelCounter == 7)
            Level_Target_Text.text = "Target:\nBoss,secretary & Guard";
        if (LevelSelection.LevelCounter == 13)
            Level_Target_Text.text = "Target:\nSuicide Bomber";
        if (LevelSelection.LevelCounter == 15)
            Level_Target_Text.text = "Target:\nMen in Yellow Car";
        if (LevelSelection.LevelCounter == 1)
            Level_Target_Text.text = "Target:\nMen hostage girl";
        if (LevelSelection.LevelCounter == 3)
            Level_Target_Text.text = "Target:\n3 Men Meeting";
        if (LevelSelection.LevelCounter == 2)
            Level_Target_Text.text = "Target:\nRunning Thief";
        if (LevelSelection.LevelCounter == 8)
            Level_Target_Text.text = "Target:\nPrisoners";
        if (LevelSelection.LevelCounter == 14)
            Level_Target_Text.text = "Target:\nCriminal in Green Shirt";
        if (LevelSelection.LevelCounter == 9)
            Level_Target_Text.text = "Target:\nProtect the Police!";
        if (LevelSelection.LevelCounter == 16)
            Level_Target_Text.text = "Target:\nTerrorist in the helicopter";
        if (LevelSelection.LevelCounter == 17)
            Level_Target_Text.text = "Target:\nBriefcase receiver!";
        if (LevelSelection.LevelCounter == 18)
            Level_Target_Text.text = "Target:\nTwo Terrorists in the jeep!";
        if (LevelSelection.LevelCounter == 19)
            Level_Target_Text.text = "Target:\nKill All the Rebels!";
    }
}
