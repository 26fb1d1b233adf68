// The rules the jobs rest on, related cases grouped, one test per path. They run after the jobs
// (names R..) and reseed the game's random state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using static Play;

public partial class GameTests
{
    /// <summary>
    /// Gives the fraction of all that matches, for example 3 of 4 gives 0.75. An empty list divides
    /// 0 by 0.0 and gives NaN, which fails any InRange check.
    /// </summary>
    static double Share<T>(List<T> all, Func<T, bool> which) { return all.Count(which) / (double)all.Count; }

    /// <summary>
    /// Seeding with 1 makes the 5000 draws repeat from run to run. Each quality share must land in
    /// a narrow window, for example 0.763 to 0.803 around 0.783. The StatTrak share is checked the
    /// same way. The second block turns on the extra odds, and the windows move toward the higher
    /// qualities.
    /// </summary>
    [Fact]
    public void R01_Randomizer_CaseOddsTables()
    {
        UnityEngine.Random.InitState(1);
        var d = Draw(PickCaseCollection.CASES, "Shadow Case", 5000);
        Assert.InRange(Share(d, x => x.won.Quality == 2), 0.763, 0.803);
        Assert.InRange(Share(d, x => x.won.Quality == 3), 0.150, 0.190);
        Assert.InRange(Share(d, x => x.won.Quality == 4), 0.018, 0.034);
        Assert.InRange(Share(d, x => x.won.Quality == 5), 0.012, 0.026);
        Assert.InRange(Share(d, x => x.won.Quality == 6), 0.0, 0.006);
        Assert.InRange(Share(d, x => x.statTrak), 0.078, 0.104);
        // Slot 46 of the 50-slot strip carries the won item. Its text is the name, a newline, then
        // the family. A quality 6 item shows three stars in place of the family, so every draw is
        // checked against that rule.
        Assert.All(d, x => Assert.Equal(x.won.Name + (x.won.Quality == 6 ? "\n★ ★ ★" : "\n" + x.won.Family), x.strip[46]));

        // The extra flag sets Randomizer.ExtraProbability only for this call; Draw puts it back to
        // false before returning.
        d = Draw(PickCaseCollection.CASES, "Shadow Case", 5000, true);
        Assert.InRange(Share(d, x => x.won.Quality == 2), 0.406, 0.446);
        Assert.InRange(Share(d, x => x.won.Quality == 3), 0.350, 0.390);
        Assert.InRange(Share(d, x => x.won.Quality == 4), 0.107, 0.133);
        Assert.InRange(Share(d, x => x.won.Quality == 5), 0.064, 0.084);
        Assert.InRange(Share(d, x => x.won.Quality == 6), 0.006, 0.014);
    }

    /// <summary>
    /// Uses one case and one collection. The test draws with extra odds until every catalogue item
    /// of that source has been won. Then every item below quality 6 must also have appeared by its
    /// "name\nfamily" text somewhere on the strips. Knives are left out of that second check, since
    /// the strip shows them as stars.
    /// </summary>
    [Fact]
    public void R02_Randomizer_DropsEveryItemOfEachBlockAndTheLastKnife()
    {
        UnityEngine.Random.InitState(2);
        foreach (var c in new[] { (PickCaseCollection.CASES, "Shadow Case"), (PickCaseCollection.COLLECTIONS, "The Alpha Collection") })
        {
            var items = SQLiteManager.Weapons.Where(w => w.CaseName == c.Item2).ToList();
            // The enough callback sees the won set before each draw, so the loop stops as soon as
            // all items are in. 60000 is only a cap.
            var d = Draw(c.Item1, c.Item2, 60000, true, won => items.All(won.Contains));
            // Projecting to "name | family" makes a failure print the items that never dropped,
            // not just a count.
            Assert.Empty(items.Where(w => !d.Any(x => x.won == w)).Select(w => w.Name + " | " + w.Family));
            // Every strip text from every draw, with duplicates merged, for the per-item look-up
            // below.
            var strip = d.SelectMany(x => x.strip).ToHashSet();
            Assert.Empty(items.Where(w => w.Quality < 6 && !strip.Contains(w.Name + "\n" + w.Family)).Select(w => w.Name + " | " + w.Family));
        }
    }

