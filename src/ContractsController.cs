using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// Trade-up page: step ONE picks a quality and StatTrack kind, and step TWO moves exactly 10 owned
/// items from the paged upper list into the bottom list and then swaps them for one random item of
/// the next quality.
/// </summary>
public class ContractsController : PageController
{

	private const int MAX_ITEMS_UP = 6;//max items in upper scroolview
    private const int MAX_ITEMS_BOTTOM = 10;//max items of bootom scrollview

	public static ContractsController Instance;

    public GameObject ContainerFirstScreen;
    public GameObject SecondScreen;

    public GameObject RowUp;//row object of container of small weapon items UP
    public GameObject RowBottom;//row object of container of small weapon items DOWN

	private GameObject[] SmallUp;//small weapon weapon items UP
    private GameObject[] SmallBottom;//small weapon weapon items DOWN

    public GameObject BtnLeft;//btn page scroll LEFT
    public GameObject BtnRight;//btn page scroll RIGHT
    public GameObject BtnSubmit;//btn submit contract

    public GameObject PageCounter;//(TextMesh) counter of pages
 

    /// <summary>
    /// ONE is the quality pick and TWO is the item selection; OnExit relies on this value to step
    /// back instead of closing.
    /// </summary>
    private enum ContractStep { ONE, TWO };
    private ContractStep step;

    private int contractQuality;//quality of selected contract
    private bool contractStattrack;//stattrack of selected contract

    //representig weapon items of UP scroolview from whole collection filtered by quality and stattrack
    private List<WeaponOwn> ListUp = new List<WeaponOwn>();
    //representig weapon items of DOWN scroolview indexed 1-10
    private List<WeaponOwn> ListBottom = new List<WeaponOwn>();

    private int CurrentPage = 0;//in UP screen

    private PriceHttpRequest priceRequest;

    /// <summary>
    /// Set while the won item is on screen, so a late price reply only updates the label when it is
    /// still shown.
    /// </summary>
    private bool notClosedWonWeapon;
    private float? lastPrice;

