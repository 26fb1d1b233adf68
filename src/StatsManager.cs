/*
 * Keeps lifetime case-opening statistics in static fields, updates them from game events, reports
 * progress to leaderboards and achievements through SocialManager, and stores the statistics as
 * binary files in the app's persistent data folder. LoadStats must run before any event handler,
 * because the handlers use Stats directly. Most handlers call SaveStats, so each of those events
 * rewrites stats.dat with the whole current object. Reading goes through a binder that accepts
 * only the two stats types by name. A missing file is created with zeroed values, and a file that
 * can't be read is ignored.
 */
using UnityEngine;
using System.IO;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class Stats
{
    public long TotalOpenedCases { get; set; }
    public float EarnedMoney { get; set; }
    public float SpentMoney { get; set; }
    public long Contracts { get; set; }

    public long JackpotWon { get; set; }
    public long JackpotPlayed { get; set; }

    public long MilSpec { get; set; }
    public long Restricted { get; set; }
    public long Classified { get; set; }
    public long Covert { get; set; }
    public long TotalDroppedKnives { get; set; }
	public long Stattracks { get; set; }
}

[System.Serializable]
public class JackpotNewStats
{
	/// <summary>
	/// Saved separately in statsJackpot.dat; this class loads and saves the object as a whole and
	/// sets none of its fields.
	/// </summary>
	public long Gold { get; set; }
    public int LastOpenedCases { get; set; }
}

public class StatsManager
{

    private static string filenameStats = "stats.dat";
    private static string filenameJackpotStats = "statsJackpot.dat";
    public static Stats Stats;
    public static JackpotNewStats JackpotNewStats;

    /// <summary>
    /// Starts at -1 so that the first Restricted drop can't count as a pair; it is kept only in
    /// memory and goes back to -1 on each run.
    /// </summary>
    static short previousWeaponQuality = -1;
    /// <summary>
    /// Incremented on every draw in OnDrawedWeapon; nothing in this class resets it.
    /// </summary>
    public static int openedCasesInARow;

