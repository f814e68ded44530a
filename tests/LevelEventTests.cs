/*
 * Drives scripted levels through the shared Game harness and checks how enemies, police, cars,
 * dead bodies and effects react over simulated time. Most tests pick a level, start the mission,
 * act with Shoot, Aim, KillAll or Run commands, then assert on Engine.objects, component flags,
 * animator states and static level flags. Several tests call Fresh between scenarios, and every
 * scenario after it repeats Level and Mission before acting. Runner bundles the common start,
 * shoot and wait sequence and hands back the last remaining enemy for the assertions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelEventTests : Game
{
    /// <summary>
    /// Returns the last entry of Engine.objects with the given name, so when several copies share a
    /// name the one later in the list is checked; Last throws if none matches, which fails the
    /// test.
    /// </summary>
    static GameObject Clone(string name) => Engine.objects.Last(g => g.name == name);

    // Kills the nearer enemy, then lets the other run to its level's trigger; while the player aims
    // at the last enemy, time runs at half speed.
    static GameObject Runner(int level, float seconds)
    {
        Level(level);
        Mission();
        Shoot();
        Run("wait " + seconds);
        // LastOrDefault yields null when no enemy remains, as in the level 15 case, where the
        // result is ignored and only the empty Enemies list is asserted.
        return Enemies.LastOrDefault();
    }

    [Fact]
    public void RunningEnemiesEndAtTheirLevelsTrigger()
    {
        // Level 1 with 45 seconds: the survivor must stop with EnemyAi disabled, standing between
        // z 57 and 58, without failing the level.
        var runner = Runner(1, 45);
        Assert.False(runner.GetComponent<EnemyAi>().enabled);
        Assert.InRange(runner.transform.position.z, 57, 58);
        Assert.False(Level_Spawner.isLevelFaild);
        // The newest bullet clone's speed is compared with 440 to three decimal places.
        Assert.Equal(440, Clone("bullet").GetComponent<Rigidbody>().velocity.magnitude, 3);
        Assert.Equal("shoot", runner.GetComponent<Animator>().state);

        Fresh();
        // Levels 3, 12 and 14 are escapes that fail the level, each checked by its own message or,
        // for 14, by exactly one explosion object.
        Runner(3, 25);
        Assert.True(Level_Spawner.isLevelFaild);
        Assert.Equal("Target Escaped !", Text("Level_fail_text"));

        Fresh();
        Runner(12, 45);
        Assert.Equal("You Failed to save the Girl !", Text("Level_fail_text"));

        Fresh();
        Runner(14, 45);
        Assert.True(Level_Spawner.isLevelFaild);
        Assert.Single(Engine.objects.Where(g => g.name == "explosion"));

        Fresh();
        // Waiting only one second leaves enemyShooting off; 14 more seconds must switch it on with
        // the CrouchShot state.
        runner = Runner(20, 1);
        Assert.False(runner.GetComponent<enemyShooting>().enabled);
        Run("wait 14");
        Assert.True(runner.GetComponent<enemyShooting>().enabled);
        Assert.Equal("CrouchShot", runner.GetComponent<Animator>().state);

        Fresh();
        // Level 15 ends with no enemies at all and no failure, unlike the escape levels above.
        Runner(15, 45);
        Assert.Empty(Enemies);
        Assert.False(Level_Spawner.isLevelFaild);
    }

    [Fact]
    public void RunBranchesByLevel()
    {
        // Levels 5 and 19 stop their walker differently: EnemyAi1 off with a nervous state, or the
        // Animator off at exactly z 30.
        var walker = Runner(5, 3);
        Assert.False(walker.GetComponent<EnemyAi1>().enabled);
        Assert.Equal("nervous", walker.GetComponent<Animator>().state);

        Fresh();
        walker = Runner(19, 3);
        Assert.False(walker.GetComponent<Animator>().enabled);
        Assert.Equal(30, walker.transform.position.z);

        Fresh();
        // Level 9 is never shot at; after one second every enemy keeps EnemyAi enabled, stands on
        // x 0 and is beyond z 20.5.
        Level(9);
        Mission();
        Run("wait 1");
        Assert.All(Enemies, e => Assert.True(e.GetComponent<EnemyAi>().enabled));
        Assert.All(Enemies, e => Assert.True(e.transform.position.z > 20.5f && e.transform.position.x == 0));
    }

    [Fact]
    public void EnemiesOfTheLastLevelCrouchAndFireBeforeThePlayerShoots()
    {
        Level(20);
        Mission();
        Run("wait 2.5");
        Assert.True(enemyShooting.fire_true);
        // Exactly two objects named bullet or MuzzleFlush are expected, so a second volley within
        // 2.5 seconds would break the count.
        Assert.Equal(2, Engine.objects.Count(g => g.name == "bullet" || g.name == "MuzzleFlush"));
        Assert.Equal("CrouchShot", Enemies[0].GetComponent<Animator>().state);
        Assert.True(Obj("ShootingSound").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void DeadBodiesCryOutFallBackAndTheLastIsRetagged()
    {
        Level(1);
        Mission();
        Shoot();
        Run("wait 0.2");
        // The Enemy_Dead clone's velocity differs by level: x -40 for level 1, x -50 for level 2
        // and z -50 for level 3.
        var body = Clone("Enemy_Dead");
        Assert.Equal(new Vector3(-40, 0, 0), body.GetComponent<Rigidbody>().velocity);
        Assert.True(Obj("EnemyPain").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("Untagged", body.tag);
        // runcivilian is still false right after the hit and must be true on both DeadPlayer and
        // headshot 2.5 seconds later.
        Assert.False(DeadPlayer.runcivilian);
        Run("wait 2.5");
        Assert.True(DeadPlayer.runcivilian && headshot.runcivilian);
        // AnimCall is invoked directly and must deactivate the body.
        body.GetComponent<enemy_dead>().AnimCall();
        Assert.False(body.activeSelf);
        // Once every enemy is killed and 8 seconds pass, the newest Enemy_Dead carries the Bullet
        // tag instead of Untagged.
        KillAll();
        Run("wait 8");
        Assert.Equal("Bullet", Clone("Enemy_Dead").tag);

        Fresh();
        Level(2);
        Mission();
        Shoot();
        Run("wait 0.1");
        Assert.Equal(new Vector3(-50, 0, 0), Clone("Enemy_Dead").GetComponent<Rigidbody>().velocity);

        Fresh();
        Level(3);
        Mission();
        Shoot();
        Run("wait 0.1");
        Assert.Equal(new Vector3(0, 0, -50), Clone("Enemy_Dead").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void TheBriefcaseSwapsAfterALevelClearedWithTheBulletCamera()
    {
        Level(17);
        Mission();
        KillAll();
        // After clearing level 17 and clicking next, LevelCounter reads 17 and the object named
        // ememy is tagged level_18 until the mission starts.
        Run("wait 20", "click Level_Spawner.ButtonMenu_controller next", "wait 0.1");
        Assert.Equal(17, LevelSelection.LevelCounter);
        var walker = Obj("ememy");
        Assert.Equal("level_18", walker.tag);
        Mission();
        Run("wait 1.5");
        Assert.Equal("Enemy", walker.tag);
        Assert.False(walker.GetComponent<EnemyAi>().enabled);
        // Within 1.5 seconds the second bag shows and the first hides; the walker's EnemyAi turns
        // on only after 3 more seconds.
        Assert.True(Active("bags[1]"));
        Assert.False(Active("bags[0]"));
        Assert.Equal("run", Obj("run_man").GetComponent<Animator>().state);
        Run("wait 3");
        Assert.True(walker.GetComponent<EnemyAi>().enabled);
        Assert.Equal("shopping bag", walker.GetComponent<Animator>().state);
        Assert.False(Obj("Level_18").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void PoliceFallUntilTheLevelFailsUnlessItIsCleared()
    {
        // Without shooting, police go inactive one by one at 6.1, 12.1 and 15.1 seconds, leaving
        // three Police_Dead objects, and the fourth by 30.1 seconds, when the level fails.
        Level(10);
        Mission();
        Run("wait 6.1");
        Assert.False(Active("Police[0]"));
        Assert.True(Active("Police[1]"));
        Run("wait 6");
        Assert.False(Active("Police[1]"));
        Run("wait 3");
        Assert.False(Active("Police[2]"));
        Assert.Equal(3, Engine.objects.Count(g => g.name == "Police_Dead"));
        Run("wait 15");
        Assert.False(Active("Police[3]"));
        Assert.True(Level_Spawner.isLevelFaild);

        Fresh();
        Level(10);
        Mission();
        // Killing every enemy first keeps the fourth officer active after 25 seconds and the level
        // is not failed.
        KillAll();
        Run("wait 25");
        Assert.True(Active("Police[3]"));
        Assert.False(Level_Spawner.isLevelFaild);
    }

    [Fact]
    public void ShotsAtTheHelicopterAndTheFinishDestroyThem()
    {
        Level(17);
        Mission();
        // In level 17 a shot after Aim(0, 16.2) removes Level_16_Helicopter and spawns one
        // HeliDestroy.
        Aim(0, 16.2);
        Shoot();
        Run("wait 0.1");
        Assert.DoesNotContain(Engine.objects, g => g.name == "Level_16_Helicopter");
        Assert.Single(Engine.objects.Where(g => g.name == "HeliDestroy"));

        Fresh();
        Level(1);
        Mission();
        // A shot after Aim(-10.9, 0) must print hitting here, remove Finish and Bullet, leave one
        // blood object and set fire.isButtonIntract.
        Aim(-10.9, 0);
        Shoot();
        Run("wait 0.1");
        Assert.Contains("hitting here", Out.ToString());
        Assert.DoesNotContain(Engine.objects, g => g.name == "Finish" || g.name == "Bullet");
        Assert.Single(Engine.objects.Where(g => g.name == "blood"));
        Assert.True(fire.isButtonIntract);
    }

    [Fact]
    public void CarsDriveOnUntilTheBulletCameraStopsThem()
    {
        Level(16);
        Mission();
        Run("wait 1");
        // Two shots 0.5 seconds apart must bring CarTranslateLevel10.speed to zero and turn Wings
        // away from identity.
        Assert.All(Enemies, e => Assert.True(e.transform.position.z > 21));
        Shoot();
        Run("wait 0.5");
        Shoot();
        Run("wait 0.1");
        Assert.Equal(0, CarTranslateLevel10.speed);
        Assert.NotEqual(Quaternion.identity, Obj("Wings").transform.rotation);
    }

    [Fact]
    public void EffectsMoveTheirObjects()
    {
        Menu();
        var button = Obj("buttons[0]").transform;
        Run("wait 0.5");
        Assert.NotEqual(Quaternion.identity, button.rotation);

        Level(2);
        Mission();
        Run("wait 0.1");
        Assert.True(Obj("Rain").GetComponent<Renderer>().material.values.ContainsKey("_MainTex"));
        Fresh();
        Level(1);
        Mission();
        var civilian = Obj("civilian").transform;
        // The civilian faces the player: its forward vector lies within 0.01 of the normalized
        // direction to Player.
        Assert.True(Vector3.Distance(civilian.forward, (Obj("Player").transform.position - civilian.position).normalized) < 0.01f);
        Shoot();
        Run("wait 0.5");
        Shoot();
        Run("wait 12");
        // Two shots then 12 seconds leave the last MuzzleFlash at scale (2, 2, 2); 14 further
        // seconds show a score of 500.
        Assert.Equal(new Vector3(2, 2, 2), Clone("MuzzleFlash").transform.localScale);
        Run("wait 14");
        Assert.Equal("500", Text("ScoreText"));
    }

    [Fact]
    public void NewShootAndThePointerRay()
    {
        Level(1);
        Mission();
        // Key L shoots at once: time scale drops to 0.1, ActionCamera turns on and exactly one
        // MuzzleFlush and one Bullet exist.
        Run("key L", "wait 0.02");
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(Active("ActionCamera"));
        Assert.Single(Engine.objects.Where(g => g.name == "MuzzleFlush"));
        Assert.Single(Engine.objects.Where(g => g.name == "Bullet"));

        Fresh();
        Level(1);
        Mission();
        // Pointing at 835,540 sets ray3.IsActionCam and 960,540 clears it; the last point at 0,0
        // only has to run without error.
        Run("point 835 540");
        Assert.True(Obj("Player").GetComponent<ray3>().IsActionCam);
        Run("point 960 540");
        Assert.False(Obj("Player").GetComponent<ray3>().IsActionCam);
        Run("point 0 0");
    }
}
