/*
 * Acts as the main menu page. Awake brings up the SQLite store, game data, sprite pack and saved
 * stats. The menu buttons open the other page singletons, with both jackpot pages gated on network
 * reachability. The class also owns the won-weapon overlay, whose pulse and star spin run as
 * coroutines; they are stopped by name when the confirm button hands control to the opening or
 * contract page. The remaining methods work on SQLiteManager.Weapons: they either append weapons
 * by UID or fetch prices through PriceHttpRequest callbacks, writing each result back with
 * UpdateWeaponInfoPrice.
 */
using System;
using System.Collections;
using System.Threading;
using UnityEngine;

public class MainController : PageController
{
    public static MainController Instance { get; private set; }

    public GameObject GOWeaponWon;
    public EWeaponWonOwner WeaponWonOwner;
    public Vector3 weaponWonScaleMax = new Vector3();
    public GameObject LeftFromJackpot, LackInternet;
    public GameObject Star;
    public GameObject GOBtnAbout;
    public bool lastLeftJackpot = false;

    private bool runSocialPlugin = false;
    /// <summary>
    /// weaponIndex, got and notGot are shared across getWeaponPrice's chained callbacks: the
    /// position of the weapon being priced, and running counts of fetched and missing prices.
    /// </summary>
    private int weaponIndex;
    private int got;
    private int notGot;
    /// <summary>
    /// Created on first use by the pricing methods; getWeaponPrice draws fallback prices from it.
    /// </summary>
    private System.Random randomPrice;

    void Awake()
    {
        base.Awake();

        Instance = this;
        SQLiteManager.Initialize();
        Data.Initialize();

        SpritePackManager.GetInstance();

        // Keeps the overlay weapon's scale as set in the scene, read before the overlay is hidden.
        weaponWonScaleMax = GOWeaponWon.transform.FindChild("Weapon").localScale;
        // Places the overlay at a fixed depth of -450 and hides it.
        GOWeaponWon.transform.localPosition = new Vector3(0.0f, -.21f, -450f);
        GOWeaponWon.SetActive(false);

        StatsManager.LoadStats();
        StatsManager.LoadJackpotStats();

        // Makes the Android back button exit the application.
        Input.backButtonLeavesApp = true;
    }

    private void getSomeWeapons()
    {
        Helper.Log("getSomeWeapons procedure called");

        // Reads semicolon separated UIDs from the file and deletes it first, so the items are
        // added only once. Empty entries, entries that are not numbers and unknown UIDs are
        // skipped.
        if (System.IO.File.Exists("weapons.txt"))
        {
            string s = System.IO.File.ReadAllText("weapons.txt");
            System.IO.File.Delete("weapons.txt");
            string[] tab = s.Split(';');
            for (int i = 0; i < tab.Length; i++)
            {
                int uid;
                if (!int.TryParse(tab[i], out uid)) continue;
                WeaponInfo w = SQLiteManager.Weapons.Find(y => y.UID == uid);
                if (w == null) continue;
                // Every found weapon is appended as non-StatTrak with quality 3, whatever its
                // stored values were.
                w.StatTrack = false;
                w.Quality = 3;
                SQLiteManager.AppendWeapon(w, false);
            }

            Helper.Log("Input weapons: {0}", s);
        }
    }

    private void getSomeWeaponsHere()
    {
        // UID 90 appears twice, so that weapon is appended twice. Unlike getSomeWeapons, int.Parse
        // here throws on any entry that is not a number.
        string final = "182;183;208;90;90";

        string[] tab = final.Split(';');
        for (int i = 0; i < tab.Length; i++)
        {
            int uid = int.Parse(tab[i]);
            WeaponInfo w = SQLiteManager.Weapons.Find(y => y.UID == uid);
            w.StatTrack = false;
            w.Quality = 3;
            SQLiteManager.AppendWeapon(w, false);
        }
    }

