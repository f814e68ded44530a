/*
 * Shows the briefing for the level in LevelSelection.LevelCounter and holds gameplay until the
 * player confirms. Awake hides all 20 mission images. Start then shows the current image, sets its
 * text, hides the player and gameplay buttons, and freezes time for the listed levels.
 * Mission_button_click undoes this: it raises isGame_update_function_start, restores time, shows
 * the player and buttons, plays the gun's Ready animation and sound, and starts any coroutines for
 * the level. LevelCounter must be between 0 and 19 for the image lookup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Mission_Objectives : MonoBehaviour {
    public GameObject Player, UiButtons, MissionObJ_Panel, Gun;
    public Text MissionSytatement_Text;
    public GameObject[] hands, Images_Mission;
    public GameObject level_16;
    /// <summary>
    /// Static and reset to false in Start, so it reads true only after the mission button has been
    /// pressed during this component's lifetime.
    /// </summary>
    public static bool isGame_update_function_start;
    public GameObject[] thieves_level6;
    public GameObject Analytics_startMission_Gameplay;

    void Awake()
    {
        // Images_Mission needs at least 20 entries. Awake runs before Start, so every image is
        // hidden before the current one is turned on.
        for (int i = 0; i <= 19; i++)
        {
            Images_Mission[i].SetActive(false);
        }
    }

    void Start()
    {
        isGame_update_function_start = false;
        // Every pass turns on the same element, the one at LevelCounter, so only that image ends
        // up visible.
        for (int i = 0; i <= 19; i++)
        {
            Images_Mission[LevelSelection.LevelCounter].SetActive(true);
        }
        
        
        // Time stops for levels 2, 4, 6 to 9, 11 to 13 and 15 to 19. Levels 0, 1, 3, 5, 10 and 14
        // keep running behind the briefing panel.
        if (LevelSelection.LevelCounter == 2 || LevelSelection.LevelCounter == 6 || LevelSelection.LevelCounter == 4 || LevelSelection.LevelCounter == 7 || LevelSelection.LevelCounter == 8 || LevelSelection.LevelCounter == 9 || LevelSelection.LevelCounter == 11 || LevelSelection.LevelCounter == 12 || LevelSelection.LevelCounter == 13 || LevelSelection.LevelCounter == 15 || LevelSelection.LevelCounter == 16 || LevelSelection.LevelCounter == 17 || LevelSelection.LevelCounter == 18 || LevelSelection.LevelCounter == 19)
        {
            Time.timeScale = 0;
        }

        // Each block tests a different value, so exactly one matches for any level from 0 to 19.
        if (LevelSelection.LevelCounter == 0)
        {
            MissionSytatement_Text.text = "John involved in bomb blast\nlast month, is taking new mission\non call, stop him by killing fast!";

        }
        if (LevelSelection.LevelCounter == 10)
        {
            MissionSytatement_Text.text = "Men holding gun trying to kill an \ninnocent men, Its your duty to kill \nGunMan to save innocent men!";

        }
        if (LevelSelection.LevelCounter == 12)
        {
            MissionSytatement_Text.text = "Two Terrorists are on the Toproof\non a mission to kill a politition, \nshoot these two terrorists to save \nhim as soon as possible!";

        }

        if (LevelSelection.LevelCounter == 6)
        {
            MissionSytatement_Text.text = "Police chase 2 mens from \nhotel the are trying to escape \nto other building Kill them!";

        }
        if (LevelSelection.LevelCounter == 4)
        {
            MissionSytatement_Text.text = "Boss Hostages a bussiness man \nwhile they are leaving the \nhelicopter so kill the boss and guard";

        }
        if (LevelSelection.LevelCounter == 5)
        {
            MissionSytatement_Text.text = "3 men are trying to\nhack the bank ATM\nkill them fast!";

        }
        if (LevelSelection.LevelCounter == 11)
        {
            MissionSytatement_Text.text = "A terrorist holding fire gun is \ntrying to harm civilians in the \ngarden, Be quick to shoot him fast \nbecause he is so dangerous!";

        }
        if (LevelSelection.LevelCounter == 7)
        {
            MissionSytatement_Text.text = "Boss with his secretary \nand his guard is on deangerous \nmission, So kill them!";

        }
        if (LevelSelection.LevelCounter == 13)
        {
            MissionSytatement_Text.text = "Good work Agent !\na suicide bomber is trying to enter\nthe hospital to kill many innocent \nlives, shoot him!";

        }
        if (LevelSelection.LevelCounter == 15)
        {
            MissionSytatement_Text.text = "A men in yellow car is on a mission \nto kill a businessmen, he is too \ndangerous, so hurry up \nand shoot him fast!";

        }
        if (LevelSelection.LevelCounter == 1)
        {
            MissionSytatement_Text.text = "A terrorist hostages an innocent \ngirl to save his life, Girl life is in \ndanger, headshot terrorist fast \nto save girl!";

        }
        if (LevelSelection.LevelCounter == 3)
        {
			MissionSytatement_Text.text = "3 men meeting to harm civilian of \nthe city to accomplished the mission \nthey got from the terrorist \norganization, Shoot them all!";

        }
        if (LevelSelection.LevelCounter == 2)
        {
            MissionSytatement_Text.text = "A thief has stolen a girl purse,\nrunning away from her, shoot the \nthief fast before he escaped!";

        }
        if (LevelSelection.LevelCounter == 8)
        {
            MissionSytatement_Text.text = "5 Prisoners are trying \nto escape from jail \nkill them to help police";

        }
        if (LevelSelection.LevelCounter == 14)
        {
            MissionSytatement_Text.text = "A men wanted by police from many \nyears, he is involved in many bomb\nblasts and killing people, shoot him \nand get reward from the police!";

        }
        if (LevelSelection.LevelCounter == 9)
        {
            MissionSytatement_Text.text = "Prisoners are attacking \npolicemen, they need \nyour help fast!";

        }
        if (LevelSelection.LevelCounter == 16)
        {
            MissionSytatement_Text.text = "Terrorist is on dangerous \nmission, Kill him in the \nhelicopter!";
            // Level 16's object stays hidden during the briefing and comes back through the
            // level16 coroutine after the mission starts.
            level_16.SetActive(false);
        }
        if (LevelSelection.LevelCounter == 17)
        {
            MissionSytatement_Text.text = "Briefcase contains a secret \ninformation, So kill the briefcase \nreceiver!";

        }
        if (LevelSelection.LevelCounter == 18)
        {
            MissionSytatement_Text.text = "Two Terrorists in the \njeep are trying to escape, \nshoot them fast!";

        }
        if (LevelSelection.LevelCounter == 19)
        {
            MissionSytatement_Text.text = "Many Terroists are threatened the \ncitizens, Shoot all  \nthe Rebels!";

        }
        Player.SetActive(false);
        UiButtons.SetActive(false);
        MissionObJ_Panel.SetActive(true);
    }

    /// <summary>
    /// Must run after Start, since it reverses Start's hiding and time freeze.
    /// </summary>
    public void Mission_button_click()
    {
        //analytics
        Analytics_startMission_Gameplay.SetActive(true);

        isGame_update_function_start = true;
        if (LevelSelection.LevelCounter == 16)
        {
            // Started before timeScale is restored. WaitForSeconds uses scaled time, so the
            // 15-second wait only counts down once the scale is set to 1 below.
            StartCoroutine(level16());
        }
        Time.timeScale = 1f;
        Player.SetActive(true);
        UiButtons.SetActive(true);
        MissionObJ_Panel.SetActive(false);
        // Gun needs an Animation with a Ready clip and an AudioSource.
        Gun.GetComponent<Animation>().CrossFade("Ready");
        Gun.GetComponent<AudioSource>().Play();
        // On level 0 the three hand objects appear 0.3, 4 and 8 seconds after the press. Each
        // coroutine waits on its own, so hands needs at least three entries.
        if (LevelSelection.LevelCounter == 0)
        {
            StartCoroutine(hand1());
            StartCoroutine(hand2());
            StartCoroutine(hand3());
        }
    }

    void ChangeTime()
    {
        Time.timeScale = 0;
    }
    IEnumerator hand1()
    {
        yield return new WaitForSeconds(0.3f);
        hands[0].SetActive(true);
    }
    IEnumerator hand2()
    {
        yield return new WaitForSeconds(4f);
        hands[1].SetActive(true);
    }
    IEnumerator hand3()
    {
        yield return new WaitForSeconds(8f);
        hands[2].SetActive(true);
    }

    IEnumerator level16()
    {
        yield return new WaitForSeconds(15f);
        level_16.SetActive(true);
    }
}
