// Does Unity's part for the scripts in src/: builds each scene by name as its scene file would,
// reads the player's actions, one a line and one frame each, and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const float FrameTime = 1f / 16;

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "Splash");
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
            Step(line);
        if (Application.isQuitting)
            Console.WriteLine("The app quit.");
    }

    public static void Start(string scene)
    {
        Engine.sceneBuilder = Build;
        Engine.LoadScene(scene);
        Console.WriteLine(Show());
    }

    /// <summary>
    /// Plays one line: "touch began|moved|ended|canceled X Y", "basket", "out", "escape", "next", "quit" or
    /// "wait S", then prints the screen.
    /// </summary>
    public static void Step(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject ball = Engine.objects.Find(o => o.GetComponent<Sphere>() != null);
        float seconds = FrameTime;
        switch (w.FirstOrDefault())
        {
            case "touch" when w.Length == 4 && Enum.TryParse(w[1], true, out TouchPhase phase) && Number(w[2], out float x) && Number(w[3], out float y):
                Input.touches.Add(new Touch { phase = phase, position = new Vector2(x, y) });
                break;
            case "basket" or "out" when ball != null:
                string tag = w[0] == "basket" ? "basket" : "Respawn";
                Engine.Trigger(ball, Engine.objects.Find(o => o.CompareTag(tag)).GetComponent<Collider2D>());
                break;
            case "escape":
                Input.keysUp.Add(KeyCode.Escape);
                break;
            case "next" or "quit":
                // The screen's button calls its script's method, as its OnClick is set in the scene.
                foreach (var script in Engine.objects.Select(o => o.GetComponent<MonoBehaviour>()).ToList())
                    script?.GetType().GetMethod(w[0] == "next" ? "LevelPass" : "OyundanCik")?.Invoke(script, null);
                break;
            case "wait" when w.Length == 2 && Number(w[1], out seconds):
                break;
            default:
                Console.WriteLine("Skipped, not an action here: " + line);
                return;
        }
        for (; seconds > 0; seconds -= FrameTime)
            Engine.Frame(Math.Min(FrameTime, seconds));
        Console.WriteLine(Show());
    }

    /// <summary>The scene's name, every Text, the lit markers, the ball and the splash image's alpha.</summary>
    public static string Show()
    {
        var screen = new List<string> { "[" + Engine.sceneName + "]" };
        foreach (var o in Engine.objects)
        {
            if (o.GetComponent<Text>() is Text text)
                screen.Add("\"" + text.text + "\"");
            if (o.GetComponent<Image>() is Image image)
                screen.Add(FormattableString.Invariant($"alpha {image.canvasRenderer.GetAlpha():0.00}"));
            if (o.GetComponent<Sphere>() != null)
                screen.Add(FormattableString.Invariant($"ball ({o.transform.position.x:0.##}, {o.transform.position.y:0.##})"));
        }
        var lit = Markers().Where(o => o.activeSelf).Select(o => o.name);
        if (lit.Any())
            screen.Add("lit: " + string.Join(" ", lit));
        return string.Join(" | ", screen);
    }

    /// <summary>A level's hit and miss markers, one of each for each of its seven shots.</summary>
    public static IEnumerable<GameObject> Markers() => Engine.objects.Where(o => Regex.IsMatch(o.name, @"^(Image|Red)\d?$"));

    static bool Number(string s, out float value) =>
        float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    /// <summary>
    /// Builds a scene as its scene file would. A script's field that names a scene holds the scene
    /// of the same name (Menu "Menu", LevelPassed2 "LevelPassed2", Level3 "Level3"), but
    /// YenidenOyna holds the level's own scene, so a failed level starts again.
    /// </summary>
    static void Build(string name)
    {
        Match level = Regex.Match(name, @"^Level([1-9]|10)$");
        string number = level.Groups[1].Value == "1" ? "" : level.Groups[1].Value;
        string scriptName = level.Success ? "Skor" + number
            : name == "Menu" ? "StartAppBackPlugin"
            : Regex.IsMatch(name, "^(Splash|LevelPassed[2-6]?|Finish)$") ? name : null;
        if (scriptName == null)
            return; // No script of this scene is in the code: an empty scene.
        Type type = typeof(Skor).Assembly.GetType(scriptName);
        var script = new GameObject(level.Success ? "Ball" : name).AddComponent(type);
        foreach (var field in type.GetFields().Where(f => f.FieldType == typeof(string)))
            field.SetValue(script, field.Name == "YenidenOyna" ? name : field.Name);
        if (type.GetField("Text") is FieldInfo text)
            text.SetValue(script, new GameObject("Text").AddComponent<Text>());
        if (script is Splash splash)
            splash.splashImage = new GameObject("SplashImage").AddComponent<Image>();
        if (level.Success)
            BuildLevel(script);
    }

    /// <summary>The level's camera, its basket and Respawn triggers, and the ball that scores.</summary>
    static void BuildLevel(Component skor)
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        new GameObject("Hoop") { tag = "basket" }.AddComponent<Collider2D>();
        new GameObject("Ground") { tag = "Respawn" }.AddComponent<Collider2D>();
        GameObject ball = skor.gameObject;
        ball.transform.position = new Vector2(-11, 1);
        ball.AddComponent<Sphere>();
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<CircleCollider2D>();
        foreach (string marker in new[] { "Image", "Red" })
            for (int i = 1; i <= 7; i++)
            {
                string field = marker + (i > 1 ? i : "");
                Set(skor, field, new GameObject(field));
            }
        Set(skor, "kalantop", new GameObject("Kalan Top").AddComponent<Text>());
        Set(skor, "Basket", new GameObject("Basket").AddComponent<AudioSource>());
        Set(skor, "Out", new GameObject("Out").AddComponent<AudioSource>());
    }

    /// <summary>Sets an Inspector field, private [SerializeField] ones too, as Unity does.</summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
}
