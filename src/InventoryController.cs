/*
 * Drives a paged screen that shows owned weapons, or catalogue entries, ten slots at a time, and
 * it changes behaviour with InventoryMode: plain inventory, picking items for JackpotController,
 * trading owned items for gold in the new jackpot, and buying catalogue items with that gold
 * (withdraw). Each refresh works in three steps. It first builds a filtered and sorted list: owned
 * weapons from SQLiteManager.WeaponsOwn, or catalogue entries from SQLiteManager.Weapons in
 * withdraw mode. It then rebuilds weaponsSpritesRef in the same order, and finally paints one page
 * of slots by list index. The filter fields, currentPage, jackpotStates and the selection lists
 * are shared by every click handler, so a filter change must rebuild the data before the view. In
 * a jackpot mode, OnExit hands control back to the calling jackpot page instead of closing
 * normally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;

public class InventoryController : PageController
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component has started.
    /// </summary>
    public static InventoryController Instance;

    /// <summary>
    /// Scene objects wired in the inspector. The filter buttons show their current value on a
    /// "TextBottom" child, and the ContainerOption objects are the dropdowns those buttons toggle.
    /// </summary>
    public GameObject BtnInventoryOrder,
        BtnInventoryStatTrack,
        BtnInventoryQuality,
        BtnInventoryType,
        BtnInventoryTypeWithdraw,
        InventoryContainer,
        ContainerOptionType,
        ContainerOptionQuality,
        ContainerOptionStatTrack,
        Counter,
        GOModalWindow,
        GOModalPasek,
        GOModalWeapon,
        GOModalWeaponName,
        GOModalInfoTxt,
        GOModalBtnPrice,
        GOModalBtnJackpot,
        GOModalBtnRemove,
        GOFade,
        GOInternetNotAvailable;

    /// <summary>
    /// A slot's Border child gets BorderJackpot when its item's UID is in jackpotStates, and
    /// BorderNormal otherwise.
    /// </summary>
    public Color BorderNormal, BorderJackpot;

    /// <summary>
    /// Page size used by the views, IsPageExists and updateCounter. Page p covers list indexes p*10
    /// to p*10+9.
    /// </summary>
    private const int MAX_SMALL_WEAPONS = 10; //10 small weapons per page
    /// <summary>
    /// Filled by getInventoryWeaponsObjects, and slot i shows list item page*10+i.
    /// </summary>
    private GameObject[] SmallWeapons = new GameObject[MAX_SMALL_WEAPONS];
    /// <summary>
    /// Indexes 0, 1 and 2 are used for OrderType DATE, PRICE and QUALITY in updateFilterOrderLabel.
    /// </summary>
    private string[] stringsOrder = new string[]
    {
        "Date",
        "Price",
        "Quality"
    };

    /// <summary>
    /// Indexed by filterStatTrack + 1, so -1 shows "All", 0 "StatTrack" and 1 "None".
    /// </summary>
    private string[] stringsStattrack = new string[]
    {
        "All",
        "StatTrack",
        "None"
    };

    /// <summary>
    /// Indexed by filterQuality + 1, so -1 shows "All" and quality 0 shows "Consumer".
    /// </summary>
    private string[] stringsQuality = new string[]
    {
        "All",
        "Consumer",
        "Industrial",
        "Mil-Spec",
        "Restricted",
        "Classified",
        "Covert",
        "Rare"
    };

    /// <summary>
    /// The slot whose modal is open, kept so btnInventoryJackpot_Click can recolour that slot's
    /// border without redrawing the page.
    /// </summary>
    private GameObject lastSmallWeapon;

    /// <summary>
    /// UIDs of the items selected in the current mode. It is the lookup for border colours and is
    /// kept in step with jackpotStatsList or jackpotStatsListWithdraw, whichever the mode uses.
    /// </summary>
    public HashSet<int> jackpotStates = new HashSet<int>();
    /// <summary>
    /// The owned weapons whose UIDs are in jackpotStates in the JACKPOT and JACKPOT_NEW modes. The
    /// constructor argument only sets the starting capacity.
    /// </summary>
    public List<WeaponOwn> jackpotStatsList = new List<WeaponOwn>(MAX_SMALL_WEAPONS);
    /// <summary>
    /// Catalogue entries picked in withdraw mode. Their gold prices add up to goldToSpent.
    /// </summary>
    public List<WeaponInfo> jackpotStatsListWithdraw = new List<WeaponInfo>();

    /// <summary>
    /// GOContainerForNewJackopt holds the exchange controls and is shown only in JACKPOT_NEW mode.
    /// </summary>
    public GameObject
        GOBtnExchange,
        GOContainerForNewJackopt;

    /// <summary>
    /// Shows the selection count and its gold sum, written by updateBottomViewForJackoptNew.
    /// </summary>
    public TextMesh GOLabelJackpotNew;

    public GameObject GOTopPanel;

    /// <summary>
    /// Cycled by BtnInventoryOrder_Click. resetFilterOptions leaves it alone, so the chosen order
    /// survives reopening the page.
    /// </summary>
    private OrderType filterOrder;
    /// <summary>
    /// -1 means no filter for each of these. For filterStatTrack, 0 keeps StatTrack items and 1
    /// keeps non-StatTrack items.
    /// </summary>
    private int
        filterQuality,
        filterType,
        filterStatTrack;
    /// <summary>
    /// Rebuilt by RefreshInventoryFilteredData. Outside withdraw mode, weaponsSpritesRef[c] is the
    /// sprite for filteredWeapons[c].
    /// </summary>
    private List<WeaponOwn> filteredWeapons;
    /// <summary>
    /// Rebuilt by RefreshInventoryFilteredDataWithdraw, and paired with weaponsSpritesRef in
    /// withdraw mode.
    /// </summary>
    private List<WeaponInfo> filteredWeaponsWithdraw;
    /// <summary>
    /// Zero-based, so the counter shows currentPage + 1.
    /// </summary>
    private int currentPage;
    /// <summary>
    /// The owned weapon shown in the modal. The price, jackpot and remove buttons act on it.
    /// </summary>
    private WeaponOwn inspectingWeapon;
    private ResponseStatus priceRequestStatus;
    /// <summary>
    /// Starts at -100 so the first price check passes at once: early in the game Time.time is near
    /// 0, and 0 - (-100) = 100 &gt; 5.
    /// </summary>
    private float TimeCheckedPrice = -100;
    /// <summary>
    /// Set by the price request's callback and polled by checkForHttpResponse, which refreshes the
    /// modal once it turns true.
    /// </summary>
    private bool gotResponse;

    /// <summary>
    /// Cooldown between price checks. The button stays dimmed for this plus 0.5 s.
    /// </summary>
    private const float LIMIT_CHECKING_PRICE = 5; //5 seconds

    /// <summary>
    /// Parallel to whichever filtered list is active. An entry is null when no sprite matched, so
    /// indexes stay aligned.
    /// </summary>
    private List<Sprite> weaponsSpritesRef = new List<Sprite>();

    /// <summary>
    /// The ForceOpen methods set the new-jackpot modes, and OnExit and the exchange button set it
    /// back to INVENTORY.
    /// </summary>
    public EInventoryMode InventoryMode = EInventoryMode.INVENTORY;

    /// <summary>
    /// Swapped in withdraw mode: the default type button is hidden and the withdraw type button is
    /// shown, then restored on exit.
    /// </summary>
    public GameObject
        _GOTypeDefault,
        _GOTypeWithdraw;

    //Jackopt Step 2
    public GameObject
        ContainerOptionTypeWithdraw,
        GOBtnOrder,
        GOBtnStattrack,
        DontHaveEnoughMoney,
        ForJackpotNewWithdraw;

    /// <summary>
    /// Shows balance, item count and cost in withdraw mode, written by updateLabelWithdraw.
    /// </summary>
    public TextMesh
        JackpotWithdrawLabel;

    /// <summary>
    /// Gold sum of jackpotStatsListWithdraw. It is checked against the balance before each pick and
    /// subtracted when the withdraw is confirmed.
    /// </summary>
    private long goldToSpent;
    

    /// <summary>
    /// Calls base.Start first, then registers click handlers, collects the slots and resets the
    /// filters. It then hides the jackpot-only widgets and the page itself, so the page shows only
    /// through OnOpen or a ForceOpen method.
    /// </summary>
    protected void Start()
    {
        base.Start();
        Instance = this;

        // Handlers are registered here only, once per Start, keyed by object name.
        initTouchHandler();
        getInventoryWeaponsObjects(); //pobiera obiekty broni w inventory (prefabki mozna powiedziec)
        resetFilterOptions();

        DontHaveEnoughMoney.SetActive(false);

        _GOTypeWithdraw.SetActive(false);
        GOContainerForNewJackopt.SetActive(false);
        ForJackpotNewWithdraw.SetActive(false);

        GOPageObject.SetActive(false);
    }

    void Update()
    {

    }

    /// <summary>
    /// Shows the page directly and runs the same steps as OnOpen.
    /// </summary>
    public void ForceOpen()
    {
        GOPageObject.SetActive(true);
        resetFilterOptions();
        // true loads sprites for the whole list. Because the filters were just reset, that list
        // holds every owned weapon, so later filter or order changes can pass false and still find
        // their sprites.
        RefreshInventoryFilteredData(true);
        currentPage = 0;
        RefreshInventoryView(0);
    }

    /// <summary>
    /// Opens for trading owned items for gold. jackpotStates is not cleared here, so a selection
    /// left from an earlier visit is shown and summed.
    /// </summary>
    public void ForceOpenFromNewJackpot()
    {
        // Set first because RefreshInventoryView reads it to print gold values instead of dollar
        // prices.
        InventoryMode = EInventoryMode.JACKPOT_NEW;

        GOPageObject.SetActive(true);
        resetFilterOptions();
        RefreshInventoryFilteredData(true);
        currentPage = 0;
        RefreshInventoryView(0);
        GOContainerForNewJackopt.SetActive(true);
        updateBottomViewForJackoptNew();
    }

    /// <summary>
    /// Opens for buying catalogue items with gold. The selection and goldToSpent start empty each
    /// time.
    /// </summary>
    public void ForceOpenFromNewJackpotAsWithdrawMode()
    {
        // Must come before resetFilterOptions, which picks the pistol type only in this mode. The
        // withdraw type label indexes Data.WeaponTypes[filterType] and has no -1 case.
        InventoryMode = EInventoryMode.JACKPOT_NEW_WITHDRAW;

        GOPageObject.SetActive(true);
        resetFilterOptions();
        currentPage = 0;
        goldToSpent = 0;

        jackpotStates.Clear();
        jackpotStatsListWithdraw.Clear();

        RefreshInventoryFilteredDataWithdraw(true);
        RefreshInventoryViewWithdraw(0);

        // The order and StatTrack buttons are hidden because the withdraw list is always sorted by
        // withdraw price.
        GOBtnOrder.SetActive(false);
        GOBtnStattrack.SetActive(false);
        _GOTypeDefault.SetActive(false);
        _GOTypeWithdraw.SetActive(true);
        ForJackpotNewWithdraw.SetActive(true);

        updateLabelWithdraw();
    }

    /// <summary>
    /// Normal open through PageController. Filters are reset and sprites reloaded each time.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        resetFilterOptions();
        RefreshInventoryFilteredData(true);
        currentPage = 0;
        RefreshInventoryView(0);
    }

    /// <summary>
    /// Always clears the loaded inventory sprites first. In each jackpot mode it hides this page,
    /// sets the mode back to INVENTORY, shows the calling jackpot page and returns false. Only the
    /// remaining modes call base.OnExit and return true.
    /// </summary>
    protected override bool OnExit()
    {
        // Emptying the shared sprite list before UnloadUnusedAssets lets Unity free those
        // textures, since they are no longer referenced.
        SpritePackManager.GetInstance().InventoryWeaponsAll.Clear();
        Resources.UnloadUnusedAssets();

        if (InventoryMode == EInventoryMode.JACKPOT)
        {
            AudioManager.Instance.PlayPageScroll();
            GOPageObject.SetActive(false);
            // jackpotStates and jackpotStatsList are left as they are on this return.
            InventoryMode = EInventoryMode.INVENTORY;
            JackpotController.Instance.GOPageObject.SetActive(true);
            JackpotController.Instance.OnPlayerReturnFromDeposit();


            return false;
        }
        else if (InventoryMode == EInventoryMode.JACKPOT_NEW)
        {
            AudioManager.Instance.PlayPageScroll();
            GOPageObject.SetActive(false);
            InventoryMode = EInventoryMode.INVENTORY;
            GOContainerForNewJackopt.SetActive(false);


            JackpotNewController.Instance.GOPageObject.SetActive(true);
            JackpotNewController.Instance.OnReturnFromInventoryStepOne();
            return false;
        }
        else if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
        {
            ForJackpotNewWithdraw.SetActive(false);

            // CancelInvoke and then a direct call hide the notice now, so no delayed hide can land
            // after the page reopens.
            CancelInvoke("DontHaveEnoughMoneyDisable");
            DontHaveEnoughMoneyDisable();

            GOBtnOrder.SetActive(true);
            GOBtnStattrack.SetActive(true);
            _GOTypeDefault.SetActive(true);
            _GOTypeWithdraw.SetActive(false);
            ForJackpotNewWithdraw.SetActive(false);

            // Dropping the selection here means nothing picked survives to the next visit. Gold
            // was already taken if the withdraw was confirmed.
            jackpotStates.Clear();
            jackpotStatsListWithdraw.Clear();

            GOPageObject.SetActive(false);
            InventoryMode = EInventoryMode.INVENTORY;


            JackpotNewController.Instance.GOPageObject.SetActive(true);
            JackpotNewController.Instance.RefreshViewStepOne();
            return false;
        }
        else
        {
            base.OnExit();
            return true;
        }
    }

    //Przefiltrowanie broni w zaleznosci od ustawien filtra, Order itd.
    void RefreshInventoryFilteredData(bool loadSprites = false)
    {
        // Builds filteredWeapons from owned weapons. Type and quality (-1 means any) are read from
        // the catalogue entry SQLiteManager.Weapons[w.PointerLocal]. The StatTrack filter and the
        // sort follow. It ends by rebuilding the sprite refs, which must follow every change to
        // the list because the view reads both lists by the same index.
        if (filterQuality == -1 && filterType == -1)
            filteredWeapons = SQLiteManager.WeaponsOwn.FindAll(w => true);
        else if (filterType == -1)
            filteredWeapons = SQLiteManager.WeaponsOwn.FindAll(w => SQLiteManager.Weapons[w.PointerLocal].Quality == filterQuality);
        else if (filterQuality == -1)
            filteredWeapons = SQLiteManager.WeaponsOwn.FindAll(w => SQLiteManager.Weapons[w.PointerLocal].Type == filterType);
        else filteredWeapons = SQLiteManager.WeaponsOwn.FindAll(w => SQLiteManager.Weapons[w.PointerLocal].Type == filterType && SQLiteManager.Weapons[w.PointerLocal].Quality == filterQuality);

        // Any value other than 0 or 1 keeps both kinds.
        if (filterStatTrack == 0)
            filteredWeapons = filteredWeapons.FindAll(w => w.StatTrack == true);
        else if (filterStatTrack == 1)
            filteredWeapons = filteredWeapons.FindAll(w => w.StatTrack == false);

        switch (filterOrder)
        {
            // All three orders sort descending. Date sorts by UID, highest first.
            case OrderType.DATE: filteredWeapons.Sort((w1, w2) => w2.UID - w1.UID); break;
            // Prices are scaled by 100 before truncation, so cents count. For 3.10 against 1.25,
            // (int)(310 - 125) = 185 > 0, so 3.10 comes first. Gaps under a cent truncate to 0 and
            // compare equal.
            case OrderType.PRICE: filteredWeapons.Sort((w1, w2) => (int)(w2.Price * 100 - w1.Price * 100)); break;
            case OrderType.QUALITY: filteredWeapons.Sort((w1, w2) => SQLiteManager.Weapons[w2.PointerLocal].Quality - SQLiteManager.Weapons[w1.PointerLocal].Quality); break;
        }

        // Only on open. Otherwise it relies on sprites already loaded into InventoryWeaponsAll.
        if (loadSprites)
            SpritePackManager.GetInstance().LoadInventoryWeaponsAll(filteredWeapons);

        UpdateWeaponSpriteRefs();
    }

    /// <summary>
    /// Withdraw version over the whole catalogue. It uses the same type, quality and StatTrack
    /// filters and always sorts by GetPriceForWithdrawJackopt, highest first. It then keeps only
    /// entries priced at JackpotNewController.MIN_PRICE_TO_WITHDRAW or more.
    /// </summary>
    private void RefreshInventoryFilteredDataWithdraw(bool loadSprites = false)
    {
        if (filterQuality == -1 && filterType == -1)
        {
            filteredWeaponsWithdraw = SQLiteManager.Weapons.FindAll(w => true);
        }
        else if (filterType == -1)
        {
            filteredWeaponsWithdraw = SQLiteManager.Weapons.FindAll(w => w.Quality == filterQuality);
        }
        else if (filterQuality == -1)
        {
            filteredWeaponsWithdraw = SQLiteManager.Weapons.FindAll(w => w.Type == filterType);
        }
        else
        {
            filteredWeaponsWithdraw = SQLiteManager.Weapons.FindAll(w => w.Type == filterType && w.Quality == filterQuality);
        }

        if (filterStatTrack == 0)
        {
            filteredWeaponsWithdraw = filteredWeaponsWithdraw.FindAll(w => w.StatTrack == true);
        }
        else if (filterStatTrack == 1)
        {
            filteredWeaponsWithdraw = filteredWeaponsWithdraw.FindAll(w => w.StatTrack == false);
        }

        filteredWeaponsWithdraw.Sort((w1, w2) => (int)(w2.GetPriceForWithdrawJackopt() * 100 - w1.GetPriceForWithdrawJackopt() * 100));


        //Filter by minimum price
        filteredWeaponsWithdraw = filteredWeaponsWithdraw.FindAll(w => w.GetPriceForWithdrawJackopt() >= JackpotNewController.MIN_PRICE_TO_WITHDRAW);


        // Withdraw callers pass true on every type or quality change, so sprites for the new list
        // are requested each time.
        if (loadSprites)
        {
            SpritePackManager.GetInstance().LoadInventoryWeaponsWithdrawAll(filteredWeaponsWithdraw);
        }

        UpdateWeaponSpriteRefs();
    }

    void RefreshInventoryView(int page) //Odswieza widok inventory, w zaleznosci od podanej strony w jakiej sie aktualnie znajdujemy
    {
        // c is the list index for slot i. On page 1 with 14 items, slots 0–3 show items 10–13 and
        // slots 4–9 are hidden.
        int c = page * MAX_SMALL_WEAPONS;

        for (int i = 0; i < MAX_SMALL_WEAPONS; ++i, c++)
        {
            if (c >= filteredWeapons.Count)
            {
                SmallWeapons[i].SetActive(false);
            }
            else
            {
                SmallWeapons[i].SetActive(true);

                var weaponRef = SQLiteManager.Weapons[filteredWeapons[c].PointerLocal];

                // Reads the sprite by list index c, not slot i, since weaponsSpritesRef follows
                // filteredWeapons.
                SmallWeapons[i].transform.FindChild("Weapon").GetComponent<SpriteRenderer>().sprite = weaponsSpritesRef[c];
                SmallWeapons[i].transform.FindChild("Quality").GetComponent<SpriteRenderer>().color = Data.QualityColors[weaponRef.Quality];


                // Type 7 entries get no StatTrack prefix and no exterior line. The name breaks
                // before "(", so "Name (Holo)" shows as "Name" over "(Holo)".
                if (weaponRef.Type == 7) //Weapon Sticker
                {
                    SmallWeapons[i].transform.FindChild("Text").GetComponent<TextMesh>().text = weaponRef.Name.Replace("(", "\n(");
                    SmallWeapons[i].transform.FindChild("TextUp").GetComponent<TextMesh>().text = string.Empty;
                }
                else
                {
                    SmallWeapons[i].transform.FindChild("Text").GetComponent<TextMesh>().text = (filteredWeapons[c].StatTrack ? "ST™ " : string.Empty) + weaponRef.Name + "\n" + weaponRef.Family;
                    SmallWeapons[i].transform.FindChild("TextUp").GetComponent<TextMesh>().text = Data.ExteriorQualities[(int)filteredWeapons[c].ExteriorQuality];
                }

                // JACKPOT_NEW shows the gold each item would trade for. Other modes show dollars,
                // and a negative price shows "lack in market".
                if (InventoryMode == EInventoryMode.JACKPOT_NEW)
                {
                    SmallWeapons[i].transform.FindChild("TextPrice").GetComponent<TextMesh>().text = string.Format("{0} gold", JackpotNewController.GetGoldByPrice(filteredWeapons[c].Price));
                }
                else
                {
                    SmallWeapons[i].transform.FindChild("TextPrice").GetComponent<TextMesh>().text = filteredWeapons[c].Price < 0 ? "lack in market" : Helper.ToPriceString(filteredWeapons[c].Price) + " $";
                }

                // The slot carries its item, so SmallWeaponInventory_Click knows what was tapped.
                SmallWeapons[i].GetComponent<WeaponRef>().Weapon = filteredWeapons[c];

                //Jackpot's border color
                SmallWeapons[i].transform.FindChild("Border").GetComponent<SpriteRenderer>().color = jackpotStates.Contains(filteredWeapons[c].UID) ? BorderJackpot : BorderNormal;
            }
        }

        // Labels are rewritten on every redraw so they always match the filter fields.
        currentPage = page;
        updateFilterOrderLabel();
        updateFilterStatTrackLabel();
        updateFilterQualityLabel();
        updateFilterTypeLabel();
        updateCounter();
    }

    /// <summary>
    /// Same paging as RefreshInventoryView, over catalogue entries. Prices show in gold from the
    /// withdraw price. The order and StatTrack labels are skipped because their buttons are hidden
    /// in this mode.
    /// </summary>
    private void RefreshInventoryViewWithdraw(int page)
    {
        int c = page * MAX_SMALL_WEAPONS;

        for (int i = 0; i < MAX_SMALL_WEAPONS; ++i, c++)
        {
            if (c >= filteredWeaponsWithdraw.Count)
            {
                SmallWeapons[i].SetActive(false);
            }
            else
            {
                SmallWeapons[i].SetActive(true);

                WeaponInfo weaponRef = this.filteredWeaponsWithdraw[c];

                SmallWeapons[i].transform.FindChild("Weapon").GetComponent<SpriteRenderer>().sprite = weaponsSpritesRef[c];
                SmallWeapons[i].transform.FindChild("Quality").GetComponent<SpriteRenderer>().color = Data.QualityColors[weaponRef.Quality];


                if (weaponRef.Type == 7) //Weapon Sticker
                {
                    SmallWeapons[i].transform.FindChild("Text").GetComponent<TextMesh>().text = weaponRef.Name.Replace("(", "\n(");
                    SmallWeapons[i].transform.FindChild("TextUp").GetComponent<TextMesh>().text = string.Empty;
                }
                else
                {
                    SmallWeapons[i].transform.FindChild("Text").GetComponent<TextMesh>().text = weaponRef.Name + "\n" + weaponRef.Family;
                    // Every entry shows field-tested and no StatTrack, matching what
                    // btnInventoryWithdraw_Click stores.
                    SmallWeapons[i].transform.FindChild("TextUp").GetComponent<TextMesh>().text = Data.ExteriorQualities[(int)EWeaponExteriorQuality.FIELD_TESTEED];
                }



                SmallWeapons[i].transform.FindChild("TextPrice").GetComponent<TextMesh>().text = string.Format("{0} gold", JackpotNewController.GetGoldByPrice(weaponRef.GetPriceForWithdrawJackopt()));

                // Stores WeaponInfo rather than Weapon, because SmallWeaponInventory_Click reads
                // that field in withdraw mode.
                SmallWeapons[i].GetComponent<WeaponRef>().WeaponInfo = weaponRef;

                //Jackpot's border color
                SmallWeapons[i].transform.FindChild("Border").GetComponent<SpriteRenderer>().color = jackpotStates.Contains(filteredWeaponsWithdraw[c].UID) ? BorderJackpot : BorderNormal;
            }
        }

        currentPage = page;

        updateFilterQualityLabel();
        updateFilterTypeLabel();
        updateCounter();
    }


    /// <summary>
    /// Chooses the list by InventoryMode, so the mode must be set before a refresh. Each sprite is
    /// matched by name against the item's image name in InventoryWeaponsAll.
    /// </summary>
    private void UpdateWeaponSpriteRefs()
    {
        weaponsSpritesRef.Clear();

        if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
        {
            foreach (var w in filteredWeaponsWithdraw)
            {
                var sprite = SpritePackManager.GetInstance().InventoryWeaponsAll.Find(s => s.name.Equals(w.Image));
                if (sprite != null) weaponsSpritesRef.Add(sprite);
                else
                {
                    // A null placeholder keeps later sprites at the same index as their items.
                    weaponsSpritesRef.Add(null);
                    Helper.Log("ImportantError: Nie znaleziono sprite'a dla podanej broni!");
                }
            }
        }
        else
        {
            foreach (var w in filteredWeapons)
            {
                var sprite = SpritePackManager.GetInstance().InventoryWeaponsAll.Find(s => s.name.Equals(w.GetDefinition().Image));
                if (sprite != null) weaponsSpritesRef.Add(sprite);
                else
                {
                    weaponsSpritesRef.Add(null);
                    Helper.Log("ImportantError: Nie znaleziono sprite'a dla podanej broni!");
                }
            }
        }
    }

    #region Touch handler
    private void initTouchHandler() //Inicjalizacja dotkniec dla inventory
    {
        ClickHandler.Instance.AddClickListener("btnBackInventory", g => ClosePage());
        ClickHandler.Instance.AddClickListener("BtnInventoryOrder", BtnInventoryOrder_Click);
        ClickHandler.Instance.AddClickListener("BtnInventoryStatTrack", BtnInventoryStatTrack_Click);
        ClickHandler.Instance.AddClickListener("BtnInventoryQuality", BtnInventoryQuality_Click);
        ClickHandler.Instance.AddClickListener("BtnInventoryType", BtnInventoryType_Click);
        ClickHandler.Instance.AddClickListener("BtnInventoryPrev", BtnInventoryPrev_Click);
        ClickHandler.Instance.AddClickListener("BtnInventoryNext", BtnInventoryNext_Click);
        ClickHandler.Instance.AddClickListener("BtnFilterOptionType", BtnFilterOptionType_Click);
        ClickHandler.Instance.AddClickListener("BtnFilterOptionQuality", BtnFilterOptionQuality_Click);
        ClickHandler.Instance.AddClickListener("BtnFilterOptionStatTrack", BtnFilterOptionStatTrack_Click);
        ClickHandler.Instance.AddClickListener("SmallWeaponInventory", SmallWeaponInventory_Click);
        // Closing the modal stops the checkForHttpResponse polling. A pending request's callback
        // can still store its price.
        ClickHandler.Instance.AddClickListener("btnCloseModal", g =>
            {
                GOFade.SetActive(false);
                GOModalWindow.SetActive(false);
                AudioManager.Instance.PlayPageScroll();
                CancelInvoke("checkForHttpResponse");
            }); // W modalu zamkniecie
        ClickHandler.Instance.AddClickListener("btnInventoryPrice", btnInventoryPrice_Click);
        ClickHandler.Instance.AddClickListener("btnInventoryJackpot", btnInventoryJackpot_Click);
        ClickHandler.Instance.AddClickListener("btnInventoryRemove", btnInventoryRemove_Click);

        // The exchange button sits in GOContainerForNewJackopt and is used in JACKPOT_NEW mode.
        ClickHandler.Instance.AddClickListener("btnInventoryExchange", btnInventoryExchange_Click);

        //for JackpotNew - Mode Withdraw
        ClickHandler.Instance.AddClickListener("BtnFilterOptionTypeWithdraw", BtnFilterOptionTypeWithdraw_Click);
        ClickHandler.Instance.AddClickListener("BtnInventoryTypeWithdraw", BtnInventoryTypeWithdraw_Click);
        ClickHandler.Instance.AddClickListener("btnInventoryWithdraw", btnInventoryWithdraw_Click);
    }
    #endregion

    #region Modal button handler
    /// <summary>
    /// With nothing selected it only plays the invalid sound. Otherwise every selected weapon
    /// becomes gold through GetGoldByPrice and is removed from storage. The sum is added to the
    /// balance and saved, the selection is cleared, and control returns to the new jackpot's first
    /// step.
    /// </summary>
    private void btnInventoryExchange_Click(GameObject g) //for JackpotNew
    {
        if (jackpotStates.Count == 0)
        {
            AudioManager.Instance.PlayInvalid();
            return;
        }

        // Summed as long. For example, items worth 40 and 25 gold add 65.
        long gold = 0;
        foreach (var weapon in jackpotStatsList)
        {
            gold += JackpotNewController.GetGoldByPrice(weapon.Price);
            SQLiteManager.RemoveWeapon(weapon);
        }

        StatsManager.JackpotNewStats.Gold += gold;
        StatsManager.SaveJackpotStats();
        

        AudioManager.Instance.PlayBeepClear();

        //Close inv and return to jacpkot sel 1
        jackpotStates.Clear();
        jackpotStatsList.Clear();
        GOPageObject.SetActive(false);
        InventoryMode = EInventoryMode.INVENTORY;
        GOContainerForNewJackopt.SetActive(false);

        JackpotNewController.Instance.GOPageObject.SetActive(true);
        JackpotNewController.Instance.OnReturnFromInventoryStepOne();

    }

    private void BtnInventoryOrder_Click(GameObject g) //Przycisk order
    {
        int type = (int)filterOrder;
        // Steps the integer value and wraps to 0 when it reaches the number of OrderType names, so
        // three names cycle 0→1→2→0.
        if (++type >= Enum.GetNames(typeof(OrderType)).Length) type = 0;
        filterOrder = (OrderType)type;
        // Called without sprite loading, since only the order changes. The view returns to page 0.
        RefreshInventoryFilteredData();
        RefreshInventoryView(0);
        AudioManager.Instance.PlayBeepClear();
        ContainerOptionStatTrack.SetActive(false);
        ContainerOptionQuality.SetActive(false);
        ContainerOptionType.SetActive(false);
    }

    private void BtnInventoryStatTrack_Click(GameObject g) //Przycisk do pokazania filtru StatTrack
    {
        // Opening one dropdown closes the others, so at most one shows.
        ContainerOptionStatTrack.SetActive(!ContainerOptionStatTrack.activeSelf);
        ContainerOptionQuality.SetActive(false);
        ContainerOptionType.SetActive(false);
        AudioManager.Instance.PlayButtonClick();
    }

    private void BtnInventoryQuality_Click(GameObject g) //Przycisk do pokazania filtru Quality
    {
        ContainerOptionStatTrack.SetActive(false);
        ContainerOptionQuality.SetActive(!ContainerOptionQuality.activeSelf);
        ContainerOptionType.SetActive(false);
        AudioManager.Instance.PlayButtonClick();
    }

    private void BtnInventoryType_Click(GameObject g) //Przycisk do pokazania filtru Type (Weapon, Knife itd.)
    {
        ContainerOptionStatTrack.SetActive(false);
        ContainerOptionQuality.SetActive(false);
        ContainerOptionType.SetActive(!ContainerOptionType.activeSelf);
        AudioManager.Instance.PlayButtonClick();
    }

    private void BtnInventoryPrev_Click(GameObject g) //Przycisk do poprzedniej strony
    {
        if (IsPageExists(currentPage - 1)) //Czy poprzednia strona istnieje ?
        {
            // The mode decides which list and view the page step uses.
            if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
            {
                RefreshInventoryViewWithdraw(currentPage - 1);
            }
            else
            {
                RefreshInventoryView(currentPage - 1);
            }
            AudioManager.Instance.PlayPageScroll();
        }
        else
        {
            AudioManager.Instance.PlayInvalid();
        }
    }

    private void BtnInventoryNext_Click(GameObject g) //Przycisk do nastepnej strony
    {
        if (IsPageExists(currentPage + 1))
        {
            if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
            {
                RefreshInventoryViewWithdraw(currentPage + 1);
            }
            else
            {
                RefreshInventoryView(currentPage + 1);
            }
            AudioManager.Instance.PlayPageScroll();
        }
        else
        {
            AudioManager.Instance.PlayInvalid();
        }
    }

    private void BtnFilterOptionType_Click(GameObject g) //Filter option type
    {
        var type = g.GetComponent<WeaponTypeParameter>().Type;
        // Picking the current value skips the refresh and the sound, but the dropdown still
        // closes.
        if (type != filterType)
        {
            filterType = type;
            RefreshInventoryFilteredData();
            RefreshInventoryView(0);
            AudioManager.Instance.PlayBeepClear();
        }
        ContainerOptionType.SetActive(false);
    }

    private void BtnFilterOptionQuality_Click(GameObject g) //Filter option quality
    {
        var type = g.GetComponent<WeaponTypeParameter>().Type;
        if (type != filterQuality)
        {
            filterQuality = type;
            // In withdraw mode the quality filter rebuilds the catalogue list and loads its
            // sprites.
            if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
            {
                RefreshInventoryFilteredDataWithdraw(true);
                RefreshInventoryViewWithdraw(0);
            }
            else
            {
                RefreshInventoryFilteredData();
                RefreshInventoryView(0);
            }
            AudioManager.Instance.PlayBeepClear();
        }
        ContainerOptionQuality.SetActive(false);
    }

    private void BtnFilterOptionStatTrack_Click(GameObject g)
    {
        // Per updateFilterStatTrackLabel, -1 means all, 0 StatTrack and 1 non-StatTrack.
        var type = g.GetComponent<WeaponTypeParameter>().Type;
        if (type != filterStatTrack)
        {
            filterStatTrack = type;
            RefreshInventoryFilteredData();
            RefreshInventoryView(0);
            AudioManager.Instance.PlayBeepClear();
        }
        ContainerOptionStatTrack.SetActive(false);
    }

    /// <summary>
    /// A tap in JACKPOT_NEW toggles selection with no count limit. In withdraw mode it toggles
    /// within the gold budget. In other modes it opens the detail modal.
    /// </summary>
    private void SmallWeaponInventory_Click(GameObject g)
    {
        //check if is in jackpotNew mode
        if (InventoryMode == EInventoryMode.JACKPOT_NEW)
        {
            WeaponOwn weap = g.GetComponent<WeaponRef>().Weapon;

            bool selected = true;

            if (jackpotStates.Contains(weap.UID))
            {
                jackpotStates.Remove(weap.UID);
                // FindIndex locates the matching entry because the set and the list are always
                // changed together.
                jackpotStatsList.RemoveAt(jackpotStatsList.FindIndex(w => w.UID == weap.UID));
                selected = false;
            }
            else
            {
                jackpotStates.Add(weap.UID);
                jackpotStatsList.Add(weap);
                selected = true;
            }

            g.transform.FindChild("Border").GetComponent<SpriteRenderer>().color = selected ? BorderJackpot : BorderNormal;
            updateBottomViewForJackoptNew();
            
            AudioManager.Instance.PlayButtonClick();
            return;
        }
        else if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
        {
            WeaponInfo weap = g.GetComponent<WeaponRef>().WeaponInfo;

            bool selected = true;

            if (jackpotStates.Contains(weap.UID))
            {
                jackpotStates.Remove(weap.UID);
                jackpotStatsListWithdraw.RemoveAt(jackpotStatsListWithdraw.FindIndex(w => w.UID == weap.UID));
                selected = false;

                // Deselecting gives back that item's gold, so goldToSpent stays equal to the
                // selection's sum.
                goldToSpent -= JackpotNewController.GetGoldByPrice(weap.GetPriceForWithdrawJackopt());
            }
            else
            {
                // A pick is refused when it would push cost above the balance. For example,
                // balance 100 with 70 already chosen refuses a 40-gold item (110 > 100). Cost
                // equal to the balance is allowed.
                if (JackpotNewController.GetGoldByPrice(weap.GetPriceForWithdrawJackopt()) + goldToSpent > StatsManager.JackpotNewStats.Gold)
                {
                    AudioManager.Instance.PlayInvalid();
                    DontHaveEnoughMoney.SetActive(true);
                    // The earlier timer is cancelled first, so repeated refusals restart the
                    // 3-second display instead of hiding the new notice early.
                    CancelInvoke("DontHaveEnoughMoneyDisable");
                    Invoke("DontHaveEnoughMoneyDisable", 3);
                    return;
                }

                goldToSpent += JackpotNewController.GetGoldByPrice(weap.GetPriceForWithdrawJackopt());

                jackpotStates.Add(weap.UID);
                jackpotStatsListWithdraw.Add(weap);
                selected = true;
            }

            g.transform.FindChild("Border").GetComponent<SpriteRenderer>().color = selected ? BorderJackpot : BorderNormal;
            updateLabelWithdraw();

            AudioManager.Instance.PlayButtonClick();
            return;
        }

        GOFade.SetActive(true);
        GOModalWindow.SetActive(true);

        // The jackpot button appears in the modal only in JACKPOT mode.
        GOModalBtnJackpot.SetActive(InventoryMode == EInventoryMode.JACKPOT);

        inspectingWeapon = g.GetComponent<WeaponRef>().Weapon;
        var weaponRef = SQLiteManager.Weapons[inspectingWeapon.PointerLocal];

        // The sprite is looked up by list position, because weaponsSpritesRef follows
        // filteredWeapons rather than page slots.
        var index = filteredWeapons.FindIndex(weap => weap.UID == inspectingWeapon.UID);

        GOModalWeapon.GetComponent<SpriteRenderer>().sprite = weaponsSpritesRef[index];
        if (weaponRef.Type == 7) //Weapon Sticker
        {
            GOModalWeaponName.GetComponent<TextMesh>().text = weaponRef.Name;
        }
        else
        {
            GOModalWeaponName.GetComponent<TextMesh>().text = (inspectingWeapon.StatTrack ? "ST™ " : string.Empty) + weaponRef.Name + " || " + weaponRef.Family;
        }

        GOModalPasek.GetComponent<SpriteRenderer>().color = Data.QualityColors[weaponRef.Quality];
        GOModalBtnJackpot.GetComponentInChildren<TextMesh>().text = jackpotStates.Contains(inspectingWeapon.UID) ? "Remove\nfrom Jackpot" : "Add\nto Jackpot";

        // Kept for btnInventoryJackpot_Click.
        lastSmallWeapon = g;

        UpdateModalInfoText();
        AudioManager.Instance.PlayButtonClick();
    }

    /// <summary>
    /// Allowed once per LIMIT_CHECKING_PRICE seconds; too early plays the invalid sound. Without
    /// internet it pops a notice. Otherwise it dims the button, starts the request and polls for
    /// its callback from 1.5 s every 0.5 s. The button's alpha returns after 5.5 s.
    /// </summary>
    private void btnInventoryPrice_Click(GameObject g)
    {
        if (Time.time - TimeCheckedPrice > LIMIT_CHECKING_PRICE)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                SetButtonPriceAlpha(0.5f);
                TimeCheckedPrice = Time.time;

                var weaponStored = SQLiteManager.Weapons[inspectingWeapon.PointerLocal];

                // Reset before the request so the polling reacts to this request's callback.
                gotResponse = false;

                // Stickers (type 7) are priced by name only, as the opening asks for them.
                var request = weaponStored.Type == 7 ? new PriceHttpRequest(weaponStored.Name, true) : new PriceHttpRequest(weaponStored.Name, weaponStored.Family, inspectingWeapon.ExteriorQuality, inspectingWeapon.StatTrack);
                request.Request((price, weaponOwn) =>
                {
                    if (price != null)
                    {
                        // A price received is stored and saved with the flag true.
                        weaponOwn.Price = (float) price;
                        SQLiteManager.UpdateWeaponPrice(weaponOwn, true);
                        gotResponse = true;

                    }
                    else if (weaponOwn.Price < 0)
                    {
                        // With no price received and no stored price, it falls back to the
                        // catalogue price for this exterior and StatTrack, saved with the flag
                        // false when positive.
                        var priceCS = weaponOwn.GetDefinition().GetPrice(weaponOwn.ExteriorQuality, weaponOwn.StatTrack);
                        if (priceCS > 0)
                        {
                            weaponOwn.Price = priceCS;
                            SQLiteManager.UpdateWeaponPrice(weaponOwn, false);
                        }
                        gotResponse = true;
                    }
                }, inspectingWeapon);

                // Both are called by method name, so renaming checkForHttpResponse or
                // changeButtonPriceToNormal breaks them.
                InvokeRepeating("checkForHttpResponse", 1.5f, 0.5f);
                Invoke("changeButtonPriceToNormal", LIMIT_CHECKING_PRICE + 0.5f);
            }
            else
            {
                Action dotween = delegate
                {
                    // A notice already running keeps its own base scale.
                    if (GOInternetNotAvailable.activeSelf) return;
                    GOInternetNotAvailable.SetActive(true);
                    // The base scale is captured so both tweens return to it: 1 grows to 1.5 over
                    // 0.25 s and back to 1 over 1 s, then the notice hides.
                    Vector3 tmpScale = GOInternetNotAvailable.transform.localScale;
                    GOInternetNotAvailable.transform.DOScale(tmpScale * 1.5f, 0.25f).OnComplete(() =>
                    {
                        GOInternetNotAvailable.transform.DOScale(tmpScale, 1f).OnComplete(() =>
                        {
                            GOInternetNotAvailable.SetActive(false);
                        });
                    });
                };
                dotween();
            }
        }
        else
        {
            AudioManager.Instance.PlayInvalid();
        }
    }

    /// <summary>
    /// Toggles the inspected weapon in the jackpot selection. An add is refused when jackpotStates
    /// already holds JackpotController.MAX_WEAPONS_PER_PLAYER items, and the modal stays open. The
    /// slot border and the button text are updated in every case.
    /// </summary>
    private void btnInventoryJackpot_Click(GameObject g)
    {
        if (jackpotStates.Contains(inspectingWeapon.UID))
        {
            var index = jackpotStatsList.FindIndex(w => w.UID == inspectingWeapon.UID);
            jackpotStatsList.RemoveAt(index);
            jackpotStates.Remove(inspectingWeapon.UID);
            AudioManager.Instance.PlayPageScroll();
            GOModalWindow.SetActive(false);
            GOFade.SetActive(false);
        }
        //Restrictions 5 items per jackpot
        else if (jackpotStates.Count == JackpotController.MAX_WEAPONS_PER_PLAYER)
        {
            AudioManager.Instance.PlayInvalid();
        }
        else
        {
            jackpotStates.Add(inspectingWeapon.UID);
            jackpotStatsList.Add(inspectingWeapon);
            AudioManager.Instance.PlayBeepClear();
            GOModalWindow.SetActive(false);
            GOFade.SetActive(false);
        }

        lastSmallWeapon.transform.FindChild("Border").GetComponent<SpriteRenderer>().color = jackpotStates.Contains(inspectingWeapon.UID) ? BorderJackpot : BorderNormal;
        GOModalBtnJackpot.GetComponentInChildren<TextMesh>().text = jackpotStates.Contains(inspectingWeapon.UID) ? "Remove\nfrom Jackpot" : "Add\nto Jackpot";
    }

    private void btnInventoryRemove_Click(GameObject g)
    {
        AudioManager.Instance.PlayButtonClick();
        GOFade.SetActive(false);
        GOModalWindow.SetActive(false);
        // After removal the view goes back to the first page, because the current page may no
        // longer exist. A removed item leaves the jackpot selection too.
        if (jackpotStates.Remove(inspectingWeapon.UID))
            jackpotStatsList.RemoveAt(jackpotStatsList.FindIndex(w => w.UID == inspectingWeapon.UID));
        // The weapon leaves storage before the refresh so the rebuilt list no longer holds it.
        SQLiteManager.RemoveWeapon(inspectingWeapon);
        RefreshInventoryFilteredData();
        RefreshInventoryView(0);
    }
    #endregion

    #region Modal Button Handler for JackpotNew - Mode Withdraw
    /// <summary>
    /// Type filter for withdraw mode. It reloads sprites for the new catalogue list.
    /// </summary>
    void BtnFilterOptionTypeWithdraw_Click(GameObject g)
    {
        var type = g.GetComponent<WeaponTypeParameter>().Type;
        if (type != filterType)
        {
            filterType = type;
            RefreshInventoryFilteredDataWithdraw(true);
            RefreshInventoryViewWithdraw(0);
            AudioManager.Instance.PlayBeepClear();
        }
        ContainerOptionTypeWithdraw.SetActive(false);
    }

    void BtnInventoryTypeWithdraw_Click(GameObject g)
    {
        // Only the quality dropdown needs closing here; it is the other filter shown in withdraw
        // mode.
        ContainerOptionQuality.SetActive(false);
        ContainerOptionTypeWithdraw.SetActive(!ContainerOptionTypeWithdraw.activeSelf);
        AudioManager.Instance.PlayButtonClick();
    }

    /// <summary>
    /// With nothing picked it only plays the invalid sound. Otherwise the cost is deducted, each
    /// picked entry is added to owned weapons as field-tested and without StatTrack, the stats are
    /// saved and the page closes.
    /// </summary>
    void btnInventoryWithdraw_Click(GameObject g)
    {
        if (jackpotStatsListWithdraw.Count == 0)
        {
            AudioManager.Instance.PlayInvalid();
            return;
        }

        StatsManager.JackpotNewStats.Gold -= goldToSpent;

        foreach (var w in jackpotStatsListWithdraw)
        {
            w.ExteriorQuality = (int) EWeaponExteriorQuality.FIELD_TESTEED;
            w.StatTrack = false;
            SQLiteManager.AppendWeapon(w, false);
        }

        StatsManager.SaveJackpotStats();

        AudioManager.Instance.PlayBeepClear();
        ClosePage();
    }
    #endregion

    private void changeButtonPriceToNormal()
    {
        SetButtonPriceAlpha(1f);
    }

    /// <summary>
    /// Repeats until gotResponse is true, then stops itself and refreshes the modal text.
    /// </summary>
    private void checkForHttpResponse()
    {
        if (gotResponse)
        {
            CancelInvoke("checkForHttpResponse");
            UpdateModalInfoText();
        }
    }

    /// <summary>
    /// Dims or restores both the sprite and the text of the price button.
    /// </summary>
    private void SetButtonPriceAlpha(float alpha)
    {
        SpriteRenderer rend = GOModalBtnPrice.GetComponent<SpriteRenderer>();
        TextMesh text = GOModalBtnPrice.GetComponentInChildren<TextMesh>();

        Helper.SetSpriteRendererAlpha(rend, alpha);
        Helper.SetTextMeshAlpha(text, alpha);
    }

    private void UpdateModalInfoText()
    {
        var weaponRef = SQLiteManager.Weapons[inspectingWeapon.PointerLocal];

        if (weaponRef.Type == 7) //Weapon Sticker
        {
            // The format "yyy-MM-d" prints a year of at least three digits, a two-digit month and
            // an unpadded day.
            GOModalInfoTxt.GetComponent<TextMesh>().text = string.Format("Type: {0}\nExterior: {1}\nDrop date: {2}\nPrice: {3}", "Sticker", "None", inspectingWeapon.DropTime.ToString("yyy-MM-d"), inspectingWeapon.Price > 0 ? Helper.ToPriceString(inspectingWeapon.Price) + " $" : "lack in market");
        }
        else
        {
            GOModalInfoTxt.GetComponent<TextMesh>().text = string.Format("Type: {0}\nExterior: {1}\nDrop date: {2}\nPrice: {3}", Data.WeaponTypes[weaponRef.Type], Data.ExteriorQualities[(int)inspectingWeapon.ExteriorQuality], inspectingWeapon.DropTime.ToString("yyy-MM-d"), inspectingWeapon.Price > 0 ? Helper.ToPriceString(inspectingWeapon.Price) + " $" : "lack in market");
        }

        // Redraws the current page so the slot's price text matches a newly fetched price.
        RefreshInventoryView(currentPage);
    }

    /// <summary>
    /// A page exists when 0 &lt;= page &lt; ceil(count / 10) for the active list. With 25 items
    /// there are 3 pages, so page 2 exists and page 3 does not. An empty list has none.
    /// </summary>
    private bool IsPageExists(int page)
    {
        if (InventoryMode != EInventoryMode.JACKPOT_NEW_WITHDRAW)
        {
            if (page < 0) return false;
            int pageSize = (int)Math.Ceiling(filteredWeapons.Count / (float)MAX_SMALL_WEAPONS);
            if (page + 1 <= pageSize) return true;
        }
        else
        {
            if (page < 0) return false;
            int pageSize = (int)Math.Ceiling(filteredWeaponsWithdraw.Count / (float)MAX_SMALL_WEAPONS);
            if (page + 1 <= pageSize) return true;
        }

        return false;
    }

    /// <summary>
    /// Collects the objects named "SmallWeaponInventory" in GetComponentsInChildren order, which
    /// sets slot order. That call without includeInactive returns only active objects, and it runs
    /// in Start before the page is hidden.
    /// </summary>
    private void getInventoryWeaponsObjects()
    {
        int i = 0;
        foreach (Transform child in InventoryContainer.GetComponentsInChildren<Transform>())
        {
            if (child.name.Equals("SmallWeaponInventory"))
            {
                SmallWeapons[i++] = child.gameObject;
            }
        }
    }

    /// <summary>
    /// filterOrder is not reset. Withdraw mode starts on the pistol type instead of -1 because its
    /// label and filters expect a concrete type.
    /// </summary>
    private void resetFilterOptions()
    {
        filterQuality = -1;
        filterType = -1;
        filterStatTrack = -1;

        if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
            filterType = (int)Data.EWeaponType.PISTOL;
    }

    private void updateFilterOrderLabel()
    {
        switch (filterOrder)
        {
            // The "TextBottom" child of each filter button shows the current value.
            case OrderType.DATE: BtnInventoryOrder.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = stringsOrder[0]; break;
            case OrderType.PRICE: BtnInventoryOrder.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = stringsOrder[1]; break;
            case OrderType.QUALITY: BtnInventoryOrder.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = stringsOrder[2]; break;
        }
    }

    private void updateFilterStatTrackLabel()
    {
        switch (filterStatTrack)
        {
            case -1: BtnInventoryStatTrack.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = stringsStattrack[0]; break;
            case 0: BtnInventoryStatTrack.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = stringsStattrack[1]; break;
            case 1: BtnInventoryStatTrack.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = stringsStattrack[2]; break;
        }
    }

    private void updateFilterQualityLabel()
    {
        if (filterQuality == -1)
        {
            BtnInventoryQuality.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = stringsQuality[0];
        }
        else
        {
            // The +1 shifts past "All". Quality 2 shows "Mil-Spec".
            BtnInventoryQuality.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = stringsQuality[filterQuality + 1];
        }
    }

    private void updateFilterTypeLabel()
    {
        // In withdraw mode filterType is never -1 here, since resetFilterOptions and the withdraw
        // type options set it.
        if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
        {
            BtnInventoryTypeWithdraw.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = Data.WeaponTypes[filterType];
        }
        else
        {
            if (filterType == -1)
            {
                BtnInventoryType.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = "All";
            }
            else
            {
                BtnInventoryType.transform.FindChild("TextBottom").GetComponent<TextMesh>().text = Data.WeaponTypes[filterType];
            }
        }
    }

    private void updateCounter()
    {
        if (InventoryMode == EInventoryMode.JACKPOT_NEW_WITHDRAW)
        {
            // Page count rounds up. With 23 items on page 0 it shows "Page 1 of 3" and "23 items".
            int pageCount = (int)Mathf.Ceil(filteredWeaponsWithdraw.Count / (float)MAX_SMALL_WEAPONS);
            Counter.GetComponent<TextMesh>().text = string.Format("Page {0} of {1}\n{2} items", currentPage + 1, pageCount, filteredWeaponsWithdraw.Count);
        }
        else
        {
            int pageCount = (int)Mathf.Ceil(filteredWeapons.Count / (float)MAX_SMALL_WEAPONS);
            Counter.GetComponent<TextMesh>().text = string.Format("Page {0} of {1}\n{2} items", currentPage + 1, pageCount, filteredWeapons.Count);
        }
    }

    private void updateBottomViewForJackoptNew()
    {
        // Aggregate starts from 0L so the gold sum is a long.
        GOLabelJackpotNew.text = string.Format("Selected {0} items\nSum: {1} gold", jackpotStates.Count, jackpotStatsList.Aggregate(0L, (c, weap) => c += JackpotNewController.GetGoldByPrice(weap.Price)));
    }

    private void updateLabelWithdraw()
    {
        // Shows the current balance, which is not reduced until the withdraw is confirmed.
        JackpotWithdrawLabel.text = string.Format("Your balance: {0}\n{1} items, cost: {2}", StatsManager.JackpotNewStats.Gold, jackpotStatsListWithdraw.Count, goldToSpent);
    }

    /// <summary>
    /// Called by name through Invoke and CancelInvoke, so renaming it breaks those calls.
    /// </summary>
    private void DontHaveEnoughMoneyDisable()
    {
        DontHaveEnoughMoney.SetActive(false);
    }
}
