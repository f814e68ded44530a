using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh run of the game for each test: its statics as a new process has them, prefs in memory,
// the store unpaid, and what the stand-ins print kept in Out. The test drives it with the example's
// typed commands.
public abstract class Game
{
    static Dictionary<FieldInfo, object> statics;
    protected readonly StringWriter Out = new StringWriter();

    protected Game() => Fresh();

    protected void Fresh(string savedPrefs = null)
    {
        var fields = typeof(fire).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly);
        if (statics == null) statics = fields.ToDictionary(f => f, f => f.GetValue(null));
        foreach (var s in statics) s.Key.SetValue(null, s.Value);
        Store.paid = false;
        Console.SetOut(Out);
        Out.GetStringBuilder().Clear();
        string file = null;
        if (savedPrefs != null) File.WriteAllText(file = Path.Combine(Path.GetTempPath(), "sniper-tests-prefs.txt"), savedPrefs);
        Commands.Start(file);
    }

    protected int Count(string printed) => Out.ToString().Split(printed).Length - 1;

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines) Commands.Run(line);
    }

    protected static GameObject Obj(string name) => Engine.objects.First(g => g.name == name);
    protected static bool Active(string name) => Obj(name).activeInHierarchy;
    protected static string Text(string name) => Obj(name).GetComponent<Text>().text;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
    protected static string Scene => Engine.scenes[Engine.scene].name;
    protected static GameObject[] Enemies => GameObject.FindGameObjectsWithTag("Enemy");
    protected static bool Firing => Object.FindObjectOfType<fire>() != null;

    protected static void Menu() => Run("wait 0.1");

    // From the menu to the level with the game's number n (LevelCounter n - 1), its mission shown.
    protected static void Level(int n)
    {
        Menu();
        Run("click MainMenu.OnButton_Click play", "click LevelSelection.Button_click " + n, "click LevelSelection.Play_Level LEts_start", "wait 3.5");
    }

    protected static void Mission() => Run("click Mission_Objectives.Mission_button_click");
    // Turns the view by the look input; the shot aims from the next frame on.
    protected static void Aim(double x, double y) => Run(FormattableString.Invariant($"look {x} {y}"), "wait 0.02");

    protected static void Shoot() => Run("click fire.ButtonPress");

    // Shoots whatever is in the centre line until no enemy is left, then lets the bullet camera end.
    protected static void KillAll()
    {
        for (var i = 0; i < 20 && Enemies.Length > 0; i++)
        {
            if (Firing) Shoot();
            Run("wait 1.5");
        }
    }
}