	// Use this for initialization
	protected void Start () 
    {
    	base.Start();//PageController 
        Instance = this;

        initTouchHandler();
        getObjectsRef();//get ref
        SecondScreen.SetActive(false);
        GOPageObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () 
    {
    	
    }

    /// <summary>
    /// Counts are refreshed on every open because trades and other screens change the owned items.
    /// </summary>
    protected override void OnOpen()
    {
    	base.OnOpen();

        //MAIN PAGE -> hide CONTAINER -> QUALITY PICK
        ContainerFirstScreen.SetActive(true);//show FIRST QUALITY PICK (just in case, bug in reenter after complete)
        UpdateCountContracts();
    }

    /// <summary>
    /// The back action first returns from step TWO to step ONE, and returning false keeps the page
    /// open.
    /// </summary>
    protected override bool OnExit()
    {
        if (step == ContractStep.TWO)
        {
            ContainerFirstScreen.SetActive(true);
            SecondScreen.SetActive(false);
            step = ContractStep.ONE;
            AudioManager.Instance.PlayPageScroll();
            return false;
        }
        else
        {
            base.OnExit();
            return true;
        }
    }

    private void initTouchHandler()
    {
        ClickHandler.Instance.AddClickListener("btnBackContracts", delegate(GameObject g) 
        {
            ClosePage();
        });
        ClickHandler.Instance.AddClickListener("ButtonContractSelect", ButtonContractSelect_Click);
        ClickHandler.Instance.AddClickListener("btnPrev", btnPrev_Click);
        ClickHandler.Instance.AddClickListener("btnNext", btnNext_Click);

        ClickHandler.Instance.AddClickListener("ButtonSubmitContract", ButtonSubmitContract_Click);
        ClickHandler.Instance.AddClickListener("SmallWeaponContractUp", SmallWeaponContractUp_Click);
        ClickHandler.Instance.AddClickListener("SmallWeaponContractBottom", SmallWeaponContractBottom_Click);
    }

    /// <summary>
    /// move item FROM up TO bottom
    /// </summary>
    private void SmallWeaponContractUp_Click(GameObject g) //called in controller
    {
        // Clicks are ignored once the bottom list already holds 10 items.
        if (ListBottom.Count < MAX_ITEMS_BOTTOM)//can accept more items
        {
            //g = small contract ITEM from SCROOL VIEW with collection to recreate contract
            WeaponOwn target = g.GetComponent<WeaponRef>().Weapon;//get own weapon item from g
            // Matched by UID, so two items sharing a UID would move the first match rather than
            // the one clicked.
            int i = ListUp.FindIndex(w => w.UID == target.UID);//find ITEM with the same UID, in UP list
            ListUp.RemoveAt(i);//remove target item from UP list
            ListBottom.Add(target);//add target item to BOTTOM list

            //need to recrete VIEW
            if (IsContractPageExists(CurrentPage))//can show view from UP list in the same page index
            {
                RefreshViewUp(CurrentPage);//refresh with same index
            }
            else//all from the same page were removed, if index = 0 then dont decrement
            {
                if (CurrentPage != 0) CurrentPage--;//if we are on page > 0 we need to change prev
                RefreshViewUp(CurrentPage);//refresh with decrement
            }

            //add target to BOTTOM list
            AudioManager.Instance.PlayBeepClear();
            RefreshContractViewBottom();

            // The submit button shows full alpha only when exactly 10 items are selected.
            if (ListBottom.Count == MAX_ITEMS_BOTTOM)//show activated submit button state
            {
                Helper.SetSpriteRendererAlpha(BtnSubmit.GetComponent<SpriteRenderer>(), 1f);
                Helper.SetTextMeshAlpha(BtnSubmit.GetComponentInChildren<TextMesh>(), 1f);
            }
        }
    }

    /// <summary>
    /// move item FROM bottom TO up
    /// </summary>
    private void SmallWeaponContractBottom_Click(GameObject g) //called in controller
    {
        //g = small contract ITEM from SCROOL VIEW with collection to recreate contract
        WeaponOwn target = g.GetComponent<WeaponRef>().Weapon;//get own weapon item from g
        // There is no capacity check here, because the upper list is unbounded and pages simply
        // grow.
        int i = ListBottom.FindIndex(w => w.UID == target.UID);//find ITEM with the same UID, in BOTTOM list
        ListBottom.RemoveAt(i);//remove target item from BOTTOM list
        ListUp.Add(target);//add target item to UP list

        //need to recrete VIEW
        RefreshViewUp(CurrentPage);

        //refresh BOTTOM list
        RefreshContractViewBottom();

        AudioManager.Instance.PlayPageScroll();
        // Any count other than 10 shows the submit button as disabled again.
        if (ListBottom.Count != MAX_ITEMS_BOTTOM)//show deactivated submit button state
        {
            Helper.SetSpriteRendererAlpha(BtnSubmit.GetComponent<SpriteRenderer>(), 0.5f);
            Helper.SetTextMeshAlpha(BtnSubmit.GetComponentInChildren<TextMesh>(), 0.5f);
        }
    }

    /// <summary>
    /// starts Recipe to be submitted
    /// </summary>
    private void ButtonContractSelect_Click(GameObject g)//called in controller
    {
        ContractType c = g.GetComponent<ContractType>();
        contractQuality = c.Quality;
        contractStattrack = c.StatTrack;

        ContainerFirstScreen.SetActive(false);
        SecondScreen.SetActive(true);

        step = ContractStep.TWO;

        //LIST UP FILTERED BY QUALITY + STATS
        ListUp.Clear();
        ListBottom.Clear();
        
        if (contractStattrack == false) 
        {//normal weapons
            // Type 7 items are excluded, matching the filter UpdateCountContracts uses for its
            // counts.
            ListUp = SQLiteManager.WeaponsOwn.FindAll(w => SQLiteManager.Weapons[w.PointerLocal].Quality == contractQuality 
                                                     && w.StatTrack == false && w.GetDefinition().Type != 7);//Contraband
        }
        else
        {//stattrack weapons
            ListUp = SQLiteManager.WeaponsOwn.FindAll(w => SQLiteManager.Weapons[w.PointerLocal].Quality == contractQuality 
                                                     && w.StatTrack == true && w.GetDefinition().Type != 7);
        }

        //load sprites from atlas
        SpritePackManager.GetInstance().LoadSmallWeaponContractSprites(ListUp);

        //LIST DOWN is empty by deafult

        //show weapons amoung LIST UP MAX 6
        RefreshViewUp(0);//show page 0
        RefreshContractViewBottom();//clear view of bottom

        
        Helper.SetSpriteRendererAlpha(BtnSubmit.GetComponent<SpriteRenderer>(), 0.5f);
        Helper.SetTextMeshAlpha(BtnSubmit.GetComponentInChildren<TextMesh>(), 0.5f);

        AudioManager.Instance.PlayButtonClick();
    }


    /// <summary>
    /// UP SCROLL VIEW
    /// </summary>
    private void btnPrev_Click(GameObject g)
    {
        if (IsContractPageExists(CurrentPage - 1))
        {
            CurrentPage--;
            RefreshViewUp(CurrentPage);
            AudioManager.Instance.PlayPageScroll();
        }
        else AudioManager.Instance.PlayInvalid();
    }
    private void btnNext_Click(GameObject g)
    {
        if (IsContractPageExists(CurrentPage + 1))
        {
            CurrentPage++;
            RefreshViewUp(CurrentPage);
            AudioManager.Instance.PlayPageScroll();
        }
        else AudioManager.Instance.PlayInvalid();
    }

    /// <summary>
    /// if item collection complete > reate a memory and go to WON weapon panel
    /// </summary>
    private void ButtonSubmitContract_Click(GameObject g)//called in controller
    {
        // The interstitial is requested on every submit tap, including taps rejected for too few
        // items.
        GoogleMobileAdsDemoScript.Instance.ShowInterstitialIfExists();

        if (ListBottom.Count == MAX_ITEMS_BOTTOM)//SUCCESS, continue
        {
            AudioManager.Instance.PlayButtonClick();
            //CREATE FINAL ITEM TO WIN

            List<WeaponInfo> ListPreparedToWin = new List<WeaponInfo>();

            // The reward is one quality above the traded items. The pool holds only weapons of
            // that quality from the cases the 10 inputs came from.
            int expectedQuality = contractQuality + 1;

            //UI filtered
            HashSet<string> availableCaseNames = new HashSet<string>();
            foreach (WeaponOwn bottomOwn in ListBottom)
            {
                WeaponInfo wInfo = SQLiteManager.Weapons[bottomOwn.PointerLocal];
                availableCaseNames.Add(wInfo.CaseName);
            }

            foreach (WeaponInfo wInfo in Data.Weapons)
            {
                if (wInfo.Quality == expectedQuality && availableCaseNames.Contains(wInfo.CaseName))//is expected
                {
                    ListPreparedToWin.Add(wInfo);//add expected
                }
            }

            //UI - remaivng paces of chosed items
            SQLiteManager.RemoveWeaponList(ListBottom);

            SecondScreen.SetActive(false);
            step = ContractStep.ONE;
            
            //Final Reward Item...
            WeaponInfo winner = Helper.MakeClone(ListPreparedToWin[UnityEngine.Random.Range(0, ListPreparedToWin.Count)]);

            // The exterior is drawn from 0..3; the int upper bound is exclusive, so 4 is never
            // drawn.
            winner.ExteriorQuality = UnityEngine.Random.Range(0, 4);
            winner.StatTrack = contractStattrack;//StatTrack;

            // This must run before the sprite is read from DrawedKnifeSprite below.
            SpritePackManager.GetInstance().LoadDrawedKnifeSprite(winner);//later required by Win Panel

            WeaponOwn own = SQLiteManager.AppendWeapon(winner, false);

            MainController.Instance.WeaponWonOwner = EWeaponWonOwner.CONTRACT;
            MainController.Instance.GOWeaponWon.SetActive(true);

            MainController.Instance.StartStarAnimation(winner);

            GameObject GOWeaponWon = MainController.Instance.GOWeaponWon;
            ((GOWeaponWon.transform.FindChild("Weapon")).GetComponent<SpriteRenderer>()).sprite = SpritePackManager.GetInstance().DrawedKnifeSprite;//Weapon
            ((GOWeaponWon.transform.FindChild("Pasek")).GetComponent<SpriteRenderer>()).color = Data.QualityColors[winner.Quality];//Pasek
            ((GOWeaponWon.transform.FindChild("PasekDolny")).GetComponent<SpriteRenderer>()).color = Data.QualityColors[winner.Quality];//PasekDolny
            ((GOWeaponWon.transform.FindChild("Text")).GetComponent<TextMesh>()).text = 
                Data.ExteriorQualities[winner.ExteriorQuality] + "\n" + (winner.StatTrack ? "StatTrack™ " : String.Empty) + winner.Name + " | " + winner.Family;//Text
            ((GOWeaponWon.transform.FindChild("Text").FindChild("TextShadow")).GetComponent<TextMesh>()).text = 
                Data.ExteriorQualities[winner.ExteriorQuality] + "\n" + (winner.StatTrack ? "StatTrack™ " : String.Empty) + winner.Name + " | " + winner.Family;//TextShadow

            float price = winner.GetPrice((EWeaponExteriorQuality)winner.ExteriorQuality, winner.StatTrack);
            ((GOWeaponWon.transform.FindChild("Price")).GetComponent<TextMesh>()).text = price > 0 ? Helper.ToPriceString(price) + " $" : String.Empty;//Price

            Transform WeaponWon = ((MainController.Instance.GOWeaponWon.transform.FindChild("Weapon")).transform);
            // The weapon starts at double size and shrinks to weaponWonScaleMax over 0.25 s, then
            // hands off to WonWeaponAnimation.
            WeaponWon.localScale = MainController.Instance.weaponWonScaleMax * 2f;
            WeaponWon.DOScale(MainController.Instance.weaponWonScaleMax,0.25f).OnComplete(MainController.Instance.WonWeaponAnimation);//<---- SCALE UP SWEAPON WOND

            AudioManager.Instance.PlayItemDrop(winner.Quality);

            // Back is hidden so the page cannot be left while the won item is shown;
            // btnWonWeaponConfirm_Contract_Click shows it again.
            GOBtnBack.SetActive(false);

            // With no network, the label keeps the local price.
            if (Application.internetReachability != NetworkReachability.NotReachable)//if available to make HTTP request
            {   
                notClosedWonWeapon = true;
                lastPrice = null;
                priceRequest = new PriceHttpRequest(winner.Name, winner.Family, (EWeaponExteriorQuality)winner.ExteriorQuality, winner.StatTrack);
                priceRequest.Request(delegate(float? receivedPrice) {
                    
                    if (receivedPrice != null)
                    {
                        // The received price is stored even if the won panel is closed meanwhile.
                        own.Price = receivedPrice.Value;
                        SQLiteManager.UpdateWeaponPrice(own, true);//update locally [+ urgent save]
                        //do no update the price in memory deviceID, each device will have different price

                        if (notClosedWonWeapon)
                        {//so callback arrived later and controller required update -> update
                            lastPrice = own.Price;//price info = 1s later
                        }
                        else
                        {//label price "" [is closed] -> do nothing
                            //already saved locally, wont be alterd
                        }
                    }

                });
                // The label is updated once after 1.5 s; a reply arriving later is saved but not
                // shown.
                Invoke("UpdateContractPriceAfterHTTPResponse", 1.5f);//because after 1s we got price
            }

            StatsManager.OnPlayerWonWeaponInContract(own);
        }
        else
        {
            AudioManager.Instance.PlayInvalid();
        }
    }

    private void UpdateContractPriceAfterHTTPResponse()
    {
        if (notClosedWonWeapon && lastPrice != null)
        {
            ((MainController.Instance.GOWeaponWon.transform.FindChild("Price")).GetComponent<TextMesh>()).text = Helper.ToPriceString(lastPrice.Value) + " $";
        }
    }

    /// <summary>
    /// call in controller, hide win weapon and show Contract container
    /// </summary>
    public void btnWonWeaponConfirm_Contract_Click(GameObject gameObject)
    {
        MainController.Instance.GOWeaponWon.SetActive(false);
        ContainerFirstScreen.SetActive(true);
        UpdateCountContracts();

        notClosedWonWeapon = false;
        GOBtnBack.SetActive(true);
    }

    /// <summary>
    /// checks if page exists
    /// </summary>
    private bool IsContractPageExists(int page)
    {
        if (page < 0) return false;//lower

        // Ceil of the item count over 6, e.g. 13 items give 3 pages. An empty list gives 0 pages,
        // so no page exists.
        int maxPages = (int)Mathf.Ceil(ListUp.Count / (float)MAX_ITEMS_UP);
        if (page + 1 <= maxPages) return true;//in range
        else return false;//upper
    }

    private void UpdateCounterLabel()
    {
        int maxPages = (int)Mathf.Ceil(ListUp.Count / (float)MAX_ITEMS_UP);
        // With an empty list this shows "Page 1 of 0".
        PageCounter.GetComponent<TextMesh>().text = String.Format("Page {0} of {1}", CurrentPage + 1, maxPages);
    }

    /// <summary>
    /// recreate whole UP view, ith given page asumed as correct, capped to [count - 1]
    /// </summary>
    private void RefreshViewUp(int page)
    {
        int i = page * MAX_ITEMS_UP;//FOR UP SIZE 6 // opening index static
        for (int v = 0; v < MAX_ITEMS_UP; v++)
        {
            if (i >= ListUp.Count)//list overflow, no more items in UP-list
            {
                SmallUp[v].gameObject.SetActive(false);
            }
            else
            {
                SmallUp[v].gameObject.SetActive(true);
                ProvideViewForSmallWeaponContractItem(SmallUp[v], ListUp[i]);
            }
            i++;
        }

        CurrentPage = page;
        UpdateCounterLabel();
    }

    /// <summary>
    /// refersh whole BOTTOM view, capped to [count - 1]
    /// </summary>
    private void RefreshContractViewBottom()
    {
        for (int i = 0; i < MAX_ITEMS_BOTTOM; i++)
        {
            if (i >= ListBottom.Count)//list overflow, no more items in DOWN-list
            {
                SmallBottom[i].gameObject.SetActive(false);
            }
            else
            {
                SmallBottom[i].gameObject.SetActive(true);
                ProvideViewForSmallWeaponContractItem(SmallBottom[i], ListBottom[i]);
            }
        }
    }

    /// <summary>
    /// Fills one tile from the owned item and stores it in WeaponRef, which the click handlers read
    /// back.
    /// </summary>
    private void ProvideViewForSmallWeaponContractItem(GameObject g, WeaponOwn own)
    {
        WeaponInfo w = SQLiteManager.Weapons[own.PointerLocal];

        (g.transform.FindChild("Weapon")).GetComponent<SpriteRenderer>().sprite = 
            SpritePackManager.GetInstance().ContractWeapons.Find(s => s.name.Equals(w.Image));//Weapon
        (g.transform.FindChild("Quality")).GetComponent<SpriteRenderer>().color = 
            Data.QualityColors[w.Quality];//Quality
        (g.transform.FindChild("Text")).GetComponent<TextMesh>().text = 
            (own.StatTrack ? "ST™ " : String.Empty) + w.Name + "\n" + w.Family;//Text
        (g.transform.FindChild("TextUp")).GetComponent<TextMesh>().text = 
            Data.ExteriorQualities[(int)own.ExteriorQuality];//TextUp
        (g.transform.FindChild("TextPrice")).GetComponent<TextMesh>().text = 
            own.Price < 0 ? "-" : Helper.ToPriceString(own.Price) + " $";//TextPrice

        g.GetComponent<WeaponRef>().Weapon = own;//save ref
    }

    /// <summary>
    /// Counts the owned items per quality 0..4, split into StatTrack and normal, for the labels of
    /// each contract type. Quality 5 and type 7 are skipped because they cannot be traded up.
    /// </summary>
    private void UpdateCountContracts()
    {
        //array all types of Quality {0 BL, 1 PU, 2 PI, 3 RE, 4 YE}
        int[] normCount = new int[5];
        int[] statCount = new int[5];

        //count...
        for (int i = 0; i < SQLiteManager.WeaponsOwn.Count; i++)
        {
            WeaponOwn own = SQLiteManager.WeaponsOwn[i];
            WeaponInfo wInfo = SQLiteManager.Weapons[own.PointerLocal];

            if (wInfo.Quality < 5 && wInfo.Type != 7)//max level 5
            {
                if (own.StatTrack)
                {
                    statCount[wInfo.Quality]++;
                }
                else
                {
                    normCount[wInfo.Quality]++;
                }
            }
        }

        //final view show
        ContractType[] contracts = ContainerFirstScreen.GetComponentsInChildren<ContractType>();
        foreach(ContractType contr in contracts)
        {
            (contr.gameObject.transform.FindChild("LabelCount")).GetComponent<TextMesh>().text = (contr.StatTrack ? statCount[contr.Quality] : normCount[contr.Quality]) + " items";
        }
    }

    /// <summary>
    /// Slots are taken in hierarchy order, so the scene must have exactly 6 WeaponRef objects under
    /// RowUp and 10 under RowBottom; more would overflow the arrays.
    /// </summary>
    private void getObjectsRef()
    {
        SmallUp = new GameObject[MAX_ITEMS_UP];
        SmallBottom = new GameObject[MAX_ITEMS_BOTTOM];

        int z = 0;
        foreach (WeaponRef c in RowUp.GetComponentsInChildren<WeaponRef>())
        {
            SmallUp[z++] = c.gameObject;//get GameObject
        }

        z = 0;
        foreach (WeaponRef c in RowBottom.GetComponentsInChildren<WeaponRef>())
        {
            SmallBottom[z++] = c.gameObject;//get GameObject
        }
    }

}
