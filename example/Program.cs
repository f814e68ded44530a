// The start: plays the Unity player's part on the stand-in engine. It builds the scenes (Scenes.cs),
// loads scene 0 and runs them on typed commands, one a line, each followed by one frame.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
    public static void Start(string prefsFile)
    {
        Scenes.Register();
        PlayerPrefs.file = prefsFile;
        Engine.quit = false;
        Time.timeScale = 1;
        Engine.Load(0);
        Engine.Frame();
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

    public static void Run(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        switch (w[0])
        {
            case "click":
                var dot = w[1].LastIndexOf('.');
                var type = new[] { typeof(fire), typeof(Engine) }.SelectMany(t => t.Assembly.GetTypes()).First(t => t.Name == w[1].Substring(0, dot));
                var target = Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent(type)).First(c => c != null);
                type.GetMethod(w[1].Substring(dot + 1)).Invoke(target, w.Skip(2).Take(1).ToArray());
                break;
            case "key":
                Input.held.Add(Enum.Parse<KeyCode>(w[1]));
                break;
            case "look":
                Input.axes["Mouse X"] = Number(w[1]);
                Input.axes["Mouse Y"] = Number(w[2]);
                break;
            case "point":
                Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
                break;
            case "slider":
                Find(w[1]).GetComponent<Slider>().value = Number(w[2]);
                break;
            case "wait":
                for (var i = 1; i < Math.Round(Number(w[1]) / Engine.FrameTime); i++) Engine.Frame();
                break;
            case "show":
                Console.WriteLine("scene " + Engine.scenes[Engine.scene].name + ", timeScale " + Time.timeScale);
                foreach (var t in Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Text>()).Where(t => t != null))
                    Console.WriteLine("  " + t.gameObject.name + ": " + t.text.Replace("\n", " "));
                Console.WriteLine("  prefs: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
                break;
            case "is":
                Console.WriteLine(w[1] + (Find(w[1])?.activeInHierarchy == true ? " is active" : " is not active"));
                break;
            case "quit":
                Engine.quit = true;
                return;
        }
        Engine.Frame();
        Input.held.Clear();
        Input.axes.Clear();
    }

    public static void Main()
    {
        Start("PlayerPrefs.txt");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
        PlayerPrefs.Save();
    }
}