    [Fact]
    public void R03_Randomizer_Fallbacks()
    {
        UnityEngine.Random.InitState(3);
        // A collection without the drawn quality falls back to its lowest one.
        var d = Draw(PickCaseCollection.COLLECTIONS, "The Alpha Collection", 4000);
        // The Alpha Collection's draws land mostly on quality 0, about 43%, and on quality 3 about
        // 13%.
        Assert.InRange(Share(d, x => x.won.Quality == 0), 0.405, 0.455);
        Assert.InRange(Share(d, x => x.won.Quality == 3), 0.113, 0.147);
        // No draw from this collection may come out StatTrak.
        Assert.All(d, x => Assert.False(x.statTrak));
        // A case without knives of its own gives one of the hard-coded knives.
        d = Draw(PickCaseCollection.CASES, "CS_GO Weapon Case", 3000, true);
        Assert.Contains(d, x => x.won.Quality == 6);
        // A knife won from this case has the CaseName "_HardcodedKnives", not "CS_GO Weapon Case".
        Assert.All(d.Where(x => x.won.Quality == 6), x => Assert.Equal("_HardcodedKnives", x.won.CaseName));
        // The strip label for such a knife is the fixed "Rare Special Item" text with the stars,
        // not the knife's own name.
        Assert.All(d.Where(x => x.won.Quality == 6), x => Assert.Equal("Rare Special Item\n★ ★ ★", x.strip[46]));
        // A capsule's draw is moved into its own qualities; its stickers come Factory New, never StatTrak.
        d = Draw(PickCaseCollection.CAPSULES, "DreamHack 2014 Legends _Holo_Foil_", 2000);
        // At least 99% of this capsule's draws must be quality 3.
        Assert.InRange(Share(d, x => x.won.Quality == 3), 0.99, 1.0);
        Assert.All(d, x => Assert.Equal("DreamHack 2014 Legends _Holo_Foil_", x.won.CaseName));
        // Every sticker from this capsule has ExteriorQuality 4.
        Assert.All(d, x => Assert.Equal(4, x.won.ExteriorQuality));
        Assert.All(d, x => Assert.False(x.statTrak));
        // One without the drawn quality steps down to one it holds.
        d = Draw(PickCaseCollection.CAPSULES, "Team Roles Capsule", 300, true);
        Assert.All(d, x => Assert.Equal("Team Roles Capsule", x.won.CaseName));
        // With extra odds on, Team Roles Capsule only ever gives quality 2 or 4.
        Assert.All(d, x => Assert.Contains(x.won.Quality, new[] { 2, 4 }));
    }

    /// <summary>
    /// Helper.RandomEx takes weights and returns the index of the slot whose running total the draw
    /// falls under, or -1 when it falls under none. Weights of 0.65 and 0.35 add up to 1, so every
    /// result is 0 or 1, and 0 comes up about 65% of the time.
    /// </summary>
    [Fact]
    public void R04_RandomEx_RunningTableAndMiss()
    {
        UnityEngine.Random.InitState(4);
        var two = Enumerable.Range(0, 10000).Select(i => Helper.RandomEx(0.65f, 0.35f)).ToList();
        Assert.InRange(Share(two, r => r == 0), 0.645, 0.675);
        Assert.Equal(10000, two.Count(r => r == 0 || r == 1));
        // Weights past 1: the third entry only gets draws beyond the second's running total.
        var three = Enumerable.Range(0, 10000).Select(i => Helper.RandomEx(0.75f, 0.2f, 0.5f)).ToList();
        Assert.InRange(Share(three, r => r == 0), 0.745, 0.775);
        Assert.InRange(Share(three, r => r == 2), 0.03, 0.065);
        // Weights below the draw give -1.
        var low = Enumerable.Range(0, 10000).Select(i => Helper.RandomEx(0.1f)).ToList();
        // One weight of 0.1 catches about 10% of draws. The other 88 to 90% return -1, and no
        // other value ever appears.
        Assert.InRange(Share(low, r => r == -1), 0.88, 0.90);
        Assert.Equal(10000, low.Count(r => r == 0 || r == -1));
    }

    /// <summary>
    /// IndexOfInTurn(c, n) gives the index of the n-th occurrence of c, counting from 1. In "a,b,c"
    /// the commas sit at 1 and 3. Asking for a third comma, for occurrence 0, or for a comma in a
    /// string without one gives -1.
    /// </summary>
    [Fact]
    public void R05_IndexOfInTurn()
    {
        Assert.Equal(1, "a,b,c".IndexOfInTurn(',', 1));
        Assert.Equal(3, "a,b,c".IndexOfInTurn(',', 2));
        Assert.Equal(-1, "a,b,c".IndexOfInTurn(',', 3));
        Assert.Equal(-1, "a,b,c".IndexOfInTurn(',', 0));
        Assert.Equal(-1, "abc".IndexOfInTurn(',', 1));
    }