    /// <summary>
    /// Only knives get StatTrak prices, set from their normal prices with multipliers
    /// from 1.5 for factory new down to 1.08 for battle scarred.
    /// </summary>
    private void setPrices()
    {
        if (randomPrice == null)
        {
            randomPrice = new System.Random();
        }

        // Each knife's StatTrak prices are derived from its normal prices, so a second run
        // recomputes from the same base instead of compounding. Example: a factory-new normal
        // price of 10.0 becomes 15.0.
        foreach (WeaponInfo w in SQLiteManager.Weapons)
        {
            if (w.Type == (int)Data.EWeaponType.KNIFE)
            {
                w.SetPrice(EWeaponExteriorQuality.FACTORY_NEW, true, w.GetPrice(EWeaponExteriorQuality.FACTORY_NEW, false) * 1.5f);
                w.SetPrice(EWeaponExteriorQuality.MINIMAL_WEAR, true, w.GetPrice(EWeaponExteriorQuality.MINIMAL_WEAR, false) * 1.3f);
                w.SetPrice(EWeaponExteriorQuality.FIELD_TESTEED, true, w.GetPrice(EWeaponExteriorQuality.FIELD_TESTEED, false) * 1.2f);
                w.SetPrice(EWeaponExteriorQuality.WELL_WORN, true, w.GetPrice(EWeaponExteriorQuality.WELL_WORN, false) * 1.15f);
                w.SetPrice(EWeaponExteriorQuality.BATTLE_SCARRED, true, w.GetPrice(EWeaponExteriorQuality.BATTLE_SCARRED, false) * 1.08f);

                SQLiteManager.UpdateWeaponInfoPrice(w);
                // Each knife update is followed by a 10 ms sleep on the calling thread.
                Thread.Sleep(10);
            }
        }

        Helper.Log("koniec");
        return;
    }

    private void getWeaponPrice()
    {
        if (randomPrice == null)
        {
            randomPrice = new System.Random();
        }

        EWeaponExteriorQuality exteriorTarget = EWeaponExteriorQuality.MINIMAL_WEAR;
        bool stattrackTarget = false;

        // The callback's step onto the last index stops the requests too.
        if (weaponIndex + 1 >= SQLiteManager.Weapons.Count)
        {
            CancelInvoke("getWeaponPrice");
            return;
        }

        // Skips weapons of quality 2 or higher, so only lower qualities are priced. It stops
        // without sending a request if the skip reaches the last index.
        while (SQLiteManager.Weapons[weaponIndex].Quality >= 2)
        {
            weaponIndex++;
            if (weaponIndex + 1 == SQLiteManager.Weapons.Count)
            {
                CancelInvoke("getWeaponPrice");
                return;
            }
        }

        WeaponInfo w = SQLiteManager.Weapons[weaponIndex];
        // One weapon is requested at a time. The callback advances weaponIndex and calls this
        // method again, so the next request starts only after the previous reply.
        PriceHttpRequest r = new PriceHttpRequest(w.Name, w.Family, exteriorTarget, stattrackTarget);
        r.Request(price =>
        {
            if (price.HasValue)
            {
                got++;
                Helper.Log("[{0}][Got {1}; Not {2}] Got value for {3} | {4}; Value is {5}",
                    weaponIndex, got, notGot, w.Name, w.Family, price.Value);

                w.SetPrice(exteriorTarget, stattrackTarget, price.Value);
                SQLiteManager.UpdateWeaponInfoPrice(w);
                weaponIndex++;
            }
            else
            {
                notGot++;
                weaponIndex++;
                // Without a price, a random fallback from 0.3 to 1.4 is stored, because Next(3,
                // 15) returns 3 to 14 and the result is divided by 10.
                w.SetPrice(exteriorTarget, stattrackTarget, randomPrice.Next(3, 15) / 10f);
                SQLiteManager.UpdateWeaponInfoPrice(w);
                Helper.Log("[{0}][Got {1}; Not {2}] Hasn't got value for {3} | {4}; set random price: {5}",
                    weaponIndex, got, notGot, w.Name, w.Family, w.GetPrice(exteriorTarget, stattrackTarget));
            }

            getWeaponPrice();
        });
    }

    /// <summary>
    /// Prices one fixed weapon at index 77 and polls every half second until the callback fires,
    /// with no timeout.
    /// </summary>
    IEnumerator test()
    {
        Helper.Log("test() started");
        WeaponInfo w = SQLiteManager.Weapons[77];
        EWeaponExteriorQuality exteriorTarget = EWeaponExteriorQuality.MINIMAL_WEAR;
        bool stattrackTarget = false;

        bool gotPrice = false;
        float? priceValue = default(float?);

        PriceHttpRequest r = new PriceHttpRequest(w.Name, w.Family, exteriorTarget, stattrackTarget);
        r.Request(price =>
        {
            priceValue = price;
            gotPrice = true;
        });

        while (true)
        {
            if (!gotPrice)
            {
                Helper.Log("Loop waiting for response..");
                yield return new WaitForSeconds(.5f);
            }
            else
            {
                Helper.Log("Loop break due price's response");
                break;
            }
        }

        Helper.Log("Request end - value is {0}", priceValue.HasValue ? priceValue.Value.ToString("0.00") : "none");
    }

