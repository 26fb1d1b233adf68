// The host's part of what Unity does on a device: sets the app's folders, loads the project's
// scene into the engine stand-in, turns taps into touches and tells what the screen shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public static class Host
{
    /// <summary>Sets the data folder and the app folder (whose assets/ holds the packaged
    /// databases, built when absent), then loads the scene and runs its first frame.</summary>
    public static void Start(string dataFolder)
    {
        Directory.CreateDirectory(dataFolder);
        Application.persistentDataPath = Path.GetFullPath(dataFolder);
        Application.dataPath = Path.Combine(AppContext.BaseDirectory, "app");
        DatabaseBuilder.BuildIfAbsent(Path.Combine(Application.dataPath, "assets"));
        Engine.Attach();
        MainScene.Load();
        Engine.Frame();
    }

    /// <summary>The showing tappable objects of that name, in hierarchy order.</summary>
    public static List<GameObject> Showing(string name)
    {
        var found = new List<GameObject>();
        foreach (var c in UnityEngine.Object.FindObjectsOfType<BoxCollider2D>())
            if (c.name == name && OnScreen(c)) found.Add(c.gameObject);
        return found;
    }

    /// <summary>Active and inside the main camera's view.</summary>
    public static bool OnScreen(Component c)
    {
        Camera camera = Camera.main;
        Vector3 d = c.transform.position - camera.transform.position;
        return Math.Abs(d.x) <= camera.orthographicSize * camera.aspect && Math.Abs(d.y) <= camera.orthographicSize;
    }

    /// <summary>A finger down and up on the n-th (from 1) showing object of that name; false
    /// when there is none.</summary>
    public static bool Tap(string name, int n = 1)
    {
        var showing = Showing(name);
        if (n < 1 || n > showing.Count) return false;
        var target = showing[n - 1];
        var collider = target.GetComponent<BoxCollider2D>();
        Vector2 point = target.transform.position + Vector3.Scale(target.transform.lossyScale, collider.offset);
        var hit = Physics2D.Raycast(point, Vector2.zero);
        if (hit.transform.gameObject != target)
            Console.WriteLine("(" + name + " is covered by " + hit.transform.name + ")");
        Engine.Touch(TouchPhase.Began, point, Vector2.zero);
        Engine.Frame();
        Engine.Touch(TouchPhase.Ended, point, Vector2.zero);
        Engine.Frame();
        return true;
    }

    /// <summary>Each showing text under its object's name, then the showing tappable objects.</summary>
    public static string Screen()
    {
        var text = new StringBuilder();
        foreach (var t in UnityEngine.Object.FindObjectsOfType<TextMesh>())
            if (!string.IsNullOrEmpty(t.text) && OnScreen(t))
                text.AppendLine("  " + t.name + ": " + t.text.Replace("\n", " / "));
        var counts = new Dictionary<string, int>();
        foreach (var c in UnityEngine.Object.FindObjectsOfType<BoxCollider2D>())
            if (OnScreen(c))
                counts[c.name] = counts.ContainsKey(c.name) ? counts[c.name] + 1 : 1;
        var buttons = new List<string>();
        foreach (var pair in counts)
            buttons.Add(pair.Value > 1 ? pair.Key + " x" + pair.Value : pair.Key);
        text.Append("  [tap] " + string.Join(", ", buttons));
        return text.ToString();
    }
}