    /// <summary>
    /// The six items are built with ascending MINIMAL_WEAR prices. GetPricesPart returns the first
    /// and last index whose price lies in [min, max], ends included. For 2 to 5, prices 2, 2 and 5
    /// sit at indices 2 to 4. For 0.4 to 2, prices 0.5, 2 and 2 sit at 1 to 3.
    /// </summary>
    [Fact]
    public void R06_GetPricesPart()
    {
        float[] mw = { -1f, 0.5f, 2f, 2f, 5f, 12f };
        var list = mw.Select((p, i) =>
        {
            var w = new WeaponInfo("c", "n" + i, "f", 2, 3, "i");
            w.SetPrice(EWeaponExteriorQuality.MINIMAL_WEAR, false, p);
            // The FIELD_TESTEED prices 100 to 105 keep the same order, so the FIELD_TESTEED
            // look-up can be traced the same way.
            w.SetPrice(EWeaponExteriorQuality.FIELD_TESTEED, false, 100f + i);
            // Each item also gets a StatTrak MINIMAL_WEAR price of 1000, outside every asked
            // range. The expected ends therefore come from the plain prices alone.
            w.SetPrice(EWeaponExteriorQuality.MINIMAL_WEAR, true, 1000f);
            return w;
        }).ToList();
        Func<RangeInfo, int[]> ends = r => new[] { r.Start, r.Stop };
        Assert.Equal(new[] { 2, 4 }, ends(list.GetPricesPart(2f, 5f, EWeaponExteriorQuality.MINIMAL_WEAR)));
        Assert.Equal(new[] { 1, 3 }, ends(list.GetPricesPart(0.4f, 2f, EWeaponExteriorQuality.MINIMAL_WEAR)));
        // No price lies between 20 and 50, and the answer is Start -1 with Stop 5, the last index.
        Assert.Equal(new[] { -1, 5 }, ends(list.GetPricesPart(20f, 50f, EWeaponExteriorQuality.MINIMAL_WEAR)));
        Assert.Equal(new[] { 1, 3 }, ends(list.GetPricesPart(101f, 103f, EWeaponExteriorQuality.FIELD_TESTEED)));
        // Assert.Throws matches the exact type, so these two wears must throw a plain Exception,
        // not a subclass.
        Assert.Throws<Exception>(() => list.GetPricesPart(1f, 2f, EWeaponExteriorQuality.FACTORY_NEW));
        Assert.Throws<Exception>(() => list.GetPricesPart(1f, 2f, EWeaponExteriorQuality.WELL_WORN));
    }

    /// <summary>
    /// Wear index q maps to Price0..Price4 when not StatTrak and to PriceSt0..PriceSt4 when
    /// StatTrak. GetPrice reads the same ten slots back. GetPriceForWithdrawJackopt gives 14 here,
    /// the plain price at wear 4.
    /// </summary>
    [Fact]
    public void R07_WeaponInfo_PriceSlots()
    {
        var w = new WeaponInfo("c", "n", "f", 2, 3, "i");
        for (int q = 0; q < 5; q++)
        {
            w.SetPrice((EWeaponExteriorQuality)q, false, 10 + q);
            w.SetPrice((EWeaponExteriorQuality)q, true, 20 + q);
        }
        Assert.Equal(new float[] { 10, 11, 12, 13, 14, 20, 21, 22, 23, 24 },
            new[] { w.Price0, w.Price1, w.Price2, w.Price3, w.Price4, w.PriceSt0, w.PriceSt1, w.PriceSt2, w.PriceSt3, w.PriceSt4 });
        Assert.Equal(new float[] { 10, 11, 12, 13, 14, 20, 21, 22, 23, 24 },
            Enumerable.Range(0, 10).Select(i => w.GetPrice((EWeaponExteriorQuality)(i % 5), i >= 5)));
        Assert.Equal(14, w.GetPriceForWithdrawJackopt());
        // Wear 5 is past the five slots. Setting it writes none of the plain prices, and reading
        // it gives -1.
        w.SetPrice((EWeaponExteriorQuality)5, false, 99);
        Assert.Equal(-1, w.GetPrice((EWeaponExteriorQuality)5, true));
        Assert.DoesNotContain(99f, new[] { w.Price0, w.Price1, w.Price2, w.Price3, w.Price4 });

        // A sticker (type 7) has one price, whatever the wear or StatTrak.
        var s = new WeaponInfo("c", "Sticker", null, 2, 7, "i", 3f);
        // For type 7, a StatTrak set at FACTORY_NEW lands in Price0. Price4 and PriceSt4 stay at
        // -1. Every wear and flag then reads 9 through GetPrice.
        s.SetPrice(EWeaponExteriorQuality.FACTORY_NEW, true, 9f);
        Assert.Equal(9f, s.Price0);
        Assert.Equal(-1f, s.Price4);
        Assert.Equal(-1f, s.PriceSt4);
        Assert.All(Enumerable.Range(0, 10), i => Assert.Equal(9f, s.GetPrice((EWeaponExteriorQuality)(i % 5), i >= 5)));
        Assert.Equal(9f, s.GetPriceForWithdrawJackopt());
    }

