/*
 * Records one owned copy of a weapon. PointerLocal indexes SQLiteManager.Weapons to give its
 * WeaponInfo, and Price stays at -1 until it is set.
 */
using UnityEngine;
using System;
using SQLite4Unity3d;

public class WeaponOwn {
    [PrimaryKey, AutoIncrement]
    public int UID { get; set; }
    public int PointerLocal { get; set; }
    public bool StatTrack { get; set; }
    public EWeaponExteriorQuality ExteriorQuality {get;set;}
    public float Price { get; set; }
    public DateTime PriceDateUpdate { get; set; }
    public DateTime DropTime { get; set; }

    public WeaponOwn() {
        Price = -1;
    }

    public WeaponInfo GetDefinition() {
        return SQLiteManager.Weapons[PointerLocal];
    }
}