    /// <summary>
    /// Limits BinaryFormatter reads to Stats and JackpotNewStats by full type name and ignores the
    /// assembly name; any other type throws SerializationException, which both load methods catch.
    /// </summary>
    private sealed class StatsBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(Stats).FullName)
                return typeof(Stats);
            if (typeName == typeof(JackpotNewStats).FullName)
                return typeof(JackpotNewStats);
            throw new SerializationException("Unexpected type in stats file.");
        }
    }

    public static void OnDrawedWeapon(WeaponOwn weapon, CaseInfo caseInfo)
    {
        Stats.TotalOpenedCases++;
        
        // Case and key prices are nullable, and a missing price adds nothing, so a case opened
        // without a key adds only the case price.
        if (caseInfo.PriceCase != null)
            Stats.SpentMoney += (float)caseInfo.PriceCase;

        if (caseInfo.PriceKey != null)
            Stats.SpentMoney += (float)caseInfo.PriceKey;

        if (weapon.StatTrack)
            Stats.Stattracks++;

        // Qualities 2 to 6 each raise one counter, and any other value counts only toward
        // TotalOpenedCases; quality 6 also updates the knife leaderboard.
        switch (weapon.GetDefinition().Quality)
        {
            case 2: Stats.MilSpec++;
                    break;
            case 3: Stats.Restricted++;
                    break;
            case 4: Stats.Classified++;
                    break;
            case 5: Stats.Covert++;
                    break;
            case 6: Stats.TotalDroppedKnives++;
                    SocialManager.Instance.AppendLeaderboardDroppedKnives();
                    break;
        }
        SocialManager.Instance.AppendLeaderboardCasesOpened();
        
        // Check achievements.
        if (Stats.TotalOpenedCases >= 10) SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_OPENED_CASES_10", null);
        // Each threshold uses >=, so every later draw repeats the earlier unlock calls; at 150
        // opened cases both the 10 and the 100 unlocks are requested.
        if (Stats.TotalOpenedCases >= 100) SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_OPENED_CASES_100", null);
        if (Stats.TotalOpenedCases >= 300) SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_OPENED_CASES_300", null);
        if (Stats.TotalOpenedCases >= 1000) SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_OPENED_CASES_1000", null);
        if (Stats.TotalOpenedCases >= 5000) SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_OPENED_CASES_5000", null);
        
        if (weapon.GetDefinition().Type == (int)Data.EWeaponType.KNIFE)
        {
            SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_FOUND_FIRST_KNIFE", null);
            // Every knife drop adds one step, whichever knife it is.
            SocialManager.Instance.IncrementAchievement("ACHIEVEMENT_ID_FOUND_ALL_STANDARD_KNIVES", 1, null);
            if (weapon.GetDefinition().Name.Equals("Butterfly Knife"))
                SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_BUTTERFLY", null);
        }
        if (weapon.GetDefinition().Quality == 5)
        {
            SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_COVERT", null);            
        }
		// Compares against the quality saved at the end of the previous draw, so two Restricted
		// drops in a row unlock it; contract wins don't change previousWeaponQuality.
		if (weapon.GetDefinition ().Quality == 3 && previousWeaponQuality == 3) {
			SocialManager.Instance.UnlockAchievement ("ACHIEVEMENT_ID_TWO_RESTRICTED", null);
		}
        if (weapon.StatTrack)
        {
            SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_FOUND_STATTRACK_WEAPON", null);
        }
        if (weapon.GetDefinition().Type == (int)Data.EWeaponType.SNIPER_RIFLE && weapon.GetDefinition().Name.Equals("AWP"))
        {
            SocialManager.Instance.IncrementAchievement("ACHIEVEMENT_ID_SNIPER_FAN", 1, null);
        }
        // The pre-increment means the unlock is first requested when the counter goes from 14 to
        // 15.
        if (++openedCasesInARow >= 15)
        {
            SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_LUCKY_TIME_EXPERT", null);
        }
        if (weapon.GetDefinition().Name.Equals("R8 Revolver"))
        {
            SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_REVOLUTION", null);
        }
        // Both M4 variants feed the same incremental achievement, but only when the definition's
        // type is RIFLE.
        if (weapon.GetDefinition().Type == (int)Data.EWeaponType.RIFLE && (weapon.GetDefinition().Name.Equals("M4A4") || weapon.GetDefinition().Name.Equals("M4A1-S")))
        {
            SocialManager.Instance.IncrementAchievement("ACHIEVEMENT_ID_M4_FAN", 1, null);
        }
        if (weapon.GetDefinition().Type == (int)Data.EWeaponType.RIFLE && weapon.GetDefinition().Name.Equals("AK-47"))
        {
            SocialManager.Instance.IncrementAchievement("ACHIEVEMENT_ID_AK_FAN", 1, null);
        }
        SaveStats();

        // Set last so that the Restricted pair check above reads the prior draw and not this one;
        // this value is not written to the file.
        previousWeaponQuality = (short)weapon.GetDefinition().Quality;
    }

    public static void OnPlayerWonWeaponInContract(WeaponOwn weapon)
    {
        Stats.Contracts++;
        // Only Covert or Classified results advance achievements; other qualities just raise
        // Contracts.
        if (weapon.GetDefinition().Quality == 5)
        {
            SocialManager.Instance.IncrementAchievement("ACHIEVEMENT_ID_CONTRACT_COVERT", 1, null);
        }
        else if (weapon.GetDefinition().Quality == 4)
        {
            SocialManager.Instance.IncrementAchievement("ACHIEVEMENT_ID_CONTRACT_CLASSIFIED", 1, null);
        }
        SaveStats();
    }

    public static void OnPlayerWonJackpot(float totalPool, float playerPool, float chance)
    {
        // The unlock is requested again on every win, followed by the JackpotWon increment.
        SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_WON_JACKPOT", null);
        Stats.JackpotWon++;
    }

    public static void OnPlayerPlayedJackpot(bool wasPlaying)
    {
        // When the flag is false, the round is not counted, but the file is still rewritten.
        if (wasPlaying)
        {
            Stats.JackpotPlayed++;
            // From the 100th played round on, every further round repeats the veteran unlock
            // request.
            if (Stats.JackpotPlayed >= 100)
                SocialManager.Instance.UnlockAchievement("ACHIEVEMENT_ID_JACKPOT_VETERAN", null);
        }
        SaveStats();
    }

    public static void OnPlayerReceiveMoney(float money)
    {
        Stats.EarnedMoney += money;
        SaveStats();
        SocialManager.Instance.AppendLeaderboardEarnedMoney();
    }

    private static string getPath(string filename)
    {
        // Joins with a forward slash, for example persistentDataPath followed by /stats.dat.
        return string.Format("{0}/{1}", Application.persistentDataPath, filename);
    }

    /// <summary>
    /// If the file is missing, this writes fresh zeroed stats. On a read or format error, Stats
    /// keeps whatever it held before, or gets fresh zeroed stats if nothing was loaded yet.
    /// </summary>
    public static void LoadStats()
    {
        // On first run this creates zeroed stats and writes them at once, so the file exists on
        // the next load.
        if (!File.Exists(getPath(filenameStats)))
        {
            Stats = new Stats();
            SaveStats();
            return;
        }

        try
        {
            using (Stream stream = File.Open(getPath(filenameStats), FileMode.Open))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new StatsBinder();
                // A successful read replaces the whole Stats object, including any values held in
                // memory before it.
                Stats = (Stats)bformatter.Deserialize(stream);
            }
        }
        catch (IOException)
        {
        }
        catch (SerializationException)
        {
        }
        if (Stats == null)
            Stats = new Stats();
    }

    public static void SaveStats()
    {
        try
        {
            // FileMode.Create creates or truncates the file, so each save rewrites the full
            // object; an IOException is swallowed, so the caller gets no sign of a failed write.
            using (Stream stream = File.Open(getPath(filenameStats), FileMode.Create))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Serialize(stream, Stats);
            }
        }
        catch (IOException)
        {
        }
    }

    /// <summary>
    /// Same flow as LoadStats for statsJackpot.dat: a missing file gives zeroed values written at
    /// once, and read errors keep the previous object or a new empty one.
    /// </summary>
    public static void LoadJackpotStats()
    {
        if (!File.Exists(getPath(filenameJackpotStats)))
        {
			JackpotNewStats = new JackpotNewStats();
            SaveJackpotStats();
            return;
        }

        try
        {
            using (Stream stream = File.Open(getPath(filenameJackpotStats), FileMode.Open))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new StatsBinder();
				JackpotNewStats = (JackpotNewStats)bformatter.Deserialize(stream);
            }
        }
        catch (IOException)
        {
        }
        catch (SerializationException)
        {
        }
        if (JackpotNewStats == null)
            JackpotNewStats = new JackpotNewStats();
    }

    public static void SaveJackpotStats()
    {
        try
        {
            // Overwrites statsJackpot.dat as a whole and silently drops I/O failures, just as
            // SaveStats does.
            using (Stream stream = File.Open(getPath(filenameJackpotStats), FileMode.Create))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
				bformatter.Serialize(stream, JackpotNewStats);
            }
        }
        catch (IOException)
        {
        }
    }
}
