// Runs the game in the engine stand-in, in real time, and takes commands from standard input:
//   tap NAME [N]            a touch on the N-th showing object of that name (from 1)
//   touch PHASE X Y [DX]    a raw touch (Began, Moved, Ended) at world X Y, moved by DX
//   wait SECONDS            let the game run
//   offline | online        the device's network
//   back                    the device's back button
//   screen                  print what the screen shows
//   quit
// The data folder is GAME_DATA_DIR, or ~/.case-opening-sim when that is not set.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        string data = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
        if (string.IsNullOrEmpty(data))
            data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".case-opening-sim");
        Console.WriteLine("Data folder: " + Path.GetFullPath(data));

        var commands = new BlockingCollection<string>();
        var reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) commands.Add(line);
            commands.CompleteAdding();
        });
        reader.IsBackground = true;

        Host.Start(data);
        Engine.Run(1f, true);
        Console.WriteLine(Host.Screen());
        reader.Start();

        while (!Application.isQuitting)
        {
            string line;
            if (commands.TryTake(out line))
                Execute(line.Trim());
            else if (commands.IsCompleted)
                break;
            else
                Engine.Run(Engine.FrameTime, true);
        }
        return 0;
    }

    private static void Execute(string line)
    {
        if (line.Length == 0 || line.StartsWith("#")) return;
        Console.WriteLine("> " + line);
        string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        float settle = 0.5f;
        switch (w[0])
        {
            case "tap":
                string name = w[1];
                int n = w.Length > 2 ? int.Parse(w[2]) : 1;
                if (!Host.Tap(name, n)) Console.WriteLine("(nothing named " + name + " shows)");
                break;
            case "touch":
                TouchPhase phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[1], true);
                float dx = w.Length > 4 ? float.Parse(w[4], CultureInfo.InvariantCulture) : 0f;
                Engine.Touch(phase, new Vector2(float.Parse(w[2], CultureInfo.InvariantCulture), float.Parse(w[3], CultureInfo.InvariantCulture)), new Vector2(dx, 0));
                Engine.Frame();
                settle = 0f;
                break;
            case "wait":
                settle = float.Parse(w[1], CultureInfo.InvariantCulture);
                break;
            case "offline":
                Application.internetReachability = NetworkReachability.NotReachable;
                break;
            case "online":
                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                break;
            case "back":
                if (Input.backButtonLeavesApp)
                {
                    Console.WriteLine("(the back button leaves the app)");
                    Application.Quit();
                    return;
                }
                break;
            case "screen":
                settle = 0f;
                break;
            case "quit":
                Application.Quit();
                return;
            default:
                Console.WriteLine("(unknown command: " + w[0] + ")");
                return;
        }
        if (settle > 0) Engine.Run(settle, true);
        Console.WriteLine(Host.Screen());
    }
}
