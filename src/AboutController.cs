/*
 * Runs a plain information page: on start it registers itself as the shared instance, binds the
 * back button so a tap closes the page, and hides the page until it is opened.
 */
using UnityEngine;

public class AboutController : PageController
{

	public static AboutController Instance;

	// Use this for initialization
	protected void Start () 
    {
    	base.Start();
	
        Instance = this;

        initTouchHandler();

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

    private void initTouchHandler()
    {
        ClickHandler.Instance.AddClickListener("btnBackAbout", delegate(GameObject g) 
        {
            ClosePage();
        });
    }

}
