/*
 * Describes one weapon definition stored as a table with SQLite4Unity3d attributes. It has ten
 * prices: Price0 to Price4 for the five wears from Battle-Scarred to Factory New, and PriceSt0 to
 * PriceSt4 for the same wears with StatTrack. GetPrice and SetPrice map a wear and a StatTrack
 * flag to the matching property. Items of Type 7 keep a single price in Price0 for every wear and
 * flag. ExteriorQuality and StatTrack are plain fields; UpdateWeaponWonView reads them for the
 * item it shows.
 */
using UnityEngine;
using System;
using SQLite4Unity3d;

public class WeaponInfo {
    public WeaponInfo() {
        
    }

    /// <summary>
    /// Every price starts at -1, which callers treat as no price, before the optional price
    /// argument goes into Price0 alone.
    /// </summary>
    public WeaponInfo(string CaseName, string Name, string Family, int Quality, int Type, string Image, float price = -1.0f) {
        this.CaseName = CaseName;
        this.Name = Name;
        this.Family = Family;
        this.Quality = Quality;
        this.Type = Type;
        this.Image = Image;
        
        Price0 = Price1 = Price2 = Price3 = Price4 = 
            PriceSt0 = PriceSt1 = PriceSt2 = PriceSt3 = PriceSt4 = -1.0f;
        Price0 = price;

    }

    /// <summary>
    /// The database assigns UID on insert.
    /// </summary>
    [AutoIncrement, PrimaryKey]
    public int UID { get; set; }
    [MaxLength(32)]
    public string Name { get; set; }
    [MaxLength(32)]
    public string Family { get; set; }
    [MaxLength(32)]
    public string Image { get; set; }
    [MaxLength(48)]
    public string CaseName { get; set; }

    public int Quality { get; set; }
    public int Type { get; set; }

    public float Price0 { get; set; }
    public float Price1 { get; set; }
    public float Price2 { get; set; }
    public float Price3 { get; set; }
    public float Price4 { get; set; }

    public float PriceSt0 { get; set; }
    public float PriceSt1 { get; set; }
    public float PriceSt2 { get; set; }
    public float PriceSt3 { get; set; }
    public float PriceSt4 { get; set; }

    public int ExteriorQuality;
    public bool StatTrack;

    /// <summary>
    /// Example: FIELD_TESTEED with statTrack true returns PriceSt2. A wear outside the five cases
    /// returns -1.
    /// </summary>
    public float GetPrice(EWeaponExteriorQuality q, bool statTrack) {
        if(Type == 7) {
            return Price0;
        }
        if(statTrack == false) {
            switch(q) {
                case EWeaponExteriorQuality.BATTLE_SCARRED:
                    return Price0;
                case EWeaponExteriorQuality.WELL_WORN:
                    return Price1;
                case EWeaponExteriorQuality.FIELD_TESTEED:
                    return Price2;
                case EWeaponExteriorQuality.MINIMAL_WEAR:
                    return Price3;
                case EWeaponExteriorQuality.FACTORY_NEW:
                    return Price4;
            }
        }else {
            switch(q) {
                case EWeaponExteriorQuality.BATTLE_SCARRED:
                    return PriceSt0;
                case EWeaponExteriorQuality.WELL_WORN:
                    return PriceSt1;
                case EWeaponExteriorQuality.FIELD_TESTEED:
                    return PriceSt2;
                case EWeaponExteriorQuality.MINIMAL_WEAR:
                    return PriceSt3;
                case EWeaponExteriorQuality.FACTORY_NEW:
                    return PriceSt4;
            }
        }
        return -1;
    }
    /// <summary>
    /// Type 7 ignores the wear and the flag, and a wear outside the five cases changes nothing.
    /// </summary>
    public void SetPrice(EWeaponExteriorQuality q, bool statTrack, float value){
        if(Type == 7){
            Price0 = value;
            return;
        }
        if(statTrack == false) {
            switch(q) {
                case EWeaponExteriorQuality.BATTLE_SCARRED:
                    Price0 = value;
                    break;
                case EWeaponExteriorQuality.WELL_WORN:
                    Price1 = value;
                    break;
                case EWeaponExteriorQuality.FIELD_TESTEED:
                    Price2 = value;
                    break;
                case EWeaponExteriorQuality.MINIMAL_WEAR:
                    Price3 = value;
                    break;
                case EWeaponExteriorQuality.FACTORY_NEW:
                    Price4 = value;
                    break;
            }
        } else {
            switch(q) {
                case EWeaponExteriorQuality.BATTLE_SCARRED:
                    PriceSt0 = value;
                    break;
                case EWeaponExteriorQuality.WELL_WORN:
                    PriceSt1 = value;
                    break;
                case EWeaponExteriorQuality.FIELD_TESTEED:
                    PriceSt2 = value;
                    break;
                case EWeaponExteriorQuality.MINIMAL_WEAR:
                    PriceSt3 = value;
                    break;
                case EWeaponExteriorQuality.FACTORY_NEW:
                    PriceSt4 = value;
                    break;
            }
        }
    }

    /// <summary>
    /// Uses the non-StatTrack Factory New price, or Price0 for Type 7 items.
    /// </summary>
    public float GetPriceForWithdrawJackopt() {
        if(Type == 7) {
            return Price0;
        }
        return Price4;
    }
}
