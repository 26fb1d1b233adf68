// One test for each of the game's jobs, run through the project's scene as a player goes: tap the
// named objects, run frames, read the texts, the saved data and the printed sounds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

[Collection("Game")]
[TestCaseOrderer("ByName", "Tests")]
public partial class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts from the main menu that
    /// Home() leads back to. The game's data, stats and log carry over from one test to the next.
    /// </summary>
    public GameTests() { Home(); }

    [Fact]
    public void J01_Start_ShowsMenuCopiesDatabasesLoadsData()
    {
        // These are the seven main-menu buttons. Each one is checked by name, so a failing assert
        // names the button that is hidden.
        foreach (string b in new[] { "BtnMainOpening", "BtnMainInventory", "BtnMainContracts", "BtnMainStats", "BtnMainJackpot", "BtnMainJackpotNew", "BtnMainAbout" })
            Assert.True(Shows(b), b);
        // The two databases and the two stats files must sit in the data folder after the first
        // start.
        foreach (string f in new[] { "caseSimDefinitions.db", "caseSimData.db", "stats.dat", "statsJackpot.dat" })
            Assert.True(File.Exists(Path.Combine(Folder, f)), f);
        // These are the raw weapon and case rows, run through the same capsule initialisation the
        // game applies. Compared in order with SQLiteManager's lists, they show that the loaded
        // lists are the initialised database rows with nothing dropped or reordered.
        List<WeaponInfo> weapons = Data.GetWeaponsRaw();
        Data.initCapsuleWapons(weapons);
        List<CaseInfo> cases = Data.GetCasesRaw();
        Data.initCapsuleCases(cases);
        Assert.Equal(weapons.Select(w => w.CaseName + w.Name + w.Family), SQLiteManager.Weapons.Select(w => w.CaseName + w.Name + w.Family));
        Assert.Equal(cases.Select(c => c.CaseImg), SQLiteManager.Cases.Select(c => c.CaseImg));
        Assert.Contains(SQLiteManager.Weapons, w => w.Name == "AWP" && w.Family == "Lightning Strike" && w.Price3 > 0);
        // A fresh start owns nothing and has no openings and no gold. Later tests build on these
        // zero values.
        Assert.Empty(SQLiteManager.WeaponsOwn);
        Assert.Equal(0, StatsManager.Stats.TotalOpenedCases);
        Assert.Equal(0, StatsManager.JackpotNewStats.Gold);
    }

    [Fact]
    public void J02_PickCase_TabsAndItemsRow()
    {
        // With no case chosen yet, opening is refused. The tap plays Invalid and leaves the case
        // selector in view.
        Tap("BtnMainOpening");
        // The opening's refusal, while no case is chosen yet: opening plays the invalid sound.
        int mark = Mark();
        Tap("btnOpenCaseOpening");
        Assert.Contains("[sound] Invalid", Since(mark));
        Assert.True(Shows("SelectCaseOpening"));

        Tap("SelectCaseOpening");
        // The selector shows 18 cases, 23 collections and 18 capsules. Each tab puts its own first
        // entry at the head of the Text list.
        Assert.Equal(18, Host.Showing("CaseItemOpening").Count);
        Assert.Equal("Weapon Case", Texts("Text")[0]);
        Tap("btnCollections");
        Assert.Equal(23, Host.Showing("CaseItemOpening").Count);
        Assert.Equal("Alpha", Texts("Text")[0]);
        Tap("btnCapsules");
        Assert.Equal(18, Host.Showing("CaseItemOpening").Count);
        // The two EMS Katowice 2014 capsules are absent from the capsule tab, while a sticker
        // capsule is listed.
        Assert.DoesNotContain("EMS Katowice 2014 Challengers", Texts("Text"));
        Assert.DoesNotContain("EMS Katowice 2014 Legends", Texts("Text"));
        Assert.Contains("Enfu Sticker Capsule", Texts("Text"));

        Tap("btnCases");
        mark = Mark();
        // The tile is tapped by its index. Index 1 in the cases tab is the Weapon Case, as the key
        // and case labels then read.
        Tap("CaseItemOpening", 1);
        Assert.Contains("[sound] SelectCase", Since(mark));
        Assert.Equal(new[] { "Choosen Key\nWeapon Case", "Choosen Case\nWeapon Case" }, Texts("Name"));
        var row = Texts("Text");
        // The row of possible drops holds ten entries: nine weapons, each given as "name newline
        // family", and a closing "Rare newline Special item" entry.
        Assert.Equal(10, row.Count);
        Assert.Equal("AUG\nWings", row[0]);
        Assert.Equal("AWP\nLightning Strike", row[8]);
        Assert.Equal("Rare\nSpecial item", row[9]);
        // No price is known before the first opening asks the market.
        Assert.Empty(Texts("CasePrice"));
        Assert.Empty(Texts("KeyPrice"));
        Tap("btnBackOpening");
    }

    [Fact]
    public void J03_OpenCase_SpinSaveStatsPricesBonus()
    {
        // A player 79 openings into the bonus countdown.
        StatsManager.JackpotNewStats.LastOpenedCases = 79;
        Tap("BtnMainOpening");
        // Both marks are taken before the opening, so the sound, score and market-request checks
        // below see only this opening's lines.
        int mark = Mark(), market = MarketMark();
        CaseInfo weaponCase = SQLiteManager.Cases.Find(c => c.CaseImg == "CS_GO Weapon Case");
        Tap("btnOpenCaseOpening");
        Assert.Contains("[sound] CrateOpen", Since(mark));
        // While the spin runs, the back button is hidden, so the player can't leave mid-opening.
        Assert.Equal("Unlocking Weapon Case..", Text("UnlockingText"));
        Assert.False(Shows("btnBackOpening"));
        // Both the case price and the key price must be filled from the market replies before the
        // test waits, for at most 10 seconds, for the confirm button.
        Reply(() => weaponCase.PriceCase.HasValue && weaponCase.PriceKey.HasValue);
        Until(() => Shows("btnWonWeaponConfirm"), 10f);
        WeaponOwn own = Assert.Single(SQLiteManager.WeaponsOwn);
        // Opened and Earned carry over to later tests. J06 and J10 compare the stats page and the
        // reported scores against them, so they expect this opening to have been counted. A
        // negative price (no market price) adds nothing to Earned.
        Opened++;
        Earned += Math.Max(0f, own.Price);
        WeaponInfo w = own.GetDefinition();
        Assert.Equal("CS_GO Weapon Case", w.CaseName);
        // The won label is built as exterior, a newline, an optional "StatTrack™ " prefix, then
        // "name | family". For a non-StatTrack item with exterior index 0, it starts with that
        // exterior's text and then the plain name.
        Assert.Equal(Data.ExteriorQualities[(int)own.ExteriorQuality] + "\n" + (own.StatTrack ? "StatTrack™ " : "") + w.Name + " | " + w.Family,
            Child(MainController.Instance.GOWeaponWon, "Text"));
        Assert.Contains("[sound] DropItem" + w.Quality, Since(mark));
        Assert.Contains(MarketSince(market), l => l.StartsWith("CS:GO Weapon Case -> "));
        Assert.Contains(MarketSince(market), l => l.StartsWith("CS:GO Case Key -> "));
        Assert.Equal(1, StatsManager.Stats.TotalOpenedCases);
        // The money spent on one opening is the case price plus the key price, compared to three
        // decimal places.
        Assert.Equal(MarketPrice("CS:GO Weapon Case").Value + MarketPrice("CS:GO Case Key").Value, StatsManager.Stats.SpentMoney, 3);
        Assert.Contains("[PlayGames] score LEADERBOARD_ID_CASE_OPENER 1", Since(mark));
        Assert.Equal(80, StatsManager.JackpotNewStats.LastOpenedCases);
        // The countdown was set to 79 before opening. One opening makes it 80, which leaves 100 -
        // 80 = 20 openings to the extra bonus, as the label says.
        Assert.Equal("Only 20 openings\nto get extra bonus!", Text("ExtraBonus"));

        Tap("btnWonWeaponConfirm");
        Assert.True(Shows("btnOpenCaseOpening") && Shows("btnBackOpening"));
        // Once fetched, the prices stay shown under the case with two decimals and a dollar sign.
        Assert.Equal(MarketPrice("CS:GO Weapon Case").Value.ToString("0.00") + " $", Text("CasePrice"));
        Assert.Equal(MarketPrice("CS:GO Case Key").Value.ToString("0.00") + " $", Text("KeyPrice"));
        Tap("btnBackOpening");
    }

    [Fact]
    public void J04_Inventory_PagesOrderFiltersDetailsPriceRemove()
    {
        // Twelve offline openings make sure there are more than ten items, so the inventory has a
        // second page.
        OpenOffline("btnCases", "Weapon Case", 12);
        var owned = SQLiteManager.WeaponsOwn;
        int total = owned.Count;
        Tap("BtnMainInventory");
        Assert.Equal("Page 1 of 2\n" + total + " items", Text("Counter"));
        // The default order is by date. Page 1 therefore holds the ten highest UIDs, newest first.
        Assert.Equal(owned.OrderByDescending(o => o.UID).Take(10).Select(o => o.UID), Enumerable.Range(1, 10).Select(i => Tile(i).UID));
        WeaponOwn first = Tile(1);
        GameObject tile = Host.Showing("SmallWeaponInventory")[0];
        Assert.Equal((first.StatTrack ? "ST™ " : "") + first.GetDefinition().Name + "\n" + first.GetDefinition().Family, Child(tile, "Text"));
        Assert.Equal(Data.ExteriorQualities[(int)first.ExteriorQuality], Child(tile, "TextUp"));
        // A negative price stands for an item with no market price. It shows as "lack in market"
        // instead of an amount.
        Assert.Equal(first.Price < 0 ? "lack in market" : first.Price.ToString("0.00") + " $", Child(tile, "TextPrice"));

        int mark = Mark();
        Tap("BtnInventoryNext");
        Assert.Equal("Page 2 of 2\n" + total + " items", Text("Counter"));
        Assert.Equal(total - 10, Host.Showing("SmallWeaponInventory").Count);
        Tap("BtnInventoryNext");
        Tap("BtnInventoryPrev");
        Tap("BtnInventoryPrev");
        // Next works once and then plays Invalid on the last page. Prev does the same on the first
        // page. Only the sound lines are compared, in order.
        Assert.Equal(new[] { "[sound] PageScroll", "[sound] Invalid", "[sound] PageScroll", "[sound] Invalid" }, Since(mark).Where(l => l.StartsWith("[sound]")));
        Assert.StartsWith("Page 1 of 2", Text("Counter"));

        // Each tap on the order button moves one step through Date, Price, Quality and back to
        // Date. The price and quality orders both put the owned maximum on the first tile.
        Tap("BtnInventoryOrder");
        Assert.Contains("Price", Texts("TextBottom"));
        var prices = Enumerable.Range(1, 10).Select(i => Tile(i).Price).ToList();
        Assert.Equal(prices.OrderByDescending(p => p), prices);
        Assert.Equal(owned.Max(o => o.Price), prices[0]);
        Tap("BtnInventoryOrder");
        Assert.Contains("Quality", Texts("TextBottom"));
        var qualities = Enumerable.Range(1, 10).Select(i => Tile(i).GetDefinition().Quality).ToList();
        Assert.Equal(qualities.OrderByDescending(q => q), qualities);
        Assert.Equal(owned.Max(o => o.GetDefinition().Quality), qualities[0]);
        Tap("BtnInventoryOrder");
        Assert.Contains("Date", Texts("TextBottom"));

        // The page count rounds up by tens. For 23 matching items, (23 + 9) / 10 = 3, so the label
        // reads "Page 1 of 3" over "23 items".
        Func<int, string> counter = n => "Page 1 of " + (n + 9) / 10 + "\n" + n + " items";
        Tap("BtnInventoryStatTrack");
        // Filter options are tapped by index. Here 2 keeps StatTrack items only, 3 keeps the
        // others and 1 clears the filter. The Quality option 4 selects Mil-Spec (Quality 2), and
        // the Type option 5 selects rifles (Type 3).
        Tap("BtnFilterOptionStatTrack", 2);
        Assert.Equal(counter(owned.Count(o => o.StatTrack)), Text("Counter"));
        Assert.Contains("StatTrack", Texts("TextBottom"));
        Tap("BtnInventoryStatTrack");
        Tap("BtnFilterOptionStatTrack", 3);
        Assert.Equal(counter(owned.Count(o => !o.StatTrack)), Text("Counter"));
        Tap("BtnInventoryStatTrack");
        Tap("BtnFilterOptionStatTrack", 1);
        Tap("BtnInventoryQuality");
        Tap("BtnFilterOptionQuality", 4);
        Assert.Contains("Mil-Spec", Texts("TextBottom"));
        Assert.Equal(counter(owned.Count(o => o.GetDefinition().Quality == 2)), Text("Counter"));
        Tap("BtnInventoryQuality");
        Tap("BtnFilterOptionQuality", 1);
        Tap("BtnInventoryType");
        Tap("BtnFilterOptionType", 5);
        Assert.Contains("Rifle", Texts("TextBottom"));
        Assert.Equal(counter(owned.Count(o => o.GetDefinition().Type == 3)), Text("Counter"));
        // Every tile shown under the rifle filter must be of type 3, not just the count in the
        // label.
        Assert.All(Enumerable.Range(1, Host.Showing("SmallWeaponInventory").Count), i => Assert.Equal(3, Tile(i).GetDefinition().Type));
        Tap("BtnInventoryType");
        Tap("BtnFilterOptionType", 1);
        // Clearing all three filters brings back the full, unfiltered count.
        Assert.Equal("Page 1 of 2\n" + total + " items", Text("Counter"));

        // Details of the dearest item, then its price asked online.
        Tap("BtnInventoryOrder");
        // After one more order tap the list is by price, so tile 1 is the dearest item.
        WeaponOwn dear = Tile(1);
        WeaponInfo w = dear.GetDefinition();
        Tap("SmallWeaponInventory", 1);
        Assert.Equal((dear.StatTrack ? "ST™ " : "") + w.Name + " || " + w.Family, Text("WeaponName"));
        // The format "yyy-MM-d" writes the year with at least three digits and the day without a
        // leading zero. It must match the screen's own format.
        string info = "Type: " + Data.WeaponTypes[w.Type] + "\nExterior: " + Data.ExteriorQualities[(int)dear.ExteriorQuality] + "\nDrop date: " + dear.DropTime.ToString("yyy-MM-d") + "\nPrice: ";
        Assert.Equal(info + dear.Price.ToString("0.00") + " $", Text("InfoTxt"));
        Assert.False(Shows("btnInventoryJackpot"));
        // The market name differs from the inventory label. It uses the "StatTrak™ " prefix and
        // adds the exterior in parentheses.
        string name = (dear.StatTrack ? "StatTrak™ " : "") + w.Name + " | " + w.Family + " (" + Data.ExteriorQualities[(int)dear.ExteriorQuality] + ")";
        float online = MarketPrice(name).Value;
        int market = MarketMark();
        mark = Mark();
        Tap("btnInventoryPrice");
        // The item's stored price must equal the market's reply before the test goes on. The info
        // text then shows the fetched price.
        Reply(() => MarketSince(market).Any(l => l.StartsWith(name + " -> ")) && dear.Price == online);
        Engine.Run(2f);
        Assert.Equal(info + online.ToString("0.00") + " $", Text("InfoTxt"));
        // A second price request right after the first is refused with Invalid, and the first
        // request gave no sound. The four-second wait lets the next request through.
        Tap("btnInventoryPrice");
        Assert.Equal(new[] { "[sound] Invalid" }, Since(mark).Where(l => l.StartsWith("[sound]")));
        Engine.Run(4f);
        // When offline, a price request shows a notice for a short while and sends nothing to the
        // market. The network is set back to reachable for the rest of the test.
        Application.internetReachability = NetworkReachability.NotReachable;
        market = MarketMark();
        Tap("btnInventoryPrice");
        Assert.Equal("Internet not available", Text("InternetNotAvailable"));
        Engine.Run(1.5f);
        Assert.Empty(Texts("InternetNotAvailable"));
        Assert.Empty(MarketSince(market));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        // Removing the item closes its details, deletes it from the owned list and cuts the item
        // count by one.
        Tap("btnInventoryRemove");
        Assert.False(Shows("btnInventoryRemove"));
        Assert.DoesNotContain(SQLiteManager.WeaponsOwn, o => o.UID == dear.UID);
        Assert.Equal("Page 1 of 2\n" + (total - 1) + " items", Text("Counter"));
        // Two more order taps go from Price through Quality back to Date. The next visit therefore
        // starts in date order, and the new sticker, with the highest UID, comes first.
        Tap("BtnInventoryOrder");
        Tap("BtnInventoryOrder");
        Tap("btnBackInventory");
        Assert.True(Shows("BtnMainInventory"));

        // A sticker's price is asked by its name alone.
        WeaponOwn sticker = SQLiteManager.AppendWeapon(SQLiteManager.Weapons.Find(x => x.Name == "Aces High"));
        Tap("BtnMainInventory");
        Tap("SmallWeaponInventory", 1);
        market = MarketMark();
        Tap("btnInventoryPrice");
        // The request line for a sticker is keyed by "Aces High" with no exterior or StatTrack
        // part. The item's price must match the reply.
        Reply(() => MarketSince(market).Any(l => l.StartsWith("Aces High -> {\"success\":true")) && sticker.Price == MarketPrice("Aces High").Value);
        Tap("btnInventoryRemove");
        Tap("btnBackInventory");
    }

    [Fact]
    public void J05_Contract_TenItemsForNextTierOfSameCases()
    {
        // Contracts here use non-StatTrack Mil-Spec items. Up to 40 openings are run until at
        // least twelve such items are owned, so that ten can be handed in and two remain.
        Func<WeaponOwn, bool> milSpec = o => o.GetDefinition().Quality == 2 && !o.StatTrack;
        OpenOffline("btnCases", "Weapon Case", 40, () => SQLiteManager.WeaponsOwn.Count(milSpec) >= 12);
        var owned = SQLiteManager.WeaponsOwn;
        int n = owned.Count(milSpec), total = owned.Count;
        Tap("BtnMainContracts");
        var counts = new List<string>();
        foreach (bool st in new[] { false, true })
            for (int q = 0; q < 5; q++)
                counts.Add(owned.Count(o => o.StatTrack == st && o.GetDefinition().Quality == q && o.GetDefinition().Type != 7) + " items");
        Assert.Equal(counts, Texts("LabelCount"));

        // Button 3 selects the third label, non-StatTrack quality 2. Its pages hold six items, so
        // n = 13 gives (13 + 5) / 6 = 3 pages.
        Tap("ButtonContractSelect", 3);
        Assert.Equal("Page 1 of " + (n + 5) / 6, Text("PageCounter"));
        Assert.Equal(6, Host.Showing("SmallWeaponContractUp").Count);
        int mark = Mark();
        Tap("btnNext");
        Assert.Equal("Page 2 of " + (n + 5) / 6, Text("PageCounter"));
        Tap("btnPrev");
        Tap("ButtonSubmitContract");
        for (int i = 0; i < 10; i++) Tap("SmallWeaponContractUp", 1);
        // An eleventh pick is not added, since the bottom row stays at ten. Taking the tenth item
        // back out leaves nine, and submitting nine is refused with Invalid.
        Tap("SmallWeaponContractUp", 1);
        Assert.Equal(10, Host.Showing("SmallWeaponContractBottom").Count);
        Tap("SmallWeaponContractBottom", 10);
        Tap("ButtonSubmitContract");
        Assert.Equal(new[] { "PageScroll", "PageScroll", "Invalid" }.Concat(Enumerable.Repeat("BeepClear", 10)).Concat(new[] { "PageScroll", "Invalid" }),
            Since(mark).Where(l => l.StartsWith("[sound]")).Select(l => l.Substring(8)));
        // The refused contract consumed nothing.
        Assert.Equal(total, SQLiteManager.WeaponsOwn.Count);

        Tap("SmallWeaponContractUp", 1);
        var ten = Host.Showing("SmallWeaponContractBottom").Select(g => g.GetComponent<WeaponRef>().Weapon).ToList();
        Assert.Equal(10, ten.Count);
        mark = Mark();
        Tap("ButtonSubmitContract");
        // Ten items go in and one comes out, so the owned count drops by 9. None of the ten UIDs
        // remain.
        Assert.Equal(total - 9, SQLiteManager.WeaponsOwn.Count);
        Assert.DoesNotContain(SQLiteManager.WeaponsOwn, o => ten.Any(t => t.UID == o.UID));
        WeaponOwn won = SQLiteManager.WeaponsOwn.Last();
        WeaponInfo w = won.GetDefinition();
        // The result is one quality tier up (3), from the same Weapon Case, without StatTrack, and
        // with an exterior index from 0 to 3.
        Assert.Equal(3, w.Quality);
        Assert.Equal("CS_GO Weapon Case", w.CaseName);
        Assert.False(won.StatTrack);
        Assert.InRange((int)won.ExteriorQuality, 0, 3);
        Assert.Contains("[sound] DropItem3", Since(mark));
        Assert.Equal(1, StatsManager.Stats.Contracts);
        Assert.Equal(Data.ExteriorQualities[(int)won.ExteriorQuality] + "\n" + w.Name + " | " + w.Family, Child(MainController.Instance.GOWeaponWon, "Text"));
        Assert.False(Shows("btnBackContracts"));

        Tap("btnWonWeaponConfirm");
        // After the contract, the Mil-Spec label has lost exactly the ten items handed in.
        Assert.Equal((n - 10) + " items", Texts("LabelCount")[2]);
        Tap("btnBackContracts");
        Assert.True(Shows("BtnMainContracts"));
    }

    [Fact]
    public void J06_Stats_PageAndPlatformButtons()
    {
        Tap("BtnMainStats");
        string[] lines = Text("StatsTextData").Split('\n');
        // The stats text has twelve lines. The first four are openings, earnings, spending and
        // inventory value, each money value with two decimals and "$".
        Assert.Equal(12, lines.Length);
        Assert.Equal(Opened.ToString(), lines[0]);
        Assert.Equal(Earned.ToString("0.00") + "$", lines[1]);
        // Every opening so far was of the Weapon Case, whose prices the first one fetched.
        Assert.Equal((Opened * (MarketPrice("CS:GO Weapon Case").Value + MarketPrice("CS:GO Case Key").Value)).ToString("0.00") + "$", lines[2]);
        // Only positive prices count toward the inventory value. Items with no market price (-1)
        // are left out.
        Assert.Equal(SQLiteManager.WeaponsOwn.Where(o => o.Price > 0).Sum(o => o.Price).ToString("0.00") + "$", lines[3]);
        Assert.Equal("1", lines[4]);
        Assert.Equal("0/0", lines[5]);
        // The five lines from index 6 on are counts whose sum equals the number of openings.
        Assert.Equal(Opened, Enumerable.Range(6, 5).Sum(i => int.Parse(lines[i])));

        int mark = Mark();
        Tap("btnLeaderboardShow");
        Tap("btnAchievementsShow");
        var said = Since(mark);
        Assert.Equal(new[] { "[sound] ButtonClick", "[sound] ButtonClick" }, said.Where(l => l.StartsWith("[sound]")));
        Assert.Contains(said, l => l.StartsWith("[PlayGames] leaderboards ("));
        // The leaderboard listing carries the case-opener score, equal to the openings counted so
        // far.
        Assert.Contains("[PlayGames]   LEADERBOARD_ID_CASE_OPENER " + Opened, said);
        Assert.Contains(said, l => l.StartsWith("[PlayGames] achievements ("));
        Tap("btnBackStats");
        Assert.True(Shows("BtnMainStats"));
    }

    [Fact]
    public void J07_Jackpot_DepositJoinBotsDraw()
    {
        // The two capsule openings give at least six items to choose from for the deposit.
        OpenOffline("btnCapsules", "ESL One Katowice 2015 Challengers (Holo/Foil)", 2);
        Application.internetReachability = NetworkReachability.NotReachable;
        int mark = Mark();
        Tap("BtnMainJackpot");
        // Offline, the jackpot entry is refused. The notice is gone after about three seconds.
        Assert.Equal("Internet connection required", Text("LackInternet"));
        Engine.Run(3.1f);
        Assert.Empty(Texts("LackInternet"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        Tap("BtnMainJackpot");
        Tap("btnJoin");
        Tap("btnDeposit");
        Tap("BtnInventoryOrder");
        for (int i = 1; i <= 6; i++)
        {
            Tap("SmallWeaponInventory", i);
            Assert.Equal("Add\nto Jackpot", Child(Host.Showing("btnInventoryJackpot")[0], "Text"));
            Tap("btnInventoryJackpot");
        }
        Tap("btnCloseModal");
        // Each tap adds one sound. Two are Invalid: the offline entry and the join with an empty
        // deposit. Then five pairs of ButtonClick and BeepClear add five items. The sixth add is
        // refused with Invalid, so a deposit holds at most five items, and closing plays
        // PageScroll.
        var sounds = new[] { "Invalid", "ButtonClick", "Invalid", "ButtonClick", "BeepClear" }
            .Concat(Enumerable.Repeat(new[] { "ButtonClick", "BeepClear" }, 5).SelectMany(x => x)).Concat(new[] { "ButtonClick", "Invalid", "PageScroll" });
        Assert.Equal(sounds, Since(mark).Where(l => l.StartsWith("[sound]")).Select(l => l.Substring(8)));
        // A selected item that is removed leaves the selection, and the next one takes its place.
        WeaponOwn gone = Tile(5);
        Tap("SmallWeaponInventory", 5);
        Tap("btnInventoryRemove");
        // Removing a selected item also takes it out of the jackpot selection. The item that moves
        // up to tile 5 is then selected to bring the stake back to five.
        Assert.DoesNotContain(gone, InventoryController.Instance.jackpotStatsList);
        Tap("SmallWeaponInventory", 5);
        Tap("btnInventoryJackpot");
        var stake = Enumerable.Range(1, 5).Select(Tile).ToList();
        float pool = stake.Sum(o => o.Price);
        // The stake's summed price is at least 10.
        Assert.True(pool >= 10f);
        Tap("btnBackInventory");
        Assert.StartsWith("Your skins: 5\nValue: " + pool.ToString("0.00") + " $", Text("ControlLabel"));

        mark = Mark();
        int owned = SQLiteManager.WeaponsOwn.Count;
        Tap("btnJoin");
        string player = SocialManager.Instance.NicknamePlayer;
        Assert.Equal(player + " joined with deposit: " + pool.ToString("0.00") + "$!", Text("PlayerMsg"));
        // Joining counts the player's five items out of a round of 25. Bots fill the rest, as
        // totalSkins shows at the end.
        Assert.EndsWith("\n5/25", Text("CircleLabel"));
        Assert.False(Shows("btnBackJackpot"));
        // Up to 10 seconds are given for a bot's join message to replace the player's. The round
        // is then run for up to 300 seconds until the finish button shows.
        Until(() => !Text("PlayerMsg").StartsWith(player), 10f);
        Assert.Matches(@"^.+ joined with deposit: \d+\.\d\d\$!$", Text("PlayerMsg"));
        Until(() => Shows("btnJackpotFinish"), 300f);
        Assert.Equal(25, JackpotController.Instance.totalSkins);
        // WonMsg has three lines, and the first is the winner's nickname.
        string[] won = Text("WonMsg").Split('\n');
        Assert.Equal(3, won.Length);
        Assert.Equal(1, StatsManager.Stats.JackpotPlayed);
        if (won[0] == player)
        {
            Assert.Contains("[sound] DropItem4", Since(mark));
            // A winning player keeps their own five items and gains the other twenty. A losing
            // player's five staked UIDs are all gone.
            Assert.Equal(owned + 20, SQLiteManager.WeaponsOwn.Count);
            Assert.Equal(1, StatsManager.Stats.JackpotWon);
        }
        else
        {
            Assert.Contains("[sound] DropItem3", Since(mark));
            Assert.Equal(owned - 5, SQLiteManager.WeaponsOwn.Count);
            Assert.DoesNotContain(SQLiteManager.WeaponsOwn, o => stake.Any(s => s.UID == o.UID));
        }
        // The round's bots give back their images, so later rounds find free ones.
        var images = (HashSet<int>)typeof(JackpotController).GetField("botImagesNumber", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(JackpotController.Instance);
        Assert.NotEmpty(images);
        Tap("btnJackpotFinish");
        Assert.Empty(images);
        Assert.True(Shows("BtnMainJackpot"));
    }

    [Fact]
    public void J08_Roulette_ExchangeWithdrawBetSpin()
    {
        OpenOffline("btnCapsules", "ESL One Katowice 2015 Challengers (Holo/Foil)", 1);
        WeaponOwn sticker = SQLiteManager.WeaponsOwn.Last();
        // Gold is the price times 100, cut to a whole number. A price of 0.37 gives 37 gold.
        long gold = (long)(sticker.Price * 100);
        Assert.Equal(0, StatsManager.JackpotNewStats.Gold);
        Tap("BtnMainJackpotNew");
        Assert.Equal("0", Text("LabelGold"));

        Tap("btnJ2AddGold");
        while (!Texts("TextBottom").Contains("Date")) Tap("BtnInventoryOrder");
        // The order button is tapped until the list is by date. The newly opened sticker then sits
        // on the first tile, priced in gold.
        Assert.Equal(gold + " gold", Child(Host.Showing("SmallWeaponInventory")[0], "TextPrice"));
        Tap("SmallWeaponInventory", 1);
        Assert.Equal("Selected 1 items\nSum: " + gold + " gold", Text("LabelJackpotNew"));
        Tap("btnInventoryExchange");
        // An item without a market price is worth no gold, not a debt.
        Assert.Equal(0, JackpotNewController.GetGoldByPrice(-1f));
        Assert.DoesNotContain(SQLiteManager.WeaponsOwn, o => o.UID == sticker.UID);
        // Exchanging the single selected item removes it from the inventory and adds its gold to
        // both the saved balance and the label.
        Assert.Equal(gold, StatsManager.JackpotNewStats.Gold);
        Assert.Equal(gold.ToString(), Text("LabelGold"));

        Tap("btnJ2WithdrawGold");
        Assert.Contains("Pistol", Texts("TextBottom"));
        Assert.Equal("Your balance: " + gold + "\n0 items, cost: 0", Text("JackpotWithdrawLabel"));
        // Widening the list again by quality brings the sprites of the items it adds.
        Tap("BtnInventoryQuality");
        Tap("BtnFilterOptionQuality", 3);
        Tap("BtnInventoryTypeWithdraw");
        Tap("BtnFilterOptionTypeWithdraw", 4);
        Tap("BtnInventoryQuality");
        Tap("BtnFilterOptionQuality", 1);
        // Every tile in the withdraw list must have a sprite on its Weapon child once quality is
        // widened again.
        Assert.All(Host.Showing("SmallWeaponInventory"), t => Assert.NotNull(t.transform.FindChild("Weapon").GetComponent<SpriteRenderer>().sprite));
        Tap("BtnInventoryTypeWithdraw");
        Tap("BtnFilterOptionTypeWithdraw", 3);
        WeaponInfo dear = Host.Showing("SmallWeaponInventory")[0].GetComponent<WeaponRef>().WeaponInfo;
        // The first withdraw tile costs more than the whole balance. Tapping it shows the gold
        // notice, and the only sound is Invalid.
        Assert.True(dear.Price4 * 100 > gold);
        int mark = Mark();
        Tap("SmallWeaponInventory", 1);
        Assert.Equal("You don't have enough gold", Text("DontHaveEnoughMoney"));
        Assert.Equal(new[] { "[sound] Invalid" }, Since(mark));
        // Six taps on Next reach the last page. Its last tile is a type 2 item whose cost, Price4
        // times 100, the balance can pay.
        for (int i = 0; i < 6; i++) Tap("BtnInventoryNext");
        GameObject last = Host.Showing("SmallWeaponInventory").Last();
        WeaponInfo cheap = last.GetComponent<WeaponRef>().WeaponInfo;
        long cost = (long)(cheap.Price4 * 100);
        Assert.Equal(2, cheap.Type);
        Assert.Equal(cost + " gold", Child(last, "TextPrice"));
        Tap("SmallWeaponInventory", Host.Showing("SmallWeaponInventory").Count);
        Assert.Equal("Your balance: " + gold + "\n1 items, cost: " + cost, Text("JackpotWithdrawLabel"));
        Tap("btnInventoryWithdraw");
        gold -= cost;
        Assert.Equal(gold, StatsManager.JackpotNewStats.Gold);
        Assert.Equal(gold.ToString(), Text("LabelGold"));
        WeaponOwn got = SQLiteManager.WeaponsOwn.Last();
        Assert.Same(cheap, got.GetDefinition());
        // A withdrawn item comes as the same definition object, at Field-Tested exterior, without
        // StatTrack, and its cost leaves the balance.
        Assert.Equal(EWeaponExteriorQuality.FIELD_TESTEED, got.ExteriorQuality);
        Assert.False(got.StatTrack);
        // The withdrawn items leave no selection behind.
        Tap("btnJ2AddGold");
        Assert.Equal("Selected 0 items\nSum: 0 gold", Text("LabelJackpotNew"));
        Tap("btnBackInventory");

        Tap("btnJ2Play");
        Assert.Equal(gold.ToString(), Text("PlayBalance"));
        mark = Mark();
        // With no stake yet, playing red shows the 10-gold minimum. Bet10 then sets a stake of 10
        // and shows the balance less that stake before the bet is placed.
        Tap("btnJackpotPlayRed");
        Assert.Equal("Minimum bet is 10 gold", Text("InfoMsgMin10Gold"));
        Tap("btnBet10");
        Assert.Equal("10", Text("PlayAmount"));
        Assert.Equal((gold - 10).ToString(), Text("PlayBalance"));
        Tap("btnJackpotPlayRed");
        // Placing the bet takes the 10 gold from the saved balance at once. The result adds back
        // 20 on a win, for a net of +10, or nothing on a loss, for a net of -10.
        Assert.Equal(gold - 10, StatsManager.JackpotNewStats.Gold);
        // The count starts at 3, but the coroutine's first step shows 2 at once.
        Assert.Equal("2", Text("Counter"));
        Until(() => Shows("btnJackpotV2Confirm"), 12f);
        bool win = Text("Counter") == "Congratulations! You have won 10 gold!";
        if (!win) Assert.Equal("Sorry, not this time.", Text("Counter"));
        gold += win ? 10 : -10;
        Assert.Equal(gold, StatsManager.JackpotNewStats.Gold);
        // The CreateItemScroll sounds of the spin are left out, and the four remaining sounds are
        // compared in order.
        Assert.Equal(new[] { "Invalid", "ButtonClick", "BeepClear", win ? "ArmsRaceWin" : "ArmsRaceLose" },
            Since(mark).Where(l => l.StartsWith("[sound]") && !l.Contains("CreateItemScroll")).Select(l => l.Substring(8)));
        Tap("btnJackpotV2Confirm");
        Assert.Equal(gold.ToString(), Text("PlayBalance"));
        // The first back returns from the roulette to the gold screen, and the second returns to
        // the main menu.
        Tap("btnBackNewJackopt");
        Assert.Equal(gold.ToString(), Text("LabelGold"));
        Tap("btnBackNewJackopt");
        Assert.True(Shows("BtnMainJackpotNew"));
    }

    [Fact]
    public void J09_About_OpensAndCloses()
    {
        Tap("BtnMainAbout");
        Assert.StartsWith("Case opening simulator\n", Text("AboutText"));
        // The about page hides the menu. Back plays only PageScroll and clears the about text.
        Assert.False(Shows("BtnMainAbout"));
        int mark = Mark();
        Tap("btnBackAbout");
        Assert.Equal(new[] { "[sound] PageScroll" }, Since(mark));
        Assert.Empty(Texts("AboutText"));
        Assert.True(Shows("BtnMainAbout"));
    }

    [Fact]
    public void J10_AchievementsAndLeaderboards_Reported()
    {
        // Since(0) takes the whole log kept since the first test, so these counts cover every test
        // so far.
        var said = Since(0);
        // Unlocked once, at the tenth opening.
        Assert.Equal(1, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_OPENED_CASES_10 100"));
        int unlocked = said.IndexOf("[PlayGames] progress ACHIEVEMENT_ID_OPENED_CASES_10 100");
        // The last case-opener score before the unlock is 10, so the tenth opening's score is
        // reported before the achievement.
        Assert.Equal("[PlayGames] score LEADERBOARD_ID_CASE_OPENER 10", said.Take(unlocked).Last(l => l.Contains("CASE_OPENER")));
        Assert.Equal(0, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_OPENED_CASES_100 100"));
        Assert.Equal(StatsManager.Stats.Stattracks > 0 ? 1 : 0, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_FOUND_STATTRACK_WEAPON 100"));
        Assert.Equal(StatsManager.Stats.JackpotWon, Count(0, "[PlayGames] progress ACHIEVEMENT_ID_WON_JACKPOT 100"));
        Assert.Equal("[PlayGames] score LEADERBOARD_ID_CASE_OPENER " + Opened, said.Last(l => l.StartsWith("[PlayGames] score LEADERBOARD_ID_CASE_OPENER ")));
        // The collectors' score is the earned money in millionths, cut to a whole number. 1.5
        // earned gives 1500000.
        Assert.Equal("[PlayGames] score LEADERBOARD_ID_WEAPON_COLLECTORS " + (long)(StatsManager.Stats.EarnedMoney * 1000000),
            said.Last(l => l.StartsWith("[PlayGames] score LEADERBOARD_ID_WEAPON_COLLECTORS ")));
    }

    [Fact]
    public void J11_Ads_BannerAndInterstitial()
    {
        Assert.Contains(Since(0), l => l.StartsWith("[Ads] banner ") && l.Contains(" loaded"));
        Assert.Contains("[Ads] banner shows", Since(0));
        // After 131 seconds of frames, only one of two jackpot round trips shows an interstitial.
        // A further 131 seconds loads a blank one again.
        Engine.Run(131f);
        int mark = Mark();
        Tap("BtnMainJackpot");
        Tap("btnBackJackpot");
        Tap("BtnMainJackpot");
        Tap("btnBackJackpot");
        Assert.Equal(1, Count(mark, "[Ads] interstitial shows"));
        mark = Mark();
        Engine.Run(131f);
        Assert.Contains(Since(mark), l => l.StartsWith("[Ads] interstitial ") && l.EndsWith(" loaded (blank)"));
        Assert.True(Shows("BtnMainJackpot"));
    }

    [Fact]
    public void J12_Restart_KeepsInventoryStatsAndGold()
    {
        Tap("BtnMainStats");
        string stats = Text("StatsTextData");
        Tap("btnBackStats");
        int count = SQLiteManager.WeaponsOwn.Count;
        Assert.True(count > 0 && StatsManager.JackpotNewStats.Gold > 0);
        // Example runs a scripted session and returns its output. The screen lines must show the
        // same inventory count, stats text and gold as this session, with line breaks printed as "
        // / ".
        string output = Example("tap BtnMainInventory\ntap btnBackInventory\ntap BtnMainStats\ntap btnBackStats\ntap BtnMainJackpotNew\nquit\n");
        Assert.Contains("  Counter: Page 1 of " + (count + 9) / 10 + " / " + count + " items\n", output);
        Assert.Contains("  StatsTextData: " + stats.Replace("\n", " / ") + "\n", output);
        Assert.Contains("  LabelGold: " + StatsManager.JackpotNewStats.Gold + "\n", output);
    }

    [Fact]
    public void J13_BackButton_LeavesApp()
    {
        Assert.True(Input.backButtonLeavesApp);
        // The back command in an example session ends with the note that the back button leaves
        // the app.
        Assert.Contains("(the back button leaves the app)", Example("back\n", false));
    }

    [Fact]
    public void J14_JackpotOddsSimulation()
    {
        int mark = Mark();
        JackpotRandomizer.test();
        // Each matching line yields five numbers: the player's pool, the average total pool, the
        // average chance, and its minimum and maximum.
        Func<string, List<double[]>> parse = label => Since(mark).Select(l => Regex.Match(l,
            "^" + label + @" player pool: (\d+)\$ -> \[Avg totalPool ([\d.]+); Avg chance ([\d.]+)% \[min: ([\d.]+)%; max: ([\d.]+)%\]\]$"))
            .Where(m => m.Success).Select(m => m.Groups.Cast<Group>().Skip(1).Select(g => double.Parse(g.Value)).ToArray()).ToList();
        var with = parse("With");
        var without = parse("WithOUT");
        Assert.Equal(new double[] { 15, 30, 70, 200, 400, 900 }, with.Select(v => v[0]));
        Assert.Equal(6, without.Count);
        // Without the player the bots draw alike whatever the pool: each average is theirs alone.
        Assert.InRange(without.Max(v => v[1]) / without.Min(v => v[1]), 1, 1.5);
        for (int i = 0; i < 6; i++)
        {
            double[] v = with[i];
            Assert.True(v[1] > v[0], "the bots add to the pool");
            // The player's chance is their share of the average total pool, checked to one decimal
            // place. A pool of 15 against an average total of 150 gives 10%.
            Assert.Equal(v[0] / v[1] * 100, v[2], 1);
            Assert.InRange(v[2], v[3] - 0.1, v[4] + 0.1);
            if (i > 0) Assert.True(v[1] > with[i - 1][1], "richer players meet richer bots");
        }
    }

    [Fact]
    public void J15_SpriteInfo_NameSizeOrder()
    {
        Func<string, int, int, Sprite> sprite = (name, w, h) =>
        {
            Sprite s = Sprite.Create(new Texture2D(w, h), new Rect(0, 0, w, h), Vector2.zero);
            s.name = name;
            return s;
        };
        var texture = new Texture2D(64, 32) { name = "texture" };
        var a = new SimpleSpritePacker.SPSpriteInfo { source = texture, targetSprite = sprite("a", 8, 6) };
        var b = new SimpleSpritePacker.SPSpriteInfo { source = sprite("b", 40, 20) };
        var c = new SimpleSpritePacker.SPSpriteInfo { targetSprite = sprite("c", 12, 10) };
        var d = new SimpleSpritePacker.SPSpriteInfo { source = new AudioClip { name = "d" }, targetSprite = sprite("e", 5, 5) };
        var none = new SimpleSpritePacker.SPSpriteInfo();
        // The name comes from targetSprite when there is one, and otherwise from a sprite source.
        // The size comes from a texture or sprite source, and otherwise from targetSprite. An
        // audio source gives zero, and an empty info gives "" and zero.
        Assert.Equal(new[] { "a", "b", "c", "e", "" }, new[] { a, b, c, d, none }.Select(i => i.name));
        Assert.Equal(new[] { new Vector2(64, 32), new Vector2(40, 20), new Vector2(12, 10), Vector2.zero, Vector2.zero },
            new[] { a, b, c, d, none }.Select(i => i.sizeForComparison));
        var list = new List<SimpleSpritePacker.SPSpriteInfo> { d, c, b, none, a };
        list.Sort();
        // After sorting, the empty info comes first and d last, though both measure zero. The
        // others follow by descending size.
        Assert.Equal(new[] { none, a, b, c, d }, list);
    }
}
