/*
 * Sends taps and mouse-down positions to callbacks registered by GameObject name. Update takes the
 * first touch when it ends, converts its position to world space, and passes it to performClick.
 * MouseDownEvent passes its position through unchanged. performClick casts a zero-length 2D ray at
 * the point and calls the callback whose key equals the name of the object that was hit. Instance
 * is set in Start, so it stays null until Start has run.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ClickHandler : MonoBehaviour {
    
    private Dictionary<string, Action<GameObject>> bindings = new Dictionary<string, Action<GameObject>>();

    public static ClickHandler Instance { get; private set; }
    // Use this for initialization
    void Start () {
        Instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	    if(Input.touchCount > 0) {
            if(Input.GetTouch(0).phase == TouchPhase.Ended) {
                performClick(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position));
            }
        }
	}

    /// <summary>
    /// Keys are names, not objects, so one callback serves every object with that name; binding a
    /// name a second time is refused and the first callback is kept.
    /// </summary>
    public bool AddClickListener(string objectName, Action<GameObject> callback) {
        if(bindings.ContainsKey(objectName)) {
            return false;
        }
        bindings.Add(objectName, callback);
        return true;
    }

    private void performClick(Vector2 position) {
        // A ray with zero direction hits only the collider that contains the point itself.
        RaycastHit2D hit = Physics2D.Raycast(position, Vector2.zero);
        if(hit) {
            foreach (KeyValuePair<string, Action<GameObject>> entry in bindings){
                if(entry.Key.Equals(hit.transform.gameObject.name)) {
                    entry.Value(hit.transform.gameObject);
                    break;
                }
            }
        }
    }

    public void MouseDownEvent(Vector3 pos) {
        performClick(pos);
    }
}
