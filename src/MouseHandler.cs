/*
 * Holds one static float, LastClick, that any code can read or set.
 */
using UnityEngine;

public class MouseHandler : MonoBehaviour {
    public static float LastClick;
}
