/*
 * Base for pages that show and hide a page root and can return to a parent page. OpenPage first
 * runs the parent's OnExit, then this page's OnOpen. ClosePage needs a parent; only when this
 * page's OnExit returns true does it play the page-scroll sound and reopen the parent. Awake moves
 * the page root to its parent's origin and pins the back button and logo to the left and right
 * camera edges.
 */
using UnityEngine;
using System;

public abstract class PageController : MonoBehaviour {
    public GameObject GOBtnBack;
    public GameObject GOLogo;
    public GameObject GOPageObject;
    public PageController Parent;

    public void OpenPage() {
        if(Parent != null) {
            Parent.OnExit();
        }
        OnOpen();
    }

    public void ClosePage() {
        if(Parent == null) {
            throw new Exception("Tried to close page which doesn't has a parent object.");
        }
        if(OnExit()) {
            AudioManager.Instance.PlayPageScroll();
            Parent.OnOpen();
        }
    }

    protected void Awake() {
        trimHeader();
        GOPageObject.transform.localPosition = new Vector3(0, 0, 0);
    }
    protected void Start() {

    }

    protected virtual void OnOpen() {
        GOPageObject.SetActive(true);
    }

    /// <summary>
    /// An override can return false to keep the page open and stop ClosePage from reopening the
    /// parent.
    /// </summary>
    protected virtual bool OnExit() {
        GOPageObject.SetActive(false);
        return true;
    }
    void trimHeader() {
        //HEADER
        if(GOBtnBack != null) {
            Vector3 RealPos = GOBtnBack.transform.localPosition;
            GOBtnBack.transform.localPosition =
                new Vector3(-Helper.GetCameraWidth + 0.9f, RealPos.y, RealPos.z);
        }
        if(GOLogo != null) {
            Vector3 RealPos = GOLogo.transform.localPosition;
            GOLogo.transform.localPosition =
                new Vector3(Helper.GetCameraWidth - 4, RealPos.y, RealPos.z);
        }

    }

}
