/*
 * Runs the level-selection screen. It unlocks level buttons from saved progress, fills a mission
 * briefing for one of twenty levels, and runs a time-driven progress bar before switching to the
 * GamePlay scene. Start reads PlayerPrefs once to restore the locks and the briefing for the
 * stored level_text value. Button_click rewrites the same briefing for a tapped level and stores
 * its zero-based index in the static LevelCounter. Play_Level sets Loder, which Update reads each
 * frame to advance the bar. The briefing code needs Objective_images1 and buttons to hold at least
 * twenty objects each.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// The level number appears here in two forms: a one-based string passed to Button_click, and a
/// zero-based index kept in LevelCounter. For example, the string "13" stores 12 and shows "13/20".
/// </summary>
public class LevelSelection : MonoBehaviour {

    /// <summary>
    /// Panel holding the loading bar. It is hidden at the end of Start and shown again by
    /// Play_Level.
    /// </summary>
    public GameObject LoadingObj;
    public GameObject MissionStatemMents_box;
    public GameObject level_startButton;
    public GameObject Select_mission_btn;
    public GameObject FadeImage;
    public GameObject cancel_mission_statement_btn;
    /// <summary>
    /// Zero-based index of the chosen level, written only by Button_click. Because it is static, it
    /// keeps its value across scene loads and across new instances of this component, and it is 0
    /// before any assignment.
    /// </summary>
    public static int LevelCounter;
    public Text LevelText;
    public Text MissionSytatement_Text;
    /// <summary>
    /// One lock overlay per level button. Start hides Locks[i] when level i is saved as cleared, so
    /// it needs at least 19 entries.
    /// </summary>
    public GameObject[] Locks;
    public GameObject Button_Sound;
    /// <summary>
    /// Level buttons carrying a rotationChange component. Start indexes up to buttons[19], so at
    /// least 20 entries are required.
    /// </summary>
    public GameObject[] buttons;
    public Slider sound;
    public Slider LoadingSlider;
    public Text LodingText;
    public Text LevelsObj_text;
    public int sliderValue;
    /// <summary>
    /// Set by Play_Level. While it is true, Update advances the loading bar every frame, and
    /// nothing in this class sets it back to false.
    /// </summary>
    bool Loder;
    bool isEnter = false;
    public static int levelCounter_Text;
    /// <summary>
    /// Per-level objective markers. Each briefing shows all twenty, then hides the one at
    /// LevelCounter.
    /// </summary>
    public GameObject[] Objective_images1;
    /// <summary>
    /// Restores the screen from saved progress. PlayerPrefs.GetInt returns 0 for a missing key, so
    /// on a first run no lock is hidden and the level_text 0 briefing (level 1) is shown.
    /// </summary>
    void Start()
    {
        FadeImage.SetActive(false);
        // Walks the saved flags level0 to level18. A flag of 1 removes that level's lock, turns
        // off rotationChange on button i and turns it on for button i+1. A later iteration can
        // undo an earlier one. With level0 and level1 set, the rotation ends up only on button 2.
        // Buttons whose flag is not 1 keep whatever state the scene gave them.
        for (int i = 0; i < 19; ++i)
        {
            if (PlayerPrefs.GetInt("level" + i) == 1)
            {
                Locks[i].SetActive(false);
                buttons[i].GetComponent<rotationChange>().enabled = false;
                buttons[i + 1].GetComponent<rotationChange>().enabled = true;
            }

        }
        // Each block below handles one stored level_text value from 0 to 19 and shows the briefing
        // for level value+1. Only one block can match, and a value outside that range leaves the
        // scene's texts untouched.
        if (PlayerPrefs.GetInt("level_text") == 0)
        {
            MissionSytatement_Text.text = ("John involved in bomb blast\nlast month, is taking new mission\non call, stop him by killing fast!");
            LevelText.text = ("1/" + 20);
            // All twenty markers are shown first, so a marker hidden by an earlier briefing comes
            // back before the current one is hidden.
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            // The hidden marker comes from the static LevelCounter, not from level_text. It
            // therefore reflects the last Button_click in this session, or index 0 if none has
            // happened yet.
            Objective_images1[LevelCounter].SetActive(false);
        }
        // The blocks are not in numeric order. A stored value of 10 gives level 11, shown as
        // "11/20".
        if (PlayerPrefs.GetInt("level_text") == 10)
        {
            MissionSytatement_Text.text = ("Men holding gun trying to kill an \ninnocent men, Its your duty to kill \nGunMan to save innocent man!");
            LevelText.text = ("11/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);

        }
        // A stored value of 12 gives level 13, shown as "13/20".
        if (PlayerPrefs.GetInt("level_text") == 12)
        {
            MissionSytatement_Text.text = ("Two Terrorists are on the Toproof\non a mission to kill a politition, \nshoot these two terrorists to save \nhim as soon as possible!");
            LevelText.text = ("13/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 6)
        {
            MissionSytatement_Text.text = ("Police chase 2 mens from \nhotel the are trying to escape \nto other building Kill them!");
            LevelText.text = ("7/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 4)
        {
            MissionSytatement_Text.text = ("Boss Hostages a bussiness man \nwhile they are leaving the \nhelicopter so kill the boss and guard");
            LevelText.text = ("5/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 5)
        {
            MissionSytatement_Text.text =("3 men are trying to\nhack the bank ATM\nkill them fast!");
            LevelText.text = ("6/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 11)
        {
            MissionSytatement_Text.text= ("a terrorist holding fire gun is \ntrying to harm civilians in the \ngarden, Be quick to shoot him fast \nbecause he is so dangerous!");
            LevelText.text = ("12/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 7)
        {
            MissionSytatement_Text.text =("Boss with his secretary \nand his guard is on deangerous \nmission, So kill them!");
            LevelText.text = ("8/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 13)
        {
            MissionSytatement_Text.text = ("good work Agent !\na suicide bomber is trying to enter\nthe hospital to kill many innocent \nlives, shoot him!");
            LevelText.text = ("14/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 15)
        {
            MissionSytatement_Text.text =("a men in yellow car is on a mission \nto kill a businessmen, he is too \ndangerous, so hurry up \nand shoot him fast!");
            LevelText.text = ("16/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        // A stored value of 1 maps to the second level, shown as "2/20".
        if (PlayerPrefs.GetInt("level_text") == 1)
        {
            MissionSytatement_Text.text =("a terrorist hostages an innocent \ngirl to save his life, Girl life is in \ndanger, headshot terrorist fast \nto save girl!");
            LevelText.text = ("2/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 3)
        {
            MissionSytatement_Text.text = ("3 men meeting to harm civilian of \nthe city to accomplished the mission \nthey got from the terrorist \norganization, Shoot them all!");
            LevelText.text = ("4/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 2)
        {
            MissionSytatement_Text.text =("a thief has stolen a girl purse,\nrunning away from her, shoot the \nthief fast before he escaped!");
            LevelText.text = ("3/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 8)
        {
            MissionSytatement_Text.text = ("5 prisoners are trying \nto escape from jail \nkill them to help police");
            LevelText.text = ("9/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 14)
        {
            MissionSytatement_Text.text =("a men wanted by police from many \nyears, he is involved in many bomb\nblasts and killing people, shoot him \nand get reward from the police!");
            LevelText.text = ("15/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 9)
        {
            MissionSytatement_Text.text =("Prisoners are attacking \npolicemen, they need \nyour help fast!");
            LevelText.text = ("10/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 16)
        {
            MissionSytatement_Text.text =("Terrorist is on dangerous \nmission, Kill him in the \nhelicopter!");
            LevelText.text = ("17/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 17)
        {
            MissionSytatement_Text.text =("Briefcase contains a secret \ninformation, So kill the briefcase \nreceiver!");
            LevelText.text = ("18/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level_text") == 18)
        {
            MissionSytatement_Text.text =("Two Terrorists in the \njeep are trying to escape, \nshoot them fast!");
            LevelText.text = ("19/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
        // A stored value of 19 is the last level handled, shown as "20/20".
        if (PlayerPrefs.GetInt("level_text") == 19)
        {
            MissionSytatement_Text.text =("Terroists are threatened the \ncitizens, Shoot all  \nthe Rebels!");
            LevelText.text = ("20/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);
        }
    
        // The loading panel starts hidden and appears only after Play_Level receives its start
        // command.
        LoadingObj.SetActive(false);
    }
    /// <summary>
    /// Advances the loading bar while Loder is set. At 20 units per second from a starting value of
    /// 0, the bar passes 60 after about three seconds. It then jumps straight to 100, and GamePlay
    /// is requested in that same frame.
    /// </summary>
    void Update() {
      
        if (Loder)
        {
            // Multiplying by Time.deltaTime makes the rate per second rather than per frame, so it
            // does not depend on frame rate.
            LoadingSlider.value += 20f * Time.deltaTime;
            // The percentage label truncates the float, so a value of 59.7 shows as "59 %".
            LodingText.text = ((int)LoadingSlider.value + " %");

            if (LoadingSlider.value >= 0 && LoadingSlider.value < 20)
            {
                LevelsObj_text.text = ("please wait...");
             
            }
            // These two ranges exclude exactly 20 and 60. On a frame landing on either value, the
            // message from the previous frame stays.
            if (LoadingSlider.value > 20 && LoadingSlider.value < 60)
            {
                LevelsObj_text.text = ("Assets are Loading...");
              
            }
            
           
            // Any value over 60 is forced to 100, so the bar never shows values between 60 and
            // 100. This also makes the following check true on the same frame.
            if (LoadingSlider.value > 60)
            {
                LoadingSlider.value = 100f;
                LodingText.text = ("100 %");
            }
      
            // Once the bar is full, the GamePlay scene is requested. The statements after
            // LoadScene still run in this frame, so the label text below is still assigned.
            if (LoadingSlider.value >= 100)
            {
                SceneManager.LoadScene("GamePlay");
                LevelsObj_text.text = ("you can play more exciting levels...");
            }
     

            // This uses the same condition as the previous block, so both run on the same frame.
            if (LoadingSlider.value >= 100)
            {
                LevelsObj_text.GetComponent<Animator>().enabled = false;
            }
        }
    }
    /// <summary>
    /// Called with a one-based level number as a string, "1" to "20". It always plays the fade and
    /// opens the briefing panel, even when s matches no level. The matching block then sets
    /// LevelCounter to the number minus one and rewrites the texts and markers.
    /// </summary>
    public void Button_click(string s)
    {
        FadeImage.SetActive(true);
        // Starts the fade on the start_screen Animator state with a near-zero transition, so that
        // state begins almost at once.
        FadeImage.GetComponent<Animator>().CrossFade("start_screen", 0.0003f);
        // MainMenu.Game_isSound is read as a static flag. When sound is off, the click source is
        // stopped instead of played.
        if (MainMenu.Game_isSound)
        {
            Button_Sound.GetComponent<AudioSource>().Play();
        }
        else
        {
            Button_Sound.GetComponent<AudioSource>().Stop();
        }
        // Swaps the level-select button for the briefing box and the start button. The mission
        // method later hides only the box.
        Select_mission_btn.SetActive(false);
        MissionStatemMents_box.SetActive(true);
        level_startButton.SetActive(true);

        if (s == "1")
        {
            LevelCounter = 0;

            // Level_Spawner.Levelup_Player is assigned only for levels 1, 10, 16 and 20, with the
            // values 1, 3, 2 and 4. The other levels leave whatever value it held last.
            Level_Spawner.Levelup_Player= 1;
	
            MissionSytatement_Text.text = ("John involved in bomb blast\nlast month, is taking new mission\non call, stop him by killing fast!");
            LevelText.text = ("1/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);

        

        }
       
        // The remaining blocks follow the same pattern: index equals the number minus one, then
        // the briefing text, the counter text and the markers.
        if (s == "11")
        {
            LevelCounter = 10;

            MissionSytatement_Text.text = ("Men holding gun trying to kill an \ninnocent men, Its your duty to kill \nGunMan to save innocent men!");
            LevelText.text = ("11/" + 20);
          
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "13")
        {
            LevelCounter = 12;

            MissionSytatement_Text.text = ("Two Terrorists are on the Toproof\non a mission to kill a politition, \nshoot these two terrorists to save \nhim as soon as possible!");
            LevelText.text = ("13/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "7")
        {
            LevelCounter = 6;

            MissionSytatement_Text.text = ("Police chase 2 mens from \nhotel the are trying to escape \nto other building Kill them!");
            LevelText.text = ("7/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "5")
        {
            LevelCounter = 4;

            MissionSytatement_Text.text = ("Boss Hostages a bussiness man \nwhile they are leaving the \nhelicopter so kill the boss and guard");
            LevelText.text = ("5/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "6")
        {
            MissionSytatement_Text.text = ("3 men are trying to\nhack the bank ATM\nkill them fast!");
            // LevelCounter is assigned after the text but before the marker line below. That
            // marker line is the only line in this block that reads it.
            LevelCounter = 5;
            LevelText.text = ("6/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


           

        }
        if (s == "12")
        {
            MissionSytatement_Text.text = ("a terrorist holding fire gun is \ntrying to harm civilians in the \ngarden, Be quick to shoot him fast \nbecause he is so dangerous!");
            // As in the block for "6", the text comes first. The index 11 is set before the marker
            // line uses it.
            LevelCounter = 11;
            LevelText.text = ("12/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "8")
        {
            LevelCounter = 7;

            MissionSytatement_Text.text = ("Boss with his secretary \nand his guard is on deangerous \nmission, So kill them!");
            LevelText.text = ("8/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "14")
        {
            LevelCounter = 13;

            MissionSytatement_Text.text = ("good work Agent !\na suicide bomber is trying to enter\nthe hospital to kill many innocent \nlives, shoot him!");
            LevelText.text = ("14/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "16")
        {
            LevelCounter = 15;
            Level_Spawner.Levelup_Player = 2;
            MissionSytatement_Text.text = ("a men in yellow car is on a mission \nto kill a businessmen, he is too \ndangerous, so hurry up \nand shoot him fast!");
            LevelText.text = ("16/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "2")
        {
            LevelCounter = 1;

            MissionSytatement_Text.text = ("a terrorist hostages an innocent \ngirl to save his life, Girl life is in \ndanger, headshot terrorist fast \nto save girl!");
            LevelText.text = ("2/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "4")
        {
            LevelCounter = 3;

            MissionSytatement_Text.text = ("3 men meeting to harm civilian of \nthe city to accomplished the mission \nthey got from the terrorist \norganization, Shoot them all!");
            LevelText.text = ("4/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "3")
        {
            LevelCounter = 2;

            MissionSytatement_Text.text = ("a thief has stolen a girl purse,\nrunning away from her, shoot the \nthief fast before he escaped!");
            LevelText.text = ("3/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "9")
        {
            LevelCounter = 8;

            MissionSytatement_Text.text = ("5 prisoners are trying \nto escape from jail \nkill them to help police");
            LevelText.text = ("9/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "15")
        {
            LevelCounter = 14;

            MissionSytatement_Text.text = ("a men wanted by police from many \nyears, he is involved in many bomb\nblasts and killing people, shoot him \nand get reward from the police!");
            LevelText.text = ("15/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "10")
        {
            LevelCounter = 9;
            // Level 10 is one of the four levels that also set Levelup_Player, here to 3.
            Level_Spawner.Levelup_Player = 3;
            MissionSytatement_Text.text = ("Prisoners are attacking \npolicemen, they need \nyour help fast!");
            LevelText.text = ("10/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "17")
        {
            LevelCounter = 16;

            MissionSytatement_Text.text = ("Terrorist is on dangerous \nmission, Kill him in the \nhelicopter!");
            LevelText.text = ("17/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "18")
        {
            LevelCounter = 17;

            MissionSytatement_Text.text = ("Briefcase contains a secret \ninformation, So kill the briefcase \nreceiver!");
            LevelText.text = ("18/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        if (s == "19")
        {
            LevelCounter = 18;

            MissionSytatement_Text.text = ("Two Terrorists in the \njeep are trying to escape, \nshoot them fast!");
            LevelText.text = ("19/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }
        // Level 20 stores index 19, the last of the twenty markers these loops touch.
        if (s == "20")
        {
            LevelCounter = 19;
            Level_Spawner.Levelup_Player = 4;
            MissionSytatement_Text.text = ("Many Terroists are threatened the \ncitizens, Shoot all  \nthe Rebels!");
            LevelText.text = ("20/" + 20);
            for (int j = 0; j < 20; j++)
            {
                Objective_images1[j].SetActive(true);
            }
            Objective_images1[LevelCounter].SetActive(false);


        }

    }
    /// <summary>
    /// Plays the click sound when sound is on, without stopping it when sound is off as
    /// Button_click does. Only the exact, case-sensitive command "LEts_start" sets Loder and shows
    /// the loading panel, which starts Update's countdown to GamePlay.
    /// </summary>
    public void Play_Level(string s)
    {



        if (MainMenu.Game_isSound)
            Button_Sound.GetComponent<AudioSource>().Play();
        if (s == "LEts_start")
        {

            Loder = true;
            LoadingObj.SetActive(true);
        }
    }

    /// <summary>
    /// Hides only the briefing box for the cancel command; any other string does nothing. The start
    /// button and the hidden select button keep the state Button_click gave them, and LevelCounter
    /// keeps its value.
    /// </summary>
    public void mission(string a)
    {
        if (a == "cancel_mission")
        {
            MissionStatemMents_box.SetActive(false);

        }
    }
  
}