    /// <summary>
    /// A raw TCP server on a loopback port stands in as the HTTP proxy. It answers each request
    /// with whatever body holds at that moment. The checks are: median_price wins over
    /// lowest_price, lowest_price is used when the median is missing, and success false gives a
    /// null price.
    /// </summary>
    [Fact]
    public void R08_PriceReply_MedianBeforeLowestAndNullBody()
    {
        // Port 0 lets the system pick a free port; it is read back when the proxy is set.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string body = null;
        var server = new Thread(() =>
        {
            try
            {
                // The accept loop ends only when listener.Stop in the finally makes
                // AcceptTcpClient throw. The catch swallows that exception. IsBackground keeps the
                // thread from holding the process open.
                while (true)
                    using (var client = listener.AcceptTcpClient())
                    {
                        var stream = client.GetStream();
                        var head = new StringBuilder();
                        var buffer = new byte[4096];
                        while (!head.ToString().Contains("\r\n\r\n")) head.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                        // With no body set there is no reply. Leaving the using closes the
                        // connection, and the request sees a failed download.
                        if (body == null) continue;
                        // Content-Length is the body's char count. That equals its UTF-8 byte
                        // count only because every body used here is ASCII.
                        byte[] reply = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                        stream.Write(reply, 0, reply.Length);
                    }
            }
            catch (Exception) { }
        }) { IsBackground = true };
        server.Start();
        // The previous proxy is kept so the finally can restore it for the tests that run later.
        var proxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        try
        {
            Engine.Attach();
            bool got = false;
            float? price = null;
            // body is set before the request starts because the server thread reads it when the
            // connection arrives. got is cleared so Reply waits for this answer, not the last one.
            Action<string> ask = b =>
            {
                body = b;
                got = false;
                new PriceHttpRequest("AK-47", "Redline", EWeaponExteriorQuality.MINIMAL_WEAR, false).Request(p => { price = p; got = true; });
            };
            ask("{\"success\":true,\"lowest_price\":\"$3.10\",\"volume\":\"7\",\"median_price\":\"$4.50\"}");
            // The reply comes back on real threads, so Reply pumps a frame every 10 ms until the
            // callback has run.
            Reply(() => got);
            Assert.Equal(4.5f, price);
            ask("{\"success\":true,\"lowest_price\":\"$3.10\",\"volume\":\"7\"}");
            Reply(() => got);
            Assert.Equal(3.1f, price);
            ask("{\"success\":false}");
            Reply(() => got);
            Assert.Null(price);

            // A failed download gives no price, for an item and for a case alike; a reply is read
            // with a dot whatever the device's culture.
            CaseInfo chroma = SQLiteManager.Cases.Find(c => c.CaseHashName == "Chroma%20Case");
            float? casePrice = null;
            Action<string> askCase = b =>
            {
                body = b;
                // -1 marks "not answered yet", because null is itself a valid answer. The callback
                // records only when the case it gets back is chroma itself.
                casePrice = -1f;
                new PriceHttpRequest(chroma.CaseHashName).Request((p, c) => { if (c == chroma) casePrice = p; }, chroma);
            };
            ask(null);
            Reply(() => got);
            Assert.Null(price);
            askCase(null);
            Reply(() => casePrice != -1f);
            Assert.Null(casePrice);
            // de-DE writes decimals with a comma. Getting exactly 4.5 and 2.25 shows the reply is
            // parsed with a dot.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            ask("{\"success\":true,\"median_price\":\"$4.50\"}");
            Reply(() => got);
            Assert.Equal(4.5f, price);
            askCase("{\"success\":true,\"median_price\":\"$2.25\"}");
            Reply(() => casePrice != -1f);
            Assert.Equal(2.25f, casePrice);

            // The flag is cleared first so Reply waits for this reply to set it.
            PriceHttpRequest.GotNullResponse = false;
            int mark = Mark();
            ask("{\"success\":true,\"lowest_price\":null,\"median_price\":\"$4.50\"}");
            Reply(() => PriceHttpRequest.GotNullResponse);
            // Half a second of game time gives a callback the chance to arrive. got staying false
            // shows this reply brings only the log line, not a price.
            Engine.Run(0.5f);
            Assert.False(got);
            Assert.Contains("Server returned null", Since(mark));
        }
        finally
        {
            // Puts back the proxy, the invariant culture set by the host, and the flag. Stopping
            // the listener also ends the server thread.
            WebRequest.DefaultWebProxy = proxy;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            PriceHttpRequest.GotNullResponse = false;
            listener.Stop();
        }
    }

