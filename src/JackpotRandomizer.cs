/*
 * Simulates bot entries in a jackpot round. getOption turns two things into an option from 0 to 4
 * through weighted RandomEx draws: whether the player joins, and the value of the player's pool.
 * getRandomBotWeapons turns that option into weapons drawn from price ranges of
 * SQLiteManager.WeaponsSortedMinimalWear, using the ranges from JackpotController.priceManager.
 * testJoin sums the Minimal Wear prices of one bot's weapons. test repeats this over many rounds
 * for six pool sizes and logs the average pot and the player's win chance.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Start and Stop are inclusive indices into a list; -1 marks an end with no match.
/// </summary>
public struct RangeInfo {
    public int Start;
    public int Stop;
    public RangeInfo(int start, int stop) {
        this.Start = start;
        this.Stop = stop;
    }
}
public class JackpotRandomizer {

    static Func<float, WeaponInfo, float> pi;
    /// <summary>
    /// For each pool size, each of the 300 rounds adds four bot entries, plus the player's pool in
    /// the first pass, to a running total. chance is the player's total stake so far divided by the
    /// total pot so far.
    /// </summary>
    public static void test() {
        float[] averages = new float[6];
        float[] pools = new float[] { 15, 30, 70, 200, 400, 900 };
        int testCount = 300;
        for (int i = 0; i < 6; i++) {
            float minChance = 1, maxChance = 0;
            for (int j = 0; j < testCount; j++) {
                for(int k=0;k<4;k++) {
                    averages[i] += testJoin(true, pools[i]);
                }
                averages[i] += pools[i];
                // Example: with a pool of 15 and bots worth 45 in round one, chance is 15 * 1 /
                // (45 + 15) = 0.25.
                float chance = pools[i] * ( j + 1 ) / averages[i];
                minChance = chance < minChance ? chance : minChance;
                maxChance = chance > maxChance ? chance : maxChance;
            }
            float avgTotal = averages[i] / testCount;
            float avgChance = pools[i] / avgTotal * 100;
            "With player pool: {0}$ -> [Avg totalPool {1}; Avg chance {2:0.00}% [min: {3:0.0}%; max: {4:0.0}%]]".Log(pools[i],avgTotal, avgChance, minChance*100, maxChance*100);       

        }

        for (int i = 0; i < 6; i++) {
            float minChance = 1, maxChance = 0;
            // The first pass left its totals in averages, so they are reset before the pass that
            // leaves out the player.
            averages[i] = 0;
            for (int j = 0; j < testCount; j++) {
                for (int k = 0; k < 4; k++) {
                    averages[i] += testJoin(false, pools[i]);
                }
                float chance = pools[i] * ( j + 1 ) / averages[i];
                minChance = chance < minChance ? chance : minChance;
                maxChance = chance > maxChance ? chance : maxChance;
            }
            float avgTotal = averages[i] / testCount;
            float avgChance = pools[i] / avgTotal * 100;
            "WithOUT player pool: {0}$ -> [Avg totalPool {1}; Avg chance {2:0.00}% [min: {3:0.0}%; max: {4:0.0}%]]".Log(pools[i], avgTotal, avgChance, minChance * 100, maxChance * 100);
        }

    }

    /// <summary>
    /// Each call draws its own option, so the four joins in one round can differ. Each bot brings
    /// five weapons. Price3 is the non-StatTrack Minimal Wear price, and a price of zero or below
    /// adds nothing.
    /// </summary>
    public static float testJoin(bool playing, float pool) {
        int option = getOption(playing, pool);
        List<WeaponInfo> bots = getRandomBotWeapons(option, 5);
        return bots.Aggregate(0f, (float c, WeaponInfo weap) => { return c += weap.Price3 > 0 ? weap.Price3 : 0; });
    }

    /// <summary>
    /// The tiers are checked from the highest down, so a pool of 400 lands in the over-300 tier. If
    /// RandomEx returns -1, none of the switch cases match and the option stays 0.
    /// </summary>
    public static int getOption(bool playerPlaying, float playerPool) {
        int option = 0;
        if(playerPlaying) {
            if(playerPool > 500) {
                switch(Helper.RandomEx(0.75f, 0.2f, 0.5f)) {
                    case 0:
                        option = 4;
                        break;
                    case 1:
                        option = 3;
                        break;
                    case 2:
                        option = 2;
                        break;
                }
            } else if(playerPool > 300) {
                switch(Helper.RandomEx(0.7f, 0.2f, 0.1f)) {
                    case 0:
                        option = 3;
                        break;
                    case 1:
                        option = 4;
                        break;
                    case 2:
                        option = 2;
                        break;
                }
            } else if(playerPool > 100) {
                switch(Helper.RandomEx(0.7f, 0.2f, 0.1f)) {
                    case 0:
                        option = 2;
                        break;
                    case 1:
                        option = 3;
                        break;
                    case 2:
                        option = 1;
                        break;
                }
            } else if(playerPool > 50) {
                switch(Helper.RandomEx(0.6f, 0.3f, 0.1f)) {
                    case 0:
                        option = 1;
                        break;
                    case 1:
                        option = 2;
                        break;
                    case 2:
                        option = 3;
                        break;
                }
            } else if(playerPool > 20) {
                // Adding 1 shifts the indices 0 to 3 to the options 1 to 4.
                option = Helper.RandomEx(0.95f, 0.04f, 0.009f, 0.001f) + 1;
            } else {
                option = Helper.RandomEx(0.99f, 0.01f) + 0;
            }
        } else {
            // A player who does not join draws only options 1 to 3, with weights 0.8, 0.195 and
            // 0.005.
            switch (Helper.RandomEx(0.8f, 0.195f, 0.005f)) {
                case 0:
                    option = 1;
                    break;
                case 1:
                    option = 2;
                    break;
                case 2:
                    option = 3;
                    break;
            }
        }

        return option;
    }

    /// <summary>
    /// The first weapon always comes from RANGE_5_TO_10 whatever the option; the other weaponCount
    /// - 1 weapons come from ranges picked for the option. Example: with option 2 and a draw of
    /// 0.6, the totals are 0.55, 0.9, 1.0, so pick is 1, values[1] is 3, and range 3 is used.
    /// </summary>
    public static List<WeaponInfo> getRandomBotWeapons(int option, int weaponCount) {
        List<WeaponInfo> list = new List<WeaponInfo>();

        var priceManager = JackpotController.priceManager;
        RangeInfo range = priceManager.GetRangeMinimalWear(EPricesRange.RANGE_5_TO_10);
        list.Add(SQLiteManager.WeaponsSortedMinimalWear[UnityEngine.Random.Range(range.Start, range.Stop + 1)]);

        for(int i=0;i<weaponCount-1;i++) {
            RangeInfo r = new RangeInfo();
            // These bounds are used only when option is outside 0 to 4.
            r.Start = 0;r.Stop = 10;
            int pick;
            switch(option) {
                case 0:
                     pick = Helper.RandomEx(0.65f, 0.35f);
                     int[] values = new int[] {0, 1 };
                     r = priceManager.GetRangeMinimalWear(( EPricesRange ) values[ pick ]);
                        // An empty range has Start -1; the low options 0 to 2 fall back to the
                        // lowest range.
                        if(r.Start == -1)
                            r = priceManager.GetRangeMinimalWearAsLowest();
                    break;
                case 1:
                     pick = Helper.RandomEx(0.8f, 0.15f, 0.05f);
                     values = new int[] { 1, 2, 3 };
                     r = priceManager.GetRangeMinimalWear(( EPricesRange ) values[ pick ]);
                     if(r.Start == -1)
                         r = priceManager.GetRangeMinimalWearAsLowest();
                    break;
                case 2:
                     pick = Helper.RandomEx(0.55f, 0.35f, 0.1f);
                     values = new int[] { 4, 3, 5 };
                     r = priceManager.GetRangeMinimalWear(( EPricesRange ) values[ pick ]);
                     if(r.Start == -1)
                         r = priceManager.GetRangeMinimalWearAsLowest();
                    break;
                case 3:
                    pick = Helper.RandomEx(0.5f, 0.4f, 0.1f);
                    values = new int[] { 5, 4, 6 };
                    r = priceManager.GetRangeMinimalWear((EPricesRange) values[pick]);
                    // The high options 3 and 4 fall back to the highest range instead.
                    if(r.Start == -1)
                        r = priceManager.GetRangeMinimalWearAsHighest();
                    break;
                case 4:
                     pick = Helper.RandomEx(0.8f, 0.2f);
                     values = new int[] { 6, 7};
                        r = priceManager.GetRangeMinimalWear(( EPricesRange ) values[ pick ]);
                        if(r.Start == -1)
                            r = priceManager.GetRangeMinimalWearAsHighest();
                    break;
            }
            // The integer Random.Range excludes its upper bound, so Stop + 1 lets the item at
            // r.Stop be picked too.
            list.Add(SQLiteManager.WeaponsSortedMinimalWear[UnityEngine.Random.Range(r.Start, r.Stop + 1)]);
        }
        // Holds weaponCount weapons, but at least one, because the first weapon is added before
        // the loop.
        return list;
    }
}
