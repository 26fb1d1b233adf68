/*
 * Attaches an integer weapon Type to a GameObject as a component.
 */
using UnityEngine;
using System;

public class WeaponTypeParameter : MonoBehaviour {
    public int Type;
}
