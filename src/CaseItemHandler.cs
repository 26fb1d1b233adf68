/*
 * Holds two small component data holders, ContractType and WeaponRef, and a static Helper of
 * extension and utility methods for logging, screen layout, sprite alpha, weighted random picks,
 * string search, price text and price-range lookup. UpdateWeaponWonView fills a result view: it
 * takes the sprite from SpritePackManager and the colours and wear labels from Data, and builds
 * the price label with WeaponInfo.GetPrice and ToPriceString. The jackpot code uses RandomEx to
 * pick its weighted options and RangeInfo to carry index ranges.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ContractType : MonoBehaviour {
    public int Quality;
    public bool StatTrack;
}

public static class Helper {

    /// <summary>
    /// string.Format throws a FormatException if s names an index that has no matching entry in p.
    /// </summary>
    public static void Log(this string s, params object[] p)
    {
        Debug.Log(string.Format(s, p));
    }
    /// <summary>
    /// orthographicSize is half the view height, so multiplying by aspect gives half the visible
    /// width in world units, measured from the camera centre.
    /// </summary>
    public static float GetCameraWidth {
        get {
            return Camera.main.orthographicSize * Camera.main.aspect;
        }
    }

    public static void SetButtonAlpha(this GameObject g, float alpha){
        foreach (SpriteRenderer sr in g.GetComponentsInChildren<SpriteRenderer>())
            sr.SetSpriteRendererAlpha(alpha);
    }

    public static void SetSpriteRendererAlpha(this SpriteRenderer sr, float alpha) {
        Color c = sr.color;
        sr.color = new Color(c.r, c.g, c.b, alpha);
    }
    public static void SetTextMeshAlpha(this TextMesh sr, float alpha) {
        Color c = sr.color;
        sr.color = new Color(c.r, c.g, c.b, alpha);
    }

    /// <summary>
    /// The comparisons are strict, so a point lying on an edge counts as outside; start must be the
    /// lower-left corner and stop the upper-right.
    /// </summary>
    public static bool IsPointInArea2D(Vector3 point, Vector3 start, Vector3 stop) {
        return point.x > start.x && point.x < stop.x && point.y > start.y && point.y < stop.y;
    }

    public static WeaponInfo MakeClone(this WeaponInfo o) {
        return o;
    }

    public static void UpdateWeaponWonView(this GameObject g, WeaponInfo w) {
        // Quality 6 always shows the shared knife sprite; any other quality searches
        // OpeningWeapons for a sprite whose name equals w.Image, and Find yields null when none
        // matches.
        g.transform.FindChild("Weapon").GetComponent<SpriteRenderer>().sprite = (w.Quality == 6 ? SpritePackManager.GetInstance().DrawedKnifeSprite : SpritePackManager.GetInstance().OpeningWeapons.Find((Sprite s) => { return s.name.Equals(w.Image); }));
        g.transform.FindChild("Pasek").GetComponent<SpriteRenderer>().color = Data.QualityColors[w.Quality];
        g.transform.FindChild("PasekDolny").GetComponent<SpriteRenderer>().color = Data.QualityColors[w.Quality];
        // Type 7 items show only their name; all others show the wear label on the first line,
        // then an optional StatTrack prefix, the name and the family. The shadow child always
        // receives the same text.
        if(w.Type == 7) {
            g.transform.FindChild("Text").GetComponent<TextMesh>().text = w.Name;
            g.transform.FindChild("Text").FindChild("TextShadow").GetComponent<TextMesh>().text = w.Name;
        } else {
            g.transform.FindChild("Text").GetComponent<TextMesh>().text = Data.ExteriorQualities[w.ExteriorQuality] + "\n" + ( w.StatTrack ? "StatTrack™ " : string.Empty ) + w.Name + " | " + w.Family;
            g.transform.FindChild("Text").FindChild("TextShadow").GetComponent<TextMesh>().text = Data.ExteriorQualities[w.ExteriorQuality] + "\n" + ( w.StatTrack ? "StatTrack™ " : string.Empty ) + w.Name + " | " + w.Family;
        }
        float price = w.GetPrice((EWeaponExteriorQuality)w.ExteriorQuality, w.StatTrack);
        // A price of zero or below, such as the -1 used for an unset price, leaves the label
        // empty.
        g.transform.FindChild("Price").GetComponent<TextMesh>().text = (price > 0 ? ToPriceString(price) + "$" : string.Empty );
    }


    /// <summary>
    /// Builds cumulative weights and returns the first index whose running total reaches the drawn
    /// value. The draw is a whole number from 0 to 99 divided by 100, so it runs from 0.00 to 0.99.
    /// Example: weights (0.7, 0.2, 0.1) give totals 0.7, 0.9, 1.0, and a draw of 0.85 returns 1. It
    /// returns -1 when the draw exceeds every total.
    /// </summary>
    public static int RandomEx(params float[] f) {
        float[] table = new float[f.Length];
        for(int i=0;i<f.Length;i++) {
            table[i] = f[i] + ( i > 0 ? table[i-1] : 0 );
        }
        float randomValue = UnityEngine.Random.Range(0, 100) / 100f;
        for(int i=0;i<f.Length;i++) {
            if(randomValue <= table[i]) return i;
        }

        return -1;
    }


    /// <summary>
    /// turn counts from 1; a turn of 0 or less never matches. Example: in "a,b,c" with ',' and turn
    /// 2, the method returns 3.
    /// </summary>
    public static int IndexOfInTurn(this string s, char c, int turn) {
        int found = 0;
        for(int i=0;i<s.Length;i++) {
            if(s[i] == c) {
                if(++found == turn) {
                    return i;
                }
            }
        }
        return -1;
    }
    public static string ToPriceString(float price) {
        return price.ToString("0.00");
    }

    /// <summary>
    /// The list must be sorted ascending by this wear's non-StatTrack price, so that the first
    /// price at or above min and the last at or below max bound a contiguous run. Only Field-Tested
    /// and Minimal Wear are accepted. Either end can be -1 when nothing matches.
    /// </summary>
    public static RangeInfo GetPricesPart(this List<WeaponInfo> list, float minPrice, float maxPrice, EWeaponExteriorQuality exterior) {
        if(exterior > EWeaponExteriorQuality.MINIMAL_WEAR || exterior < EWeaponExteriorQuality.FIELD_TESTEED) {
            throw new Exception("Invalid ExteriorQuality");
        }
        // Example: prices [1, 3, 7, 12] with min 5 and max 10 give start 2 and stop 2.
        int start = list.FindIndex((WeaponInfo w) => { return w.GetPrice(exterior, false) >= minPrice; });
        int stop = list.FindLastIndex((WeaponInfo w) => { return w.GetPrice(exterior, false) <= maxPrice; });
        return new RangeInfo(start, stop);
    }
}

public class WeaponRef : MonoBehaviour {

    public WeaponOwn Weapon;
    public WeaponInfo WeaponInfo;
    public bool Jackpot;
}