    [Fact]
    public void R09_JackpotPriceBands_AndBotWeapons()
    {
        // Ten bounds mark nine bands. Band i covers bounds[i] to bounds[i+1] on Price3, for
        // example band 2 covers 5 to 10.
        float[] bounds = { 0.4f, 2f, 5f, 10f, 20f, 50f, 100f, 250f, 500f, 10000f };
        var sorted = SQLiteManager.WeaponsSortedMinimalWear;
        var bands = JackpotPriceManager.GetInstance();
        for (int i = 0; i < 9; i++)
        {
            RangeInfo r = bands.GetRangeMinimalWear((EPricesRange)i);
            Assert.InRange(r.Start, 0, r.Stop);
            // Start and Stop are both inclusive, hence the Take of Stop - Start + 1.
            Assert.All(sorted.Skip(r.Start).Take(r.Stop - r.Start + 1), w => Assert.InRange(w.Price3, bounds[i], i == 0 ? 2f : bounds[i + 1]));
            // The item just before Start is below the band, and the one just after Stop is above
            // it. That makes each range the widest one that fits.
            Assert.True(r.Start == 0 || sorted[r.Start - 1].Price3 < bounds[i]);
            Assert.True(r.Stop == sorted.Count - 1 || sorted[r.Stop + 1].Price3 > bounds[i + 1]);
        }
        // The highest band is the 100 to 250 one, and the lowest is the first band, 0.4 to 2.
        Assert.Equal(bands.GetRangeMinimalWear(EPricesRange.RANGE_100_TO_250), bands.GetRangeMinimalWearAsHighest());
        Assert.Equal(bands.GetRangeMinimalWear(EPricesRange.RANGE_04_TO_2), bands.GetRangeMinimalWearAsLowest());

        // Bots draw from the bands, up to each band's last item.
        UnityEngine.Random.InitState(9);
        // These are the last items of the 5 to 10, 100 to 250 and 250 to 500 bands. The loop runs
        // until each has been picked, with 20000 rounds as a cap.
        var lasts = new[] { 2, 6, 7 }.Select(i => sorted[bands.GetRangeMinimalWear((EPricesRange)i).Stop]).ToList();
        var picked = new HashSet<WeaponInfo>();
        for (int k = 0; k < 20000 && !lasts.All(picked.Contains); k++)
        {
            // For both levels the first weapon must cost 5 to 10. The other four must cost 100 to
            // 500 at level 4 and 0.4 to 5 at level 0.
            var rich = JackpotRandomizer.getRandomBotWeapons(4, 5);
            var poor = JackpotRandomizer.getRandomBotWeapons(0, 5);
            Assert.Equal(5, rich.Count);
            Assert.All(new[] { rich[0], poor[0] }, w => Assert.InRange(w.Price3, 5f, 10f));
            Assert.All(rich.Skip(1), w => Assert.InRange(w.Price3, 100f, 500f));
            Assert.All(poor.Skip(1), w => Assert.InRange(w.Price3, 0.4f, 5f));
            picked.UnionWith(rich);
        }
        Assert.All(lasts, w => Assert.Contains(w, picked));
        // Asking for zero weapons still gives exactly one.
        Assert.Single(JackpotRandomizer.getRandomBotWeapons(1, 0));
    }

    [Fact]
    public void R10_Roulette_BetsAndPayouts()
    {
        // Sets 100000 gold, then checks the PlayAmount and PlayBalance texts as the buttons move
        // gold between them. A 10 bet with nothing left logs Invalid, while each other button logs
        // ButtonClick. Substring(8) drops a fixed-width prefix from each output line.
        UnityEngine.Random.InitState(10);
        StatsManager.JackpotNewStats.Gold = 100000;
        Tap("BtnMainJackpotNew");
        Tap("btnJ2Play");
        int mark = Mark();
        Tap("btnBet100k");
        Assert.Equal(new[] { "100000", "0" }, new[] { Text("PlayAmount"), Text("PlayBalance") });
        Tap("btnBet10");
        Tap("btnBetClear");
        Assert.Equal(new[] { "0", "100000" }, new[] { Text("PlayAmount"), Text("PlayBalance") });
        Tap("btnBetMax");
        Assert.Equal(new[] { "100000", "0" }, new[] { Text("PlayAmount"), Text("PlayBalance") });
        Tap("btnBetClear");
        Assert.Equal(new[] { "ButtonClick", "Invalid", "ButtonClick", "ButtonClick", "ButtonClick" }, Since(mark).Select(l => l.Substring(8)));

        var roulette = JackpotNewController.Instance;
        // Each entry holds the button, the colour a win needs, and the payout as a multiple of the
        // stake. Red and black pay 2, green pays 14.
        var bets = new[] { ("btnJackpotPlayRed", roulette.Red, 2), ("btnJackpotPlayBlack", roulette.Black, 2), ("btnJackpotPlayGreen", roulette.Green, 14) };
        var seen = new HashSet<string>();
        // The bets cycle red, black, green. The loop stops once five outcomes are seen: red and
        // black each won and lost, plus a green win. A green loss is not counted.
        for (int spin = 0; spin < 300 && seen.Count < 5; spin++)
        {
            var bet = bets[spin % 3];
            long gold = StatsManager.JackpotNewStats.Gold;
            Tap("btnBet10");
            Tap(bet.Item1);
            Until(() => Shows("btnJackpotV2Confirm"), 12f);
            // The cell that stopped under the marker at x 0.
            SpriteRenderer cell = roulette.JackpotMovingLine.GetComponentsInChildren<SpriteRenderer>().OrderBy(c => Math.Abs(c.transform.position.x)).First();
            bool win = cell.color.Equals(bet.Item2);
            // The 10 stake is taken, and a win pays 10 times the multiple. A green win goes -10 +
            // 140 = +130 and shows "won 130 gold", which is 10 × (14 - 1).
            Assert.Equal(gold - 10 + (win ? 10 * bet.Item3 : 0), StatsManager.JackpotNewStats.Gold);
            Assert.Equal(win ? "Congratulations! You have won " + 10 * (bet.Item3 - 1) + " gold!" : "Sorry, not this time.", Text("Counter"));
            if (bet.Item3 == 2 || win) seen.Add(bet.Item1 + win);
            Tap("btnJackpotV2Confirm");
        }
        Assert.Equal(5, seen.Count);
        // Back is tapped once for each of the two pages opened at the start of this test.
        Tap("btnBackNewJackopt");
        Tap("btnBackNewJackopt");
    }

