using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's one scene, built in code in place of Unity's scene file: the camera, the sound,
/// touch, sign-in and ad objects, and every page with the objects its controller looks up or is
/// wired to. There is no art and no layout beyond the places of the tappable objects.
///
/// Tappable objects (the names the click listeners use) get a 1x1 BoxCollider2D on a cell of a
/// grid 1.2 apart (13 columns from x -6.6, 8 rows from y 4.2), so no two colliders that show at
/// the same time overlap. Every container stays at local position 0 and scale 1, so a cell is
/// both the local and the world position. Back buttons are moved to x -7.99 by PageController,
/// so each gets a y of its own and no other tappable object is near x -8. Cell (6, 7) is kept
/// for btnWonWeaponConfirm, which shows over the opening and contracts pages.
///
/// Everything is built under one inactive root, wired, and the root is activated last, so each
/// Awake (in hierarchy order) finds its fields set; Start and Update run in the order the
/// components were added.
/// </summary>
public static class MainScene
{
    private const float BACK_X = -7.99f;
    private const float WON_Y = -0.21f;

    private static readonly string[] QualityNames =
        { "All", "Consumer", "Industrial", "Mil-Spec", "Restricted", "Classified", "Covert", "Rare" };
    private static readonly string[] StatTrackNames = { "All", "StatTrack", "None" };

    /// <summary>Builds the scene, activates it (running every Awake) and returns its root.</summary>
    public static GameObject Load()
    {
        GameObject root = new GameObject("Scene");
        root.SetActive(false);

        Camera camera = Child(root, "Main Camera", 0f, 0f, -10f).AddComponent<Camera>();
        camera.orthographic = true;
        camera.orthographicSize = 5f;
        camera.aspect = 16f / 9f;

        buildAudio(root);
        Child(root, "ClickHandler").AddComponent<ClickHandler>();
        Child(root, "SocialManager").AddComponent<SocialManager>();
        Child(root, "GoogleMobileAds").AddComponent<GoogleMobileAdsDemoScript>();

        // MainController.Awake opens the database (which may play a sound) and loads the data the
        // other pages use. InventoryController starts before JackpotController, whose Start uses
        // InventoryController.Instance.
        MainController main = buildMain(root);
        buildInventory(root, main);
        OpeningController opening = buildOpening(root, main);
        buildCaseSelection(root, opening);
        buildContracts(root, main);
        buildStats(root, main);
        buildJackpot(root, main);
        buildJackpotNew(root, main);
        buildAbout(root, main);

        root.SetActive(true);
        return root;
    }

    #region Helpers

    private static Vector3 Cell(int column, int row)
    {
        return new Vector3(-6.6f + 1.2f * column, 4.2f - 1.2f * row, 0f);
    }

