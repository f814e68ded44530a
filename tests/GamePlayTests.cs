/*
 * Play-through tests of the game's levels, each driven through the typed commands of the Game
 * base. Level opens a level from the menu, Mission dismisses the objectives panel, and Aim and
 * Shoot fire. Waits advance game time before the asserts read objects, statics, prefs and
 * Time.timeScale. Several tests call Fresh between branches, so each branch starts from reset
 * statics, since level state such as Level_Spawner's lives in statics. Aim turns the view by an
 * offset, so every look value is relative to the view the level starts with.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each Fact, so the base constructor's Fresh gives every test its
/// own run. Tests run one at a time because the assembly disables parallelization and all of them
/// share the same statics.
/// </summary>
public class GamePlayTests : Game
{
    /// <summary>
    /// Reads the named object's world position straight from its transform; the tests use it to
    /// compare the player with its spawn point.
    /// </summary>
    static Vector3 Position(string name) => Obj(name).transform.position;

    [Fact]
    public void ALevelStartsWithItsSettingsAndTheMissionStartsPlay()
    {
        // Level 2 is LevelCounter 1, so level_Index[1] is the active level root and level_Index[0]
        // stays off.
        Level(2);
        Assert.True(Active("level_Index[1]"));
        Assert.False(Active("level_Index[0]"));
        Assert.True(Active("Rain"));
        Assert.Same(Obj("Level_Spawner").GetComponent<Level_Spawner>().skyboxes[0], RenderSettings.skybox);
        Assert.True(Active("Guns[0]"));
        Assert.False(Active("Guns[1]"));
        Assert.Equal(1.5f, EnemyAi.patrolSpeed);
        Assert.Equal("Target:\nMen hostage girl", Text("Level_Target_Text"));
        Assert.True(Active("Images_Mission[1]"));
        Assert.StartsWith("A terrorist hostages", Text("MissionSytatement_Text"));
        // Before Mission the player is still inactive but already placed at PlayerPoz, and time
        // runs at normal speed.
        Assert.False(Active("Player"));
        Assert.Equal(Position("PlayerPoz"), Position("Player"));
        Assert.Equal(1, Time.timeScale);
        // Dismissing the objectives turns on the player, the buttons and the hud, and sets the
        // gun's Ready clip.
        Mission();
        Assert.True(Active("Player") && Active("UiButtons") && Active("hud"));
        Assert.False(Active("MissionObJ_Panel"));
        Assert.Equal("Ready", Obj("Gun").GetComponent<Animation>().clip);
    }

    [Fact]
    public void LevelBranchesOfTheSpawnerAndTheMission()
    {
        Level(3);
        // Unlike level 2, level 3 is expected to hold timeScale at 0 while its mission panel
        // shows, and Mission sets it back to 1.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(3, EnemyAi.patrolSpeed);
        Mission();
        Assert.Equal(1, Time.timeScale);

        // Fresh restores every static and the store state before the next branch, so level 1 does
        // not inherit level 3's patrol speed or timeScale.
        Fresh();
        Level(1);
        Assert.Same(Obj("Level_Spawner").GetComponent<Level_Spawner>().skyboxes[1], RenderSettings.skybox);
        Assert.False(Active("Rain"));
        Mission();
        Run("wait 0.5");
        Assert.True(Active("hands[0]"));
        Assert.False(Active("hands[1]"));

        Fresh();
        Level(5);
        Assert.True(Active("SmootCam"));
        Mission();
        // The level 5 intro is timed from Mission. Helicam is on by 6 seconds, both cameras are
        // off by 11 while the fire button is still hidden, and by 18 the boss and the button are
        // shown.
        Run("wait 6");
        Assert.True(Active("Helicam"));
        Run("wait 5");
        Assert.False(Active("Helicam") || Active("SmootCam"));
        Assert.False(Active("Button_Unpressed"));
        Run("wait 7");
        Assert.True(Active("boss") && Active("Button_Unpressed"));
        Assert.False(Obj("Wings").GetComponent<AutoRotation1>().enabled);

        Fresh();
        // Level(17) opens LevelCounter 16, whose objects use the level_16 names. The player
        // appears by 9 seconds after Mission and the level root by 16.
        Level(17);
        Assert.False(Active("level_16") || Active("Level16Player"));
        Assert.True(Active("Level16Camoff"));
        Mission();
        Run("wait 9");
        Assert.True(Active("Level16Player"));
        Run("wait 7");
        Assert.True(Active("level_16"));
    }

    [Fact]
    public void ZoomShowsTheCrosshairAndNarrowsTheView()
    {
        Level(1);
        Mission();
        // Slider sl2 drives the zoom. At 10 the crosshair replaces the gun model, the view is 50
        // and X sensitivity is 0.3. At 0.5 the gun is back, the view is 60 and Y sensitivity is
        // 0.7.
        Run("slider sl2 10");
        var camera = Obj("PlayerCamera").GetComponent<Camera>();
        Assert.True(Active("Zoom_CrossHair"));
        Assert.False(Active("gun"));
        Assert.True(Obj("Level_Spawner").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0.3f, FPSController.sensitivityX);
        Assert.Equal(50, camera.fieldOfView);
        Run("slider sl2 0.5");
        Assert.False(Active("Zoom_CrossHair"));
        Assert.True(Active("gun"));
        Assert.Equal(0.7f, FPSController.sensitivityY);
        Assert.Equal(60, camera.fieldOfView);
    }

    [Fact]
    public void FireShootsWhereTheViewAimsAndLocksTheButton()
    {
        Level(1);
        Mission();
        // Each shot spawns one bullet, one shell and one muzzle flash and locks the fire button.
        // The lock still holds at 0.8 seconds and is gone by 1.1.
        Aim(100, 0);
        Shoot();
        Assert.Single(Engine.objects.Where(g => g.name == "Bullet"));
        Assert.Single(Engine.objects.Where(g => g.name == "BulletShell"));
        Assert.Single(Engine.objects.Where(g => g.name == "MuzzleFlash2"));
        Assert.True(Obj("ShootSound").GetComponent<AudioSource>().isPlaying);
        Assert.False(Obj("Button_Unpressed").GetComponent<Button>().interactable);
        Run("wait 0.8");
        Assert.False(Obj("Button_Unpressed").GetComponent<Button>().interactable);
        Run("wait 0.3");
        Assert.True(Obj("Button_Unpressed").GetComponent<Button>().interactable);
        // Turning 200 back to -100 and firing again leaves one of level 1's two enemies, with
        // timeScale at 0.5.
        Aim(-100, 0);
        Shoot();
        Run("wait 0.1");
        Assert.Single(Enemies);
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void TheLastShotFollowsTheBulletInSlowMotion()
    {
        Level(1);
        Mission();
        // Two unaimed shots 0.5 seconds apart clear level 1, and the last one hands over to the
        // bullet camera. TimeScale is 0.1 at the shot and 0.3 once ActionCamera follows the bullet
        // within 2 units. It drops to 0.015 after 3 more seconds and is 1 again 3 seconds after
        // the hit.
        Shoot();
        Run("wait 0.5");
        Shoot();
        Assert.Equal(0.1f, Time.timeScale);
        Run("wait 0.1");
        Assert.True(Active("ActionCamera"));
        Assert.False(Active("PlayerCamera") || Active("Player"));
        var cam = Obj("ActionCamera").GetComponent<ActionCamController>();
        var bullet = Obj("Bullet");
        Assert.Same(bullet, cam.ObjectLookAt);
        Assert.True(cam.Follow && cam.Detected);
        Assert.Equal(0.3f, Time.timeScale);
        Assert.True(Vector3.Distance(cam.transform.position, bullet.transform.position) < 2);
        Run("wait 3");
        Assert.Equal(0.015f, Time.timeScale);
        Run("wait 8");
        Assert.Empty(Enemies);
        Assert.True(cam.HitTarget);
        Assert.False(cam.Follow);
        Run("wait 3");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AHeadshotScores100AndTheLastOnePullsTheCameraBack()
    {
        Level(1);
        Mission();
        // An upward turn of 5.3 gives a headshot, as the 100 in the pref shows. Each headshot adds
        // 100, so the second makes 200, and the last kill sets camback to distance 8 and height 5.
        Aim(0, 5.3);
        Shoot();
        Run("wait 0.1");
        Assert.Equal(100, Pref("headshot"));
        Assert.True(Active("headshot_image"));
        Assert.True(Obj("HeadshotSound").GetComponent<AudioSource>().isPlaying);
        Assert.Single(Enemies);
        Assert.Single(Engine.objects.Where(g => g.name == "Enemy_Dead"));
        Aim(0, -1.76);
        Shoot();
        Run("wait 12");
        Assert.Empty(Enemies);
        Assert.Equal(200, Pref("headshot"));
        Assert.Equal(8, Obj("camback").GetComponent<camfollow>().followDistance);
        Assert.Equal(5, Obj("camback").GetComponent<camfollow>().followHeight);
    }

    [Fact]
    public void ABodyShotScores50AndBleeds()
    {
        Level(1);
        Mission();
        // The unaimed first shot on level 1 is a body shot. It puts 50 in both
        // Level_Spawner.BodyShot_counter and the bodyshot pref, adds one BloodEffects object,
        // plays the scream and leaves one enemy.
        Shoot();
        Run("wait 0.1");
        Assert.Equal(50, Level_Spawner.BodyShot_counter);
        Assert.Equal(50, Pref("bodyshot"));
        Assert.Single(Engine.objects.Where(g => g.name == "BloodEffects"));
        Assert.True(Obj("scream").GetComponent<AudioSource>().isPlaying);
        Assert.Single(Enemies);
    }

    [Fact]
    public void BodyShotBranchesByLevel()
    {
        // Body shots differ by level. Level 10 shows no blood or scream, and level 18 fails as an
        // escape. On level 7 the second shot freezes the remaining enemy's Animator and AI. On
        // level 8, whose enemies move by CarTranslateLevel10, the first shot sets the other
        // running and the second switches its mover off.
        Level(10);
        Mission();
        Shoot();
        Run("wait 0.1");
        Assert.Empty(Engine.objects.Where(g => g.name == "BloodEffects"));
        Assert.False(Obj("scream").GetComponent<AudioSource>().isPlaying);

        Fresh();
        Level(18);
        Mission();
        Shoot();
        Run("wait 0.1");
        Assert.True(Level_Spawner.isLevelFaild);
        Assert.Equal("Target Escaped !", Text("Level_fail_text"));

        Fresh();
        Level(7);
        Mission();
        Shoot();
        Run("wait 0.5");
        Shoot();
        Run("wait 0.1");
        Assert.Equal(0, Enemies[0].GetComponent<Animator>().speed);
        Assert.False(Enemies[0].GetComponent<EnemyAi>().enabled);

        Fresh();
        Level(8);
        Mission();
        Assert.True(Enemies.All(e => e.GetComponent<CarTranslateLevel10>().enabled));
        Shoot();
        Run("wait 0.5");
        Assert.Equal("run", Enemies[0].GetComponent<Animator>().state);
        Shoot();
        Run("wait 0.1");
        Assert.False(Enemies[0].GetComponent<CarTranslateLevel10>().enabled);
    }

    [Fact]
    public void ShootingACivilianFailsTheLevelAndTheEnemiesRun()
    {
        Level(1);
        Mission();
        // A turn of 10.9 hits the one object carrying FailedMission. This fails the level with its
        // text and plays the scream, and 1.5 seconds later every enemy runs with its AI on.
        Aim(10.9, 0);
        Shoot();
        Run("wait 0.1");
        Assert.Single(Engine.objects.Where(g => g.GetComponent<FailedMission>() != null));
        Assert.True(Level_Spawner.isLevelFaild);
        Assert.Equal("You Killed an Innocent !", Text("Level_fail_text"));
        Assert.True(Obj("scream").GetComponent<AudioSource>().isPlaying);
        Run("wait 1.5");
        Assert.All(Enemies, e => Assert.Equal("run", e.GetComponent<Animator>().state));
        Assert.All(Enemies, e => Assert.True(e.GetComponent<EnemyAi>().enabled));
    }

    [Fact]
    public void AClearedLevelPaysAndCountsTheReward()
    {
        // Saved prefs start the cash at 200. One headshot, one body shot and the clear then pay
        // 200 + 100 + 50 + 1000 = 1350. The completed sound is on by 12 seconds, the clear panel
        // by 16, and the counted texts reach 1150 by 24.
        Fresh("total_Cash=200");
        Level(1);
        Mission();
        Aim(0, 5.3);
        Shoot();
        Run("wait 0.5");
        Aim(0, -5.3);
        Shoot();
        Run("wait 12");
        Assert.True(Obj("Mission_completed_sound").activeSelf);
        Assert.False(Active("ClearLevel"));
        Run("wait 4");
        Assert.True(Active("ClearLevel"));
        Assert.Equal(200 + 100 + 50 + 1000, Pref("total_Cash"));
        Assert.Equal(1, Pref("level0"));
        Run("wait 8");
        Assert.Equal("100", Text("HeadShot_Text"));
        Assert.Equal("50", Text("BodyShot_Text"));
        Assert.Equal("1000", Text("LevelReward_Text"));
        Assert.Equal("1150", Text("total_Text"));
        Assert.True(Obj("Level_reward_counter").GetComponent<ScoreCountrer>().UiButtons.activeInHierarchy);
        // Next from the clear panel opens level 2 directly, and clearing it with KillAll adds
        // 1100, so the cash ends at 2450.
        Run("click Level_Spawner.ButtonMenu_controller next", "wait 0.1");
        Mission();
        KillAll();
        Run("wait 20");
        Assert.Equal(1350 + 1100, Pref("total_Cash"));
    }

    [Fact]
    public void EveryLevelPlaysFromItsSelectionToItsClear()
    {
        // Each of the 20 levels is opened fresh and cleared by KillAll. Every clear pays 1100 on
        // its own, except level 18, which gets 6 extra seconds before shooting and ends 50 higher.
        for (var n = 1; n <= 20; n++)
        {
            Fresh();
            Level(n);
            Mission();
            if (n == 18) Run("wait 6");
            KillAll();
            Run("wait 20");
            Assert.True(Level_Spawner.is_level_clear, "level " + n);
            Assert.Equal(1100, Pref("total_Cash") - (n == 18 ? 50 : 0));
        }
    }

    [Fact]
    public void ALevelFailsWithItsTextAndPanel()
    {
        Level(1);
        Mission();
        Aim(10.9, 0);
        Shoot();
        Run("wait 0.1");
        // A failed level hides the hud, pause and zoom controls at once, but shows the LevelFailed
        // panel only after a 2 second delay.
        Assert.False(Active("hud") || Active("pauseButton") || Active("zoomvalue"));
        Assert.False(Active("LevelFailed"));
        Run("wait 2");
        Assert.True(Active("LevelFailed"));
        Assert.True(Active("Analytics_level_fail[0]"));
        // The fail sound plays once: after it ends, it does not start again.
        var failSound = Obj("LevelFailed").GetComponent<AudioSource>();
        failSound.Stop();
        Run("wait 0.5");
        Assert.False(failSound.isPlaying);

        Fresh();
        Level(1);
        Mission();
        // Setting Player_Health to 2 directly is enough for PlayerDead_Image to show on the next
        // frames, and it gives way to LevelFailed within 2 seconds.
        Level_Spawner.Player_Health = 2;
        Run("wait 0.1");
        Assert.True(Active("PlayerDead_Image"));
        Run("wait 2");
        Assert.False(Active("PlayerDead_Image"));
        Assert.True(Active("LevelFailed"));
    }

    [Fact]
    public void InLevelButtons()
    {
        // Pause stops time and shows one ad, counted from the printed line in Out. Player_Levelup
        // sets the levelup pref to 2. Next from level 16 sets LevelCounter 16 and opens
        // level_Index[16], and replay keeps that level.
        Level(16);
        Mission();
        Run("click Level_Spawner.ButtonMenu_controller pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Active("Puase"));
        Assert.Equal(1, Count("Unity Ads: ad shown"));
        Run("click Level_Spawner.ButtonMenu_controller resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("Puase"));
        Run("click Level_Spawner.ButtonMenu_controller Player_Levelup");
        Assert.Equal(2, Pref("levelup"));
        Run("click Level_Spawner.ButtonMenu_controller next");
        Assert.Equal(16, LevelSelection.LevelCounter);
        Assert.Equal(15, Pref("level_text"));
        Assert.True(Active("level_Index[16]"));
        Run("click Level_Spawner.ButtonMenu_controller replay");
        Assert.True(Active("level_Index[16]"));
        Mission();
        Run("click Level_Spawner.ButtonMenu_controller Upgrade_Weapon");
        Assert.Equal("MainMenu", Scene);
        Assert.True(Active("weapon") && Active("upgrade_button"));

        // Next on level 20, the last level, returns to the menu's level selection. Home, menu and
        // Level_Spawner.Button each load the Loading scene, and Level starts each try from the
        // menu again.
        Level(20);
        Mission();
        Run("click Level_Spawner.ButtonMenu_controller next");
        Assert.Equal("MainMenu", Scene);
        Assert.True(Active("LevelSelection"));
        Level(1);
        Run("click Level_Spawner.ButtonMenu_controller home");
        Assert.Equal("Loading", Scene);
        Level(1);
        Run("click Level_Spawner.ButtonMenu_controller menu");
        Assert.Equal("Loading", Scene);
        Level(1);
        Run("click Level_Spawner.Button");
        Assert.Equal("Loading", Scene);
    }
}
