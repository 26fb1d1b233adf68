using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using SQLite4Unity3d;

/// <summary>
/// Builds the packaged databases that SQLiteManager copies from the app's assets folder on first
/// start: caseSimDefinitions.db with the catalogue from Data (the same calls as the create branch
/// of SQLiteManager.Initialize, plus the capsules) and caseSimData.db with an empty WeaponOwn
/// table.
/// </summary>
public static class DatabaseBuilder
{
	private const string DatabaseNameStatic = "caseSimDefinitions.db";
	private const string DatabaseNameDynamic = "caseSimData.db";
	private const string PriceFileName = "prices.txt";

	/// <summary>
	/// Writes each database that is missing from assetsFolder (the folder the game reads as
	/// Application.dataPath + "!/assets/"). A database is written under a temporary name first, so
	/// a failed build leaves nothing behind that looks finished.
	/// </summary>
	public static void BuildIfAbsent(string assetsFolder)
	{
		Directory.CreateDirectory(assetsFolder);

		string staticPath = Path.Combine(assetsFolder, DatabaseNameStatic);
		if (!File.Exists(staticPath))
			build(staticPath, buildStatic);

		string dynamicPath = Path.Combine(assetsFolder, DatabaseNameDynamic);
		if (!File.Exists(dynamicPath))
			build(dynamicPath, db => db.CreateTable<WeaponOwn>());
	}

	private static void build(string path, Action<SQLiteConnection> fill)
	{
		string tempPath = path + ".tmp";
		File.Delete(tempPath);
		SQLiteConnection db = new SQLiteConnection(tempPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, false);
		try
		{
			fill(db);
		}
		finally
		{
			db.Close();
		}
		File.Move(tempPath, path);
	}

	private static void buildStatic(SQLiteConnection db)
	{
		// Case UIDs follow this order: the 41 of initCases, then the 20 capsules (UIDs 42..61).
		List<WeaponInfo> weapons = Data.GetWeaponsRaw();
		Data.initCapsuleWapons(weapons);
		List<CaseInfo> cases = Data.GetCasesRaw();
		Data.initCapsuleCases(cases);

		setPrices(weapons, loadPrices(AppContext.BaseDirectory + "/" + PriceFileName));

		db.CreateTable<WeaponInfo>();
		db.CreateTable<CaseInfo>();
		Helper.Log("[BUILDER] Inserted {0} rows of weapons!", db.InsertAll(weapons));
		Helper.Log("[BUILDER] Inserted {0} rows of cases!", db.InsertAll(cases));
	}

	/// <summary>
	/// Each price is the median of the name's listings (for an even count the mean of the two
	/// middle listings), as the market answers it. A name with no listing keeps its price from Data (-1, or the sticker's
	/// reference price).
	/// </summary>
	private static void setPrices(List<WeaponInfo> weapons, Dictionary<string, List<float>> prices)
	{
		List<float> listings;
		foreach (WeaponInfo w in weapons)
		{
			if (w.Type == 7)
			{
				if (prices.TryGetValue(w.Name, out listings))
					w.SetPrice(EWeaponExteriorQuality.BATTLE_SCARRED, false, median(listings));
				continue;
			}
			for (int wear = 0; wear < Data.ExteriorQualities.Length; wear++)
			{
				for (int st = 0; st < 2; st++)
				{
					bool statTrak = st == 1;
					string name = string.Format("{0}{1} | {2} ({3})", statTrak ? "StatTrak™ " : string.Empty, w.Name, w.Family, Data.ExteriorQualities[wear]);
					if (prices.TryGetValue(name, out listings))
						w.SetPrice((EWeaponExteriorQuality)wear, statTrak, median(listings));
				}
			}
		}
	}

	private static float median(List<float> listings)
	{
		listings.Sort();
		int middle = listings.Count / 2;
		return listings.Count % 2 == 1 ? listings[middle] : (listings[middle - 1] + listings[middle]) / 2;
	}

	/// <summary>
	/// One listing a line: "MARKET NAME", a tab, then the price with a dot. Blank lines and lines
	/// starting with '#' are skipped. A missing file gives no prices.
	/// </summary>
	private static Dictionary<string, List<float>> loadPrices(string path)
	{
		var prices = new Dictionary<string, List<float>>();
		if (!File.Exists(path))
		{
			Helper.Log("[BUILDER] No price file at {0}", path);
			return prices;
		}
		foreach (string line in File.ReadAllLines(path))
		{
			if (line.Trim().Length == 0 || line.StartsWith("#"))
				continue;
			int tab = line.LastIndexOf('\t');
			float price;
			if (tab <= 0 || !float.TryParse(line.Substring(tab + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out price))
				continue;
			string name = line.Substring(0, tab);
			List<float> listings;
			if (!prices.TryGetValue(name, out listings))
				prices.Add(name, listings = new List<float>());
			listings.Add(price);
		}
		return prices;
	}
}
