/*
 * Stores game data in two SQLite files under the persistent data path: a definitions database of
 * weapons and cases, and a player database of owned weapons. All methods share one static
 * connection: openConnection replaces it and closeConnection closes it and sets it to null, so
 * each operation opens the database it needs, works, and closes before the next one opens.
 * Initialize must run first; it loads the databases into the public lists, which the other methods
 * keep in step with the rows they insert, update or delete. A missing database file is copied from
 * the packaged assets.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using SQLite4Unity3d;

public class SQLiteManager
{
	/// <summary>
	/// The name of the database
	/// </summary>
	private const string DatabaseNameStatic = "caseSimDefinitions.db";
	private const string DatabaseNameDynamic = "caseSimData.db";
	/// <summary>
	/// Flag file whose absence, together with an existing definitions database, makes Initialize
	/// delete that database so it is copied again from assets.
	/// </summary>
	private const string FileDBStaticVersion = "db_static_version_6.txt";
	/// <summary>
	/// Marker file; while it is absent, forceUpdatePrices recomputes prices and then creates it.
	/// </summary>
	private const string FileUpdatePrices = "updatedPrices16_03_3.txt";


	/// <summary>
	/// The db.
	/// </summary>
	static private SQLiteConnection db = null;

	/// <summary>
	/// True if tables need to be created, false otherwise.
	/// </summary>
	static private bool needToCreateTableStatic = false;
	static private bool needToCreateTableDynamic = false;
	static private bool initialized = false;
	
	public static List<WeaponInfo> Weapons = null;
	public static List<CaseInfo> Cases = null;
	/// <summary>
	/// Filled by loadStaticData with every definition except those of Type 7, ordered by Price3
	/// ascending.
	/// </summary>
	public static List<WeaponInfo> WeaponsSortedMinimalWear = new List<WeaponInfo>();
	public static List<WeaponOwn> WeaponsOwn;
	public static bool UpdateLocalPrices = false;

	public static void Initialize()
	{
		if (initialized) return; // there is no need to open connections more than once per given db

		// For updating statistics of db
		if(!isFileAndroidExists(FileDBStaticVersion) && File.Exists(string.Format("{0}/{1}", Application.persistentDataPath, DatabaseNameStatic)))
		{
			File.Delete(string.Format("{0}/{1}", Application.persistentDataPath, DatabaseNameStatic));
			// Raised for other code to read; the next openConnection recopies the database, since
			// its file is gone.
			UpdateLocalPrices = true;
			Helper.Log("Brak flagi wersji + baza istnieje -> Usuwam statyczna baze.");	
		}
		else
		{
			Helper.Log("Wszystko w porzadku");
		}
		

		// ============================== OPEN DATABASE
		// ============================== (++) STATIC
		openConnection(DatabaseNameStatic);
		
		// create database into device path if it's new - copy it from streaming assets
		// insert values into the database
		if (needToCreateTableStatic)
		{
			db.CreateTable<WeaponInfo>();
			db.CreateTable<CaseInfo>();
			// The rows come from the raw data in Data; on this path the dynamic database is not
			// opened.
			Helper.Log("[STATIC DB] Inserted {0} rows of weapons!", db.InsertAll(
				Data.GetWeaponsRaw()));
			Helper.Log("[STATIC DB] Inserted {0} rows of cases!", db.InsertAll(
				Data.GetCasesRaw()));

			AudioManager.Instance.PlayItemDrop(6);
		}
		else
		{
			loadStaticData();
			// The static connection is closed before the dynamic one opens, because both use the
			// single shared field.
			closeConnection();

			// ============================== (++) DYNAMIC
			openConnection(DatabaseNameDynamic);

			if (needToCreateTableDynamic)
			{
				db.CreateTable<WeaponOwn>();
			}
			else
			{
				loadDynamicData();
			}


		}

		// ============================== CLOSE DATABASE
		closeConnection();


		// Runs after the connection is closed, as its updates open and close their own.
		forceUpdatePrices();
		
		
		initialized = true;
	}

	/// <summary>
	/// Once update prices
	/// </summary>
	static void forceUpdatePrices()
	{
		if(!isFileAndroidExists(FileUpdatePrices))
		{
			// The marker is created before the loop, so later launches skip this pass whether or
			// not every update finishes.
			File.Create(string.Format("{0}/{1}", Application.persistentDataPath, FileUpdatePrices)).Dispose();
			int counter = 0;
			foreach(var o in WeaponsOwn)
				if (o.PointerLocal == 90 || o.GetDefinition().Type == (int)Data.EWeaponType.KNIFE)
				{
					// Price is recomputed from the definition for the item's exterior and StatTrak
					// flag and saved only to the player database.
					o.Price = o.GetDefinition().GetPrice(o.ExteriorQuality, o.StatTrack);
					UpdateWeaponPrice(o, false);
					counter++;
				}
			Helper.Log("Zaktualizowalem {0} cen!", counter);
		}
		else
		{
			Helper.Log("Wszystko w porzadku - nie musze aktualizowac cen!");
		}

	}

	/// <summary>
	/// Once update prices
	/// </summary>
	static void updateLocalPricesOnlyOnce()
	{
		int counter = 0;
		foreach (var o in WeaponsOwn)
			if (o.Price < 0)
			{
				// Only rows with a negative price are repriced, so a row with a price already set
				// is left as it is.
				o.Price = o.GetDefinition().GetPrice(o.ExteriorQuality, o.StatTrack);
				UpdateWeaponPrice(o, false);
				counter++;
				
			}
	
		Helper.Log("Updated local weapon prices: {0}", counter);
	}

	public static void RemoveWeaponList(List<WeaponOwn> list)
	{
		// ============================== OPEN DATABASE
		openConnection(DatabaseNameDynamic);

		foreach (var w in list)
		{
			// Rows are matched by UID; an entry not in memory, or listed twice, is skipped after
			// its first removal.
			var index = WeaponsOwn.FindIndex(weapon => weapon.UID == w.UID);
			if (index != -1)
			{
				WeaponsOwn.RemoveAt(index);
				db.Delete(w);
			}
		}

		// ============================== CLOSE DATABASE
		closeConnection();
	}

	private static void loadDynamicData()
	{
		WeaponsOwn = new List<WeaponOwn>();

		// get dynamic items => WeaponsOwn
		var rows = db.Table<WeaponOwn>();
		int count = rows.Count();
		if (count > 0)
		{
			for (int i = 0; i < count; i++)
			{
				WeaponsOwn.Add(rows.ElementAt(i));
			}
		}

		Helper.Log("[Dynamic DB] Loaded {0} rows.", count);
	}

	/// <summary>
	/// Loads weapons and cases to memory
	/// </summary>
	private static void loadStaticData()
	{
		Weapons = new List<WeaponInfo>(1000); // 1000+
		Cases = new List<CaseInfo>(40); // 40

		var weaponRows = db.Table<WeaponInfo>();
		int count = weaponRows.Count();
		for (int i = 0; i < count; ++i)
		{
			Weapons.Add(weaponRows.ElementAt(i));
			if (weaponRows.ElementAt(i).Type != 7)
				WeaponsSortedMinimalWear.Add(weaponRows.ElementAt(i));
		}
		// The comparer subtracts prices scaled by 100 and truncates: 1.25 against 1.20 gives 5, so
		// the cheaper sorts first, while prices closer than 0.01 give 0 and count as equal.
		WeaponsSortedMinimalWear.Sort((w1, w2) =>(int)((w1.Price3*100 - w2.Price3*100)));

		var caseRows = db.Table<CaseInfo>();
		count = caseRows.Count();
		for (int i = 0; i < count; ++i)
			Cases.Add(caseRows.ElementAt(i));
	}


	public static WeaponOwn AppendWeapon(WeaponInfo w, bool updateDefinition = false)
	{
		// The dynamic database is opened only when no connection is open; otherwise the open one
		// is used.
		if(db == null)
			openConnection(DatabaseNameDynamic);

		// Create obj
		WeaponOwn newWeapon = new WeaponOwn()
		{
			PointerLocal = Data.Weapons.FindIndex(find => find.UID == w.UID),
			Price = w.GetPrice((EWeaponExteriorQuality) w.ExteriorQuality, w.StatTrack),
			ExteriorQuality = (EWeaponExteriorQuality) w.ExteriorQuality,
			StatTrack = w.StatTrack,
			DropTime = DateTime.Now,
			PriceDateUpdate = DateTime.Now
		};

		// Insert obj and get Primary Key
		db.Insert(newWeapon);

		// The new key is read on the same connection right after Insert, before it is closed, and
		// copied into the object kept in WeaponsOwn.
		newWeapon.UID = db.CreateCommand("SELECT last_insert_rowid();").ExecuteScalar<int>();
		WeaponsOwn.Add(newWeapon);

		// close SQLite
		closeConnection();

		// update Definition
		if (updateDefinition)
		{
			openConnection(DatabaseNameStatic);
			db.Update(w);
			closeConnection();
		}

		return newWeapon;
	}

	public static void RemoveWeapon(WeaponOwn own)
	{
		openConnection(DatabaseNameDynamic);
		var index = WeaponsOwn.FindIndex(w => w.UID == own.UID);
		if (index >= 0)
		{
			db.Delete(own);
			WeaponsOwn.RemoveAt(index);
		}
		closeConnection();
	}

	public static void UpdateWeaponPrice(WeaponOwn own, bool updateStaticToo = true)
	{
		own.PriceDateUpdate = DateTime.Now;
		openConnection(DatabaseNameDynamic);
		db.Update(own);
		closeConnection();

		// update static too
		if (updateStaticToo)
		{
			openConnection(DatabaseNameStatic);
			// PointerLocal indexes this class's Weapons list here; AppendWeapon sets it from the
			// position in Data.Weapons.
			Weapons[own.PointerLocal].SetPrice(own.ExteriorQuality, own.StatTrack, own.Price);
			
			db.Update(Weapons[own.PointerLocal]);
			closeConnection();
		}
	}

	public static void UpdateWeaponInfoPrice(WeaponInfo w)
	{
		openConnection(DatabaseNameStatic);
		db.Update(w);
		closeConnection();
	}

	public static void UpdateCasePrice(CaseInfo caseInfo)
	{
		openConnection(DatabaseNameStatic);
		db.Update(caseInfo);
		closeConnection();
	}

	// ============================== PRIVATES		

	private static void openConnection(string databaseName)
	{
		// Each call makes a new connection and overwrites the field, so it must be paired with
		// closeConnection.
		db = new SQLiteConnection(getDatabasePath(databaseName), SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, false);
	}
	private static void closeConnection()
	{
		db.Close();
		db = null;
	}

	/// <summary>
	/// Check if certain file exist
	/// </summary>
	/// <param name="filename">can be like training.png</param>
	/// <returns>File existance</returns>
	public static bool isFileAndroidExists(string filename)
	{
		string filepath = string.Format("{0}/{1}", Application.persistentDataPath, filename);
		return File.Exists(filepath);
	}

	/// <summary>
	/// Gets the database path.
	/// </summary>
	/// <returns>The database path.</returns>
	/// <param name="databaseName">Filename</param>
	private static string getDatabasePath(string databaseName)
	{
		string filepath = string.Format("{0}/{1}", Application.persistentDataPath, databaseName);
		
		if (!File.Exists (filepath)) 
		{	
			// On Android the packaged assets sit inside the application archive, so the file is
			// read through WWW with a jar URL.
			WWW loadDb = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + databaseName);
			
			var startTime = Time.time;
			while (!loadDb.isDone)
			{
				if (Time.time - startTime > 6f) // czasami wczytuje poza while i wtedy time out
					Helper.Log("Problem in loadDb while. Time out]");
			}
			
			File.WriteAllBytes (filepath, loadDb.bytes);
			// Writing the flag after any copy keeps Initialize from deleting the definitions
			// database on the next launch.
			File.Create(string.Format("{0}/{1}", Application.persistentDataPath, FileDBStaticVersion)).Dispose();
			Helper.Log("Created database from assets!");
		}

		return filepath;
	}
}
