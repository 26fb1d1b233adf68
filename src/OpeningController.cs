/*
 * Runs the case-opening page. The player picks a case, a strip of its possible items scrolls along
 * the bottom, and a tap spins a line of items that stops on a prize chosen beforehand.
 * OnPickedCase fills the strip and prepares the spinning line. btnOpenCaseOpening_Click starts a
 * tween on that line and sends price requests, and when the tween ends OnDrawedWeapon stores the
 * prize, updates stats and prepares the next line at once. While the page is active, Update lets
 * the strip be dragged or slide back and forth on its own, and the flags isDrawing,
 * lineDrawingReady and refreshSelectionAfterWon carry state between these steps.
 */
using DG.Tweening;
using UnityEngine;

public class OpeningController : PageController
{
    public static OpeningController Instance;

    public GameObject GOWeaponsBottomContainer;
    public GameObject GOSubSelection;
    public GameObject GOSubDrawing;
    public GameObject GODrawingLine;
    public GameObject GOSelectKey;
    public GameObject GOSelectCase;
    public GameObject GOOpenCase;
    public GameObject GOParentForCasesSelection;
    public GameObject GOStartDrag;
    public GameObject GOStopDrag;
    public GameObject InternetNotAvailable;
    public GameObject GOSelectCasePrice;
    public GameObject GOSelectKeyPrice;
    public TextMesh GOUnlockingText;
    public GameObject ExtraBonus;
    /// <summary>
    /// Range of local x values the drawing line may stop at; getRandomPosInRange picks a point from
    /// the first value down toward the second.
    /// </summary>
    public readonly float[] DRAWING_SPACE = new float[] { -166f, -169.4f };

    public const int WEAPONS_BOTTOM_COUNT = 24;
    public const int DRAWING_WEAPONS_COUNT = 50;
    public const int DRAWING_WEAPON_INDEX = 46;
    /// <summary>
    /// Slots of the bottom strip, filled once in Awake from children named SmallWeaponOpening, in
    /// hierarchy order.
    /// </summary>
    private GameObject[] SmallWeapons = new GameObject[WEAPONS_BOTTOM_COUNT];
    /// <summary>
    /// Items of the spinning line, gathered in Awake from children named DrawingWeaponOpening and
    /// passed by ref to Randomizer.PrepareOpenerLine.
    /// </summary>
    private GameObject[] DrawingWeapons = new GameObject[DRAWING_WEAPONS_COUNT];
    /// <summary>
    /// Image key of the selected case; empty means no case is picked, which stops OnPickedCase and
    /// the open button.
    /// </summary>
    public string ChosenCase = string.Empty;
    /// <summary>
    /// How far left the strip may move; null when no scrolling is needed, which also turns off the
    /// auto-slide in Update.
    /// </summary>
    private float? weaponsBottomMaxOffset = null;
    /// <summary>
    /// Auto-slide direction; the last drag also sets it, so sliding carries on the way the finger
    /// moved.
    /// </summary>
    private bool directionLeft = true;
    private float speedWeaponsSlide = 6f;

    private bool pageActive = false;
    private bool isDragging = false;
    private bool lineDrawingReady = false;
    private const float TIME_OPENING = 7.2f;

    /// <summary>
    /// When the count of opened cases reaches this, the next spin gets the extra bonus (see
    /// prepareOpenerLine and OnDrawedWeapon).
    /// </summary>
    public const int OPENED_CASES_TO_EXTRA_BONUS = 100;
    /// <summary>
    /// The countdown message shows once this many openings or fewer remain before the bonus.
    /// </summary>
    public const int CASE_LEFT_TO_SHOW_BONUS_INFO = 20;

    /// <summary>
    /// Prize of the next spin, set by prepareOpenerLine before the spin starts, so its price can be
    /// requested while the line is still moving.
    /// </summary>
    private WeaponInfo WeaponWon;
    private bool isDrawing = false;
    private bool refreshSelectionAfterWon = false;
    private PriceHttpRequest priceRequest;

    /// <summary>
    /// Online price of the current prize; stays null until the reply to the latest request arrives.
    /// </summary>
    private float? lastRequestedPrice = null;

    /// <summary>
    /// Count of non-rare items in the strip; twelve or fewer halves the auto-slide speed.
    /// </summary>
    private int loadedWeapons;

