/*
 * Drives the main menu by switching panels and buttons on and off. Start sets up a default home
 * layout, and the static Level_Spawner flags can then reopen either level selection or the weapon
 * screen. Every UI button calls OnButton_Click with a string key, and each matching block switches
 * panels, spends cash or starts a purchase. Cash, gun unlocks and the upgrade flag are stored in
 * PlayerPrefs, and the cash label is read again from there after each change. Update polls the
 * escape key, the music and sound sliders, and three purchase flags, showing each one once and
 * then clearing it. GunCounter and Game_isSound are static, so they keep their values across scene
 * loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
    public GameObject shop, settings, LevelSelection, Mainmenu, weapon, BuyGun_Screen, FadeImage;
    public GameObject[] arrows, guns;
    public Slider Speed, accuracy, damage;
    public Text Mycash_show, Player_Level;
    public GameObject start_btn, unlock_btn, Watch_video_Screen;
    /// <summary>
    /// Index of the gun shown in the weapon carousel. The arrow buttons step it, and it is the
    /// suffix of the SelectedGun PlayerPrefs key, so gun 1's unlock is stored as SelectedGun1.
    /// </summary>
    public static int GunCounter;
    public GameObject quit_btn, main_btn;
    public GameObject back_btn;
    public GameObject Start_Mission_btn, MissionStatemMents_box, Select_mission_btn;
    public static bool weaponFalse;
    public GameObject Button_Sound;
    public Slider music, sound;
    public GameObject Main_Music, glow,
        Spark_Particles ,plus_sign_shop;
	public static bool Game_isSound;
	public GameObject quit_dialog;
    public GameObject daily_reward, upgrade_button, Upgraded_Coins, Coin_Spawnpos, Gun1Shake;
    public GameObject removead, adremoved, pack1, pack2, pack3, buyedpack1, buyedpack2, buyedpack3;

	/// <summary>
	/// Setting one of these to true asks for a one-time confirmation panel. Update shows the
	/// matching panel and resets the flag, so each true value produces one display.
	/// </summary>
	[HideInInspector]
	public bool adsremoved,pack1buyed,pack3buyed;
    /// <summary>
    /// Assigned in Start, so it holds nothing until this menu's Start has run.
    /// </summary>
    public static MainMenu instance;

    /// <summary>
    /// Builds the home layout first, then the two Level_Spawner checks override it. Both checks are
    /// tested, so if both flags are true the weapon block wins where they overlap: LevelSelection
    /// ends up hidden and weapon shown.
    /// </summary>
    void Start () {
        FadeImage.SetActive(false);

        instance = this;
        // A missing key reads as 0, so a fresh install shows level 0 and 0 cash.
        Player_Level.text = "" + PlayerPrefs.GetInt("levelup");
        Mainmenu.SetActive(true);
        Start_Mission_btn.SetActive(false);
        weaponFalse = false;
        quit_btn.SetActive(true);
        main_btn.SetActive(false);
        back_btn.SetActive(false);
        start_btn.SetActive(true);
        Mycash_show.text = "" + PlayerPrefs.GetInt("total_Cash");
        // These slider values belong to gun 0. The nextarrow branch swaps them to gun 1's values
        // (12, 15, 7), and backarrow restores these.
        Speed.value = 17;
        damage.value = 18;
        accuracy.value = 14;
        arrows[0].SetActive(false);
        arrows[1].SetActive(true);
        guns[0].SetActive(true);
        guns[1].SetActive(false);
        shop.SetActive(false);
        settings.SetActive(false);
        LevelSelection.SetActive(false);
        BuyGun_Screen.SetActive(false);
        weapon.SetActive(false);

        // Coming back with isNext set reopens level selection with the home and back buttons
        // instead of quit.
        if (Level_Spawner.isNext)
        {
			glow.SetActive(false);

            shop.SetActive(false);
            settings.SetActive(false);
            LevelSelection.SetActive(true);
            weapon.SetActive(false);
            BuyGun_Screen.SetActive(false);
            main_btn.SetActive(true);
            back_btn.SetActive(true);
            quit_btn.SetActive(false);
			quit_dialog.SetActive(false);
        }

        if (Level_Spawner.isweapon)
        {
            upgrade_button.SetActive(true);

            shop.SetActive(false);
            settings.SetActive(false);
            LevelSelection.SetActive(false);
            weapon.SetActive(true);
            BuyGun_Screen.SetActive(false);
            arrows[1].SetActive(true);
            arrows[0].SetActive(false);
            guns[1].SetActive(false);
            guns[0].SetActive(true);
        }
    }

    void Update ()
    {
		// GetKey stays true for as long as the key is held, so the quit dialog is shown again on
		// every frame the key is down.
		if (Input.GetKey (KeyCode.Escape)) {
			glow.SetActive(false);
		quit_dialog.SetActive (true);
		}

         if (Input.GetKey(KeyCode.A))
          {
             PlayerPrefs.DeleteAll();
         }

        // Reloads the cash label every frame while the daily reward flag is set; this class never
        // clears that flag.
        if (IntegrationDailyRewards.add_coin)
        {
            Mycash_show.text = "" + PlayerPrefs.GetInt("total_Cash");
        }
		Main_Music.gameObject.GetComponent<AudioSource>().volume = music.value;
		// Only an exact 0 or 1 changes Game_isSound. Any value in between keeps the previous
		// state, so the slider acts as an on/off switch.
		if(sound.value==0)
		{
			Game_isSound=false;
		}
		if(sound.value==1)
		{
			Game_isSound=true;
		}

		if (adsremoved) {
			adsremoved = false;
			adremoved.SetActive (true);
		}

		if (pack1buyed) {
			pack1buyed = false;
			buyedpack1.SetActive (true);
		}
		if (pack3buyed) {
			pack3buyed = false;
			buyedpack3.SetActive (true);
		}


    }
    /// <summary>
    /// Each if-block is tested against s on its own. An unmatched key still shows the fade and may
    /// play the click, because those steps run before any check. The click plays only when the
    /// sound slider is exactly 1.
    /// </summary>
    public void OnButton_Click(string s)
    {
        FadeImage.SetActive (true);
		FadeImage.GetComponent<Animator> ().CrossFade ("start_screen",0.0003f);

        if (sound.value == 1)
        {
            Button_Sound.GetComponent<AudioSource>().Play();
        }

        if (s == "play")
        {
			glow.SetActive (false);
            quit_btn.SetActive(false);
            main_btn.SetActive(true);
            back_btn.SetActive(true);
            LevelSelection.SetActive(true);
            Select_mission_btn.SetActive(true);
            start_btn.SetActive(false);
            shop.SetActive(false);
            settings.SetActive(false);
            weapon.SetActive(false);
			quit_dialog.SetActive (false);
        }
        if (s == "shop")
        {
            Select_mission_btn.SetActive(false);
            quit_btn.SetActive(false);
            main_btn.SetActive(true);
            back_btn.SetActive(true);
            weapon.SetActive(false);
            start_btn.SetActive(true);
            unlock_btn.SetActive(false);
            shop.SetActive(true);
            settings.SetActive(false);
            LevelSelection.SetActive(false);
			quit_dialog.SetActive (false);
        }
        if (s == "settings")
        {
            Select_mission_btn.SetActive(false);
            start_btn.SetActive(true);
            unlock_btn.SetActive(false);
            quit_btn.SetActive(false);
            main_btn.SetActive(true);
            back_btn.SetActive(true);
            shop.SetActive(false);
            settings.SetActive(true);
            LevelSelection.SetActive(false);
            weapon.SetActive(false);
			quit_dialog.SetActive (false);
        }
        
        if (s == "rate")
        {
           
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.snipergame");
        }
        if (s == "more")
        {         
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }
        if (s == "Weapons")
        {
            start_btn.SetActive(true);
            Select_mission_btn.SetActive(false);
            arrows[0].SetActive(false);
            arrows[1].SetActive(true);
            guns[0].SetActive(true);
            guns[1].SetActive(false);
            Start_Mission_btn.SetActive(false);
            quit_btn.SetActive(false);
            main_btn.SetActive(true);
            back_btn.SetActive(true);
            weapon.SetActive(true);
            shop.SetActive(false);
            settings.SetActive(false);
            LevelSelection.SetActive(false);
			quit_dialog.SetActive (false);
        }
		if (s == "quit")
		{
			glow.SetActive (false);
			quit_dialog.SetActive (true);
		}
		if (s == "yesquit")
		{
			Application.Quit ();
		}
		if (s == "noquit")
		{
			glow.SetActive (true);
			quit_dialog.SetActive (false);
		}
        if (s == "select")
        {
        }
        if (s == "unlock")
        {
            BuyGun_Screen.SetActive(true);
            guns[0].SetActive(false);
            guns[1].SetActive(false);
        }
        // Unlocking costs 5000. With 7200 cash the balance becomes 2200 and SelectedGun plus
        // GunCounter is saved as 1. With 4999 cash nothing is spent and the watch-video screen
        // replaces the buy screen.
        if (s == "buy")
        {
            if (PlayerPrefs.GetInt("total_Cash") >= 5000)
            {
                PlayerPrefs.SetInt("total_Cash", (PlayerPrefs.GetInt("total_Cash") - 5000));
                start_btn.SetActive(true);
                unlock_btn.SetActive(false);
                BuyGun_Screen.SetActive(false);
                guns[0].SetActive(false);
                guns[1].SetActive(true);
                Mycash_show.text = "" + PlayerPrefs.GetInt("total_Cash");
                // Saved right away, and nextarrow reads this same key to choose between showing
                // the unlock button and the start button.
                PlayerPrefs.SetInt("SelectedGun" + GunCounter, 1);
                PlayerPrefs.Save();
            }
            else
            {
                Watch_video_Screen.SetActive(true);
                BuyGun_Screen.SetActive(false);
            }
        }
        // Needs at least 2000 cash. The upgraded flag is saved before the cost is taken, and the
        // button is then hidden. Example: 2500 cash drops to 500.
        if (s == "upgrade" && PlayerPrefs.GetInt("total_Cash") >= 2000)
        {
            PlayerPrefs.SetInt("upgradaded", 1);
            PlayerPrefs.Save();
            Instantiate(Upgraded_Coins,Coin_Spawnpos.transform.position,Coin_Spawnpos.transform.rotation);
            // Gun1Shake must carry a shaking component.
            Gun1Shake.GetComponent<shaking>().DoShake();
            PlayerPrefs.SetInt("total_Cash", (PlayerPrefs.GetInt("total_Cash") - 2000));
            PlayerPrefs.Save();
            Mycash_show.text = "" + PlayerPrefs.GetInt("total_Cash");
            upgrade_button.SetActive(false);
        }
        if (s == "cancelwatchvideo")
        {
            Watch_video_Screen.SetActive(false);
            BuyGun_Screen.SetActive(false);
            guns[1].SetActive(true);
        }
        if (s == "ok")
        {
            settings.SetActive(false);
        }
        if (s == "daily_Reward")
        {
            daily_reward.SetActive(true);
        }
        // Restores the home layout and resets GunCounter from the unsuffixed SelectedGun key. That
        // key is separate from the SelectedGun0 and SelectedGun1 keys written by buy.
        if (s == "home")
        {
            glow.SetActive(true);
            start_btn.SetActive(true);
            unlock_btn.SetActive(false);
            Start_Mission_btn.SetActive(false);
            Select_mission_btn.SetActive(false);
            quit_btn.SetActive(true);
            main_btn.SetActive(false);
            back_btn.SetActive(false);
            shop.SetActive(false);
            settings.SetActive(false);
            LevelSelection.SetActive(false);
            weapon.SetActive(false);
            MissionStatemMents_box.SetActive(false);
			quit_dialog.SetActive (false);
            if (PlayerPrefs.GetInt("SelectedGun") == 1)
            {
                GunCounter = 1;
            }
            else
            {
                GunCounter = 0;
            }
        }
        if (s == "cancel")
        {
            BuyGun_Screen.SetActive(false);
            guns[0].SetActive(false);
            guns[1].SetActive(true);
        }
        // Example: from GunCounter 0 it becomes 1 and SelectedGun1 is read. A 0 there, meaning
        // never bought, shows the unlock button; a 1 shows start.
        if (s == "nextarrow")
        {
            upgrade_button.SetActive(false);
            GunCounter++;
            Select_mission_btn.SetActive(false);
            start_btn.SetActive(false);
            arrows[0].SetActive(true);
            arrows[1].SetActive(false);
            guns[0].SetActive(false);
            guns[1].SetActive(true);
            Speed.value = 12f;
            damage.value = 15;
            accuracy.value = 7;
            if (PlayerPrefs.GetInt("SelectedGun" + GunCounter) == 0)
            {
                unlock_btn.SetActive(true);
            }
            else
            {
                start_btn.SetActive(true);
            }
        }
        // Returns to gun 0's stats and always shows start, since this branch makes no unlock
        // check.
        if (s == "backarrow")
        {
            Select_mission_btn.SetActive(false);
            GunCounter--;
            start_btn.SetActive(true);
            unlock_btn.SetActive(false);
            arrows[0].SetActive(false);
            arrows[1].SetActive(true);
            guns[0].SetActive(true);
            guns[1].SetActive(false);
            Speed.value = 17f;
            damage.value = 18;
            accuracy.value = 14;
        }
		// Each shop purchase opens its pending panel and then calls the purchase handler. The
		// confirmation panel appears later, only when Update sees the matching flag set.
		if (s == "shop_buy_NoAds") {
			removead.SetActive(true);
			InAppPurchaseHandler.Instance.BuyNoAds ();
		}

		if (s == "shop_buy_CoinsPack1") {
			pack1.SetActive (true);
			InAppPurchaseHandler.Instance.BuyCoinsPack1 ();
		}
		if (s == "shop_buy_CoinsPack3") {
			pack3.SetActive (true);
			InAppPurchaseHandler.Instance.BuyCoinsPack3 ();
		}
    }
}
