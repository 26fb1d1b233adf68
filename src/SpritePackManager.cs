/*
 * A single shared instance loads sprites from Unity Resources. It builds two atlas dictionaries,
 * keyed by sprite name, when it is first created, and it fills a fixed map from case names to
 * knife sprite names. Each list loader clears its list, calls Resources.UnloadUnusedAssets, and
 * then loads sprites from "Weapons/" by image path. The drawn knife sprite is kept apart and is
 * unloaded explicitly before it is replaced. The constructor is private, so GetInstance is the
 * only way to get the instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpritePackManager
{
	public Dictionary<string,Sprite> AtlasCasesKeys;
	public Dictionary<string,Sprite> AtlasRares;

	public Sprite DrawedKnifeSprite; // Unloaded Sprites
	/// <summary>
	/// Keys are case names, and Add throws on a repeated key, so each case maps to exactly one
	/// knife sprite name.
	/// </summary>
	public Dictionary<string, string> KnivesPointers = new Dictionary<string, string>();
	public List<Sprite> OpeningWeapons = new List<Sprite>();
	public List<Sprite> InventoryWeaponsAll = new List<Sprite>();
	public List<Sprite> ContractWeapons = new List<Sprite>();
    public List<Sprite> JackpotWeapons = new List<Sprite>();

	private SpritePackManager() {
		// Atlases
		loadSpritePack (out AtlasCasesKeys, "AtlasCasesKeys");
		loadSpritePack (out AtlasRares, "AtlasRares");
		// Knives
		KnivesPointers.Add ("Operation Breakout Weapon Case", "rare_butterfly");
		KnivesPointers.Add ("Falchion Case", "rare_falchion");
		KnivesPointers.Add ("Huntsman Weapon Case", "rare_huntsman");
		KnivesPointers.Add ("Shadow Case", "rare_shadowDagger");
		KnivesPointers.Add ("Operation Wildfire Case", "rare_bowie");
		KnivesPointers.Add ("_HardcodedKnives", "rare_default");
	}
	private static SpritePackManager _instance = null;

	/// <summary>
	/// Unloads the previously drawn knife sprite before loading the new one;
	/// </summary>
	public void LoadDrawedKnifeSprite(WeaponInfo w) {
		if (DrawedKnifeSprite != null) {
			Resources.UnloadAsset (DrawedKnifeSprite);
		}
		// The old sprite is released first, so only one drawn knife sprite stays loaded at a time.
		DrawedKnifeSprite = Resources.Load<Sprite>("Weapons/" + w.Image);
	}

	void loadSpritePack(out Dictionary<string, Sprite> atlas, string filename) {
		atlas = new Dictionary<string, Sprite>();
		Sprite[] allSpritesInPack = Resources.LoadAll<Sprite>("Atlases/" + filename);
		foreach (Sprite item in allSpritesInPack) {
			// Add throws if two sprites in one pack share a name.
			atlas.Add(item.name,item);
		}
	}

	public static SpritePackManager GetInstance() { 
		// The first call pays the cost of loading both atlases.
		if (_instance == null) {
			_instance = new SpritePackManager();
		}
		return _instance; 
	}

	/// <summary>
	/// Loads with unloading of existing sprites, only unique sprites;
	/// </summary>
	public void LoadSmallWeaponContractSprites(List<WeaponOwn> weapons) {
        ContractWeapons.Clear();
        // Clearing the list first drops these references, so the unload call can free the old
        // sprites.
        Resources.UnloadUnusedAssets();
		
		HashSet<string> hs = new HashSet<string> ();
		foreach (WeaponOwn wo in weapons) {
			WeaponInfo wi = SQLiteManager.Weapons[wo.PointerLocal];
			// Deduplication is by image path, so two owned weapons with the same image give one
			// sprite, and list positions no longer match input positions.
			if (hs.Add(wi.Image)) {
				ContractWeapons.Add (Resources.Load("Weapons/" + wi.Image, typeof(Sprite)) as Sprite);
			}
		}
    }

    public void LoadInventoryWeaponsAll(List<WeaponOwn> weapons) {
        InventoryWeaponsAll.Clear();
        Resources.UnloadUnusedAssets();
		HashSet<int> hs = new HashSet<int> ();
		foreach (WeaponOwn w in weapons) {
			// Deduplication here is by PointerLocal, not by image, so different pointers that
			// share an image each load a sprite.
			if (hs.Add(w.PointerLocal))
				InventoryWeaponsAll.Add (Resources.Load("Weapons/" + SQLiteManager.Weapons[w.PointerLocal].Image, typeof(Sprite)) as Sprite);
        }
    }
	public void LoadInventoryWeaponsWithdrawAll(List<WeaponInfo> weapons) {
		InventoryWeaponsAll.Clear();
		Resources.UnloadUnusedAssets();
		HashSet<int> hs = new HashSet<int> ();
        foreach (WeaponInfo w in weapons)
        {
            // Deduplication here is by UID.
            if (hs.Add(w.UID))
                InventoryWeaponsAll.Add(Resources.Load("Weapons/" + w.Image, typeof(Sprite)) as Sprite);
        }
	}

	public void LoadJackpotWeapons(List<WeaponOwn> weapons) {
		JackpotWeapons.Clear();
		Resources.UnloadUnusedAssets();
		HashSet<string> hs = new HashSet<string> ();
		foreach (WeaponOwn w in weapons) {
            if (hs.Add(w.GetDefinition().Image))
				JackpotWeapons.Add(Resources.Load("Weapons/" + w.GetDefinition().Image, typeof(Sprite)) as Sprite);
		}
	}

	/// <summary>
	/// This MUST clear OpeningWeapons always when called, because we want to reload all the weapons for the current opening
	/// </summary>
	public void LoadOpeningWeapons (string CaseName) {
		OpeningWeapons.Clear ();
		Resources.UnloadUnusedAssets ();
		// Knives are left out, and images are not deduplicated, so OpeningWeapons[i]
		// lines up with the i-th matching weapon.
		List<WeaponInfo> w = Data.Weapons.FindAll(delegate (WeaponInfo x) { return x.CaseName.Equals(CaseName) && x.Type != (int)Data.EWeaponType.KNIFE; });

		for (int i = 0; i < w.Count; i++)
		{
            // A missing image still adds an entry, which keeps the indexes lined up with w.
            Sprite s = Resources.Load<Sprite>("Weapons/" + w[i].Image);
            OpeningWeapons.Add(s);
		}

	}

}