    /// <summary>
    /// Prices, one at a time, every weapon from startFrom whose quality is 2 or higher other than
    /// 6. Requests are spaced at least requestInterval seconds after the last accepted response.
    /// </summary>
    IEnumerator GetAllPrices(EWeaponExteriorQuality exteriorTarget,
        bool stattrackTarget,
        float requestInterval = 5.0f,
        int startFrom = 0)
    {
        float lastTimeGotResponse = 0f;
        int success = 0;
        int fails = 0;
        for (int i = startFrom; i < SQLiteManager.Weapons.Count; i++)
        {
            WeaponInfo w = SQLiteManager.Weapons[i];
            if (w.Quality == 6 || w.Quality < 2) continue;

            // These locals are fresh for each weapon, so a late callback from a skipped request
            // only writes to that weapon's own variables.
            bool gotPrice = false;
            float? priceValue = default(float?);

            PriceHttpRequest r = new PriceHttpRequest(w.Name, w.Family, exteriorTarget, stattrackTarget);

            // Example: with the default 5 s interval and a response at 12 s, the next request
            // waits until 17 s, checking every 0.3 s. The first weapon waits until the game has
            // run 5 s.
            while (Time.time - lastTimeGotResponse < requestInterval)
            {
                yield return new WaitForSeconds(.3f);
            }

            r.Request(price =>
            {
                priceValue = price;
                gotPrice = true;
            });

            float nowRequestTime = Time.time;
            bool gotNullResponse = false;
            bool requestTimeExceeded = false;
            while (true)
            {
                if (!gotPrice)
                {
                    // A null response flagged on PriceHttpRequest causes a 10 s pause, and the
                    // weapon is skipped with the flag cleared below. A reply slower than 3 s is
                    // also skipped. Neither case updates lastTimeGotResponse, so the next request
                    // is not delayed by the interval again.
                    if (PriceHttpRequest.GotNullResponse)
                    {
                        const float timeToWait = 10.0f;
                        float timeStart = Time.time;
                        while (Time.time - timeStart < timeToWait)
                        {
                            yield return new WaitForSeconds(1f);
                        }
                        gotNullResponse = true;
                        break;
                    }
                    else if (Time.time - nowRequestTime > 3f)
                    {
                        Helper.Log("Zbyt dlugo czekam na odpowiedz.. continuing to next weapon");
                        requestTimeExceeded = true;
                        break;
                    }
                    else
                        yield return new WaitForSeconds(.5f);
                }
                else break;
            }

            if (gotNullResponse)
            {
                PriceHttpRequest.GotNullResponse = false;
                continue;
            }

            if (requestTimeExceeded)
            {
                continue;
            }

            lastTimeGotResponse = Time.time;

            if (priceValue.HasValue) success++;
            else fails++;

            // A reply without a value stores -1, which GetGoldByPrice turns into 0 gold.
            w.SetPrice(exteriorTarget, stattrackTarget, priceValue.HasValue ? priceValue.Value : -1);
            SQLiteManager.UpdateWeaponInfoPrice(w);
            Helper.Log("[Idx: {0}][Suceess: {1}][Fails: {2}] {3} | {4} -> {5}",
                i, success, fails, w.Name, w.Family, priceValue.HasValue ? priceValue.Value.ToString("0.00") : "lack");
        }

        Helper.Log("koniec");
    }

    void Start()
    {
        base.Start();
        initTouchHandler();
    }

    void Update()
    {
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // The left-jackpot notice shows for 3 s. CloseJackpotLeftInfo then clears the flag, so the
        // notice appears once each time the flag is set.
        if (lastLeftJackpot)
        {
            LeftFromJackpot.SetActive(true);
            Invoke("CloseJackpotLeftInfo", 3f);
        }
    }

    protected override bool OnExit()
    {
        base.OnExit();

        return true;
    }

    private void CloseJackpotLeftInfo()
    {
        LeftFromJackpot.SetActive(false);
        lastLeftJackpot = false;
    }

    void initTouchHandler()
    {
        ClickHandler.Instance.AddClickListener("BtnMainOpening", BtnMainOpening_Click);
        ClickHandler.Instance.AddClickListener("BtnMainInventory", BtnMainInventory_Click);
        ClickHandler.Instance.AddClickListener("BtnMainContracts", BtnMainContracts_Click);
        ClickHandler.Instance.AddClickListener("BtnMainStats", BtnMainStats_Click);
        ClickHandler.Instance.AddClickListener("BtnMainJackpot", BtnMainJackpot_Click);
        ClickHandler.Instance.AddClickListener("BtnMainJackpotNew", BtnMainJackpotNew_Click);
        ClickHandler.Instance.AddClickListener("BtnMainAbout", BtnMainAbout_Click);
        ClickHandler.Instance.AddClickListener("btnWonWeaponConfirm", btnWonWeaponConfirm_Click);
    }

