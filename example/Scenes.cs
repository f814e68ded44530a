// The game's three scenes, built in code as Unity would load them: the real scripts, wired as they
// expect, and blank placeholders for art, sounds and panels, each named after the field that holds it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NiobiumStudios;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
    static Dictionary<string, GameObject> named;
    static Dictionary<string, GameObject[]> arrays;
    static List<GameObject> prefabs;

    // Array lengths where they are not the 20 levels; arrays the scripts fill themselves stay empty.
    static readonly Dictionary<string, int> sizes = new Dictionary<string, int>
    {
        ["Guns"] = 2, ["guns"] = 2, ["arrows"] = 2, ["hands"] = 3, ["Police"] = 4, ["bags"] = 2, ["anims"] = 4, ["Glows"] = 4,
        ["Enemies"] = 0, ["enemies"] = 0, ["Enemy"] = 0, ["thieves_level6"] = 0, ["waypoints"] = 0,
    };

    // Slider ranges: health and loading bars 0 to 100 (but the Loading scene's sl, a load's progress, 0
    // to 1), zoom so that the field of view is 60 less its value, gun stats 0 to 20; the rest 0 to 1.
    static readonly Dictionary<string, float> ranges = new Dictionary<string, float>
    {
        ["sl"] = 100, ["LoadingSlider"] = 100, ["laoding"] = 100, ["sl2"] = 50, ["Speed"] = 20, ["accuracy"] = 20, ["damage"] = 20,
    };

    // The tag of the trigger at the end of each level's run, where it is not stoppingCube.
    static readonly Dictionary<int, string> runEnds = new Dictionary<int, string>
    {
        [2] = "complete", [6] = "complete", [7] = "complete", [11] = "firemen", [13] = "suicider_bomber", [14] = "Level_19_destroy", [19] = "level_19",
    };

    public static void Register()
    {
        Engine.scenes.Clear();
        Engine.scenes.Add(("Loading", Loading));
        Engine.scenes.Add(("MainMenu", MainMenu));
        Engine.scenes.Add(("GamePlay", GamePlay));
    }

    static void Begin()
    {
        named = new Dictionary<string, GameObject>();
        arrays = new Dictionary<string, GameObject[]>();
        prefabs = new List<GameObject>();
    }

    // A blank placeholder, with what the scripts call on such an object.
    static GameObject Blank(string name, GameObject parent = null)
    {
        var g = new GameObject(name);
        g.AddComponent<AudioSource>();
        g.AddComponent<Animator>();
        g.AddComponent<Animation>();
        g.AddComponent<Button>();
        if (parent != null) g.transform.SetParent(parent.transform);
        return g;
    }

    static GameObject Get(string name, GameObject parent = null) =>
        named.TryGetValue(name, out var g) ? g : named[name] = Blank(name, parent);

    static GameObject Prefab(string name, params Type[] parts)
    {
        var g = Blank(name);
        foreach (var t in parts) g.AddComponent(t);
        prefabs.Add(Engine.Prefab(g));
        return named[name] = g;
    }

    // The panels and objects that the scene keeps hidden until a script shows them.
    static void Hide(params string[] names)
    {
        foreach (var n in names) Get(n).SetActive(false);
    }

    // Texts that sit on a panel, so that they show only with it.
    static void Inside(string panel, params string[] names)
    {
        foreach (var n in names) Get(n, Get(panel));
    }

    static GameObject At(GameObject g, float x, float y, float z)
    {
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    static BoxCollider Box(GameObject g, float size, bool trigger = false)
    {
        var c = g.AddComponent<BoxCollider>();
        c.size = Vector3.one * size;
        c.isTrigger = trigger;
        return c;
    }

    // Fills each unset public field of the scene's scripts with the object of that name.
    static void Wire()
    {
        foreach (var c in Engine.objects.Concat(prefabs).ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()))
        {
            if (c is ActionCamController || c.GetType().Assembly != typeof(fire).Assembly) continue;
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var t = f.FieldType;
                if (f.GetValue(c) != null) continue;
                if (t.IsArray && typeof(Object).IsAssignableFrom(t.GetElementType()))
                {
                    if (!arrays.TryGetValue(f.Name, out var items))
                        items = arrays[f.Name] = Enumerable.Range(0, sizes.GetValueOrDefault(f.Name, 20)).Select(i => Get(f.Name + "[" + i + "]")).ToArray();
                    var a = Array.CreateInstance(t.GetElementType(), items.Length);
                    for (var i = 0; i < items.Length; i++) a.SetValue(Part(items[i], t.GetElementType()), i);
                    f.SetValue(c, a);
                }
                else if (typeof(Object).IsAssignableFrom(t))
                    f.SetValue(c, Part(Get(f.Name), t));
            }
        }
    }

    static object Part(GameObject g, Type t)
    {
        if (t == typeof(GameObject)) return g;
        var p = g.GetComponent(t) ?? g.AddComponent(t);
        if (p is Slider s) s.maxValue = ranges.GetValueOrDefault(g.name, 1);
        return p;
    }

    static void Loading()
    {
        Begin();
        Get("GoogleMobileAdsDemoScript").AddComponent<GoogleMobileAdsDemoScript>();
        Get("loading").AddComponent<loading>();
        Wire();
        Get("sl").GetComponent<Slider>().maxValue = 1;
    }

    static void MainMenu()
    {
        Begin();
        var rewards = Get("DailyRewards").AddComponent<DailyRewards>();
        rewards.rewards = new[] { 50, 100, 150, 200, 300, 400, 1000 }.Select(r => new NiobiumStudios.Reward { reward = r }).ToList();
        rewards.gameObject.AddComponent<IntegrationDailyRewards>();
        Get("MainMenu").AddComponent<global::MainMenu>();
        Get("LevelSelection").AddComponent<LevelSelection>();
        arrays["buttons"] = Enumerable.Range(0, 20).Select(i => Get("buttons[" + i + "]")).ToArray();
        foreach (var b in arrays["buttons"]) b.AddComponent<rotationChange>().enabled = b == arrays["buttons"][0];
        Inside("MissionStatemMents_box", "LevelText", "MissionSytatement_Text");
        Inside("LoadingObj", "LodingText", "LevelsObj_text");
        Get("InAppPurchaseHandler").AddComponent<InAppPurchaseHandler>();
        Get("myads").AddComponent<myads>();
        Get("Gun1Shake").AddComponent<shaking>();
        Prefab("Upgraded_Coins");
        Wire();
        Hide("quit_dialog", "Watch_video_Screen", "daily_reward", "removead", "adremoved", "pack1", "pack2", "pack3", "buyedpack1", "buyedpack2", "buyedpack3");
        Get("music").GetComponent<Slider>().value = 1;
        Get("sound").GetComponent<Slider>().value = 1;
    }

    static void GamePlay()
    {
        Begin();
        Get("hud").tag = "hud";
        Get("scream").tag = "scream";
        Get("EnemyPain");
        var spawner = Get("Level_Spawner").AddComponent<Level_Spawner>();
        spawner.skyboxes = new[] { new Material(), new Material() };
        spawner.setTimer = 10;
        spawner.Rotatespeed = 1;
        named["ZoomSl"] = Get("sl2");
        Get("Mission_Objectives").AddComponent<Mission_Objectives>();
        Get("UiButtons");
        var counter = Get("Level_reward_counter").AddComponent<ScoreCountrer>();
        counter.UiButtons = Blank("UiButtons");
        counter.HeadShot_counter_Speed = counter.Body_counter_Speed = 10;
        counter.LevelReward_counter_Speed = counter.Total_cash_counter_Speed = 50;
        Get("ClearLevel").AddComponent<score>();
        Inside("ClearLevel", "ScoreText");
        Inside("MissionObJ_Panel", "MissionSytatement_Text");
        Inside("LevelFailed", "Level_fail_text");
        Get("Rain").AddComponent<Renderer>();
        Get("Rain").AddComponent<offsetMove>();
        Get("Rain").SetActive(false);
        Get("Wings").AddComponent<AutoRotation1>();
        foreach (var n in new[] { "animLevel3", "animLevelWomen", "Level8SuicidBomber", "level_19_jeep" })
            Get(n).AddComponent<EnemyAi>();

        // The player: its camera aims the shot from the centre of the view.
        var player = Get("Player");
        named["PlayerObj"] = player;
        player.AddComponent<fire>();
        player.AddComponent<FPSController>();
        player.AddComponent<newShoot>();
        player.AddComponent<ray3>();
        var view = Get("PlayerCamera", player);
        view.tag = "MainCamera";
        view.AddComponent<Camera>();
        named["Plyercam"] = view;
        At(Get("BulletPos", view), 0, 0, 1);
        foreach (var n in new[] { "ScopeView", "Head", "ShellSpawnPos", "gun" }) Get(n, view);

        var action = Get("ActionCamera");
        action.tag = "MainCamera";
        action.AddComponent<Camera>();
        action.AddComponent<AP_BulletFollowPreset>().ActionCam = action.AddComponent<ActionCamController>();
        action.SetActive(false);
        Get("camback").AddComponent<Camera>();
        Get("camback").AddComponent<camfollow>().target = player.transform;

        var bullet = Prefab("Bullet", typeof(Rigidbody), typeof(BulletScript), typeof(AS_Bullet), typeof(Bullet_Test), typeof(Destrroy));
        bullet.tag = "ActionBullet";
        Box(bullet, 0.1f);
        Prefab("BulletShell", typeof(Rigidbody));
        Prefab("MuzzleFlash", typeof(localscale));
        Prefab("MuzzleFlash2");
        Prefab("MuzzleFlush");
        Prefab("bullet", typeof(Rigidbody), typeof(effect_Bullet));
        var deadCivilian = Prefab("Enemy_Dead", typeof(FailedMission), typeof(Enemy_NoRigidBody));
        Prefab("Enemy_Dead", typeof(Rigidbody), typeof(Enemy_DeathSound), typeof(enemy_dead));
        foreach (var n in new[] { "BloodEffects", "blood", "Police_Dead", "HeliDestroy", "explosion" }) Prefab(n);

        arrays["level_Index"] = Enumerable.Range(0, 20).Select(i => Level(i, player, deadCivilian)).ToArray();
        Wire();
        Hide("hands[0]", "hands[1]", "hands[2]", "boss", "Zoom_CrossHair");
    }

    // A level's root: where the player stands, two enemies in the player's centre line that run
    // along it to a trigger (on the last level the runner shoots only from there), and what the
    // scripts use on that level.
    static GameObject Level(int i, GameObject player, GameObject deadCivilian)
    {
        var root = new GameObject("level_Index[" + i + "]");
        At(Blank("PlayerPoz", root), 0, 1.6f, 0).tag = "PlayerPoz";
        var runEnd = Box(At(Blank(runEnds.GetValueOrDefault(i, "stoppingCube"), root), 0, 1.6f, 60), 4, true).gameObject;
        runEnd.tag = runEnd.name;
        if (i == 13) runEnd.AddComponent<Level_8_Blast>();
        foreach (var z in new[] { 20f, 30f }) Enemy(root, i, z, player);

        if (i == 0)
        {
            var civilian = At(Blank("civilian", root), 2, 1.6f, 15);
            Box(civilian, 1.5f);
            civilian.AddComponent<DeadCivilian>().Enemy_Dead = deadCivilian;
            civilian.AddComponent<LookAtSimple>().Look_Obj = player.transform;
            Box(At(Blank("Finish", root), -2, 1.6f, 15), 1).gameObject.tag = "Finish";
        }
        if (i == 9) Blank("police", root).AddComponent<DeadPoliceMen_Time>();
        if (i == 16)
        {
            var heli = named["Level_16_Helicopter"] = At(Blank("Level_16_Helicopter", root), 0, 11.6f, 50);
            Box(heli, 4);
            heli.AddComponent<EnemyAi>();
            heli.AddComponent<HeliExplosion>();
        }
        if (i == 17)
        {
            var walker = At(Blank("ememy", root), 0, 1.6f, 40);
            named["ememy"] = walker;
            Box(walker, 1);
            walker.AddComponent<Rigidbody>();
            walker.AddComponent<DeadPlayer>();
            walker.AddComponent<AS_BulletHiter>();
            walker.AddComponent<EnemyAi>().waypoints = new[] { At(Blank("waypoint", root), 0, 1.6f, 50).transform };
            Box(At(Blank("Level_18", root), 0, 1.6f, 45), 1, true).gameObject.AddComponent<Level_18>();
        }
        root.SetActive(false);
        return root;
    }

    static void Enemy(GameObject root, int level, float z, GameObject player)
    {
        var e = At(Blank("Enemy", root), 0, 1.6f, z);
        e.tag = "Enemy";
        Box(e, 1).size = new Vector3(1, 2, 1);
        e.AddComponent<Rigidbody>();
        if (level == 7 || level == 15) e.AddComponent<CarTranslateLevel10>().carSpeed = 2;
        e.AddComponent<DeadPlayer>();
        e.AddComponent<Run_Enemies>();
        var ai = level == 4 ? e.AddComponent<EnemyAi1>() : e.AddComponent<EnemyAi>();
        ai.waypoints = new[] { At(Blank("waypoint", root), 0, 1.6f, 80).transform };
        ai.enabled = false;
        var shooting = e.AddComponent<enemyShooting>();
        shooting.anim = e.GetComponent<Animator>();
        shooting.bulletpos = At(Blank("bulletpos", e), 0, 0.5f, 0.5f);
        shooting.Player = player.transform;
        shooting.Delaytimer = 2;
        shooting.enabled = level != 19 || z < 30;
        e.AddComponent<AS_BulletHiter>();
        var head = At(Blank("head", e), 0, 1.3f, 0);
        head.tag = "headshot";
        Box(head, 0.4f);
        head.AddComponent<headshot>();
        head.AddComponent<AS_BulletHiter>();
    }
}
