// The example host: plays Unity's part for the game's scripts. It loads the scenes that
// Scenes.cs builds, runs frames at 60 a second, turns typed commands into clicks, touches and
// tilt, and prints the screen.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static TextWriter screen = Console.Out;

    static Host()
    {
        Scenes.Register();
        Engine.sceneLoaded += (index, known) =>
            screen.WriteLine(known ? "scene " + index : "scene " + index + " has no builder");
    }

    /// <summary>A fresh start: prefs from the file (none: in memory only), the seed, no input, scene 0.</summary>
    public static void Boot(string prefsFile, int? seed, int scene = 0)
    {
        PlayerPrefs.Open(prefsFile);
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
        Time.timeScale = 1f;
        Engine.quit = false;
        Input.touches = new Touch[0];
        Tilt(0f, 0f);
        Engine.LoadScene(scene);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
    }

    public static void Wait(float seconds)
    {
        Frames((int)Math.Round(seconds * 60f));
    }

    /// <summary>Clicks the active button object of that name, then runs the frame.</summary>
    public static string Click(string name)
    {
        GameObject target = Engine.SceneObjects().Reverse()
            .FirstOrDefault(go => go.name == name && go.activeInHierarchy && go.GetComponent<Button>() != null);
        if (target == null) return "no button " + name;
        bool heard = target.GetComponent<Button>().Press();
        Frames(1);
        return heard ? null : name + " is off";
    }

    /// <summary>A finger that begins at x, y and ends on the next frame.</summary>
    public static void Tap(float x, float y)
    {
        Drag(x, y, x, y, 0);
    }

    /// <summary>A finger that begins at the first point, moves to the second over a few frames, ends there and is gone on the next frame.</summary>
    public static void Drag(float x1, float y1, float x2, float y2, int moves = 6)
    {
        Vector2 from = new Vector2(x1, y1), step = (new Vector2(x2, y2) - from) * (1f / Math.Max(moves, 1));
        Touch(TouchPhase.Began, from, Vector2.zero);
        for (int i = 1; i <= moves; i++) Touch(TouchPhase.Moved, from + step * i, step);
        Touch(TouchPhase.Ended, new Vector2(x2, y2), Vector2.zero);
        Input.touches = new Touch[0];
        Frames(1);
    }

    static void Touch(TouchPhase phase, Vector2 position, Vector2 delta)
    {
        Input.touches = new[] { new Touch { fingerId = 0, phase = phase, position = position, deltaPosition = delta } };
        Frames(1);
    }

    public static void Tilt(float horizontal, float vertical)
    {
        Input.SetAxis("Horizontal", horizontal);
        Input.SetAxis("Vertical", vertical);
    }

    /// <summary>The scene number, then a line for each active object that shows something.</summary>
    public static string Look()
    {
        StringBuilder text = new StringBuilder("scene " + Engine.scene + "\n");
        foreach (GameObject go in Engine.SceneObjects().Reverse().Where(go => go.activeInHierarchy))
        {
            StringBuilder line = new StringBuilder();
            Text label = go.GetComponent<Text>();
            if (label != null && label.enabled) line.Append(" text \"" + label.text + "\"");
            Image image = go.GetComponent<Image>();
            if (image != null && image.enabled) line.Append(" image " + Name(image.sprite) + " " + Shade(image.color));
            Button button = go.GetComponent<Button>();
            if (button != null) line.Append(button.interactable ? " button on" : " button off");
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            if (sprite != null && sprite.enabled) line.Append(" sprite " + Name(sprite.sprite));
            Animator animator = go.GetComponent<Animator>();
            if (animator != null) line.Append(" anim " + (animator.state == "" ? "-" : animator.state));
            if (line.Length == 0) continue;
            Vector3 p = go.transform.position;
            text.Append("  " + go.name + " (" + Number(p.x) + ", " + Number(p.y) + ")" + line + "\n");
        }
        return text.ToString();
    }

    static string Name(UnityEngine.Object asset)
    {
        return asset == null ? "none" : asset.name;
    }

    static string Shade(Color c)
    {
        if (c.r == 1f && c.g == 1f && c.b == 1f && c.a == 1f) return "white";
        if (c.r == 0.5f && c.g == 0.5f && c.b == 0.5f && c.a == 1f) return "grey";
        return "rgba(" + Number(c.r) + ", " + Number(c.g) + ", " + Number(c.b) + ", " + Number(c.a) + ")";
    }

    static string Number(float value)
    {
        return (value == 0f ? 0f : value).ToString("0.00", CultureInfo.InvariantCulture);
    }

    /// <summary>Reads commands until quit, the end of input, or the game quitting.</summary>
    public static void Run(TextReader input)
    {
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") break;
            string answer = Command(words);
            if (answer != null) screen.WriteLine(answer);
        }
    }

    static string Command(string[] words)
    {
        float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
        bool numbers = n.All(v => !float.IsNaN(v));
        switch (words[0])
        {
            case "wait" when n.Length == 1 && numbers && n[0] >= 0: Wait(n[0]); return null;
            case "click" when words.Length == 2: return Click(words[1]);
            case "tap" when n.Length == 2 && numbers: Tap(n[0], n[1]); return null;
            case "drag" when n.Length == 4 && numbers: Drag(n[0], n[1], n[2], n[3]); return null;
            case "tilt" when n.Length == 2 && numbers: Tilt(n[0], n[1]); return null;
            case "look" when words.Length == 1: return Look().TrimEnd('\n');
            case "wait": case "click": case "tap": case "drag": case "tilt": case "look":
                return "usage: wait S | click NAME | tap X Y | drag X1 Y1 X2 Y2 | tilt H V | look | quit";
            default:
                return "unknown command: " + words[0] + " (try wait, click, tap, drag, tilt, look, quit)";
        }
    }
}