    protected void Awake()
    {
        base.Awake();

        // Both arrays are gathered before the containers are hidden, since GetComponentsInChildren
        // without arguments skips inactive objects.
        getCaseItemsGameObjects();
        getDrawingWeaponsObjects();

        GOPageObject.SetActive(false);
        GOWeaponsBottomContainer.SetActive(false);
        GOSubDrawing.SetActive(false);
    }

    // Use this for initialization
    protected void Start()
    {
        base.Start();

        Instance = this;
        initTouchHandler();

        Helper.Log("Opening time is {0} seconds", TIME_OPENING);
    }

    // Update is called once per frame
    private void Update()
    {
        if (pageActive)
        {
            if (Input.touchCount > 0)
            {
                // Only the first touch is read; its screen position is turned into world space for
                // the area test.
                Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Began))
                {
                    // A drag starts only when the touch begins inside the area between GOStartDrag
                    // and GOStopDrag, as tested by Helper.IsPointInArea2D.
                    if (Helper.IsPointInArea2D(touchPos, GOStartDrag.transform.position, GOStopDrag.transform.position))
                        isDragging = true;
                }
                else
                {
                    if (isDragging)
                    {
                        if (Input.GetTouch(0).phase.Equals(TouchPhase.Moved) && Helper.IsPointInArea2D(touchPos, GOStartDrag.transform.position, GOStopDrag.transform.position))
                        {
                            Vector3 currentPosition = GOParentForCasesSelection.transform.localPosition;
                            // Finger movement in pixels is scaled by frame time and 2 to get the
                            // strip shift; e.g. a 30-pixel move in a 0.02 s frame shifts it 1.2
                            // units.
                            currentPosition = new Vector3(currentPosition.x + Input.GetTouch(0).deltaPosition.x * Time.deltaTime * 2f, currentPosition.y, currentPosition.z);

                            // The strip is kept between -weaponsBottomMaxOffset and 0, so it
                            // cannot move right of its start.
                            if (weaponsBottomMaxOffset != null && currentPosition.x < -weaponsBottomMaxOffset)
                            {
                                currentPosition.x = -weaponsBottomMaxOffset.Value;
                            }
                            else if (currentPosition.x > 0f)
                            {
                                currentPosition.x = 0f;
                            }

                            directionLeft = Input.GetTouch(0).deltaPosition.x < 0f;
                            GOParentForCasesSelection.transform.localPosition = currentPosition;
                        }

                        // Ending or cancelling the touch hands the strip back to the auto-slide
                        // below.
                        if (Input.GetTouch(0).phase.Equals(TouchPhase.Ended) || Input.GetTouch(0).phase.Equals(TouchPhase.Canceled))
                            isDragging = false;
                    }
                }
            }

            if (!isDragging && weaponsBottomMaxOffset.HasValue)
            {
                float currentX = GOParentForCasesSelection.transform.localPosition.x;
                // Speed is 6 units per second, or 3 with few items; at 60 frames per second that
                // is 0.1 or 0.05 units a frame. The direction flips once a bound is reached or
                // passed.
                currentX += speedWeaponsSlide * (loadedWeapons <= 12 ? 0.5f : 1f) * Time.deltaTime * (directionLeft ? -1 : 1);
                if (currentX <= -weaponsBottomMaxOffset.Value)
                {
                    directionLeft = false;
                }
                else if (currentX >= 0f)
                    directionLeft = true;

                GOParentForCasesSelection.transform.localPosition = new Vector3(currentX, 0f, 0f);
            }
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // Coming back with a case already chosen reactivates the strip and rolls a new line and
        // prize.
        if (!string.IsNullOrEmpty(ChosenCase))
        {
            pageActive = true;
            prepareOpenerLine();
        }

        // Prices fetched during an earlier spin are shown here, or when the win is confirmed.
        if (refreshSelectionAfterWon)
        {
            updateCaseSelectionView();
            refreshSelectionAfterWon = false;
        }