    private static GameObject Child(GameObject parent, string name, float x = 0f, float y = 0f, float z = 0f)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    private static GameObject Hidden(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    /// <summary>A tappable object: a 1x1 collider at that local position.</summary>
    private static GameObject Tappable(GameObject parent, string name, Vector3 position)
    {
        GameObject go = Child(parent, name, position.x, position.y, position.z);
        go.AddComponent<BoxCollider2D>();
        return go;
    }

    private static GameObject Button(GameObject parent, string name, int column, int row)
    {
        return Tappable(parent, name, Cell(column, row));
    }

    /// <summary>A button with its own SpriteRenderer and a TextMesh child, for code that dims it.</summary>
    private static GameObject LabelledButton(GameObject parent, string name, int column, int row, string text = null)
    {
        GameObject go = Button(parent, name, column, row);
        go.AddComponent<SpriteRenderer>();
        Label(go, "Text", 0f, 0f, text);
        return go;
    }

    private static TextMesh Label(GameObject parent, string name, float x, float y, string text = null)
    {
        TextMesh t = Child(parent, name, x, y).AddComponent<TextMesh>();
        if (text != null) t.text = text;
        return t;
    }

    private static SpriteRenderer Sprite(GameObject parent, string name, float x = 0f, float y = 0f)
    {
        return Child(parent, name, x, y).AddComponent<SpriteRenderer>();
    }

    /// <summary>A filter option: its value in WeaponTypeParameter.Type and a label.</summary>
    private static void Option(GameObject parent, string name, int type, int column, int row, string text)
    {
        GameObject go = Button(parent, name, column, row);
        go.AddComponent<WeaponTypeParameter>().Type = type;
        Label(go, "Text", 0f, 0f, text);
    }

    /// <summary>The children of an item tile: Weapon and Quality renderers and the Text label,
    /// plus TextUp and TextPrice for inventory and contract tiles.</summary>
    private static void WeaponView(GameObject tile, bool withUpAndPrice)
    {
        Sprite(tile, "Weapon", 0f, 0.1f);
        Sprite(tile, "Quality", 0f, -0.4f);
        Label(tile, "Text", 0f, -0.25f);
        if (withUpAndPrice)
        {
            Label(tile, "TextUp", 0f, 0.4f);
            Label(tile, "TextPrice", 0f, -0.45f);
        }
    }

    /// <summary>A page: the controller on its own object (added before anything under it), the
    /// page object it shows and hides, its parent page and its back button.</summary>
    private static T Page<T>(GameObject root, string name, PageController parent, string backName, float backY, out GameObject page)
        where T : PageController, new()
    {
        GameObject go = Child(root, name);
        T controller = go.AddComponent<T>();
        page = Child(go, name + "Page");
        controller.GOPageObject = page;
        controller.Parent = parent;
        if (backName != null)
            controller.GOBtnBack = Tappable(page, backName, new Vector3(BACK_X, backY, 0f));
        return controller;
    }

    private static AudioSource Sound(GameObject parent, string name)
    {
        AudioSource source = Child(parent, name).AddComponent<AudioSource>();
        source.clip = Resources.Load<AudioClip>("Sounds/" + name);
        return source;
    }

    #endregion

    private static void buildAudio(GameObject root)
    {
        GameObject go = Child(root, "AudioManager");
        AudioManager audio = go.AddComponent<AudioManager>();
        audio.CrateOpen = Sound(go, "CrateOpen");
        audio.CreateItemScroll = Sound(go, "CreateItemScroll");
        audio.SelectCase = Sound(go, "SelectCase");
        audio.ButtonClick = Sound(go, "ButtonClick");
        audio.PageScroll = Sound(go, "PageScroll");
        audio.BeepClear = Sound(go, "BeepClear");
        audio.Invalid = Sound(go, "Invalid");
        audio.ArmsRaceWin = Sound(go, "ArmsRaceWin");
        audio.ArmsRaceLose = Sound(go, "ArmsRaceLose");
        // One drop sound per quality, 0 to 6.
        audio.DropItem = new List<AudioSource>();
        for (int i = 0; i < 7; i++)
            audio.DropItem.Add(Sound(go, "DropItem" + i));
    }

    private static MainController buildMain(GameObject root)
    {
        GameObject page;
        MainController main = Page<MainController>(root, "Main", null, null, 0f, out page);

        Button(page, "BtnMainOpening", 1, 2);
        Button(page, "BtnMainInventory", 3, 2);
        Button(page, "BtnMainContracts", 5, 2);
        Button(page, "BtnMainStats", 7, 2);
        Button(page, "BtnMainJackpot", 9, 2);
        Button(page, "BtnMainJackpotNew", 11, 2);
        main.GOBtnAbout = Button(page, "BtnMainAbout", 6, 4);
        main.LackInternet = Hidden(Label(page, "LackInternet", 0f, -1.6f, "Internet connection required").gameObject);
        main.LeftFromJackpot = Hidden(Label(page, "LeftFromJackpot", 0f, -2.2f, "You left the jackpot").gameObject);

        // The won item shows over the opening and contracts pages, so it is outside the main page
        // object. Awake reads its Weapon scale, moves it to (0, -0.21, -450) and hides it; the
        // children's y make up for that move.
        GameObject won = Child(main.gameObject, "WeaponWon", 0f, WON_Y, -450f);
        main.Star = Sprite(won, "Star", 0f, 1f - WON_Y).gameObject;
        Sprite(won, "Weapon", 0f, 1f - WON_Y);
        Sprite(won, "Pasek", 0f, 3f - WON_Y);
        Sprite(won, "PasekDolny", 0f, -1.5f - WON_Y);
        TextMesh text = Label(won, "Text", 0f, -2.2f - WON_Y);
        Label(text.gameObject, "TextShadow", 0f, 0f);
        Label(won, "Price", 0f, -3f - WON_Y);
        Vector3 confirm = Cell(6, 7);
        Tappable(won, "btnWonWeaponConfirm", new Vector3(confirm.x, confirm.y - WON_Y, 0f));
        main.GOWeaponWon = won;
        return main;
    }

    private static void buildInventory(GameObject root, MainController main)
    {
        GameObject page;
        InventoryController inv = Page<InventoryController>(root, "Inventory", main, "btnBackInventory", 1.8f, out page);
        inv.BorderNormal = new Color(0.5f, 0.5f, 0.5f, 1f);
        inv.BorderJackpot = new Color(1f, 0.8f, 0f, 1f);

        // Top panel: the filter buttons with their TextBottom labels and their option lists.
        // Order and StatTrack are in groups that withdraw mode hides; the type button and its
        // options are in the default or the withdraw group.
        GameObject top = Child(page, "TopPanel");
        inv.GOTopPanel = top;
        inv.GOBtnOrder = Child(top, "OrderGroup");
        inv.BtnInventoryOrder = Button(inv.GOBtnOrder, "BtnInventoryOrder", 1, 0);
        inv.GOBtnStattrack = Child(top, "StatTrackGroup");
        inv.BtnInventoryStatTrack = Button(inv.GOBtnStattrack, "BtnInventoryStatTrack", 3, 0);
        inv.BtnInventoryQuality = Button(top, "BtnInventoryQuality", 5, 0);
        inv._GOTypeDefault = Child(top, "TypeDefault");
        inv.BtnInventoryType = Button(inv._GOTypeDefault, "BtnInventoryType", 7, 0);
        inv._GOTypeWithdraw = Hidden(Child(top, "TypeWithdraw"));
        inv.BtnInventoryTypeWithdraw = Button(inv._GOTypeWithdraw, "BtnInventoryTypeWithdraw", 9, 0);
        foreach (GameObject b in new[] { inv.BtnInventoryOrder, inv.BtnInventoryStatTrack, inv.BtnInventoryQuality, inv.BtnInventoryType, inv.BtnInventoryTypeWithdraw })
            Label(b, "TextBottom", 0f, -0.35f);
        Button(top, "BtnInventoryPrev", 11, 0);
        Button(top, "BtnInventoryNext", 12, 0);
        inv.Counter = Label(top, "Counter", 7.2f, 3f).gameObject;

        inv.ContainerOptionType = Hidden(Child(inv._GOTypeDefault, "ContainerOptionType"));
        Option(inv.ContainerOptionType, "BtnFilterOptionType", -1, 0, 1, "All");
        for (int t = 0; t < 8; t++)
            Option(inv.ContainerOptionType, "BtnFilterOptionType", t, t + 1, 1, Data.WeaponTypes[t]);
        inv.ContainerOptionQuality = Hidden(Child(top, "ContainerOptionQuality"));
        for (int q = -1; q < 7; q++)
            Option(inv.ContainerOptionQuality, "BtnFilterOptionQuality", q, q + 1, 2, QualityNames[q + 1]);
        inv.ContainerOptionStatTrack = Hidden(Child(inv.GOBtnStattrack, "ContainerOptionStatTrack"));
        for (int s = -1; s < 2; s++)
            Option(inv.ContainerOptionStatTrack, "BtnFilterOptionStatTrack", s, s + 10, 2, StatTrackNames[s + 1]);
        inv.ContainerOptionTypeWithdraw = Hidden(Child(inv._GOTypeWithdraw, "ContainerOptionTypeWithdraw"));
        for (int t = 0; t < 8; t++)
            Option(inv.ContainerOptionTypeWithdraw, "BtnFilterOptionTypeWithdraw", t, t, 3, Data.WeaponTypes[t]);

        // Ten item tiles, gathered in Start while the page shows.
        inv.InventoryContainer = Child(page, "InventoryContainer");
        for (int i = 0; i < 10; i++)
        {
            GameObject tile = Button(inv.InventoryContainer, "SmallWeaponInventory", 1 + i % 5, 4 + i / 5);
            tile.AddComponent<WeaponRef>();
            WeaponView(tile, true);
            Sprite(tile, "Border");
        }

        // The item details window over a fade.
        inv.GOFade = Hidden(Sprite(page, "Fade").gameObject);
        GameObject modal = Hidden(Child(page, "ModalWindow"));
        inv.GOModalWindow = modal;
        inv.GOModalPasek = Sprite(modal, "Pasek", 3f, 2.5f).gameObject;
        inv.GOModalWeapon = Sprite(modal, "Weapon", 3f, 1.5f).gameObject;
        inv.GOModalWeaponName = Label(modal, "WeaponName", 3f, 0.6f).gameObject;
        inv.GOModalInfoTxt = Label(modal, "InfoTxt", 3f, -0.4f).gameObject;
        Button(modal, "btnCloseModal", 12, 3);
        inv.GOModalBtnPrice = LabelledButton(modal, "btnInventoryPrice", 7, 5, "Check price");
        inv.GOModalBtnJackpot = Button(modal, "btnInventoryJackpot", 9, 5);
        Label(inv.GOModalBtnJackpot, "Text", 0f, 0f);
        inv.GOModalBtnRemove = Button(modal, "btnInventoryRemove", 11, 5);
        Label(inv.GOModalBtnRemove, "Text", 0f, 0f, "Remove");
        inv.GOInternetNotAvailable = Hidden(Label(page, "InternetNotAvailable", 3f, -3.2f, "Internet not available").gameObject);

        // The gold roulette's exchange (items to gold) and withdraw (gold to items) bars.
        inv.GOContainerForNewJackopt = Hidden(Child(page, "ContainerForNewJackpot"));
        inv.GOBtnExchange = Button(inv.GOContainerForNewJackopt, "btnInventoryExchange", 10, 7);
        inv.GOLabelJackpotNew = Label(inv.GOContainerForNewJackopt, "LabelJackpotNew", -2f, -4.2f);
        inv.ForJackpotNewWithdraw = Hidden(Child(page, "ForJackpotNewWithdraw"));
        Button(inv.ForJackpotNewWithdraw, "btnInventoryWithdraw", 12, 7);
        inv.JackpotWithdrawLabel = Label(inv.ForJackpotNewWithdraw, "JackpotWithdrawLabel", -2f, -4.2f);
        inv.DontHaveEnoughMoney = Hidden(Label(page, "DontHaveEnoughMoney", 3f, -3.6f, "You don't have enough gold").gameObject);
    }

    private static OpeningController buildOpening(GameObject root, MainController main)
    {
        GameObject page;
        OpeningController opening = Page<OpeningController>(root, "Opening", main, "btnBackOpening", 4.2f, out page);

        // Case and key pickers and the open button.
        GameObject selection = Child(page, "SubSelection");
        opening.GOSubSelection = selection;
        opening.GOSelectKey = Button(selection, "SelectKeyOpening", 2, 2);
        Sprite(opening.GOSelectKey, "Key");
        Label(opening.GOSelectKey, "Name", 0f, -0.7f);
        opening.GOSelectCase = Button(selection, "SelectCaseOpening", 5, 2);
        Sprite(opening.GOSelectCase, "Case");
        Label(opening.GOSelectCase, "Name", 0f, -0.7f);
        opening.GOSelectKeyPrice = Hidden(Label(selection, "KeyPrice", Cell(2, 3).x, 0.2f).gameObject);
        opening.GOSelectCasePrice = Hidden(Label(selection, "CasePrice", Cell(5, 3).x, 0.2f).gameObject);
        opening.GOOpenCase = Button(selection, "btnOpenCaseOpening", 8, 2);

        // The row of the case's items, 1.9 apart, slid and dragged between the two markers. The
        // code keeps the row's own y at 0, so its container carries the height.
        GameObject bottom = Child(page, "WeaponsBottomContainer", 0f, -3.4f);
        opening.GOWeaponsBottomContainer = bottom;
        GameObject row = Child(bottom, "ParentForCasesSelection");
        opening.GOParentForCasesSelection = row;
        for (int i = 0; i < OpeningController.WEAPONS_BOTTOM_COUNT; i++)
            WeaponView(Child(row, "SmallWeaponOpening", -6.65f + 1.9f * i, 0f), false);
        opening.GOStartDrag = Child(bottom, "StartDrag", -8.89f, -1f);
        opening.GOStopDrag = Child(bottom, "StopDrag", 8.89f, 1f);

        // The spinning line: 50 slots 3.65 apart; at its start x -5.78 the first three are at or
        // left of x 2, where the scroll sound is caught.
        GameObject drawing = Child(page, "SubDrawing");
        opening.GOSubDrawing = drawing;
        GameObject line = Child(drawing, "DrawingLine", -5.78f, 0.1f, 5f);
        opening.GODrawingLine = line;
        for (int i = 0; i < OpeningController.DRAWING_WEAPONS_COUNT; i++)
        {
            GameObject slot = Child(line, "DrawingWeaponOpening", 3.65f * i, 0f);
            slot.AddComponent<RandWeaponDetector>();
            WeaponView(slot, false);
        }
        opening.GOUnlockingText = Label(drawing, "UnlockingText", 0f, 3f);

        opening.InternetNotAvailable = Hidden(Label(page, "InternetNotAvailable", 0f, 2.4f, "Internet not available").gameObject);
        opening.ExtraBonus = Hidden(Label(page, "ExtraBonus", 5.5f, 3.6f).gameObject);
        return opening;
    }

    private static void buildCaseSelection(GameObject root, OpeningController opening)
    {
        GameObject page;
        CaseSelectionController cs = Page<CaseSelectionController>(root, "CaseSelection", opening, "btnBackCaseSelection", 3f, out page);

        // The tab buttons are dimmed through SetButtonAlpha, which needs their SpriteRenderer.
        cs.btnCases = Button(page, "btnCases", 2, 0);
        cs.btnCollections = Button(page, "btnCollections", 5, 0);
        cs.btnCapsules = Button(page, "btnCapsules", 8, 0);
        foreach (GameObject b in new[] { cs.btnCases, cs.btnCollections, cs.btnCapsules })
            b.AddComponent<SpriteRenderer>();

        // 24 case tiles, 8 by 3; a tile's sprite name is the case picked.
        cs.Rows = Child(page, "Rows");
        for (int i = 0; i < 24; i++)
        {
            GameObject tile = Button(cs.Rows, "CaseItemOpening", 2 + i % 8, 2 + i / 8);
            tile.AddComponent<SpriteRenderer>();
            Label(tile, "Text", 0f, -0.4f);
        }
    }

    private static void buildContracts(GameObject root, MainController main)
    {
        GameObject page;
        ContractsController contracts = Page<ContractsController>(root, "Contracts", main, "btnBackContracts", 0.6f, out page);

        // Step one: a button per quality 0..4, normal in row 1 and StatTrack in row 2.
        contracts.ContainerFirstScreen = Child(page, "ContainerFirstScreen");
        for (int st = 0; st < 2; st++)
            for (int q = 0; q < 5; q++)
            {
                GameObject b = Button(contracts.ContainerFirstScreen, "ButtonContractSelect", 1 + 2 * q, 1 + st);
                ContractType type = b.AddComponent<ContractType>();
                type.Quality = q;
                type.StatTrack = st == 1;
                Label(b, "Title", 0f, 0.3f, (type.StatTrack ? "StatTrack " : string.Empty) + QualityNames[q + 1]);
                Label(b, "LabelCount", 0f, -0.3f);
            }

        // Step two: 6 owned items above (paged), the 10 chosen below, and submit. It starts
        // shown because ContractsController.Start gathers the tiles (active ones only) and does
        // not hide it; it is hidden once a contract is submitted or step two is left.
        GameObject second = Child(page, "SecondScreen");
        contracts.SecondScreen = second;
        contracts.BtnLeft = Button(second, "btnPrev", 0, 3);
        contracts.BtnRight = Button(second, "btnNext", 9, 3);
        contracts.PageCounter = Label(second, "PageCounter", Cell(5, 4).x, Cell(5, 4).y).gameObject;
        contracts.RowUp = Child(second, "RowUp");
        for (int i = 0; i < 6; i++)
        {
            GameObject tile = Button(contracts.RowUp, "SmallWeaponContractUp", 2 + i, 3);
            tile.AddComponent<WeaponRef>();
            WeaponView(tile, true);
        }
        contracts.RowBottom = Child(second, "RowBottom");
        for (int i = 0; i < 10; i++)
        {
            GameObject tile = Button(contracts.RowBottom, "SmallWeaponContractBottom", i, 5);
            tile.AddComponent<WeaponRef>();
            WeaponView(tile, true);
        }
        contracts.BtnSubmit = LabelledButton(second, "ButtonSubmitContract", 11, 5, "Submit");
    }

    private static void buildStats(GameObject root, MainController main)
    {
        GameObject page;
        StatsController stats = Page<StatsController>(root, "Stats", main, "btnBackStats", -0.6f, out page);
        stats.StatsTextData = Label(page, "StatsTextData", 0f, 0.5f);
        Button(page, "btnLeaderboardShow", 9, 5);
        Button(page, "btnAchievementsShow", 11, 5);
    }

    private static void buildJackpot(GameObject root, MainController main)
    {
        GameObject page;
        JackpotController jackpot = Page<JackpotController>(root, "Jackpot", main, "btnBackJackpot", -1.8f, out page);
        jackpot.TargetColor = new Color(0.9f, 0.7f, 0.1f, 1f);
        jackpot.NoneColor = new Color(0.3f, 0.3f, 0.3f, 1f);

        // Step one: the pool ring, the pool's items, the player's deposit and join.
        GameObject one = Child(page, "StepOne");
        jackpot.GOStepOne = one;
        jackpot.TargetBG = Sprite(one, "TargetBG", -4f, 1.5f).gameObject;
        jackpot.TiltLayer = Sprite(one, "TiltLayer", -4f, 1.5f).gameObject;
        jackpot.LayerConstLeft = Sprite(one, "LayerConstLeft", -4f, 1.5f).gameObject;
        jackpot.LayerConstRight = Sprite(one, "LayerConstRight", -4f, 1.5f).gameObject;
        jackpot.GOCircleLabel = Label(one, "CircleLabel", -4f, 1.5f);
        jackpot.GOPlayerLabelHeader = Label(one, "PlayerLabelHeader", 3f, 3.8f);
        // The container holds exactly the 25 item renderers and none of its own.
        GameObject players = Child(one, "PlayersContainer");
        jackpot.GOPlayersContainer = players;
        for (int i = 0; i < 25; i++)
            Sprite(players, "WeaponSmallest", 0.6f + 0.7f * (i % 5), 3.2f - 0.7f * (i / 5));
        jackpot.GOControlLabel = Label(one, "ControlLabel", 2f, -2.4f);
        jackpot.GOControlBtnDeposit = LabelledButton(one, "btnDeposit", 8, 5, "Deposit");
        jackpot.GOControlBtnJoin = LabelledButton(one, "btnJoin", 10, 5, "Join");

        // The joined notice slides in from x -15 to -4.3.
        GameObject joined = Child(page, "PlayerJoined", -15f, -3.7f);
        jackpot.GOPlayerJoined = joined;
        jackpot.GOPlayerSprite = Sprite(joined, "PlayerAvatar");
        jackpot.GOPlayerMsg = Label(joined, "PlayerMsg", 1f, 0f);

        // Step two: the draw line, 50 slots 3.65 apart, gathered in Start before it is hidden.
        GameObject two = Child(page, "StepTwo");
        jackpot.GOStepTwo = two;
        GameObject line = Child(two, "JackpotLine", -5.78f, 0.1f, 5f);
        jackpot.GOJackpotLine = line;
        for (int i = 0; i < 50; i++)
        {
            GameObject slot = Child(line, "JackpotItem", 3.65f * i, 0f);
            slot.AddComponent<RandWeaponDetector>();
            Sprite(slot, "FakeAvatar");
            Label(slot, "Text", 0f, -1.4f);
        }

        // Step three: the winner.
        GameObject three = Hidden(Child(page, "StepThree"));
        jackpot.GOStepThree = three;
        jackpot.GOWonSprite = Sprite(three, "WonAvatar", -3f, 1f);
        jackpot.GOWonMsg = Label(three, "WonMsg", 2f, 1f);
        Button(three, "btnJackpotFinish", 5, 6);
    }

    private static void buildJackpotNew(GameObject root, MainController main)
    {
        GameObject page;
        JackpotNewController roulette = Page<JackpotNewController>(root, "JackpotNew", main, "btnBackNewJackopt", -3f, out page);
        roulette.Red = new Color(0.8f, 0.15f, 0.15f, 1f);
        roulette.Green = new Color(0.2f, 0.7f, 0.2f, 1f);
        roulette.Black = new Color(0.15f, 0.15f, 0.15f, 1f);

        // Step one: the gold balance, exchange items for gold, withdraw items, play.
        GameObject one = Child(page, "StepOne");
        roulette.StepOne = one;
        roulette.GOLabelGoldBind = Label(one, "LabelGold", 0f, 2f);
        Button(one, "btnJ2AddGold", 2, 3);
        Button(one, "btnJ2WithdrawGold", 5, 3);
        Button(one, "btnJ2Play", 8, 3);

        // Step play: bets and colours before the spin, then the spinning strip.
        GameObject play = Hidden(Child(page, "StepPlay"));
        roulette.StepPlay = play;
        GameObject before = Child(play, "Before");
        roulette.GOBefore = before;
        roulette.GOPlayBalance = Label(before, "PlayBalance", -3f, 2.5f);
        roulette.GOPlayAmount = Label(before, "PlayAmount", 3f, 2.5f);
        string[] bets = { "btnBetClear", "btnBet10", "btnBet100", "btnBet500", "btnBet1000", "btnBet10k", "btnBet100k", "btnBetMax" };
        for (int i = 0; i < bets.Length; i++)
            Button(before, bets[i], i + 1, 5);
        Button(before, "btnJackpotPlayRed", 2, 6);
        Button(before, "btnJackpotPlayGreen", 5, 6);
        Button(before, "btnJackpotPlayBlack", 8, 6);
        roulette.InfoMsgMin10Gold = Hidden(Label(play, "InfoMsgMin10Gold", 0f, -1f, "Minimum bet is 10 gold").gameObject);

        GameObject whileDrawing = Hidden(Child(play, "WhileDrawing"));
        roulette.GOWhileDrawing = whileDrawing;
        roulette.GOPlayAmountWhile = Label(whileDrawing, "PlayAmountWhile", 3f, 2.5f);
        roulette.GOCounter = Label(whileDrawing, "Counter", 0f, 3.2f);
        roulette.GOSelectedOptionWhile = Sprite(whileDrawing, "SelectedOption", -3f, 2.5f);
        roulette.GOBtnJackpotConfirm = Button(whileDrawing, "btnJackpotV2Confirm", 10, 6);
        // The strip: a cell every 2 units, 15 to a turn (0 green, odd red, even black), long
        // enough for the longest spin (to x about -141). The code keeps the strip's y at 0.
        GameObject strip = Child(whileDrawing, "JackpotMovingLine");
        roulette.JackpotMovingLine = strip;
        for (int k = 0; k < 76; k++)
        {
            GameObject cell = Child(strip, "Slot", 2f * k, 1.2f);
            cell.AddComponent<RandWeaponDetector>();
            int n = k % 15;
            cell.AddComponent<SpriteRenderer>().color = n == 0 ? roulette.Green : (n % 2 == 1 ? roulette.Red : roulette.Black);
        }
    }

    private static void buildAbout(GameObject root, MainController main)
    {
        GameObject page;
        Page<AboutController>(root, "About", main, "btnBackAbout", -4.2f, out page);
        Label(page, "AboutText", 0f, 1f, "Case opening simulator\nItems, cases and prices are for fun only.");
    }
}