    /// <summary>
    /// Points at the first catalogue item that matches. FindIndex gives -1 when none does.
    /// </summary>
    static WeaponOwn Owned(Predicate<WeaponInfo> match, bool statTrak = false)
    {
        return new WeaponOwn { PointerLocal = SQLiteManager.Weapons.FindIndex(match), StatTrack = statTrak };
    }

    [Fact]
    public void R11_StatsManager_Counts()
    {
        // Draws one non-sticker item of each quality 0 to 6, with StatTrak only at quality 4.
        // Qualities 0 and 1 come from a case priced 0.5 with a 2 key, so SpentMoney is 2 × (0.5 +
        // 2) = 5. Quality 2 through quality 6 items each add one to their own counter.
        Stats s = StatsManager.Stats = new Stats();
        var priced = new CaseInfo { PriceCase = 0.5f, PriceKey = 2f };
        for (int q = 0; q <= 6; q++)
            StatsManager.OnDrawedWeapon(Owned(w => w.Quality == q && w.Type != 7, q == 4), q < 2 ? priced : new CaseInfo());
        Assert.Equal(new long[] { 7, 1, 1, 1, 1, 1, 1 }, new[] { s.TotalOpenedCases, s.MilSpec, s.Restricted, s.Classified, s.Covert, s.TotalDroppedKnives, s.Stattracks });
        Assert.Equal(5f, s.SpentMoney);

        int mark = Mark();
        // Contracts yielding qualities 5, 4 and 3 count 3. They bring increments for the covert
        // and classified contract achievements.
        StatsManager.OnPlayerWonWeaponInContract(Owned(w => w.Quality == 5));
        StatsManager.OnPlayerWonWeaponInContract(Owned(w => w.Quality == 4));
        StatsManager.OnPlayerWonWeaponInContract(Owned(w => w.Quality == 3));
        Assert.Equal(3, s.Contracts);
        Assert.Contains(Since(mark), l => l.StartsWith("[PlayGames] increment ACHIEVEMENT_ID_CONTRACT_COVERT +1"));
        Assert.Contains(Since(mark), l => l.StartsWith("[PlayGames] increment ACHIEVEMENT_ID_CONTRACT_CLASSIFIED +1"));
        StatsManager.OnPlayerPlayedJackpot(false);
        StatsManager.OnPlayerPlayedJackpot(true);
        // Two played calls and one win leave JackpotPlayed and JackpotWon at 1 each.
        StatsManager.OnPlayerWonJackpot(30f, 10f, 0.5f);
        Assert.Equal(new long[] { 1, 1 }, new[] { s.JackpotPlayed, s.JackpotWon });
        StatsManager.OnPlayerReceiveMoney(1.5f);
        Assert.Equal(1.5f, s.EarnedMoney);
        // 1.5 earned is reported to the leaderboard as 1500000.
        Assert.Equal("[PlayGames] score LEADERBOARD_ID_WEAPON_COLLECTORS 1500000", Since(mark).Last());
    }