        StatsManager.openedCasesInARow = 0;
    }

    protected override bool OnExit()
    {
        // Leaving is refused while the line is spinning, returning false without calling
        // base.OnExit.
        if (isDrawing) return false;
        // A prize panel still on screen is closed and the selection view restored, so the next
        // visit does not show the old prize.
        if (MainController.Instance.GOWeaponWon.activeSelf)
        {
            MainController.Instance.GOWeaponWon.SetActive(false);
            GOSubSelection.SetActive(true);
            GOWeaponsBottomContainer.SetActive(true);
        }

        base.OnExit();
        pageActive = false;

        return true;
    }

    private void initTouchHandler()
    {
        ClickHandler.Instance.AddClickListener("btnBackOpening", (g) => ClosePage());
        ClickHandler.Instance.AddClickListener("SelectKeyOpening", SelectCase_Click);
        ClickHandler.Instance.AddClickListener("SelectCaseOpening", SelectCase_Click);
        ClickHandler.Instance.AddClickListener("btnOpenCaseOpening", btnOpenCaseOpening_Click);
    }

    private void SelectCase_Click(GameObject go)
    {
        AudioManager.Instance.PlayButtonClick();
        CaseSelectionController.Instance.OpenPage();
    }

    private void btnOpenCaseOpening_Click(GameObject go)
    {
        // This call runs before the check below, so it happens even when the tap is rejected.
        GoogleMobileAdsDemoScript.Instance.ShowInterstitialIfExists();
        // A spin needs a chosen case and a prepared line; lineDrawingReady is first set by
        // OnPickedCase.
        if (string.IsNullOrEmpty(ChosenCase) || !lineDrawingReady)
        {
            AudioManager.Instance.PlayInvalid();
            return;
        }

        // The back button stays hidden until the prize is confirmed in
        // btnWonWeaponConfirm_Opening_Click.
        GOBtnBack.SetActive(false);

        CaseInfo currentCase = SQLiteManager.Cases.Find(c => c.CaseImg.Equals(ChosenCase));

        // Line breaks and semicolons in the case name become spaces so the title stays on one
        // line.
        GOUnlockingText.text = string.Format("Unlocking {0}..", currentCase.ViewName.Replace("\n", " ")).Replace(';', ' ');

        GOSubSelection.SetActive(false);
        GOSubDrawing.SetActive(true);
        AudioManager.Instance.PlayCrateOpen();

        // The line moves linearly for 7.2 s after a 0.2 s delay to a random end point;
        // OnDrawedWeapon runs when it stops, and isDrawing blocks leaving the page until then.
        GODrawingLine.transform.DOLocalMoveX(getRandomPosInRange(), TIME_OPENING, false).SetEase(Ease.Linear).SetDelay(0.2f).OnComplete(OnDrawedWeapon);
        isDrawing = true;

        // Grows the offline notice to 1.5 times its size in 0.25 s, shrinks it back over 1 s, then
        // hides it.
        System.Action showInternetNotAvailable = () =>
        {
            InternetNotAvailable.SetActive(true);

            Vector3 curScale = InternetNotAvailable.transform.localScale;
            InternetNotAvailable.transform.DOScale(curScale * 1.5f, 0.25f).OnComplete(() =>
            {
                InternetNotAvailable.transform.DOScale(curScale, 1f).OnComplete(() =>
                {
                    InternetNotAvailable.SetActive(false);
                });
            });
        };

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Capsule prizes are looked up by name only; other items also by family, exterior and
            // StatTrack flag.
            if (currentCase.PickCaseCollection != PickCaseCollection.CAPSULES)
                priceRequest = new PriceHttpRequest(WeaponWon.Name, WeaponWon.Family, (EWeaponExteriorQuality)WeaponWon.ExteriorQuality, WeaponWon.StatTrack);
            else
                priceRequest = new PriceHttpRequest(WeaponWon.Name, true);

            // The price is cleared first, and only the latest request's reply is kept, so a reply
            // from an earlier spin cannot be applied to this item. If no reply arrives before the
            // spin ends, the item is saved without an online price.
            lastRequestedPrice = null;
            PriceHttpRequest thisRequest = priceRequest;
            priceRequest.Request((price) =>
            {
                if (priceRequest == thisRequest)
                    lastRequestedPrice = price;
            });

            // Case and key prices are refreshed only for sets that are not COLLECTIONS.
            if (currentCase != null && currentCase.PickCaseCollection != PickCaseCollection.COLLECTIONS)
            {
                // On a reply with a value the case record is saved to the database and the
                // selection view is marked for redraw; a reply without a value changes nothing.
                System.Action updateCase = () => {
                    PriceHttpRequest requestCase = new PriceHttpRequest(currentCase.CaseHashName);
                    requestCase.Request((price, caseInfo) =>
                    {
                        if (price.HasValue)
                        {
                            currentCase.PriceCase = price;
                            currentCase.PriceCaseUpdateTime = System.DateTime.Now;
                            SQLiteManager.UpdateCasePrice(currentCase);
                            refreshSelectionAfterWon = true;
                        }
                    }, currentCase);
                };

                // Works like updateCase but for the key price; it also stamps PriceCaseUpdateTime.
                System.Action updateKey = () => {
                    PriceHttpRequest requestKey = new PriceHttpRequest(currentCase.KeyHashName);
                    requestKey.Request((price, caseInfo) =>
                    {
                        if (price.HasValue)
                        {
                            currentCase.PriceKey = price;
                            currentCase.PriceCaseUpdateTime = System.DateTime.Now;
                            SQLiteManager.UpdateCasePrice(currentCase);
                            refreshSelectionAfterWon = true;
                        }
                    }, currentCase);
                };

                // Prices older than three hours are fetched again, newer ones only when missing.
                // E.g. updated two hours ago with a known case price but no key price, only
                // updateKey runs. Capsules never fetch a key price.
                if (((System.DateTime.Now).Subtract(currentCase.PriceCaseUpdateTime).TotalHours > 3))
                {
                    updateCase();
                    if (currentCase.PickCaseCollection != PickCaseCollection.CAPSULES)
                    {
                        updateKey();
                    }
                }
                else
                {
                    if (!currentCase.PriceCase.HasValue)
                    {
                        updateCase();
                    }

                    if (!currentCase.PriceKey.HasValue && currentCase.PickCaseCollection != PickCaseCollection.CAPSULES)
                    {
                        updateKey();
                    }
                }               
            }
        }
        else
        {
            showInternetNotAvailable();
        }
    }