    private void BtnMainOpening_Click(GameObject gameObject)
    {
        AudioManager.Instance.PlayButtonClick();
        OpeningController.Instance.OpenPage();
    }

    private void BtnMainInventory_Click(GameObject gameObject)
    {
        AudioManager.Instance.PlayButtonClick();
        InventoryController.Instance.OpenPage();
    }

    private void BtnMainContracts_Click(GameObject gameObject)
    {
        AudioManager.Instance.PlayButtonClick();
        ContractsController.Instance.OpenPage();
    }

    private void BtnMainStats_Click(GameObject gameObject)
    {
        AudioManager.Instance.PlayButtonClick();
        StatsController.Instance.OpenPage();
    }

    private void BtnMainJackpot_Click(GameObject gameObject)
    {
        // Offline, an invalid sound and a 3 s notice replace opening the page.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            AudioManager.Instance.PlayInvalid();
            LackInternet.SetActive(true);
            Invoke("closeLackInternet", 3f);
        }
        else
        {
            AudioManager.Instance.PlayButtonClick();
            JackpotController.Instance.OpenPage();
        }
    }

    private void BtnMainJackpotNew_Click(GameObject gameObject)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            AudioManager.Instance.PlayInvalid();
            LackInternet.SetActive(true);
            Invoke("closeLackInternet", 3f);
        }
        else
        {
            AudioManager.Instance.PlayPageScroll();
            JackpotNewController.Instance.OpenPage();
        }
    }

    private void BtnMainAbout_Click(GameObject gameObject)
    {
        AudioManager.Instance.PlayButtonClick();
        AboutController.Instance.OpenPage();
    }

    void btnWonWeaponConfirm_Click(GameObject gameObject)
    {
        // Stopping by name only affects coroutines started by name, as WonWeaponAnimation and
        // StartStarAnimation do. Owners other than OPENING and CONTRACT get no confirm handling.
        StopCoroutine("AnimateWeaponWon");
        StopCoroutine("AnimateStar");
        switch (WeaponWonOwner)
        {
            case EWeaponWonOwner.OPENING:
                OpeningController.Instance.btnWonWeaponConfirm_Opening_Click(gameObject);
                break;
            case EWeaponWonOwner.CONTRACT:
                ContractsController.Instance.btnWonWeaponConfirm_Contract_Click(gameObject);
                break;
        }
    }

    private void closeLackInternet()
    {
        LackInternet.SetActive(false);
    }

    #region Star and Light Animation

    public void WonWeaponAnimation()
    {
        // The weapon pulses only while the overlay is active.
        if (GOWeaponWon.activeSelf)
        {
            StartCoroutine("AnimateWeaponWon");
        }
    }

    private IEnumerator AnimateWeaponWon()
    {
        var weapon = GOWeaponWon.transform.FindChild("Weapon").transform;
        bool directionUp = false;
        // Bounds come from the scale when the coroutine starts, not from weaponWonScaleMax. With y
        // at 1.0, the weapon shrinks 0.3% per frame for about 54 frames to below 0.85. It then
        // sweeps between 0.85 and 1.075 in about 78 frames each way.
        float maxY = weapon.localScale.y * 1.075f;
        float minY = weapon.localScale.y * .85f;
        const float mnoznik = 0.003f;
        while (true)
        {
            weapon.localScale = weapon.localScale * (directionUp ? 1 + mnoznik : 1 - mnoznik);

            if (weapon.localScale.y > maxY) directionUp = false;
            else if (weapon.localScale.y < minY) directionUp = true;

            yield return new WaitForEndOfFrame();
        }
    }

    public void StartStarAnimation(WeaponInfo weapon)
    {
        // The star takes the colour of the weapon's quality from Data.QualityColors, at 75%
        // opacity.
        var c = Data.QualityColors[weapon.Quality];
        c.a = .75f;
        Star.GetComponent<SpriteRenderer>().color = c;
        StartCoroutine("AnimateStar");
    }

    private IEnumerator AnimateStar()
    {
        var t = Star.transform;
        while (true)
        {
            // Turns 20 degrees per second in the negative z direction. Scaling by frame time keeps
            // the speed independent of frame rate.
            t.Rotate(new Vector3(0, 0, -20) * Time.deltaTime);
            yield return new WaitForEndOfFrame();
        }
    }

    #endregion
}