    [Fact]
    public void R12_StatsManager_Thresholds()
    {
        Stats s = StatsManager.Stats = new Stats();
        var none = new CaseInfo();
        Func<WeaponOwn> milSpec = () => Owned(w => w.Quality == 2);
        int mark = Mark();
        foreach (long at in new long[] { 100, 300, 1000, 5000 })
        {
            // Starting two below each threshold, the first draw must not report the achievement
            // and the second must. The CASE_OPENER score must then equal the threshold.
            s.TotalOpenedCases = at - 2;
            StatsManager.OnDrawedWeapon(milSpec(), none);
            Assert.DoesNotContain("[PlayGames] progress ACHIEVEMENT_ID_OPENED_CASES_" + at + " 100", Since(mark));
            StatsManager.OnDrawedWeapon(milSpec(), none);
            Assert.Contains("[PlayGames] progress ACHIEVEMENT_ID_OPENED_CASES_" + at + " 100", Since(mark));
            Assert.Equal("[PlayGames] score LEADERBOARD_ID_CASE_OPENER " + at, Since(mark).Last(l => l.Contains("CASE_OPENER")));
        }
        StatsManager.OnDrawedWeapon(Owned(w => w.Quality == 3), none);
        StatsManager.OnDrawedWeapon(Owned(w => w.Quality == 3), none);
        // Count from 0 scans the whole log since the game started. So these checks mean the
        // achievement was reported exactly once during the whole test run.
        Assert.Equal(1, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_TWO_RESTRICTED 100"));
        // The run of cases in a row goes from 13 to 14 with one draw. The next draw must bring
        // LUCKY_TIME_EXPERT, reported once.
        StatsManager.openedCasesInARow = 13;
        StatsManager.OnDrawedWeapon(milSpec(), none);
        Assert.Equal(14, StatsManager.openedCasesInARow);
        StatsManager.OnDrawedWeapon(milSpec(), none);
        Assert.Equal(1, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_LUCKY_TIME_EXPERT 100"));

        mark = Mark();
        // Each named draw must bring its increment. Being the first knife for these fresh stats,
        // the Butterfly Knife sets KNIFE_COLLECTORS to 1, and the one-time achievements appear
        // once in the whole log.
        StatsManager.OnDrawedWeapon(Owned(w => w.Name == "Butterfly Knife"), none);
        StatsManager.OnDrawedWeapon(Owned(w => w.Name == "AWP"), none);
        StatsManager.OnDrawedWeapon(Owned(w => w.Name == "M4A4"), none);
        StatsManager.OnDrawedWeapon(Owned(w => w.Name == "AK-47"), none);
        StatsManager.OnDrawedWeapon(Owned(w => w.Name == "R8 Revolver"), none);
        foreach (string a in new[] { "FOUND_ALL_STANDARD_KNIVES", "SNIPER_FAN", "M4_FAN", "AK_FAN" })
            Assert.Contains(Since(mark), l => l.StartsWith("[PlayGames] increment ACHIEVEMENT_ID_" + a + " +1"));
        Assert.Contains("[PlayGames] score LEADERBOARD_ID_KNIFE_COLLECTORS 1", Since(mark));
        Assert.Equal(1, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_BUTTERFLY 100"));
        Assert.Equal(1, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_FOUND_FIRST_KNIFE 100"));
        Assert.Equal(1, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_REVOLUTION 100"));

        // JackpotPlayed is set just below the mark, so VETERAN appears only after the second call.
        s.JackpotPlayed = 98;
        StatsManager.OnPlayerPlayedJackpot(true);
        Assert.Equal(0, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_JACKPOT_VETERAN 100"));
        StatsManager.OnPlayerPlayedJackpot(true);
        Assert.Equal(1, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_JACKPOT_VETERAN 100"));
    }

    [Fact]
    public void R13_StatsManager_SaveLoad()
    {
        // Both files live in the test data folder. Each stats kind must round-trip through its
        // save and load.
        string file = Path.Combine(Folder, "stats.dat"), jackpotFile = Path.Combine(Folder, "statsJackpot.dat");
        StatsManager.Stats = new Stats { TotalOpenedCases = 7, EarnedMoney = 1.25f, Covert = 3 };
        StatsManager.SaveStats();
        StatsManager.Stats = null;
        StatsManager.LoadStats();
        Assert.Equal(new object[] { 7L, 1.25f, 3L }, new object[] { StatsManager.Stats.TotalOpenedCases, StatsManager.Stats.EarnedMoney, StatsManager.Stats.Covert });
        StatsManager.JackpotNewStats = new JackpotNewStats { Gold = 321, LastOpenedCases = 4 };
        StatsManager.SaveJackpotStats();
        StatsManager.JackpotNewStats = null;
        StatsManager.LoadJackpotStats();
        Assert.Equal(new long[] { 321, 4 }, new[] { StatsManager.JackpotNewStats.Gold, StatsManager.JackpotNewStats.LastOpenedCases });

        // A file holding another type is refused: what was loaded stays.
        Stats kept = StatsManager.Stats;
        JackpotNewStats keptGold = StatsManager.JackpotNewStats;
        foreach (string f in new[] { file, jackpotFile })
            using (var stream = File.Create(f))
                new BinaryFormatter().Serialize(stream, new OtherStats());
        StatsManager.LoadStats();
        StatsManager.LoadJackpotStats();
        // Assert.Same checks the very object was kept, not a copy with equal values.
        Assert.Same(kept, StatsManager.Stats);
        Assert.Same(keptGold, StatsManager.JackpotNewStats);
        // With nothing loaded yet, an unreadable file gives zeroed stats.
        foreach (string f in new[] { file, jackpotFile })
            File.WriteAllText(f, "not stats");
        // Clearing both first takes the nothing-loaded path, where unreadable text must still give
        // zeroed stats.
        StatsManager.Stats = null;
        StatsManager.JackpotNewStats = null;
        StatsManager.LoadStats();
        StatsManager.LoadJackpotStats();
        Assert.Equal(0, StatsManager.Stats.TotalOpenedCases);
        Assert.Equal(0, StatsManager.JackpotNewStats.Gold);

        // A missing file gives zeroed stats, saved at once.
        File.Delete(file);
        StatsManager.LoadStats();
        Assert.Equal(0, StatsManager.Stats.TotalOpenedCases);
        Assert.True(File.Exists(file));
    }

    [Fact]
    public void R14_Inventory_CombinedFiltersEmptyListPriceOrder()
    {
        var owned = SQLiteManager.WeaponsOwn;
        // Option type + 2, quality + 2, and StatTrak 2 for yes or 3 for no narrow the list to one
        // item's group. The counter and tiles must match that group, ordered by UID from newest.
        WeaponOwn one = owned.First(o => o.GetDefinition().Type != 7);
        WeaponInfo d = one.GetDefinition();
        Tap("BtnMainInventory");
        Tap("BtnInventoryType");
        Tap("BtnFilterOptionType", d.Type + 2);
        Tap("BtnInventoryQuality");
        Tap("BtnFilterOptionQuality", d.Quality + 2);
        Tap("BtnInventoryStatTrack");
        Tap("BtnFilterOptionStatTrack", one.StatTrack ? 2 : 3);
        var match = owned.Where(o => o.GetDefinition().Type == d.Type && o.GetDefinition().Quality == d.Quality && o.StatTrack == one.StatTrack).ToList();
        Assert.Equal("Page 1 of 1\n" + match.Count + " items", Text("Counter"));
        Assert.Equal(match.Select(o => o.UID).OrderByDescending(u => u), Enumerable.Range(1, match.Count).Select(i => Tile(i).UID));
        int mark = Mark();
        // Tapping the already-chosen quality again must close the menu.
        Tap("BtnInventoryQuality");
        Tap("BtnFilterOptionQuality", d.Quality + 2);
        Assert.False(Shows("BtnFilterOptionQuality"));

        Tap("BtnInventoryType");
        Tap("BtnFilterOptionType", 8);
        Tap("BtnInventoryQuality");
        Tap("BtnFilterOptionQuality", 2);
        // This filter pair matches nothing, giving "Page 1 of 0" and no tiles. Next and Prev then
        // each log Invalid.
        Assert.Equal("Page 1 of 0\n0 items", Text("Counter"));
        Assert.False(Shows("SmallWeaponInventory"));
        Tap("BtnInventoryNext");
        Tap("BtnInventoryPrev");
        Assert.Equal(new[] { "ButtonClick", "ButtonClick", "BeepClear", "ButtonClick", "BeepClear", "Invalid", "Invalid" }, Since(mark).Select(l => l.Substring(8)));

        Tap("BtnInventoryType");
        // Option 1 of each menu is tapped here. The price pass below expects every owned item, so
        // these taps must show all of them.
        Tap("BtnFilterOptionType", 1);
        Tap("BtnInventoryQuality");
        Tap("BtnFilterOptionQuality", 1);
        Tap("BtnInventoryStatTrack");
        Tap("BtnFilterOptionStatTrack", 1);
        while (!Texts("TextBottom").Contains("Price")) Tap("BtnInventoryOrder");
        var prices = new List<float>();
        // Pages hold ten tiles. (count + 9) / 10 rounds up, for example 23 items make 3 pages.
        for (int page = 0; page < (owned.Count + 9) / 10; page++)
        {
            prices.AddRange(Enumerable.Range(1, Host.Showing("SmallWeaponInventory").Count).Select(i => Tile(i).Price));
            Tap("BtnInventoryNext");
        }
        // The prices, across all pages, must be every owned item's price from highest to lowest.
        Assert.Equal(owned.Select(o => o.Price).OrderByDescending(p => p), prices);
        while (!Texts("TextBottom").Contains("Date")) Tap("BtnInventoryOrder");
        Tap("btnBackInventory");
    }

    [Fact]
    public void R15_Contract_PoolOfNextTierFromTheInputsCases()
    {
        UnityEngine.Random.InitState(15);
        // Exactly six quality 2 items come from these two sources, so i % 6 cycles through each of
        // them.
        var inputs = SQLiteManager.Weapons.Where(w => w.Quality == 2 && (w.CaseName == "CS_GO Weapon Case" || w.CaseName == "The Alpha Collection")).ToList();
        Assert.Equal(6, inputs.Count);
        Tap("BtnMainContracts");
        for (int k = 0; k < 6; k++)
        {
            for (int i = 0; i < 10; i++)
            {
                WeaponInfo w = inputs[i % 6];
                // w is the shared catalogue entry. StatTrack is set only for the append and put
                // back to false right after.
                w.StatTrack = true;
                w.ExteriorQuality = 2;
                SQLiteManager.AppendWeapon(w);
                w.StatTrack = false;
            }
            // Contract option 8 is chosen, then ten copies are moved down one at a time from the
            // first tile. The result must be quality 3, from one of the chosen items' sources,
            // StatTrak, and exterior 0 to 3.
            Tap("ButtonContractSelect", 8);
            for (int i = 0; i < 10; i++) Tap("SmallWeaponContractUp", 1);
            var cases = Host.Showing("SmallWeaponContractBottom").Select(g => g.GetComponent<WeaponRef>().Weapon.GetDefinition().CaseName).ToHashSet();
            Tap("ButtonSubmitContract");
            WeaponOwn won = SQLiteManager.WeaponsOwn.Last();
            Assert.Equal(3, won.GetDefinition().Quality);
            Assert.Contains(won.GetDefinition().CaseName, cases);
            Assert.True(won.StatTrack);
            Assert.InRange((int)won.ExteriorQuality, 0, 3);
            Tap("btnWonWeaponConfirm");
        }
        Tap("btnBackContracts");
        Assert.True(Shows("BtnMainContracts"));
    }
}

/// <summary>A type that is not a stats type, saved where the stats go.</summary>
[Serializable]
public class OtherStats
{
    /// <summary>
    /// Shares a field name with Stats but is a different type. Its 9 also differs from the 7 saved
    /// earlier, so a wrongly loaded value would show.
    /// </summary>
    public long TotalOpenedCases = 9;
}
