/*
 * Shows a grid of up to 24 case tiles for one collection tab (cases, collections or capsules) and
 * hands the tapped case to the opening screen. Awake gathers the tile objects, then Start binds
 * the back, tab and tile listeners and shows the cases tab. updateView fills the tiles from
 * Data.Cases and dims the active tab button. A tile tap compares the tile's sprite name with
 * OpeningController's ChosenCase.
 */
using UnityEngine;
using System.Collections.Generic;

public class CaseSelectionController : PageController
{

	private const int MAX_CASE_AMOUNT = 24;

	public static CaseSelectionController Instance;

	public PickCaseCollection CurrentPickCaseCollection;

	public GameObject btnCases;
    public GameObject btnCollections;
    public GameObject btnCapsules;

    /// <summary>
    /// Filled in child order by getCaseItemsGameObjects and sized for 24 tiles, so a 25th matching
    /// child would run past the array.
    /// </summary>
    private GameObject[] CaseItem = new GameObject[MAX_CASE_AMOUNT];
    public GameObject Rows;
    //[Special]
    public int[] UID_SPECIAL_CASES = { 44, 45 };

	protected void Awake()
    {
      getCaseItemsGameObjects();

      base.Awake();
    }

	// Use this for initialization
	protected void Start () 
    {
    	base.Start();
        Instance = this;

        initTouchHandler();

        updateView(PickCaseCollection.CASES);

        GOPageObject.SetActive(false);
    }
	
	// Update is called once per frame
	private void Update () 
    {
    	
    }

    protected override void OnOpen()
    {
    	base.OnOpen();
    }

    protected override bool OnExit()
    {
        base.OnExit();
        
        return true;
    }

    private void getCaseItemsGameObjects()
    {
        int i = 0;
        // GetComponentsInChildren also returns Rows itself and every nested descendant, so only
        // objects named exactly CaseItemOpening are kept.
        foreach(Transform child in Rows.GetComponentsInChildren<Transform>())
        {
            if (child.name.Equals("CaseItemOpening")) 
            {
                CaseItem[i++] = child.gameObject;
            }
        }
    } 

    private void updateView(PickCaseCollection p)
    {       
        //prepare collection to show
        List<CaseInfo> cases;
        if (p == PickCaseCollection.CAPSULES)
        {//in Capsules need filter out two [special cases]
            // Only the capsules tab drops the two UIDs in UID_SPECIAL_CASES. The filter reads
            // indexes 0 and 1, so that array needs at least two entries.
            cases = Data.Cases.FindAll(c => c.PickCaseCollection == p && c.UID != UID_SPECIAL_CASES[0] && c.UID != UID_SPECIAL_CASES[1]);
        }
        else cases = Data.Cases.FindAll(c => c.PickCaseCollection == p);

        CurrentPickCaseCollection = p;

        // Every one of the 24 slots is visited. The first cases.Count slots show cases in list
        // order and the rest are hidden; for example, 10 matches fill slots 0–9 and hide 10–23.
        for(int i = 0; i < MAX_CASE_AMOUNT; i++)
        {
            if (i < cases.Count)
            {
                CaseItem[i].SetActive(true);
                // The sprite name set here is read back by CaseItemOpening_Click as the chosen
                // case's name.
                CaseItem[i].GetComponent<SpriteRenderer>().sprite = SpritePackManager.GetInstance().AtlasCasesKeys[cases[i].CaseImg];
                // Semicolons in the view name become line breaks on the tile label.
                CaseItem[i].GetComponentInChildren<TextMesh>().text = cases[i].ViewName.Replace(';', '\n');
                // Capsule labels get a slightly smaller, flatter scale than those of the other
                // tabs.
                CaseItem[i].GetComponentInChildren<TextMesh>().transform.localScale = p == PickCaseCollection.CAPSULES 
                    ? new Vector3(0.03f, 0.032f, 1) 
                    : new Vector3(0.035f, 0.035f, 1);
            }
            else CaseItem[i].SetActive(false);
        }

        // The active tab is drawn at half alpha and the other two at full alpha.
        switch (p)
        {
            case PickCaseCollection.CASES:  Helper.SetButtonAlpha(btnCases, 0.5f); 
                                            Helper.SetButtonAlpha(btnCapsules, 1.0f);
                                            Helper.SetButtonAlpha(btnCollections, 1.0f);
                                            break;
            case PickCaseCollection.COLLECTIONS: Helper.SetButtonAlpha(btnCases, 1.0f);
                                                 Helper.SetButtonAlpha(btnCapsules, 1.0f);
                                                 Helper.SetButtonAlpha(btnCollections, 0.5f);
                                                 break;
            //case CAPSULES = all capsules
            case PickCaseCollection.CAPSULES:   Helper.SetButtonAlpha(btnCases, 1.0f);
                                                Helper.SetButtonAlpha(btnCapsules, 0.5f);
                                                Helper.SetButtonAlpha(btnCollections, 1.0f);
                                                break;
        }
    }

    private void initTouchHandler()
    {
        ClickHandler.Instance.AddClickListener("btnBackCaseSelection", delegate(GameObject g) 
        {
            ClosePage();
        });
        ClickHandler.Instance.AddClickListener("btnCases", btnCases_Click);
        ClickHandler.Instance.AddClickListener("btnCollections", btnCollections_Click);
        ClickHandler.Instance.AddClickListener("btnCapsules", btnCapsules_Click);

        // A single listener serves all tiles because they share the name CaseItemOpening.
        ClickHandler.Instance.AddClickListener("CaseItemOpening", CaseItemOpening_Click);
    }


    private void btnCases_Click(GameObject g) 
    {
        AudioManager.Instance.PlayButtonClick();
        updateView(PickCaseCollection.CASES);
    }

    private void btnCollections_Click(GameObject g) 
    {
        AudioManager.Instance.PlayButtonClick();
        updateView(PickCaseCollection.COLLECTIONS);
    }

    private void btnCapsules_Click(GameObject g) 
    {
        AudioManager.Instance.PlayButtonClick();
        updateView(PickCaseCollection.CAPSULES);
    }

    private void CaseItemOpening_Click(GameObject g)
    {
        string clicked = g.GetComponent<SpriteRenderer>().sprite.name;
        // Tapping the case already chosen only closes the page, so OnPickedCase is not run again.
        if (clicked.Equals(OpeningController.Instance.ChosenCase))
        {
            ClosePage();
        }
        else
        {
            // ChosenCase is set before the page closes and OnPickedCase runs, so the opening
            // screen already holds the new name.
            OpeningController.Instance.ChosenCase = clicked;
            Helper.Log("CaseItemOpening_Click: ChosenCAse = {0}", OpeningController.Instance.ChosenCase);
            ClosePage();

            OpeningController.Instance.OnPickedCase();
        }
    }

}
