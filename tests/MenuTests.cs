/*
 * Exercises the main menu through MainMenu.OnButton_Click commands and checks PlayerPrefs values,
 * panel visibility and shown text. Fresh receives newline-separated key=value pairs, and the texts
 * and Pref reads that follow reflect them, such as total_Cash and levelup. Store.paid decides
 * whether shop purchases grant anything.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void MenuShowsTheCashAndOpensItsPanels()
    {
        Fresh("total_Cash=500\nlevelup=3");
        Menu();
        Assert.Equal("500", Text("Mycash_show"));
        Assert.Equal("3", Text("Player_Level"));
        Run("click MainMenu.OnButton_Click play");
        Assert.True(Active("LevelSelection"));
        Run("click MainMenu.OnButton_Click shop");
        Assert.True(Active("shop"));
        Assert.False(Active("LevelSelection"));
        Run("click MainMenu.OnButton_Click settings");
        Assert.True(Active("settings"));
        Run("click MainMenu.OnButton_Click ok");
        Assert.False(Active("settings"));
        Run("click MainMenu.OnButton_Click Weapons");
        Assert.True(Active("weapon"));
        Run("click MainMenu.OnButton_Click home");
        Assert.False(Active("weapon"));
        Assert.True(Active("quit_btn"));
        // rate and more each open one Play Store URL, giving a count of 2.
        Run("click MainMenu.OnButton_Click rate", "click MainMenu.OnButton_Click more");
        Assert.Equal(2, Count("OpenURL https://play.google.com/store/apps/"));
        // Escape opens quit_dialog and noquit closes it, while quit followed by yesquit sets
        // Engine.quit.
        Run("key Escape");
        Assert.True(Active("quit_dialog"));
        Run("click MainMenu.OnButton_Click noquit");
        Assert.False(Active("quit_dialog"));
        Run("click MainMenu.OnButton_Click quit", "click MainMenu.OnButton_Click yesquit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void SettingsSetTheMusicVolumeAndTheSound()
    {
        Menu();
        // Sound counts as on only at slider value 1: both 0 and 0.5 leave Game_isSound false.
        Run("slider music 0.4", "slider sound 0");
        Assert.Equal(0.4f, Obj("Main_Music").GetComponent<AudioSource>().volume);
        Assert.False(MainMenu.Game_isSound);
        Run("slider sound 0.5");
        Assert.False(MainMenu.Game_isSound);
        Run("slider sound 1");
        Assert.True(MainMenu.Game_isSound);
    }

    [Fact]
    public void BuyingTheSecondGunPaysAndUnlocksIt()
    {
        Fresh("total_Cash=6000");
        Menu();
        // nextarrow moves to the locked second gun, whose Speed slider shows 12; backarrow returns
        // to the first gun at 17.
        Run("click MainMenu.OnButton_Click Weapons", "click MainMenu.OnButton_Click nextarrow");
        Assert.True(Active("unlock_btn"));
        Assert.Equal(12, Obj("Speed").GetComponent<Slider>().value);
        Run("click MainMenu.OnButton_Click unlock");
        Assert.True(Active("BuyGun_Screen"));
        Run("click MainMenu.OnButton_Click buy");
        // The second gun costs 5000: 6000 drops to 1000 and SelectedGun1 becomes 1.
        Assert.Equal(1000, Pref("total_Cash"));
        Assert.Equal(1, Pref("SelectedGun1"));
        Assert.True(Active("guns[1]"));
        Assert.Equal("1000", Text("Mycash_show"));
        Run("click MainMenu.OnButton_Click backarrow");
        Assert.True(Active("guns[0]"));
        Assert.Equal(17, Obj("Speed").GetComponent<Slider>().value);
    }

    [Fact]
    public void TooLittleCashOffersTheVideoAndUpgradeShakesTheGun()
    {
        Fresh("total_Cash=6000");
        Menu();
        var gun = Obj("Gun1Shake").transform;
        var rest = gun.position;
        Run("click MainMenu.OnButton_Click Weapons", "click MainMenu.OnButton_Click upgrade");
        // The upgrade costs 2000 of 6000, sets upgradaded to 1, hides its button and spawns one
        // Upgraded_Coins; the gun moves off its rest position and is back there after one second.
        Assert.Equal(4000, Pref("total_Cash"));
        Assert.Equal(1, Pref("upgradaded"));
        Assert.False(Active("upgrade_button"));
        Assert.Single(Engine.objects.Where(g => g.name == "Upgraded_Coins"));
        Assert.NotEqual(rest, gun.position);
        Run("wait 1");
        Assert.Equal(rest, gun.position);
        // With 4000 left the 5000 gun is out of reach, so buy opens Watch_video_Screen instead and
        // the cash stays 4000.
        Run("click MainMenu.OnButton_Click nextarrow", "click MainMenu.OnButton_Click unlock", "click MainMenu.OnButton_Click buy");
        Assert.True(Active("Watch_video_Screen"));
        Assert.False(Active("BuyGun_Screen"));
        Assert.Equal(4000, Pref("total_Cash"));
        Run("click MainMenu.OnButton_Click cancelwatchvideo");
        Assert.False(Active("Watch_video_Screen"));
        Run("click MainMenu.OnButton_Click unlock", "click MainMenu.OnButton_Click cancel");
        Assert.False(Active("BuyGun_Screen"));

        // With 1000 cash the 2000 upgrade is refused, leaving cash at 1000 and upgradaded at 0.
        Fresh("total_Cash=1000");
        Menu();
        Run("click MainMenu.OnButton_Click Weapons", "click MainMenu.OnButton_Click upgrade");
        Assert.Equal(1000, Pref("total_Cash"));
        Assert.Equal(0, Pref("upgradaded"));
    }

    [Fact]
    public void TheUnpaidStoreGrantsNothing()
    {
        Fresh("total_Cash=100");
        Menu();
        Run("click MainMenu.OnButton_Click shop", "click MainMenu.OnButton_Click shop_buy_NoAds",
            "click MainMenu.OnButton_Click shop_buy_CoinsPack1", "click MainMenu.OnButton_Click shop_buy_CoinsPack3");
        // With Store.paid not set, the three purchases log three not paid lines and grant neither
        // ads removal nor coins.
        Assert.Equal(3, Count(" not paid"));
        Assert.Equal(0, Pref("ADSUNLOCK"));
        Assert.Equal(100, Pref("total_Cash"));
        Assert.False(Active("adremoved"));
        Assert.False(Active("buyedpack1"));
    }

    [Fact]
    public void APaidStoreGrantsNoAdsAndCoins()
    {
        Fresh("total_Cash=100");
        // Store.paid is set before Menu; NoAds sets ADSUNLOCK to 1 and the two coin packs together
        // add 30000, taking 100 to 30100.
        Store.paid = true;
        Menu();
        Run("click MainMenu.OnButton_Click shop_buy_NoAds", "click MainMenu.OnButton_Click shop_buy_CoinsPack1", "click MainMenu.OnButton_Click shop_buy_CoinsPack3");
        Assert.Equal(1, Pref("ADSUNLOCK"));
        Assert.Equal(30100, Pref("total_Cash"));
        Assert.Equal("30100", Text("Mycash_show"));
        Assert.True(Active("adremoved") && Active("buyedpack1") && Active("buyedpack3"));
    }

    [Fact]
    public void ADailyRewardAddsToTheCashOnceADay()
    {
        Fresh("total_Cash=100");
        Menu();
        Run("click MainMenu.OnButton_Click daily_Reward");
        Assert.True(Active("daily_reward"));
        Run("click DailyRewards.ClaimPrize");
        Assert.Equal(150, Pref("total_Cash"));
        Assert.Equal("150", Text("Mycash_show"));
        // A second ClaimPrize right after the first adds nothing: 100 plus 50 stays 150.
        Run("click DailyRewards.ClaimPrize");
        Assert.Equal(150, Pref("total_Cash"));
    }

    [Fact]
    public void KeyAClearsTheSavedProgress()
    {
        Fresh("total_Cash=100\nlevel0=1");
        Menu();
        Run("key A");
        // Key A deletes every PlayerPrefs entry, including the seeded cash and level.
        Assert.Empty(PlayerPrefs.All);
    }

    [Fact]
    public void LevelSelectionUnlocksShowsTheMissionAndOpensTheLevel()
    {
        // level0=1 unlocks only the first level: its lock hides and its rotationChange is off,
        // while the second stays locked and rotating; level_text=5 shows as 6/20.
        Fresh("level0=1\nlevel_text=5");
        Menu();
        Run("click MainMenu.OnButton_Click play");
        Assert.False(Active("Locks[0]"));
        Assert.True(Active("Locks[1]"));
        Assert.False(Obj("buttons[0]").GetComponent<rotationChange>().enabled);
        Assert.True(Obj("buttons[1]").GetComponent<rotationChange>().enabled);
        Assert.Equal("6/20", Text("LevelText"));
        Assert.StartsWith("3 men are trying", Text("MissionSytatement_Text"));
        // Button_click 7 sets LevelCounter to 6, one below the button number; the text reads 7/20
        // and Objective_images1[5] is shown, not [6].
        Run("click LevelSelection.Button_click 7");
        Assert.Equal(6, LevelSelection.LevelCounter);
        Assert.Equal("7/20", Text("LevelText"));
        Assert.StartsWith("Police chase", Text("MissionSytatement_Text"));
        Assert.False(Active("Objective_images1[6]"));
        Assert.True(Active("Objective_images1[5]"));
        Run("click LevelSelection.mission cancel_mission");
        Assert.False(Active("MissionStatemMents_box"));
        // One second after starting, the loading text reads 20 %, and 2.5 more seconds reach
        // GamePlay with level_Index[6] active, matching LevelCounter 6.
        Run("click LevelSelection.Play_Level LEts_start", "wait 1");
        Assert.True(Active("LoadingObj"));
        Assert.Equal("20 %", Text("LodingText"));
        Run("wait 2.5");
        Assert.Equal("GamePlay", Scene);
        Assert.True(Active("level_Index[6]"));
    }
}