#region Controller_Handlers
    public void btnWonWeaponConfirm_Opening_Click(GameObject gameObject)
    {
        // Brings back what the spin and OnDrawedWeapon hid: the back button, the selection view
        // and the strip, and closes the prize panel.
        GOBtnBack.SetActive(true);
        MainController.Instance.GOWeaponWon.SetActive(false);
        GOSubSelection.SetActive(true);
        GOWeaponsBottomContainer.SetActive(true);

        if (refreshSelectionAfterWon)
        {
            updateCaseSelectionView();
            refreshSelectionAfterWon = false;
        }
    }
#endregion

    #region Public methods

    public void OnPickedCase()
    {
        // Called once a case is picked; with no case chosen nothing changes.
        if (string.IsNullOrEmpty(ChosenCase)) return;

        GOWeaponsBottomContainer.SetActive(true);
        AudioManager.Instance.PlaySelectCase();

        // Hide old images
        foreach (GameObject obj in SmallWeapons)
            obj.transform.FindChild("Weapon").GetComponent<SpriteRenderer>().sprite = null;

        // Sprites for this case are loaded first, because the slots below search OpeningWeapons by
        // image name.
        SpritePackManager.GetInstance().LoadOpeningWeapons(ChosenCase);

        // Items of quality 6 are left out of the normal list. For CASES one rare slot is
        // added after the sorted items.
        var currentWeapons = Data.Weapons.FindAll(w => w.CaseName.Equals(ChosenCase) && !w.Quality.Equals(6));
        loadedWeapons = currentWeapons.Count;
        // Lowest quality value first.
        currentWeapons.Sort((w1, w2) => w1.Quality - w2.Quality);

        bool knifeAdded = false;
        int lastIndex = 0;
        // Example: 10 items in a CASES set fill slots 0 to 9, slot 10 gets the rare entry, slots
        // 11 to 23 are hidden and lastIndex ends at 10. Other sets get no rare slot, and with 24
        // or more items there is no room for one.
        for (int wIndex = 0; wIndex < WEAPONS_BOTTOM_COUNT; wIndex++)
        {
            if (wIndex < currentWeapons.Count)
            {
                SmallWeapons[wIndex].SetActive(true);
                UpdateWeaponView(SmallWeapons[wIndex], currentWeapons[wIndex]);
                lastIndex = wIndex;
                // Capsule labels use a slightly narrower, taller text scale.
                SmallWeapons[wIndex].transform.FindChild("Text").transform.localScale = CaseSelectionController.Instance.CurrentPickCaseCollection == PickCaseCollection.CAPSULES ? new Vector3(0.038f, 0.042f, 1f) : new Vector3(0.045f, 0.045f, 1f);
            }
            // Add a special kind of knife
            else if (!knifeAdded && CaseSelectionController.Instance.CurrentPickCaseCollection == PickCaseCollection.CASES)
            {
                SmallWeapons[wIndex].SetActive(true);

                // The rare slot shows the case's quality-6 item through its KnivesPointers atlas
                // entry, or a default sprite and label when the case has none.
                WeaponInfo knifeWeapon = Data.Weapons.Find(w => w.Quality == 6 && w.CaseName.Equals(ChosenCase));
                if (knifeWeapon != null)
                {
                    UpdateWeaponViewCustom(SmallWeapons[wIndex],
                        SpritePackManager.GetInstance().AtlasRares[SpritePackManager.GetInstance().KnivesPointers[ChosenCase]],
                        "Rare\n" + knifeWeapon.Name,
                        Data.QualityColors[6]);
                }
                else
                {
                    UpdateWeaponViewCustom(SmallWeapons[wIndex],
                        SpritePackManager.GetInstance().AtlasRares["rare_default"],
                        "Rare\nSpecial item",
                        Data.QualityColors[6]);
                }

                lastIndex = wIndex;
                knifeAdded = true;
            }
            else
            {
                SmallWeapons[wIndex].SetActive(false);
            }
        }

        weaponsBottomMaxOffset = null;
        // Slot 7 is the last one that needs no scrolling; each further slot adds 1.9 units. E.g.
        // lastIndex 10 gives (10 − 7) × 1.9 = 5.7.
        if (lastIndex >= 8)
        {
            weaponsBottomMaxOffset = (lastIndex - 7) * 1.9f;
        }
        // The strip restarts at x = 0 for each new case.
        GOParentForCasesSelection.transform.localPosition = new Vector3(0f, 0f, 0f);

        updateCaseSelectionView();

        pageActive = true;
        // Prepares the line and prize for the first spin; only after this does the open button
        // accept a tap.
        prepareOpenerLine();
        lineDrawingReady = true;
    }
    #endregion

    #region Private methods

    private void OnDrawedWeapon()
    {
        // Puts the line back at its start before the next spin.
        resetDrawingLine();

        GOSubDrawing.SetActive(false);
        GOSubSelection.SetActive(false);
        GOWeaponsBottomContainer.SetActive(false);

        bool isModified = false;
        // The online price is applied only if its reply came before the spin ended; isModified
        // tells AppendWeapon that the prize carries that price.
        if (Application.internetReachability != NetworkReachability.NotReachable && lastRequestedPrice.HasValue)
        {
            WeaponWon.SetPrice((EWeaponExteriorQuality)WeaponWon.ExteriorQuality, WeaponWon.StatTrack, lastRequestedPrice.Value);
            isModified = true;
        }

        MainController.Instance.GOWeaponWon.SetActive(true);
        MainController.Instance.WeaponWonOwner = EWeaponWonOwner.OPENING;
        Helper.UpdateWeaponWonView(MainController.Instance.GOWeaponWon, WeaponWon);
        MainController.Instance.StartStarAnimation(WeaponWon);

        var weaponWonTransform = MainController.Instance.GOWeaponWon.transform.FindChild("Weapon").transform;
        // The prize image starts at twice its full scale and shrinks to it over 0.6 s before
        // MainController's own animation runs.
        weaponWonTransform.localScale = MainController.Instance.weaponWonScaleMax * 2;
        weaponWonTransform.DOScale(MainController.Instance.weaponWonScaleMax, 0.6f).OnComplete(MainController.Instance.WonWeaponAnimation);

        AudioManager.Instance.PlayItemDrop(WeaponWon.Quality);
        WeaponOwn ownedWeapon = SQLiteManager.AppendWeapon(WeaponWon, isModified);
        CaseInfo currentCase = SQLiteManager.Cases.Find(c => c.CaseImg.Equals(ChosenCase));

        if (ownedWeapon.Price > 0)
            StatsManager.OnPlayerReceiveMoney(ownedWeapon.Price);

        StatsManager.OnDrawedWeapon(ownedWeapon, currentCase);

        // Bonus cycle: after the 100th opening the count is 100, so prepareOpenerLine turns on the
        // bonus for the next spin; after that spin the count is 101, passes the limit and resets
        // to 0 with the bonus off.
        StatsManager.JackpotNewStats.LastOpenedCases++;
        if (StatsManager.JackpotNewStats.LastOpenedCases > OPENED_CASES_TO_EXTRA_BONUS)
        {
            StatsManager.JackpotNewStats.LastOpenedCases = 0;
            Randomizer.ExtraProbability = false;
            ExtraBonus.SetActive(false);
        }
        StatsManager.SaveJackpotStats();

        // The next prize is rolled now so the following tap can start at once; clearing isDrawing
        // lets the page be left again.
        prepareOpenerLine();
        lineDrawingReady = true;
        isDrawing = false;
    }

    private void prepareOpenerLine()
    {
        // At 85 opened cases, for example, 100 − 85 = 15 ≤ 20, so the message reads "Only 15
        // openings"; below 80 the bonus object is left as it was.
        if (StatsManager.JackpotNewStats.LastOpenedCases == OPENED_CASES_TO_EXTRA_BONUS)
        {
            ExtraBonus.SetActive(true);
            ExtraBonus.GetComponent<TextMesh>().text = "Bonus!\n3x greater chance!";
            Randomizer.ExtraProbability = true;
        }
        else if (OPENED_CASES_TO_EXTRA_BONUS - StatsManager.JackpotNewStats.LastOpenedCases <= CASE_LEFT_TO_SHOW_BONUS_INFO)
        {
            ExtraBonus.SetActive(true);
            ExtraBonus.GetComponent<TextMesh>().text = string.Format("Only {0} openings\nto get extra bonus!", OPENED_CASES_TO_EXTRA_BONUS - StatsManager.JackpotNewStats.LastOpenedCases);
        }

        // DrawingWeapons and WeaponWon are passed by ref for Randomizer to fill with the line's
        // items and the prize.
        Randomizer.PrepareOpenerLine(CaseSelectionController.Instance.CurrentPickCaseCollection, ref DrawingWeapons, ChosenCase, ref WeaponWon);
    }

    private void resetDrawingLine()
    {
        // Start position of the line; the tween in btnOpenCaseOpening_Click moves it from here.
        GODrawingLine.transform.localPosition = new Vector3(-5.78f, 0.1f, 5f);
        for (int wIndex = 3; wIndex < DRAWING_WEAPONS_COUNT; wIndex++)
            DrawingWeapons[wIndex].GetComponent<RandWeaponDetector>().caught = false;
    }

    private float getRandomPosInRange()
    {
        // dist is 3.4, so the result is −166 − 0.136 × k for a whole k from 0 to 24 (the int
        // Random.Range leaves out its top), giving ends from −166 down to −169.264.
        float dist = System.Math.Abs(DRAWING_SPACE[1] - DRAWING_SPACE[0]);
        return DRAWING_SPACE[0] - dist / 25 * Random.Range(0, 25);
    }

    private void getCaseItemsGameObjects()
    {
        int wIndex = 0;
        // GetComponentsInChildren walks the hierarchy depth first, so slot order follows the scene
        // layout.
        foreach (Transform tr in GOParentForCasesSelection.GetComponentsInChildren<Transform>())
        {
            if (tr.name.Equals("SmallWeaponOpening"))
                SmallWeapons[wIndex++] = tr.gameObject;
        }
    }

    private void getDrawingWeaponsObjects()
    {
        int wIndex = 0;
        // Same gathering as above, for the spinning line's items.
        foreach (Transform tr in GODrawingLine.GetComponentsInChildren<Transform>())
        {
            if (tr.name.Equals("DrawingWeaponOpening"))
                DrawingWeapons[wIndex++] = tr.gameObject;
        }
    }

    private void updateCaseSelectionView()
    {
        // Case data here comes from Data.Cases, and its prices are shown below.
        CaseInfo currentCase = Data.Cases.Find(c => c.CaseImg.Equals(ChosenCase));
        string currentKeyImg = currentCase.CaseKeyImg;

        // A case with no key image reuses the case image for the key slot, and its key label then
        // reads "Collection of".
        GOSelectKey.transform.FindChild("Key").GetComponent<SpriteRenderer>().sprite = currentKeyImg != null ? SpritePackManager.GetInstance().AtlasCasesKeys[currentKeyImg] : SpritePackManager.GetInstance().AtlasCasesKeys[ChosenCase];
        GOSelectCase.transform.FindChild("Case").GetComponent<SpriteRenderer>().sprite = SpritePackManager.GetInstance().AtlasCasesKeys[ChosenCase];

        if (currentCase.PickCaseCollection == PickCaseCollection.CAPSULES)
        {
            // Capsule names use ';' as a line break, shown on both slots.
            GOSelectKey.transform.FindChild("Name").GetComponent<TextMesh>().text = currentCase.ViewName.Replace(';', '\n');
            GOSelectCase.transform.FindChild("Name").GetComponent<TextMesh>().text = currentCase.ViewName.Replace(';', '\n');
        }
        else
        {
            GOSelectKey.transform.FindChild("Name").GetComponent<TextMesh>().text = currentKeyImg != null ? "Choosen Key\n" + currentCase.ViewName.Replace('\n', ' ') : "Collection of\n" + currentCase.ViewName.Replace('\n', ' ');
            GOSelectCase.transform.FindChild("Name").GetComponent<TextMesh>().text = "Choosen Case\n" + currentCase.ViewName.Replace('\n', ' ');
        }

        // Only CASES show both prices. CAPSULES show only the case price, and other kinds
        // show no prices.
        if (currentCase.PickCaseCollection == PickCaseCollection.CASES)
        {
            if (currentCase.PriceCase.HasValue)
            {
                GOSelectCasePrice.SetActive(true);
                GOSelectCasePrice.GetComponent<TextMesh>().text = Helper.ToPriceString(currentCase.PriceCase.Value) + " $";
            }
            else
            {
                GOSelectCasePrice.SetActive(false);
            }

            if (currentCase.PriceKey.HasValue)
            {
                GOSelectKeyPrice.SetActive(true);
                GOSelectKeyPrice.GetComponent<TextMesh>().text = Helper.ToPriceString(currentCase.PriceKey.Value) + " $";
            }
            else
            {
                GOSelectKeyPrice.SetActive(false);
            }
        }
        else if (currentCase.PickCaseCollection == PickCaseCollection.CAPSULES)
        {
            GOSelectKeyPrice.SetActive(false);
            if (currentCase.PriceCase.HasValue)
            {
                GOSelectCasePrice.SetActive(true);
                GOSelectCasePrice.GetComponent<TextMesh>().text = Helper.ToPriceString(currentCase.PriceCase.Value) + " $";
            }
            else
            {
                GOSelectCasePrice.SetActive(false);
            }
        }
        else
        {
            GOSelectCasePrice.SetActive(false);
            GOSelectKeyPrice.SetActive(false);
        }
    }

    private void UpdateWeaponView(GameObject g, WeaponInfo w)
    {
        // The sprite is found by name among those LoadOpeningWeapons loaded; a miss leaves the
        // slot blank.
        g.transform.FindChild("Weapon").GetComponent<SpriteRenderer>().sprite = SpritePackManager.GetInstance().OpeningWeapons.Find(s => s.name.Equals(w.Image));
        g.transform.FindChild("Quality").GetComponent<SpriteRenderer>().color = Data.QualityColors[w.Quality];
        // Capsule names break before each '('; other items show name and family on two lines.
        if (CaseSelectionController.Instance.CurrentPickCaseCollection == PickCaseCollection.CAPSULES)
            g.transform.FindChild("Text").GetComponent<TextMesh>().text = w.Name.Replace("(", "\n(");
        else
            g.transform.FindChild("Text").GetComponent<TextMesh>().text = w.Name + "\n" + w.Family;
    }

    private void UpdateWeaponViewCustom(GameObject g, Sprite weapon, string text, Color quality)
    {
        g.transform.FindChild("Weapon").GetComponent<SpriteRenderer>().sprite = weapon;
        g.transform.FindChild("Quality").GetComponent<SpriteRenderer>().color = quality;
        g.transform.FindChild("Text").GetComponent<TextMesh>().text = text;
    }
    #endregion
}
