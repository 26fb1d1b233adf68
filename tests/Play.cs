// The tests' host: the game keeps static state for the life of the process, so ONE game is loaded
// per test process (a fresh data folder, the market stand-in on a loopback port reached through
// http_proxy) and every test runs in one collection, ordered by name (J01.. jobs, then R.. rules).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<Play> { }

public class ByName : ITestCaseOrderer
{
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
    {
        return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
    }
}

public class Play : IDisposable
{
    public static string Folder;
    public static readonly List<string> Lines = new List<string>();
    public static readonly List<string> Market = new List<string>();
    public static int Opened;
    public static float Earned;
    private static Process market;

    public Play()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Folder = Path.Combine(Path.GetTempPath(), "case-sim-tests-" + Guid.NewGuid().ToString("N"));
        var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Market.dll"));
        info.ArgumentList.Add("0");
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "prices.txt"));
        market = Process.Start(info);
        market.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Market) Market.Add(e.Data); };
        market.BeginOutputReadLine();
        var clock = Stopwatch.StartNew();
        Match port = Match.Empty;
        while (!port.Success && clock.ElapsedMilliseconds < 20000)
        {
            Thread.Sleep(20);
            lock (Market) port = Regex.Match(string.Join("\n", Market), @"listening on 127\.0\.0\.1:(\d+)");
        }
        Assert.True(port.Success, "the market stand-in did not start");
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port.Groups[1].Value);
        Engine.Output = line => { lock (Lines) Lines.Add(line); };
        UnityEngine.Random.InitState(20160316);
        Host.Start(Folder);
        Engine.Run(1f);
    }

    public void Dispose()
    {
        market.Kill();
        market.Dispose();
        try { Directory.Delete(Folder, true); } catch (Exception) { }
    }

    /// <summary>Runs the example (a new process on the same data folder) with these commands on
    /// its input; with close false the input stays open. Gives what it printed.</summary>
    public static string Example(string commands, bool close = true)
    {
        var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
        info.Environment["GAME_DATA_DIR"] = Folder;
        using (Process p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEndAsync();
            p.StandardInput.Write(commands);
            p.StandardInput.Flush();
            if (close) p.StandardInput.Close();
            bool exited = p.WaitForExit(60000);
            if (!exited) p.Kill();
            Assert.True(exited, "the example did not end");
            return output.Result;
        }
    }

    /// <summary>Back to the main menu (online) when a test stopped elsewhere.</summary>
    public static void Home()
    {
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        string[] leave = { "btnWonWeaponConfirm", "btnJackpotFinish", "btnJackpotV2Confirm", "btnCloseModal", "btnBackCaseSelection", "btnBackOpening",
            "btnBackInventory", "btnBackContracts", "btnBackStats", "btnBackJackpot", "btnBackNewJackopt", "btnBackAbout" };
        for (int i = 0; i < 30 && !Shows("BtnMainOpening"); i++)
        {
            string b = leave.FirstOrDefault(Shows);
            if (b != null) Host.Tap(b);
            else Engine.Run(10f);
        }
    }

    public static void Tap(string name, int n = 1)
    {
        Assert.True(Host.Tap(name, n), name + " " + n + " does not show");
    }

    public static int Mark() { lock (Lines) return Lines.Count; }

    public static List<string> Since(int mark) { lock (Lines) return Lines.Skip(mark).ToList(); }

    public static int Count(int mark, string line) { return Since(mark).Count(l => l == line); }

    public static int MarketMark() { lock (Market) return Market.Count; }

    public static List<string> MarketSince(int mark) { lock (Market) return Market.Skip(mark).ToList(); }

    /// <summary>Runs frames (game time, unpaced) until done, at most that many game seconds.</summary>
    public static void Until(Func<bool> done, float seconds = 60f)
    {
        for (int i = 0; !done() && i * Engine.FrameTime < seconds; i++) Engine.Frame();
        Assert.True(done(), "still waiting after " + seconds + " s of game time");
    }

    /// <summary>For network replies (real threads): a frame every 10 ms until done, 10 s at most.</summary>
    public static void Reply(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < 10000) { Thread.Sleep(10); Engine.Frame(); }
        Assert.True(done(), "no reply within 10 s");
    }

    public static bool Shows(string name) { return Host.Showing(name).Count > 0; }

    /// <summary>The texts of the showing text objects of that name, in hierarchy order.</summary>
    public static List<string> Texts(string name)
    {
        return UnityEngine.Object.FindObjectsOfType<TextMesh>().Where(t => t.name == name).Select(t => t.text).ToList();
    }

    public static string Text(string name) { return Texts(name).Single(); }

    public static string Child(GameObject g, string name) { return g.transform.FindChild(name).GetComponent<TextMesh>().text; }

    public static WeaponOwn Tile(int n) { return Host.Showing("SmallWeaponInventory")[n - 1].GetComponent<WeaponRef>().Weapon; }

    /// <summary>The market stand-in's answer for a market name: the median of its listings, or null.</summary>
    public static float? MarketPrice(string name)
    {
        var prices = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "prices.txt"))
            .Where(l => l.StartsWith(name + "\t")).Select(l => decimal.Parse(l.Substring(name.Length + 1), CultureInfo.InvariantCulture))
            .OrderBy(p => p).ToList();
        if (prices.Count == 0) return null;
        int n = prices.Count;
        return (float)(n % 2 == 1 ? prices[n / 2] : (prices[n / 2 - 1] + prices[n / 2]) / 2);
    }

    /// <summary>From the opening page with a case chosen: opens it and confirms the won item.</summary>
    public static void Open()
    {
        int owned = SQLiteManager.WeaponsOwn.Count;
        Tap("btnOpenCaseOpening");
        Until(() => Shows("btnWonWeaponConfirm"), 10f);
        Opened++;
        Earned += Math.Max(0f, SQLiteManager.WeaponsOwn.Last().Price);
        Assert.Equal(owned + 1, SQLiteManager.WeaponsOwn.Count);
        Tap("btnWonWeaponConfirm");
    }

    /// <summary>From the main menu, offline (no price look-ups): picks the tile of that name on a
    /// tab and opens it that many times (or until enough), then goes back to the main menu.</summary>
    public static void OpenOffline(string tab, string name, int times, Func<bool> enough = null)
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Tap("BtnMainOpening");
        Tap("SelectCaseOpening");
        Tap(tab);
        Tap("CaseItemOpening", Host.Showing("CaseItemOpening").FindIndex(g => Child(g, "Text") == name) + 1);
        for (int i = 0; i < times && (enough == null || !enough()); i++) Open();
        Tap("btnBackOpening");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    /// <summary>n openings (or until enough) drawn by Randomizer on a strip of 50 hidden slots; each
    /// gives the won item, its StatTrak flag and the texts of the strip.</summary>
    public static List<(WeaponInfo won, bool statTrak, string[] strip)> Draw(PickCaseCollection p, string caseName, int n, bool extra = false, Func<HashSet<WeaponInfo>, bool> enough = null)
    {
        CaseSelectionController.Instance.CurrentPickCaseCollection = p;
        Randomizer.ExtraProbability = extra;
        var slots = new GameObject[50];
        for (int i = 0; i < 50; i++)
        {
            slots[i] = new GameObject("slot");
            slots[i].SetActive(false);
            new GameObject("Weapon").AddComponent<SpriteRenderer>().transform.SetParent(slots[i].transform);
            new GameObject("Quality").AddComponent<SpriteRenderer>().transform.SetParent(slots[i].transform);
            new GameObject("Text").AddComponent<TextMesh>().transform.SetParent(slots[i].transform);
        }
        var draws = new List<(WeaponInfo, bool, string[])>();
        var won = new HashSet<WeaponInfo>();
        WeaponInfo w = null;
        for (int i = 0; i < n && (enough == null || !enough(won)); i++)
        {
            Randomizer.PrepareOpenerLine(p, ref slots, caseName, ref w);
            won.Add(w);
            draws.Add((w, w.StatTrack, slots.Select(g => Child(g, "Text")).ToArray()));
        }
        Randomizer.ExtraProbability = false;
        return draws;
    }
}
