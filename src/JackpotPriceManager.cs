/*
 * Builds price ranges for minimal-wear weapons on first use through GetInstance, then returns them
 * by range index or by scanning for the first entry whose Start isn't -1. The constructor splits
 * SQLiteManager.WeaponsSortedMinimalWear into one RangeInfo per rangeBuilder row via
 * Helper.GetPricesPart.
 */
using System;

public class JackpotPriceManager
{
    private RangeInfo[] RangesMinimalWear = new RangeInfo[Enum.GetNames(typeof(EPricesRange)).Length];

    #region Singleton

    private static JackpotPriceManager _instance = null;

    private JackpotPriceManager()
    {
        // Length counts all 18 floats, so halving gives the 9 rows; row i fills slot i, so row 3
        // {10, 20} becomes RangesMinimalWear[3].
        for (int i = 0; i < rangeBuilder.Length / 2; i++)
        {
            RangesMinimalWear[i] = Helper.GetPricesPart(SQLiteManager.WeaponsSortedMinimalWear, rangeBuilder[i, 0],
                rangeBuilder[i, 1], EWeaponExteriorQuality.MINIMAL_WEAR);
        }
    }

    #endregion

    public RangeInfo GetRangeMinimalWearAsHighest()
    {
        // Scans down from index 6, skipping entries whose Start is -1; if none qualify it returns
        // a 0–10 range.
        for (int i = 6; i >= 0; i--)
        {
            if (RangesMinimalWear[i].Start != -1)
                return RangesMinimalWear[i];
        }
        return new RangeInfo { Start = 0, Stop = 10 };
    }

    public RangeInfo GetRangeMinimalWearAsLowest()
    {
        for (int i = 0; i <= 7; i++)
        {
            if (RangesMinimalWear[i].Start != -1)
                return RangesMinimalWear[i];
        }
        return new RangeInfo { Start = 0, Stop = 10 };
    }

    public RangeInfo GetRangeMinimalWear(EPricesRange range)
    {
        return RangesMinimalWear[(int)range];
    }

    #region Helpers

    private float[,] rangeBuilder = {
        { 0.4f, 2f },
        { 2f, 5f },
        { 5f, 10f },
        { 10f, 20f },
        { 20f, 50f },
        { 50f, 100f },
        { 100f, 250f },
        { 250f, 500f },
        { 500f, 10000f }
    };
    #endregion

    public static JackpotPriceManager GetInstance()
    {
        // The instance is built on the first call and reused afterwards.
        return _instance ?? (_instance = new JackpotPriceManager());
    }
}
