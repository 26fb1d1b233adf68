/*
 * Static catalogue of collections, weapon cases, sticker capsules and their items, plus lookup
 * arrays of colours, labels and weapon-type names. Initialize fills the public Cases and Weapons
 * lists from SQLiteManager. GetWeaponsRaw and GetCasesRaw instead build fresh lists from literals
 * by calling the private init helpers in a fixed order. Each WeaponInfo row repeats, character for
 * character, the first string of a CaseInfo row, and that shared string is the only link between
 * the two tables in this class. The public initCapsuleCases and initCapsuleWapons append capsule
 * data to a list the caller supplies, and no other method here calls them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Has only static members and no instance state, so every value is shared by all callers. The
/// lists and arrays are public and mutable, so a change made by any caller is seen everywhere.
/// </summary>
public class Data {
	/// <summary>
	/// Null until Initialize runs, because a static reference field without an initializer starts
	/// as null, so reading Count or indexing it before then throws a NullReferenceException. It is
	/// not refreshed on its own; calling Initialize again re-reads SQLiteManager.Cases and replaces
	/// the reference.
	/// </summary>
	public static List<CaseInfo> Cases;			//Set by Data.Initialize
	/// <summary>
	/// Same lifecycle as Cases: null until Initialize runs, then whatever SQLiteManager.Weapons
	/// returned at that moment, until the next Initialize call replaces it.
	/// </summary>
	public static List<WeaponInfo> Weapons;		//Set by Data.Initialize
	
	/// <summary>
	/// Seven colours at indices 0 to 6. Each Color32 holds bytes from 0 to 255 and converts
	/// implicitly to a Color with components from 0 to 1 by dividing by 255, so
	/// Color32(223,223,223,255) becomes about (0.875, 0.875, 0.875, 1). Every alpha byte is 255, so
	/// all seven are fully opaque. The fourth WeaponInfo argument in this class spans 0 to 6, which
	/// is the same range as this array's indices.
	/// </summary>
	public static Color[] QualityColors=new Color[]{
		new Color32(223,223,223,255),
		new Color32(6,161,250,255),
		new Color32(40,70,250,255),
		new Color32(109,61,201,255),
		new Color32(172,37,189,255),
		new Color32(182,69,72,255),
		new Color32(198,170,7,255)
	};
	/// <summary>
	/// Eight labels at indices 0 to 7. Indices 0 to 6 follow the same order as EWeaponType, so
	/// WeaponTypes[(int)EWeaponType.MACHINE_GUN] is WeaponTypes[4], "Machine Gun". Index 7,
	/// "Stickers", has no enum member. Every sticker row in initCapsuleWapons passes 7 as its fifth
	/// argument, which is in range for this array but has no named EWeaponType value.
	/// </summary>
	public static string[] WeaponTypes=new string[]{"Shotgun","Sniper Rifle","Pistol","Rifle","Machine Gun","SMG","Knife","Stickers"};
	
	/// <summary>
	/// Six strings at indices 0 to 5. QualityColors has one more entry, so the two arrays line up
	/// by index only from 0 to 5.
	/// </summary>
	public static string[] Qualities=new string[]{"color-consumer","color-industrial","color-milspec","color-restricted","color-classified","color-covert"};
	/// <summary>
	/// Five labels at indices 0 to 4, running from "Battle-Scarred" at 0 to "Factory New" at 4. No
	/// literal in this class indexes the array, so any index comes from callers and has to stay
	/// below 5.
	/// </summary>
	public static string[] ExteriorQualities=new string[]{"Battle-Scarred","Well-Worn","Field-Tested","Minimal Wear","Factory New"};
	
	/// <summary>
	/// Each member is pinned to an explicit number from 0 to 6, so reordering the lines keeps their
	/// values. Renumbering a member would break its match with the WeaponTypes index of the same
	/// name and with the fifth WeaponInfo argument used throughout this class, where rows for the
	/// same weapon always pass the same value.
	/// </summary>
	public enum EWeaponType{
		/// <summary>
		/// Rows such as alpha_4, alpha_6 and alpha_11 pass 0 as their fifth argument, and
		/// WeaponTypes[0] is "Shotgun".
		/// </summary>
		SHOTGUN=0,
		SNIPER_RIFLE=1,
		PISTOL=2,
		RIFLE=3,
		MACHINE_GUN=4,
		/// <summary>
		/// Rows such as alpha_3, alpha_10 and alpha_13 pass 5 here, which lines up with
		/// WeaponTypes[5], "SMG".
		/// </summary>
		SMG=5,
		/// <summary>
		/// Every row added by initKnives passes 6 as both its fourth and its fifth argument. There
		/// is no member for 7, the value the sticker rows use.
		/// </summary>
		KNIFE=6
	}
	
	/// <summary>
	/// initCases, initCollectionWeapons and initNormalWeapons each return without adding anything
	/// while this is true. initKnives, initCapsuleCases and initCapsuleWapons do not read it, so
	/// they always add their rows.
	/// </summary>
	private static bool initialized=false;
	
	/// <summary>
	/// Loads the Weapons and Cases from the SQLite DB.
	/// </summary>
	public static void Initialize(){
		// Does nothing but assign the two static lists from SQLiteManager. It calls neither
		// GetWeaponsRaw nor GetCasesRaw and leaves initialized alone. It must run before any code
		// reads Data.Weapons or Data.Cases, or those reads see null. A second call simply assigns
		// the fields again.
		Weapons=SQLiteManager.Weapons;
		// Runs after the Weapons assignment. If reading SQLiteManager.Cases throws, Weapons has
		// already been replaced while Cases keeps its previous value, which may still be null.
		Cases=SQLiteManager.Cases;
	}
	
	/// <summary>
	/// Returns a new list on every call, built from literals in three passes: collection rows, then
	/// case rows, then knives. List order follows those passes and the line order inside each
	/// helper. Sticker rows are not included; whoever wants them has to pass a list to
	/// initCapsuleWapons.
	/// </summary>
	public static List<WeaponInfo> GetWeaponsRaw(){
		// The capacity is only a starting allocation. The three helpers add 287 + 253 + 160 = 700
		// rows, which fits in 730 without a reallocation. Adding rows beyond 730 still works
		// because List grows by itself; it only costs a resize and copy.
		List<WeaponInfo> rv=new List<WeaponInfo>(730);	//Aptimized for the current dataset
		// Collection rows fill indices 0 to 286. When initialized is true this call and the next
		// add nothing, and the returned list holds only the 160 knife rows.
		initCollectionWeapons(rv);
		// Case rows follow at indices 287 to 539 (287 + 253 - 1).
		initNormalWeapons(rv);
		// Runs last and has no guard, so knives always occupy the tail of the list, from index 540
		// to 699 in the unguarded case.
		initKnives(rv);
		return rv;
	}
	
	/// <summary>
	/// Returns a new list of the 41 collection and case rows from initCases. Capsules are not
	/// added, so a caller that needs them must pass a list to initCapsuleCases itself.
	/// </summary>
	public static List<CaseInfo> GetCasesRaw(){
		// 41 is 23 collection rows plus 18 case rows. If a caller later passes this list to
		// initCapsuleCases, its 20 capsule rows push the count to 61 and the list resizes.
		List<CaseInfo> rv=new List<CaseInfo>(41);	//Optimized for current number of cases
		// When initialized is true this adds nothing, and the method returns an empty list rather
		// than null.
		initCases(rv);
		return rv;
	}
	
	/// <summary>
	/// Adds collections first and weapon cases second. Each row passes, in order: a name, a short
	/// label, a third string, the PickCaseCollection group, a bool, and one or two further strings.
	/// The first string must equal, exactly, the first argument of the matching WeaponInfo rows;
	/// for example, "The Alpha Collection" appears here and again on every alpha_ row in
	/// initCollectionWeapons.
	/// </summary>
	private static void initCases(List<CaseInfo> target){
		// An early return leaves target exactly as the caller passed it, so a skipped call looks
		// the same as a call that found nothing to add.
		if(initialized){
			return;
		}
		// Collection rows pass null as the third argument, false as the fifth, and only six
		// arguments. The sixth is null except on eight rows (Cache, Cobblestone, Dust 2, Inferno,
		// Mirage, Nuke, Overpass and Train), which name a souvenir package.
		target.Add(new CaseInfo("The Alpha Collection","Alpha",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Assault Collection","Assault",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Aztec Collection","Aztec",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Baggage Collection","Baggage",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Bank Collection","Bank",null,PickCaseCollection.COLLECTIONS,false,null));
		// The sixth string is percent-encoded: under standard URL encoding %20 stands for a space,
		// so the text decodes to the package name with ordinary spaces.
		target.Add(new CaseInfo("The Cache Collection","Cache",null,PickCaseCollection.COLLECTIONS,false,"ESL%20One%20Katowice%202015%20Cache%20Souvenir%20Package"));
		target.Add(new CaseInfo("The Chop Shop Collection","Chop Shop",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Cobblestone Collection","Cobblestone",null,PickCaseCollection.COLLECTIONS,false,"ESL One Cologne 2015 Cobblestone Souvenir Package"));
		// Dust 2 is listed before Dust here, but initCollectionWeapons adds the Dust rows before
		// the Dust 2 rows. Nothing in this class depends on the two methods sharing an order.
		target.Add(new CaseInfo("The Dust 2 Collection","Dust 2",null,PickCaseCollection.COLLECTIONS,false,"ESL%20One%20Katowice%202015%20Dust%20II%20Souvenir%20Package"));
		target.Add(new CaseInfo("The Dust Collection","Dust",null,PickCaseCollection.COLLECTIONS,false,null));
		// The short label holds a literal ampersand. The later sticker row stores the "&amp;"
		// entity instead, so the two methods do not treat the character the same way. The full
		// name still matches the first argument of the godsMonsters_ rows.
		target.Add(new CaseInfo("The Gods and Monsters Collection","Gods&Monsters",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Inferno Collection","Inferno",null,PickCaseCollection.COLLECTIONS,false,"ESL%20One%20Cologne%202015%20Inferno%20Souvenir%20Package"));
		target.Add(new CaseInfo("The Italy Collection","Italy",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Lake Collection","Lake",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Militia Collection","Militia",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Mirage Collection","Mirage",null,PickCaseCollection.COLLECTIONS,false,"ESL%20One%20Cologne%202015%20Mirage%20Souvenir%20Package"));
		target.Add(new CaseInfo("The Nuke Collection","Nuke",null,PickCaseCollection.COLLECTIONS,false,"ESL%20One%20Katowice%202015%20Nuke%20Souvenir%20Package"));
		target.Add(new CaseInfo("The Office Collection","Office",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Overpass Collection","Overpass",null,PickCaseCollection.COLLECTIONS,false,"ESL%20One%20Cologne%202015%20Overpass%20Souvenir%20Package"));
		target.Add(new CaseInfo("The Rising Sun Collection","Rising Sun",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Safehouse Collection","Safehouse",null,PickCaseCollection.COLLECTIONS,false,null));
		target.Add(new CaseInfo("The Train Collection","Train",null,PickCaseCollection.COLLECTIONS,false,"ESL%20One%20Cologne%202015%20Train%20Souvenir%20Package"));
		// Last of the 23 collection rows. Every row above passes PickCaseCollection.COLLECTIONS
		// and every row below passes PickCaseCollection.CASES, so the list is grouped by that enum
		// value.
		target.Add(new CaseInfo("The Vertigo Collection","Vertigo",null,PickCaseCollection.COLLECTIONS,false,null));
		// Case rows pass a seventh string as well. Under percent-encoding %3A is a colon and %20 a
		// space. The first argument writes that same colon as an underscore, and the weapon rows
		// for this case in initNormalWeapons repeat the underscore form, not the encoded one.
		target.Add(new CaseInfo("CS_GO Weapon Case","Weapon Case","case",PickCaseCollection.CASES,false,"CS%3AGO%20Weapon%20Case","CS%3AGO%20Case%20Key"));
		// Several strings are shared across rows. The three eSports rows all pass "eSports" as the
		// third argument and "eSports%20Key" as the seventh. The three numbered weapon-case rows
		// and the Operation Bravo row all pass "case" as the third and the same key string as the
		// seventh.
		target.Add(new CaseInfo("eSports 2013 Case","eSports2013","eSports",PickCaseCollection.CASES,false,"eSports%202013%20Case","eSports%20Key"));
		target.Add(new CaseInfo("Operation Bravo Case","Bravo","case",PickCaseCollection.CASES,false,"Operation%20Bravo%20Case","CS%3AGO%20Case%20Key"));
		target.Add(new CaseInfo("CS_GO Weapon Case 2","Weapon Case 2","case",PickCaseCollection.CASES,false,"CS%3AGO%20Weapon%20Case%202","CS%3AGO%20Case%20Key"));
		// The short label contains an escaped newline, so the string itself has two lines,
		// "eSports2013" and "Winter". The eSports 2014 Summer row below is built the same way.
		target.Add(new CaseInfo("eSports 2013 Winter Case","eSports2013\nWinter","eSports",PickCaseCollection.CASES,false,"eSports%202013%20Winter%20Case","eSports%20Key"));
		target.Add(new CaseInfo("Winter Offensive Weapon Case","Winter","winterOffensive",PickCaseCollection.CASES,false,"Winter%20Offensive%20Weapon%20Case","Winter%20Offensive%20Case%20Key"));
		target.Add(new CaseInfo("CS_GO Weapon Case 3","Weapon Case 3","case",PickCaseCollection.CASES,false,"CS%3AGO%20Weapon%20Case%203","CS%3AGO%20Case%20Key"));
		target.Add(new CaseInfo("Operation Phoenix Weapon Case","Phoenix","phoenix",PickCaseCollection.CASES,false,"Operation%20Phoenix%20Weapon%20Case","Operation%20Phoenix%20Case%20Key"));
		// Passes true as the fifth argument. The five rows that do so (Huntsman, Operation
		// Breakout, Falchion, Shadow and Operation Wildfire) are exactly the five names initKnives
		// uses as the first argument of a knife group. Every other case and collection row passes
		// false.
		target.Add(new CaseInfo("Huntsman Weapon Case","Huntsman","huntsman",PickCaseCollection.CASES,true,"Huntsman%20Weapon%20Case","Huntsman%20Case%20Key"));
		// Its knife group in initKnives has 13 rows, ButterflyKnife_0 to ButterflyKnife_12. Its 14
		// weapon rows come from initNormalWeapons.
		target.Add(new CaseInfo("Operation Breakout Weapon Case","Breakout","breakout",PickCaseCollection.CASES,true,"Operation%20Breakout%20Weapon%20Case","Operation%20Breakout%20Case%20Key"));
		target.Add(new CaseInfo("eSports 2014 Summer Case","eSports2014\nSummer","eSports",PickCaseCollection.CASES,false,"eSports%202014%20Summer%20Case","eSports%20Key"));
		target.Add(new CaseInfo("Operation Vanguard Weapon Case","Vanguard","vanguard",PickCaseCollection.CASES,false,"Operation%20Vanguard%20Weapon%20Case","Operation%20Vanguard%20Case%20Key"));
		target.Add(new CaseInfo("Chroma Case","Chroma","chroma",PickCaseCollection.CASES,false,"Chroma%20Case","Chroma%20Case%20Key"));
		target.Add(new CaseInfo("Chroma 2 Case","Chroma 2","chroma2",PickCaseCollection.CASES,false,"Chroma%202%20Case","Chroma%202%20Case%20Key"));
		// Matches the Falchion Knife group in initKnives (13 rows) and the 16 falchionCase_ rows
		// in initNormalWeapons.
		target.Add(new CaseInfo("Falchion Case","Falchion","falchion",PickCaseCollection.CASES,true,"Falchion%20Case","Falchion%20Case%20Key"));
		// Matches the Shadow Daggers group in initKnives, 13 rows.
		target.Add(new CaseInfo("Shadow Case","Shadow","shadow",PickCaseCollection.CASES,true,"Shadow%20Case","Shadow%20Case%20Key"));
		// Passes false and has no knife group in initKnives. All 17 of its rows come from
		// initNormalWeapons.
		target.Add(new CaseInfo("Revolver Case","Revolver","revolver",PickCaseCollection.CASES,false,"Revolver%20Case","Revolver%20Case%20Key"));
		// The 41st and last row. The 18 case rows run in this order, which differs from the order
		// in which initNormalWeapons adds their weapons; positions in the two lists cannot be
		// paired up by index.
		target.Add(new CaseInfo("Operation Wildfire Case","Wildfire","wildfire",PickCaseCollection.CASES,true,"Operation%20Wildfire%20Case","Operation%20Wildfire%20Case%20Key"));
	}
	
	/// <summary>
	/// Public and unguarded: it never reads initialized, so each call appends all 20 capsule rows
	/// again, and two calls on one list leave duplicates. Nothing else in this class calls it, so a
	/// list from GetCasesRaw holds no capsules unless a caller adds them here.
	/// </summary>
	public static void initCapsuleCases(List<CaseInfo> target){
		// Capsule rows pass null as the third argument, PickCaseCollection.CAPSULES, false, and a
		// plain-text sixth string with real spaces rather than %20. They have no seventh argument.
		target.Add(new CaseInfo("Sticker Capsule","Sticker Capsule",null,PickCaseCollection.CAPSULES,false,"Sticker Capsule"));
		target.Add(new CaseInfo("Sticker Capsule 2","Sticker Capsule 2",null,PickCaseCollection.CAPSULES,false,"Sticker Capsule 2"));
		target.Add(new CaseInfo("EMS Katowice 2014 Challengers","EMS Katowice 2014 Challengers",null,PickCaseCollection.CAPSULES,false,"EMS Katowice 2014 Challengers"));
		target.Add(new CaseInfo("EMS Katowice 2014 Legends","EMS Katowice 2014 Legends",null,PickCaseCollection.CAPSULES,false,"EMS Katowice 2014 Legends"));
		target.Add(new CaseInfo("Community Sticker Capsule 1","Community Sticker Capsule 1",null,PickCaseCollection.CAPSULES,false,"Community Sticker Capsule 1"));
		target.Add(new CaseInfo("ESL One Cologne 2014 Legends","ESL One Cologne 2014 Legends",null,PickCaseCollection.CAPSULES,false,"ESL One Cologne 2014 Legends"));
		target.Add(new CaseInfo("ESL One Cologne 2014 Challengers","ESL One Cologne 2014 Challengers",null,PickCaseCollection.CAPSULES,false,"ESL One Cologne 2014 Challengers"));
		// Three spellings of one name meet on this row. The first argument turns the parentheses
		// and the slash into underscores, the second keeps "(Holo/Foil)", and the sixth uses
		// "(Holo-Foil)". initCapsuleWapons repeats the underscore form, so that is the one to keep
		// identical between the two methods.
		target.Add(new CaseInfo("DreamHack 2014 Legends _Holo_Foil_","DreamHack 2014 Legends (Holo/Foil)",null,PickCaseCollection.CAPSULES,false,"DreamHack 2014 Legends (Holo-Foil)"));
		target.Add(new CaseInfo("ESL One Katowice 2015 Legends _Holo_Foil_","ESL One Katowice 2015 Legends (Holo/Foil)",null,PickCaseCollection.CAPSULES,false,"ESL One Katowice 2015 Legends (Holo-Foil)"));
		target.Add(new CaseInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","ESL One Katowice 2015 Challengers (Holo/Foil)",null,PickCaseCollection.CAPSULES,false,"ESL One Katowice 2015 Challengers (Holo-Foil)"));
		target.Add(new CaseInfo("Enfu Sticker Capsule","Enfu Sticker Capsule",null,PickCaseCollection.CAPSULES,false,"Enfu Sticker Capsule"));
		// "_Foil_" rows follow the same pattern as the holo-foil ones: underscores in the first
		// argument, "(Foil)" in both the label and the sixth string.
		target.Add(new CaseInfo("ESL One Cologne 2015 Legends _Foil_","ESL One Cologne 2015 Legends (Foil)",null,PickCaseCollection.CAPSULES,false,"ESL One Cologne 2015 Legends (Foil)"));
		target.Add(new CaseInfo("ESL One Cologne 2015 Challengers _Foil_","ESL One Cologne 2015 Challengers (Foil)",null,PickCaseCollection.CAPSULES,false,"ESL One Cologne 2015 Challengers (Foil)"));
		target.Add(new CaseInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","DreamHack Cluj-Napoca 2015 Legends (Foil)",null,PickCaseCollection.CAPSULES,false,"DreamHack Cluj-Napoca 2015 Legends (Foil)"));
		target.Add(new CaseInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","DreamHack Cluj-Napoca 2015 Challengers (Foil)",null,PickCaseCollection.CAPSULES,false,"DreamHack Cluj-Napoca 2015 Challengers (Foil)"));
		target.Add(new CaseInfo("Pinups Capsule","Pinups Capsule",null,PickCaseCollection.CAPSULES,false,"Pinups Capsule"));
		target.Add(new CaseInfo("Slid3 Capsule","Slid3 Capsule",null,PickCaseCollection.CAPSULES,false,"Slid3 Capsule"));
		target.Add(new CaseInfo("Team Roles Capsule","Team Roles Capsule",null,PickCaseCollection.CAPSULES,false,"Team Roles Capsule"));
		target.Add(new CaseInfo("MLG Columbus 2016 Legends _Holo_Foil_","MLG Columbus 2016 Legends (Holo/Foil)",null,PickCaseCollection.CAPSULES,false,"MLG Columbus 2016 Legends (Holo-Foil)"));
		// Last of 20 rows. initCapsuleWapons adds sticker groups for all 20 names using the same
		// underscore first arguments.
		target.Add(new CaseInfo("MLG Columbus 2016 Challengers _Holo_Foil_","MLG Columbus 2016 Challengers (Holo/Foil)",null,PickCaseCollection.CAPSULES,false,"MLG Columbus 2016 Challengers (Holo-Foil)"));
	}
	
	/// <summary>
	/// Adds 287 rows for the 23 collections in initCases, grouped by collection name. Each row
	/// passes the collection name, weapon name, a third string, two integers and an id. In every
	/// group the id suffix counts up from _0 and rows are ordered from the highest fourth argument
	/// down. The fourth argument here spans 0 to 5, and the fifth matches an EWeaponType value.
	/// </summary>
	private static void initCollectionWeapons(List<WeaponInfo> target){
		// Same guard as initCases. When it fires, GetWeaponsRaw's list loses all 287 collection
		// rows and starts with the case rows.
		if(initialized){
			return;
		}
		// Row shape: collection name, weapon name, third string, fourth integer, fifth integer,
		// id. This group has 16 rows, alpha_0 to alpha_15, with the fourth argument falling from 3
		// to 0.
		target.Add(new WeaponInfo("The Alpha Collection","SCAR-20","Emerald",3,1,"alpha_0"));
		target.Add(new WeaponInfo("The Alpha Collection","FAMAS","Spitfire",3,3,"alpha_1"));
		target.Add(new WeaponInfo("The Alpha Collection","AUG","Anodized Navy",2,3,"alpha_2"));
		target.Add(new WeaponInfo("The Alpha Collection","PP-Bizon","Rust Coat",2,5,"alpha_3"));
		target.Add(new WeaponInfo("The Alpha Collection","MAG-7","Hazard",2,0,"alpha_4"));
		target.Add(new WeaponInfo("The Alpha Collection","P250","Facets",1,2,"alpha_5"));
		target.Add(new WeaponInfo("The Alpha Collection","Sawed-Off","Mosaico",1,0,"alpha_6"));
		target.Add(new WeaponInfo("The Alpha Collection","Negev","Palm",1,4,"alpha_7"));
		target.Add(new WeaponInfo("The Alpha Collection","SSG 08","Mayan Dreams",1,1,"alpha_8"));
		target.Add(new WeaponInfo("The Alpha Collection","Glock-18","Sand Dune",1,2,"alpha_9"));
		target.Add(new WeaponInfo("The Alpha Collection","MP7","Groundwater",0,5,"alpha_10"));
		target.Add(new WeaponInfo("The Alpha Collection","XM1014","Jungle",0,0,"alpha_11"));
		target.Add(new WeaponInfo("The Alpha Collection","Five-SeveN","Anodized Gunmetal",0,2,"alpha_12"));
		target.Add(new WeaponInfo("The Alpha Collection","MP9","Dry Season",0,5,"alpha_13"));
		target.Add(new WeaponInfo("The Alpha Collection","Tec-9","Tornado",0,2,"alpha_14"));
		target.Add(new WeaponInfo("The Alpha Collection","M249","Jungle DDPAT",0,4,"alpha_15"));
		// 7 rows, assault_0 to assault_6, fourth argument from 3 down to 0.
		target.Add(new WeaponInfo("The Assault Collection","Glock-18","Fade",3,2,"assault_0"));
		target.Add(new WeaponInfo("The Assault Collection","MP9","Bulldozer",3,5,"assault_1"));
		target.Add(new WeaponInfo("The Assault Collection","AUG","Hot Rod",2,3,"assault_2"));
		target.Add(new WeaponInfo("The Assault Collection","Negev","Anodized Navy",2,4,"assault_3"));
		target.Add(new WeaponInfo("The Assault Collection","Five-SeveN","Candy Apple",1,2,"assault_4"));
		target.Add(new WeaponInfo("The Assault Collection","UMP-45","Caramel",0,5,"assault_5"));
		target.Add(new WeaponInfo("The Assault Collection","SG 553","Tornado",0,3,"assault_6"));
		// 6 rows; its highest fourth argument is 2, as in the Inferno and Office groups.
		target.Add(new WeaponInfo("The Aztec Collection","Tec-9","Ossified",2,2,"aztec_0"));
		target.Add(new WeaponInfo("The Aztec Collection","M4A4","Jungle Tiger",1,3,"aztec_1"));
		target.Add(new WeaponInfo("The Aztec Collection","AK-47","Jungle Spray",1,3,"aztec_2"));
		target.Add(new WeaponInfo("The Aztec Collection","SSG 08","Lichen Dashed",0,1,"aztec_3"));
		target.Add(new WeaponInfo("The Aztec Collection","Five-SeveN","Jungle",0,2,"aztec_4"));
		target.Add(new WeaponInfo("The Aztec Collection","Nova","Forest Leaves",0,0,"aztec_5"));
		// 15 rows. The same weapon name appears twice in this group with different third strings
		// (baggage_0 and baggage_2); only the id is unique for each row, so lookups by weapon name
		// alone can return more than one row.
		target.Add(new WeaponInfo("The Baggage Collection","AK-47","Jet Set",4,3,"baggage_0"));
		target.Add(new WeaponInfo("The Baggage Collection","Desert Eagle","Pilot",3,2,"baggage_1"));
		target.Add(new WeaponInfo("The Baggage Collection","AK-47","First Class",3,3,"baggage_2"));
		target.Add(new WeaponInfo("The Baggage Collection","Sawed-Off","First Class",2,0,"baggage_3"));
		target.Add(new WeaponInfo("The Baggage Collection","USP-S","Business Class",2,2,"baggage_4"));
		target.Add(new WeaponInfo("The Baggage Collection","XM1014","Red Leather",2,0,"baggage_5"));
		target.Add(new WeaponInfo("The Baggage Collection","P90","Leather",1,5,"baggage_6"));
		target.Add(new WeaponInfo("The Baggage Collection","MAC-10","Commuter",1,5,"baggage_7"));
		target.Add(new WeaponInfo("The Baggage Collection","P2000","Coach Class",1,2,"baggage_8"));
		target.Add(new WeaponInfo("The Baggage Collection","SG 553","Traveler",1,3,"baggage_9"));
		target.Add(new WeaponInfo("The Baggage Collection","G3SG1","Contractor",0,1,"baggage_10"));
		target.Add(new WeaponInfo("The Baggage Collection","MP7","Olive Plaid",0,5,"baggage_11"));
		target.Add(new WeaponInfo("The Baggage Collection","CZ75-Auto","Green Plaid",0,2,"baggage_12"));
		target.Add(new WeaponInfo("The Baggage Collection","MP9","Green Plaid",0,5,"baggage_13"));
		target.Add(new WeaponInfo("The Baggage Collection","SSG 08","Sand Dune",0,1,"baggage_14"));
		// 16 rows, bank_0 to bank_15, fourth argument from 4 down to 0.
		target.Add(new WeaponInfo("The Bank Collection","P250","Franklin",4,2,"bank_0"));
		target.Add(new WeaponInfo("The Bank Collection","AK-47","Emerald Pinstripe",3,3,"bank_1"));
		target.Add(new WeaponInfo("The Bank Collection","CZ75-Auto","Tuxedo",2,2,"bank_2"));
		target.Add(new WeaponInfo("The Bank Collection","Desert Eagle","Meteorite",2,2,"bank_3"));
		target.Add(new WeaponInfo("The Bank Collection","Galil AR","Tuxedo",2,3,"bank_4"));
		target.Add(new WeaponInfo("The Bank Collection","G3SG1","Green Apple",1,1,"bank_5"));
		target.Add(new WeaponInfo("The Bank Collection","Glock-18","Death Rattle",1,2,"bank_6"));
		target.Add(new WeaponInfo("The Bank Collection","MAC-10","Silver",1,5,"bank_7"));
		target.Add(new WeaponInfo("The Bank Collection","Nova","Caged Steel",1,0,"bank_8"));
		target.Add(new WeaponInfo("The Bank Collection","UMP-45","Carbon Fiber",1,5,"bank_9"));
		target.Add(new WeaponInfo("The Bank Collection","R8 Revolver","Bone Mask",0,2,"bank_10"));
		target.Add(new WeaponInfo("The Bank Collection","MP7","Forest DDPAT",0,5,"bank_11"));
		target.Add(new WeaponInfo("The Bank Collection","Negev","Army Sheen",0,4,"bank_12"));
		target.Add(new WeaponInfo("The Bank Collection","Sawed-Off","Forest DDPAT",0,0,"bank_13"));
		target.Add(new WeaponInfo("The Bank Collection","SG 553","Army Sheen",0,3,"bank_14"));
		target.Add(new WeaponInfo("The Bank Collection","Tec-9","Urban DDPAT",0,2,"bank_15"));
		// 13 rows, and none passes a fourth argument of 0; the lowest is 1.
		target.Add(new WeaponInfo("The Cache Collection","Galil AR","Cerberus",3,3,"cache_0"));
		target.Add(new WeaponInfo("The Cache Collection","FAMAS","Styx",3,3,"cache_1"));
		target.Add(new WeaponInfo("The Cache Collection","Tec-9","Toxic",2,2,"cache_2"));
		target.Add(new WeaponInfo("The Cache Collection","Glock-18","Reactor",2,2,"cache_3"));
		target.Add(new WeaponInfo("The Cache Collection","XM1014","Bone Machine",2,0,"cache_4"));
		target.Add(new WeaponInfo("The Cache Collection","MAC-10","Nuclear Garden",2,5,"cache_5"));
		target.Add(new WeaponInfo("The Cache Collection","MP9","Setting Sun",2,5,"cache_6"));
		target.Add(new WeaponInfo("The Cache Collection","AUG","Radiation Hazard",1,3,"cache_7"));
		target.Add(new WeaponInfo("The Cache Collection","PP-Bizon","Chemical Green",1,5,"cache_8"));
		target.Add(new WeaponInfo("The Cache Collection","Negev","Nuclear Waste",1,4,"cache_9"));
		target.Add(new WeaponInfo("The Cache Collection","P250","Contamination",1,2,"cache_10"));
		target.Add(new WeaponInfo("The Cache Collection","Five-SeveN","Hot Shot",1,2,"cache_11"));
		target.Add(new WeaponInfo("The Cache Collection","SG 553","Fallout Warning",1,3,"cache_12"));
		// 16 rows. The ids use the prefix chopShop_, not the collection's spaced name. The prefix
		// is free text typed on each row and is not built from the first argument.
		target.Add(new WeaponInfo("The Chop Shop Collection","Glock-18","Twilight Galaxy",4,2,"chopShop_0"));
		target.Add(new WeaponInfo("The Chop Shop Collection","M4A1-S","Hot Rod",4,3,"chopShop_1"));
		target.Add(new WeaponInfo("The Chop Shop Collection","SG 553","Bulldozer",3,3,"chopShop_2"));
		target.Add(new WeaponInfo("The Chop Shop Collection","Dual Berettas","Duelist",3,2,"chopShop_3"));
		target.Add(new WeaponInfo("The Chop Shop Collection","MAC-10","Fade",2,5,"chopShop_4"));
		target.Add(new WeaponInfo("The Chop Shop Collection","P250","Whiteout",2,2,"chopShop_5"));
		target.Add(new WeaponInfo("The Chop Shop Collection","MP7","Full Stop",2,5,"chopShop_6"));
		target.Add(new WeaponInfo("The Chop Shop Collection","Five-SeveN","Nitro",2,2,"chopShop_7"));
		target.Add(new WeaponInfo("The Chop Shop Collection","CZ75-Auto","Emerald",2,2,"chopShop_8"));
		target.Add(new WeaponInfo("The Chop Shop Collection","Desert Eagle","Night",1,2,"chopShop_9"));
		target.Add(new WeaponInfo("The Chop Shop Collection","Galil AR","Urban Rubble",1,3,"chopShop_10"));
		target.Add(new WeaponInfo("The Chop Shop Collection","USP-S","Para Green",1,2,"chopShop_11"));
		target.Add(new WeaponInfo("The Chop Shop Collection","SCAR-20","Army Sheen",0,1,"chopShop_12"));
		target.Add(new WeaponInfo("The Chop Shop Collection","CZ75-Auto","Army Sheen",0,2,"chopShop_13"));
		target.Add(new WeaponInfo("The Chop Shop Collection","M249","Impact Drill",0,4,"chopShop_14"));
		target.Add(new WeaponInfo("The Chop Shop Collection","MAG-7","Seabird",0,0,"chopShop_15"));
		// 15 rows with the prefix cbble_. The group opens with a fourth argument of 5, the highest
		// value any collection row passes.
		target.Add(new WeaponInfo("The Cobblestone Collection","AWP","Dragon Lore",5,1,"cbble_0"));
		target.Add(new WeaponInfo("The Cobblestone Collection","M4A1-S","Knight",4,3,"cbble_1"));
		target.Add(new WeaponInfo("The Cobblestone Collection","Desert Eagle","Hand Cannon",3,2,"cbble_2"));
		target.Add(new WeaponInfo("The Cobblestone Collection","CZ75-Auto","Chalice",3,2,"cbble_3"));
		target.Add(new WeaponInfo("The Cobblestone Collection","MP9","Dark Age",2,5,"cbble_4"));
		target.Add(new WeaponInfo("The Cobblestone Collection","P2000","Chainmail",2,2,"cbble_5"));
		target.Add(new WeaponInfo("The Cobblestone Collection","USP-S","Royal Blue",1,2,"cbble_6"));
		target.Add(new WeaponInfo("The Cobblestone Collection","Nova","Green Apple",1,0,"cbble_7"));
		target.Add(new WeaponInfo("The Cobblestone Collection","MAG-7","Silver",1,0,"cbble_8"));
		target.Add(new WeaponInfo("The Cobblestone Collection","Sawed-Off","Rust Coat",1,0,"cbble_9"));
		target.Add(new WeaponInfo("The Cobblestone Collection","P90","Storm",0,5,"cbble_10"));
		target.Add(new WeaponInfo("The Cobblestone Collection","UMP-45","Indigo",0,5,"cbble_11"));
		target.Add(new WeaponInfo("The Cobblestone Collection","MAC-10","Indigo",0,5,"cbble_12"));
		target.Add(new WeaponInfo("The Cobblestone Collection","SCAR-20","Storm",0,1,"cbble_13"));
		target.Add(new WeaponInfo("The Cobblestone Collection","Dual Berettas","Briar",0,2,"cbble_14"));
		// 9 rows, fourth argument from 3 down to 1, with no 0.
		target.Add(new WeaponInfo("The Dust Collection","Glock-18","Brass",3,2,"dust_0"));
		target.Add(new WeaponInfo("The Dust Collection","P2000","Scorpion",3,2,"dust_1"));
		target.Add(new WeaponInfo("The Dust Collection","Desert Eagle","Blaze",3,2,"dust_2"));
		target.Add(new WeaponInfo("The Dust Collection","Sawed-Off","Copper",2,0,"dust_3"));
		target.Add(new WeaponInfo("The Dust Collection","AUG","Copperhead",2,3,"dust_4"));
		target.Add(new WeaponInfo("The Dust Collection","AWP","Snake Camo",2,1,"dust_5"));
		target.Add(new WeaponInfo("The Dust Collection","AK-47","Predator",1,3,"dust_6"));
		target.Add(new WeaponInfo("The Dust Collection","SCAR-20","Palm",1,1,"dust_7"));
		target.Add(new WeaponInfo("The Dust Collection","M4A4","Desert Storm",1,3,"dust_8"));
		// 16 rows, dust2_0 to dust2_15. The collection name differs from the Dust group's only by
		// " 2", so matching on a prefix of the name would mix the two groups.
		target.Add(new WeaponInfo("The Dust 2 Collection","R8 Revolver","Amber Fade",4,2,"dust2_0"));
		target.Add(new WeaponInfo("The Dust 2 Collection","P2000","Amber Fade",3,2,"dust2_1"));
		target.Add(new WeaponInfo("The Dust 2 Collection","SG 553","Damascus Steel",2,3,"dust2_2"));
		target.Add(new WeaponInfo("The Dust 2 Collection","PP-Bizon","Brass",2,5,"dust2_3"));
		target.Add(new WeaponInfo("The Dust 2 Collection","M4A1-S","VariCamo",2,3,"dust2_4"));
		target.Add(new WeaponInfo("The Dust 2 Collection","Sawed-Off","Snake Camo",1,0,"dust2_5"));
		target.Add(new WeaponInfo("The Dust 2 Collection","AK-47","Safari Mesh",1,3,"dust2_6"));
		target.Add(new WeaponInfo("The Dust 2 Collection","Five-SeveN","Orange Peel",1,2,"dust2_7"));
		target.Add(new WeaponInfo("The Dust 2 Collection","MAC-10","Palm",1,5,"dust2_8"));
		target.Add(new WeaponInfo("The Dust 2 Collection","Tec-9","VariCamo",1,2,"dust2_9"));
		target.Add(new WeaponInfo("The Dust 2 Collection","G3SG1","Desert Storm",0,1,"dust2_10"));
		target.Add(new WeaponInfo("The Dust 2 Collection","P250","Sand Dune",0,2,"dust2_11"));
		target.Add(new WeaponInfo("The Dust 2 Collection","SCAR-20","Sand Mesh",0,1,"dust2_12"));
		target.Add(new WeaponInfo("The Dust 2 Collection","P90","Sand Spray",0,5,"dust2_13"));
		target.Add(new WeaponInfo("The Dust 2 Collection","MP9","Sand Dashed",0,5,"dust2_14"));
		target.Add(new WeaponInfo("The Dust 2 Collection","Nova","Predator",0,0,"dust2_15"));
		// 14 rows. It opens with a 5 and holds the same weapon twice, at godsMonsters_0 and
		// godsMonsters_8.
		target.Add(new WeaponInfo("The Gods and Monsters Collection","AWP","Medusa",5,1,"godsMonsters_0"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","M4A4","Poseidon",4,3,"godsMonsters_1"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","G3SG1","Chronos",3,1,"godsMonsters_2"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","M4A1-S","Icarus Fell",3,3,"godsMonsters_3"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","UMP-45","Minotaur's Labyrinth",2,5,"godsMonsters_4"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","MP9","Pandora's Box",2,5,"godsMonsters_5"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","Tec-9","Hades",1,2,"godsMonsters_6"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","P2000","Pathfinder",1,2,"godsMonsters_7"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","AWP","Sun in Leo",1,1,"godsMonsters_8"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","M249","Shipping Forecast",1,4,"godsMonsters_9"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","MP7","Asterion",0,5,"godsMonsters_10"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","AUG","Daedalus",0,3,"godsMonsters_11"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","Dual Berettas","Moon in Libra",0,2,"godsMonsters_12"));
		target.Add(new WeaponInfo("The Gods and Monsters Collection","Nova","Moon in Libra",0,0,"godsMonsters_13"));
		// 6 rows, fourth argument from 2 down to 0.
		target.Add(new WeaponInfo("The Inferno Collection","Tec-9","Brass",2,2,"inferno_0"));
		target.Add(new WeaponInfo("The Inferno Collection","Dual Berettas","Anodized Navy",2,2,"inferno_1"));
		target.Add(new WeaponInfo("The Inferno Collection","M4A4","Tornado",1,3,"inferno_2"));
		target.Add(new WeaponInfo("The Inferno Collection","P250","Gunsmoke",1,2,"inferno_3"));
		target.Add(new WeaponInfo("The Inferno Collection","Nova","Walnut",0,0,"inferno_4"));
		target.Add(new WeaponInfo("The Inferno Collection","MAG-7","Sand Dune",0,0,"inferno_5"));
		// 15 rows; italy_9 and italy_13 share a weapon name with different third strings and
		// fourth arguments 1 and 0.
		target.Add(new WeaponInfo("The Italy Collection","AWP","Pit Viper",3,1,"italy_0"));
		target.Add(new WeaponInfo("The Italy Collection","Sawed-Off","Full Stop",2,0,"italy_1"));
		target.Add(new WeaponInfo("The Italy Collection","Glock-18","Candy Apple",2,2,"italy_2"));
		target.Add(new WeaponInfo("The Italy Collection","MP7","Anodized Navy",2,5,"italy_3"));
		target.Add(new WeaponInfo("The Italy Collection","XM1014","CaliCamo",1,0,"italy_4"));
		target.Add(new WeaponInfo("The Italy Collection","M4A1-S","Boreal Forest",1,3,"italy_5"));
		target.Add(new WeaponInfo("The Italy Collection","UMP-45","Gunsmoke",1,5,"italy_6"));
		target.Add(new WeaponInfo("The Italy Collection","P2000","Granite Marbleized",1,2,"italy_7"));
		target.Add(new WeaponInfo("The Italy Collection","Dual Berettas","Stained",1,2,"italy_8"));
		target.Add(new WeaponInfo("The Italy Collection","Nova","Candy Apple",1,0,"italy_9"));
		target.Add(new WeaponInfo("The Italy Collection","Tec-9","Groundwater",0,2,"italy_10"));
		target.Add(new WeaponInfo("The Italy Collection","AUG","Contractor",0,3,"italy_11"));
		target.Add(new WeaponInfo("The Italy Collection","FAMAS","Colony",0,3,"italy_12"));
		target.Add(new WeaponInfo("The Italy Collection","Nova","Sand Dune",0,0,"italy_13"));
		target.Add(new WeaponInfo("The Italy Collection","PP-Bizon","Sand Dashed",0,5,"italy_14"));
		// 15 rows; lake_8 and lake_10 share a weapon name.
		target.Add(new WeaponInfo("The Lake Collection","Dual Berettas","Cobalt Quartz",3,2,"lake_0"));
		target.Add(new WeaponInfo("The Lake Collection","USP-S","Night Ops",2,2,"lake_1"));
		target.Add(new WeaponInfo("The Lake Collection","P90","Teardown",2,5,"lake_2"));
		target.Add(new WeaponInfo("The Lake Collection","SG 553","Anodized Navy",2,3,"lake_3"));
		target.Add(new WeaponInfo("The Lake Collection","Desert Eagle","Mudder",1,2,"lake_4"));
		target.Add(new WeaponInfo("The Lake Collection","AWP","Safari Mesh",1,1,"lake_5"));
		target.Add(new WeaponInfo("The Lake Collection","PP-Bizon","Night Ops",1,5,"lake_6"));
		target.Add(new WeaponInfo("The Lake Collection","FAMAS","Cyanospatter",1,3,"lake_7"));
		target.Add(new WeaponInfo("The Lake Collection","XM1014","Blue Steel",1,0,"lake_8"));
		target.Add(new WeaponInfo("The Lake Collection","P250","Boreal Forest",0,2,"lake_9"));
		target.Add(new WeaponInfo("The Lake Collection","XM1014","Blue Spruce",0,0,"lake_10"));
		target.Add(new WeaponInfo("The Lake Collection","AUG","Storm",0,3,"lake_11"));
		target.Add(new WeaponInfo("The Lake Collection","Galil AR","Sage Spray",0,3,"lake_12"));
		target.Add(new WeaponInfo("The Lake Collection","SG 553","Waves Perforated",0,3,"lake_13"));
		target.Add(new WeaponInfo("The Lake Collection","G3SG1","Jungle Dashed",0,1,"lake_14"));
		// 11 rows, several weapons repeated with different third strings; the fourth argument
		// falls from 4 to 0.
		target.Add(new WeaponInfo("The Militia Collection","SCAR-20","Splash Jam",4,1,"militia_0"));
		target.Add(new WeaponInfo("The Militia Collection","M4A4","Modern Hunter",3,3,"militia_1"));
		target.Add(new WeaponInfo("The Militia Collection","Nova","Modern Hunter",2,0,"militia_2"));
		target.Add(new WeaponInfo("The Militia Collection","PP-Bizon","Modern Hunter",2,5,"militia_3"));
		target.Add(new WeaponInfo("The Militia Collection","XM1014","Blaze Orange",2,0,"militia_4"));
		target.Add(new WeaponInfo("The Militia Collection","P250","Modern Hunter",2,2,"militia_5"));
		target.Add(new WeaponInfo("The Militia Collection","Nova","Blaze Orange",2,0,"militia_6"));
		target.Add(new WeaponInfo("The Militia Collection","P2000","Grassland Leaves",1,2,"militia_7"));
		target.Add(new WeaponInfo("The Militia Collection","PP-Bizon","Forest Leaves",0,5,"militia_8"));
		target.Add(new WeaponInfo("The Militia Collection","MAC-10","Tornado",0,5,"militia_9"));
		target.Add(new WeaponInfo("The Militia Collection","XM1014","Grassland",0,0,"militia_10"));
		// 15 rows, mirage_0 to mirage_14, fourth argument from 3 down to 0.
		target.Add(new WeaponInfo("The Mirage Collection","MAG-7","Bulldozer",3,0,"mirage_0"));
		target.Add(new WeaponInfo("The Mirage Collection","MAC-10","Amber Fade",2,5,"mirage_1"));
		target.Add(new WeaponInfo("The Mirage Collection","UMP-45","Blaze",2,5,"mirage_2"));
		target.Add(new WeaponInfo("The Mirage Collection","MP9","Hot Rod",2,5,"mirage_3"));
		target.Add(new WeaponInfo("The Mirage Collection","Negev","CaliCamo",1,4,"mirage_4"));
		target.Add(new WeaponInfo("The Mirage Collection","SSG 08","Tropical Storm",1,1,"mirage_5"));
		target.Add(new WeaponInfo("The Mirage Collection","SG 553","Gator Mesh",1,3,"mirage_6"));
		target.Add(new WeaponInfo("The Mirage Collection","Glock-18","Groundwater",1,2,"mirage_7"));
		target.Add(new WeaponInfo("The Mirage Collection","MP7","Orange Peel",1,5,"mirage_8"));
		target.Add(new WeaponInfo("The Mirage Collection","P250","Bone Mask",0,2,"mirage_9"));
		target.Add(new WeaponInfo("The Mirage Collection","Five-SeveN","Contractor",0,2,"mirage_10"));
		target.Add(new WeaponInfo("The Mirage Collection","AUG","Colony",0,3,"mirage_11"));
		target.Add(new WeaponInfo("The Mirage Collection","G3SG1","Safari Mesh",0,1,"mirage_12"));
		target.Add(new WeaponInfo("The Mirage Collection","P90","Scorched",0,5,"mirage_13"));
		target.Add(new WeaponInfo("The Mirage Collection","Galil AR","Hunting Blind",0,3,"mirage_14"));
		// 9 rows; nuke_0 and nuke_1 share the third string "Nuclear Threat" on different weapons,
		// so the third string alone does not identify a row either.
		target.Add(new WeaponInfo("The Nuke Collection","Tec-9","Nuclear Threat",3,2,"nuke_0"));
		target.Add(new WeaponInfo("The Nuke Collection","P250","Nuclear Threat",3,2,"nuke_1"));
		target.Add(new WeaponInfo("The Nuke Collection","M4A4","Radiation Hazard",2,3,"nuke_2"));
		target.Add(new WeaponInfo("The Nuke Collection","XM1014","Fallout Warning",1,0,"nuke_3"));
		target.Add(new WeaponInfo("The Nuke Collection","UMP-45","Fallout Warning",1,5,"nuke_4"));
		target.Add(new WeaponInfo("The Nuke Collection","P90","Fallout Warning",1,5,"nuke_5"));
		target.Add(new WeaponInfo("The Nuke Collection","PP-Bizon","Irradiated Alert",0,5,"nuke_6"));
		target.Add(new WeaponInfo("The Nuke Collection","Sawed-Off","Irradiated Alert",0,0,"nuke_7"));
		target.Add(new WeaponInfo("The Nuke Collection","MAG-7","Irradiated Alert",0,0,"nuke_8"));
		// 6 rows, fourth argument from 2 down to 0.
		target.Add(new WeaponInfo("The Office Collection","MP7","Whiteout",2,5,"office_0"));
		target.Add(new WeaponInfo("The Office Collection","P2000","Silver",2,2,"office_1"));
		target.Add(new WeaponInfo("The Office Collection","M249","Blizzard Marbleized",1,4,"office_2"));
		target.Add(new WeaponInfo("The Office Collection","G3SG1","Arctic Camo",1,1,"office_3"));
		target.Add(new WeaponInfo("The Office Collection","Galil AR","Winter Forest",1,3,"office_4"));
		target.Add(new WeaponInfo("The Office Collection","FAMAS","Contrast Spray",0,3,"office_5"));
		// 15 rows, overpass_0 to overpass_14, fourth argument from 4 down to 0.
		target.Add(new WeaponInfo("The Overpass Collection","M4A1-S","Master Piece",4,3,"overpass_0"));
		target.Add(new WeaponInfo("The Overpass Collection","AWP","Pink DDPAT",3,1,"overpass_1"));
		target.Add(new WeaponInfo("The Overpass Collection","USP-S","Road Rash",3,2,"overpass_2"));
		target.Add(new WeaponInfo("The Overpass Collection","CZ75-Auto","Nitro",2,2,"overpass_3"));
		target.Add(new WeaponInfo("The Overpass Collection","XM1014","VariCamo Blue",2,0,"overpass_4"));
		target.Add(new WeaponInfo("The Overpass Collection","SSG 08","Detour",2,1,"overpass_5"));
		target.Add(new WeaponInfo("The Overpass Collection","Desert Eagle","Urban DDPAT",1,2,"overpass_6"));
		target.Add(new WeaponInfo("The Overpass Collection","MP7","Gunsmoke",1,5,"overpass_7"));
		target.Add(new WeaponInfo("The Overpass Collection","Glock-18","Night",1,2,"overpass_8"));
		target.Add(new WeaponInfo("The Overpass Collection","P2000","Grassland",1,2,"overpass_9"));
		target.Add(new WeaponInfo("The Overpass Collection","Sawed-Off","Sage Spray",0,0,"overpass_10"));
		target.Add(new WeaponInfo("The Overpass Collection","UMP-45","Scorched",0,5,"overpass_11"));
		target.Add(new WeaponInfo("The Overpass Collection","M249","Contrast Spray",0,4,"overpass_12"));
		target.Add(new WeaponInfo("The Overpass Collection","MAG-7","Storm",0,0,"overpass_13"));
		target.Add(new WeaponInfo("The Overpass Collection","MP9","Storm",0,5,"overpass_14"));
		// 16 rows. The id prefix RisingSun_ starts with a capital letter, unlike the other
		// collection prefixes; ids are compared as exact strings, so the case of each letter
		// matters.
		target.Add(new WeaponInfo("The Rising Sun Collection","AUG","Akihabara Accept",5,3,"RisingSun_0"));
		target.Add(new WeaponInfo("The Rising Sun Collection","AK-47","Hydroponic",4,3,"RisingSun_1"));
		target.Add(new WeaponInfo("The Rising Sun Collection","Five-SeveN","Neon Kimono",3,2,"RisingSun_2"));
		// This row and the next share weapon and third string up to the last character, a
		// non-ASCII ideograph. The source file's text encoding must keep those characters so the
		// two literals stay distinct.
		target.Add(new WeaponInfo("The Rising Sun Collection","Desert Eagle","Sunset Storm 壱",3,2,"RisingSun_3"));
		target.Add(new WeaponInfo("The Rising Sun Collection","Desert Eagle","Sunset Storm 弐",3,2,"RisingSun_4"));
		target.Add(new WeaponInfo("The Rising Sun Collection","M4A4","Daybreak",3,3,"RisingSun_5"));
		target.Add(new WeaponInfo("The Rising Sun Collection","Galil AR","Aqua Terrace",2,3,"RisingSun_6"));
		target.Add(new WeaponInfo("The Rising Sun Collection","MAG-7","Counter Terrace",2,0,"RisingSun_7"));
		target.Add(new WeaponInfo("The Rising Sun Collection","Tec-9","Terrace",2,2,"RisingSun_8"));
		target.Add(new WeaponInfo("The Rising Sun Collection","P250","Crimson Kimono",1,2,"RisingSun_9"));
		target.Add(new WeaponInfo("The Rising Sun Collection","Desert Eagle","Midnight Storm",1,2,"RisingSun_10"));
		target.Add(new WeaponInfo("The Rising Sun Collection","PP-Bizon","Bamboo Print",0,5,"RisingSun_11"));
		target.Add(new WeaponInfo("The Rising Sun Collection","Sawed-Off","Bamboo Shadow",0,0,"RisingSun_12"));
		target.Add(new WeaponInfo("The Rising Sun Collection","Tec-9","Bamboo Forest",0,2,"RisingSun_13"));
		target.Add(new WeaponInfo("The Rising Sun Collection","G3SG1","Orange Kimono",0,1,"RisingSun_14"));
		target.Add(new WeaponInfo("The Rising Sun Collection","P250","Mint Kimono",0,2,"RisingSun_15"));
		// 15 rows, safehouse_0 to safehouse_14, fourth argument from 3 down to 0.
		target.Add(new WeaponInfo("The Safehouse Collection","M4A1-S","Nitro",3,3,"safehouse_0"));
		target.Add(new WeaponInfo("The Safehouse Collection","SSG 08","Acid Fade",2,1,"safehouse_1"));
		target.Add(new WeaponInfo("The Safehouse Collection","Five-SeveN","Silver Quartz",2,2,"safehouse_2"));
		target.Add(new WeaponInfo("The Safehouse Collection","FAMAS","Teardown",2,3,"safehouse_3"));
		target.Add(new WeaponInfo("The Safehouse Collection","G3SG1","VariCamo",1,1,"safehouse_4"));
		target.Add(new WeaponInfo("The Safehouse Collection","M249","Gator Mesh",1,4,"safehouse_5"));
		target.Add(new WeaponInfo("The Safehouse Collection","Galil AR","VariCamo",1,3,"safehouse_6"));
		target.Add(new WeaponInfo("The Safehouse Collection","USP-S","Forest Leaves",1,2,"safehouse_7"));
		target.Add(new WeaponInfo("The Safehouse Collection","AUG","Condemned",1,3,"safehouse_8"));
		target.Add(new WeaponInfo("The Safehouse Collection","MP9","Orange Peel",1,5,"safehouse_9"));
		target.Add(new WeaponInfo("The Safehouse Collection","Dual Berettas","Contractor",0,2,"safehouse_10"));
		target.Add(new WeaponInfo("The Safehouse Collection","SCAR-20","Contractor",0,1,"safehouse_11"));
		target.Add(new WeaponInfo("The Safehouse Collection","SSG 08","Blue Spruce",0,1,"safehouse_12"));
		target.Add(new WeaponInfo("The Safehouse Collection","Tec-9","Army Mesh",0,2,"safehouse_13"));
		target.Add(new WeaponInfo("The Safehouse Collection","MP7","Army Recon",0,5,"safehouse_14"));
		// 15 rows, train_0 to train_14, fourth argument from 3 down to 0.
		target.Add(new WeaponInfo("The Train Collection","Tec-9","Red Quartz",3,2,"train_0"));
		target.Add(new WeaponInfo("The Train Collection","Desert Eagle","Urban Rubble",2,2,"train_1"));
		target.Add(new WeaponInfo("The Train Collection","Sawed-Off","Amber Fade",2,0,"train_2"));
		target.Add(new WeaponInfo("The Train Collection","P250","Metallic DDPAT",1,2,"train_3"));
		target.Add(new WeaponInfo("The Train Collection","MAG-7","Metallic DDPAT",1,0,"train_4"));
		target.Add(new WeaponInfo("The Train Collection","SCAR-20","Carbon Fiber",1,1,"train_5"));
		target.Add(new WeaponInfo("The Train Collection","P90","Ash Wood",1,5,"train_6"));
		target.Add(new WeaponInfo("The Train Collection","MAC-10","Candy Apple",1,5,"train_7"));
		target.Add(new WeaponInfo("The Train Collection","M4A4","Urban DDPAT",1,3,"train_8"));
		target.Add(new WeaponInfo("The Train Collection","UMP-45","Urban DDPAT",0,5,"train_9"));
		target.Add(new WeaponInfo("The Train Collection","Dual Berettas","Colony",0,2,"train_10"));
		target.Add(new WeaponInfo("The Train Collection","G3SG1","Polar Camo",0,1,"train_11"));
		target.Add(new WeaponInfo("The Train Collection","Five-SeveN","Forest Night",0,2,"train_12"));
		target.Add(new WeaponInfo("The Train Collection","Nova","Polar Mesh",0,0,"train_13"));
		target.Add(new WeaponInfo("The Train Collection","PP-Bizon","Urban Dashed",0,5,"train_14"));
		// Last group, 6 rows, bringing the collection total to 287.
		target.Add(new WeaponInfo("The Vertigo Collection","Dual Berettas","Demolition",3,2,"vertigo_0"));
		target.Add(new WeaponInfo("The Vertigo Collection","AK-47","Black Laminate",2,3,"vertigo_1"));
		target.Add(new WeaponInfo("The Vertigo Collection","P90","Glacier Mesh",2,5,"vertigo_2"));
		target.Add(new WeaponInfo("The Vertigo Collection","PP-Bizon","Carbon Fiber",1,5,"vertigo_3"));
		target.Add(new WeaponInfo("The Vertigo Collection","MAC-10","Urban DDPAT",0,5,"vertigo_4"));
		target.Add(new WeaponInfo("The Vertigo Collection","XM1014","Urban Perforated",0,0,"vertigo_5"));
	}

	/// <summary>
	/// Adds 253 rows for the 18 weapon cases, grouped by the case's first argument from initCases,
	/// underscores included. The fourth argument here stays between 5 and 2, and every group opens
	/// with its 5-valued rows. The knives that belong to some of these cases are added separately
	/// by initKnives.
	/// </summary>
	private static void initNormalWeapons(List<WeaponInfo> target){
		// When this fires, the 253 case rows are missing from GetWeaponsRaw's list, and the knives
		// follow the collection rows directly.
		if(initialized){
			return;
		}
		// 9 rows, weaponCase_0 to weaponCase_8, fourth argument from 5 down to 2.
		target.Add(new WeaponInfo("CS_GO Weapon Case","AWP","Lightning Strike",5,1,"weaponCase_0"));
		target.Add(new WeaponInfo("CS_GO Weapon Case","AK-47","Case Hardened",4,3,"weaponCase_1"));
		target.Add(new WeaponInfo("CS_GO Weapon Case","Desert Eagle","Hypnotic",4,2,"weaponCase_2"));
		target.Add(new WeaponInfo("CS_GO Weapon Case","Glock-18","Dragon Tattoo",3,2,"weaponCase_3"));
		target.Add(new WeaponInfo("CS_GO Weapon Case","USP-S","Dark Water",3,2,"weaponCase_4"));
		target.Add(new WeaponInfo("CS_GO Weapon Case","M4A1-S","Dark Water",3,3,"weaponCase_5"));
		target.Add(new WeaponInfo("CS_GO Weapon Case","AUG","Wings",2,3,"weaponCase_6"));
		target.Add(new WeaponInfo("CS_GO Weapon Case","SG 553","Ultraviolet",2,3,"weaponCase_7"));
		target.Add(new WeaponInfo("CS_GO Weapon Case","MP7","Skulls",2,5,"weaponCase_8"));
		// 12 rows, weaponCase2_0 to weaponCase2_11.
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","SSG 08","Blood in the Water",5,1,"weaponCase2_0"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","USP-S","Serum",4,2,"weaponCase2_1"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","P90","Cold Blooded",4,5,"weaponCase2_2"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","MP9","Hypnotic",3,5,"weaponCase2_3"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","Dual Berettas","Hemoglobin",3,2,"weaponCase2_4"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","Five-SeveN","Case Hardened",3,2,"weaponCase2_5"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","Nova","Graphite",3,0,"weaponCase2_6"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","M4A1-S","Blood Tiger",2,3,"weaponCase2_7"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","P250","Hive",2,2,"weaponCase2_8"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","FAMAS","Hexane",2,3,"weaponCase2_9"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","Tec-9","Blue Titanium",2,2,"weaponCase2_10"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 2","SCAR-20","Crimson Web",2,1,"weaponCase2_11"));
		// 12 rows; the same weapon appears four times in this group, each with a different third
		// string and id.
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","CZ75-Auto","Victoria",5,2,"weaponCase3_0"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","CZ75-Auto","The Fuschia Is Now",4,2,"weaponCase3_1"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","P250","Undertow",4,2,"weaponCase3_2"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","CZ75-Auto","Tread Plate",3,2,"weaponCase3_3"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","Tec-9","Titanium Bit",3,2,"weaponCase3_4"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","Desert Eagle","Heirloom",3,2,"weaponCase3_5"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","Five-SeveN","Copper Galaxy",3,2,"weaponCase3_6"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","CZ75-Auto","Crimson Web",2,2,"weaponCase3_7"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","P2000","Red FragCam",2,2,"weaponCase3_8"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","Dual Berettas","Panther",2,2,"weaponCase3_9"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","USP-S","Stainless",2,2,"weaponCase3_10"));
		target.Add(new WeaponInfo("CS_GO Weapon Case 3","Glock-18","Blue Fissure",2,2,"weaponCase3_11"));
		// 14 rows, opening with two rows at 5.
		target.Add(new WeaponInfo("Chroma Case","Galil AR","Chatterbox",5,3,"chromaCase_0"));
		target.Add(new WeaponInfo("Chroma Case","AWP","Man-o'-war",5,1,"chromaCase_1"));
		target.Add(new WeaponInfo("Chroma Case","P250","Muertos",4,2,"chromaCase_2"));
		// The third string contains non-ASCII characters before the parenthesised part, so the
		// file's encoding has to keep them for the literal to stay the same.
		target.Add(new WeaponInfo("Chroma Case","M4A4","龍王 (Dragon King)",4,3,"chromaCase_3"));
		target.Add(new WeaponInfo("Chroma Case","AK-47","Cartel",4,3,"chromaCase_4"));
		target.Add(new WeaponInfo("Chroma Case","MAC-10","Malachite",3,5,"chromaCase_5"));
		target.Add(new WeaponInfo("Chroma Case","Sawed-Off","Serenity",3,0,"chromaCase_6"));
		target.Add(new WeaponInfo("Chroma Case","Dual Berettas","Urban Shock",3,2,"chromaCase_7"));
		target.Add(new WeaponInfo("Chroma Case","Desert Eagle","Naga",3,2,"chromaCase_8"));
		target.Add(new WeaponInfo("Chroma Case","Glock-18","Catacombs",2,2,"chromaCase_9"));
		target.Add(new WeaponInfo("Chroma Case","M249","System Lock",2,4,"chromaCase_10"));
		target.Add(new WeaponInfo("Chroma Case","XM1014","Quicksilver",2,0,"chromaCase_11"));
		target.Add(new WeaponInfo("Chroma Case","MP9","Deadly Poison",2,5,"chromaCase_12"));
		target.Add(new WeaponInfo("Chroma Case","SCAR-20","Grotto",2,1,"chromaCase_13"));
		// 15 rows, chromaCase2_0 to chromaCase2_14.
		target.Add(new WeaponInfo("Chroma 2 Case","MAC-10","Neon Rider",5,5,"chromaCase2_0"));
		target.Add(new WeaponInfo("Chroma 2 Case","M4A1-S","Hyper Beast",5,3,"chromaCase2_1"));
		target.Add(new WeaponInfo("Chroma 2 Case","FAMAS","Djinn",4,3,"chromaCase2_2"));
		target.Add(new WeaponInfo("Chroma 2 Case","Galil AR","Eco",4,3,"chromaCase2_3"));
		target.Add(new WeaponInfo("Chroma 2 Case","Five-SeveN","Monkey Business",4,2,"chromaCase2_4"));
		target.Add(new WeaponInfo("Chroma 2 Case","UMP-45","Grand Prix",3,5,"chromaCase2_5"));
		target.Add(new WeaponInfo("Chroma 2 Case","CZ75-Auto","Pole Position",3,2,"chromaCase2_6"));
		target.Add(new WeaponInfo("Chroma 2 Case","MAG-7","Heat",3,0,"chromaCase2_7"));
		target.Add(new WeaponInfo("Chroma 2 Case","AWP","Worm God",3,1,"chromaCase2_8"));
		target.Add(new WeaponInfo("Chroma 2 Case","Sawed-Off","Origami",2,0,"chromaCase2_9"));
		target.Add(new WeaponInfo("Chroma 2 Case","Negev","Man-o'-war",2,4,"chromaCase2_10"));
		target.Add(new WeaponInfo("Chroma 2 Case","P250","Valence",2,2,"chromaCase2_11"));
		target.Add(new WeaponInfo("Chroma 2 Case","Desert Eagle","Bronze Deco",2,2,"chromaCase2_12"));
		target.Add(new WeaponInfo("Chroma 2 Case","MP7","Armor Core",2,5,"chromaCase2_13"));
		target.Add(new WeaponInfo("Chroma 2 Case","AK-47","Elite Build",2,3,"chromaCase2_14"));
		// The eSports groups come after the Chroma groups here, though initCases lists them
		// earlier. Group order only affects where rows sit in GetWeaponsRaw's list. This group has
		// 9 rows.
		target.Add(new WeaponInfo("eSports 2013 Case","P90","Death by Kitty",5,5,"eS2013_0"));
		target.Add(new WeaponInfo("eSports 2013 Case","AWP","BOOM",4,1,"eS2013_1"));
		target.Add(new WeaponInfo("eSports 2013 Case","AK-47","Red Laminate",4,3,"eS2013_2"));
		target.Add(new WeaponInfo("eSports 2013 Case","Galil AR","Orange DDPAT",3,3,"eS2013_3"));
		target.Add(new WeaponInfo("eSports 2013 Case","P250","Splash",3,2,"eS2013_4"));
		target.Add(new WeaponInfo("eSports 2013 Case","Sawed-Off","Orange DDPAT",3,0,"eS2013_5"));
		target.Add(new WeaponInfo("eSports 2013 Case","MAG-7","Memento",2,0,"eS2013_6"));
		target.Add(new WeaponInfo("eSports 2013 Case","FAMAS","Doomkitty",2,3,"eS2013_7"));
		target.Add(new WeaponInfo("eSports 2013 Case","M4A4","Faded Zebra",2,3,"eS2013_8"));
		// 12 rows, eS2013w_0 to eS2013w_11.
		target.Add(new WeaponInfo("eSports 2013 Winter Case","M4A4","X-Ray",5,3,"eS2013w_0"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","Desert Eagle","Cobalt Disruption",4,2,"eS2013w_1"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","AWP","Electric Hive",4,1,"eS2013w_2"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","FAMAS","Afterimage",4,3,"eS2013w_3"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","AK-47","Blue Laminate",3,3,"eS2013w_4"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","P90","Blind Spot",3,5,"eS2013w_5"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","Galil AR","Blue Titanium",2,3,"eS2013w_6"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","PP-Bizon","Water Sigil",2,5,"eS2013w_7"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","Nova","Ghost Camo",2,0,"eS2013w_8"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","G3SG1","Azure Zebra",2,1,"eS2013w_9"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","P250","Steel Disruption",2,2,"eS2013w_10"));
		target.Add(new WeaponInfo("eSports 2013 Winter Case","Five-SeveN","Nightshade",2,2,"eS2013w_11"));
		// 17 rows, eS2014s_0 to eS2014s_16, opening with two rows at 5.
		target.Add(new WeaponInfo("eSports 2014 Summer Case","M4A4","Bullet Rain",5,3,"eS2014s_0"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","AK-47","Jaguar",5,3,"eS2014s_1"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","P2000","Corticera",4,2,"eS2014s_2"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","AWP","Corticera",4,1,"eS2014s_3"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","Nova","Bloomstick",4,0,"eS2014s_4"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","AUG","Bengal Tiger",4,3,"eS2014s_5"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","Desert Eagle","Crimson Web",3,2,"eS2014s_6"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","Glock-18","Steel Disruption",3,2,"eS2014s_7"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","MP7","Ocean Foam",3,5,"eS2014s_8"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","PP-Bizon","Blue Streak",3,5,"eS2014s_9"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","P90","Virus",3,5,"eS2014s_10"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","XM1014","Red Python",2,0,"eS2014s_11"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","Negev","Bratatat",2,4,"eS2014s_12"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","CZ75-Auto","Hexane",2,2,"eS2014s_13"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","USP-S","Blood Tiger",2,2,"eS2014s_14"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","MAC-10","Ultraviolet",2,5,"eS2014s_15"));
		target.Add(new WeaponInfo("eSports 2014 Summer Case","SSG 08","Dark Water",2,1,"eS2014s_16"));
		// 16 rows. This case's knife group comes later, from initKnives.
		target.Add(new WeaponInfo("Falchion Case","AWP","Hyper Beast",5,1,"falchionCase_0"));
		target.Add(new WeaponInfo("Falchion Case","AK-47","Aquamarine Revenge",5,3,"falchionCase_1"));
		target.Add(new WeaponInfo("Falchion Case","SG 553","Cyrex",4,3,"falchionCase_2"));
		target.Add(new WeaponInfo("Falchion Case","MP7","Nemesis",4,5,"falchionCase_3"));
		target.Add(new WeaponInfo("Falchion Case","CZ75-Auto","Yellow Jacket",4,2,"falchionCase_4"));
		target.Add(new WeaponInfo("Falchion Case","P2000","Handgun",3,2,"falchionCase_5"));
		target.Add(new WeaponInfo("Falchion Case","Negev","Loudmouth",3,4,"falchionCase_6"));
		target.Add(new WeaponInfo("Falchion Case","MP9","Ruby Poison Dart",3,5,"falchionCase_7"));
		target.Add(new WeaponInfo("Falchion Case","M4A4","Evil Daimyo",3,3,"falchionCase_8"));
		target.Add(new WeaponInfo("Falchion Case","FAMAS","Neural Net",3,3,"falchionCase_9"));
		target.Add(new WeaponInfo("Falchion Case","USP-S","Torque",2,2,"falchionCase_10"));
		target.Add(new WeaponInfo("Falchion Case","UMP-45","Riot",2,5,"falchionCase_11"));
		target.Add(new WeaponInfo("Falchion Case","P90","Elite Build",2,5,"falchionCase_12"));
		target.Add(new WeaponInfo("Falchion Case","Nova","Ranger",2,0,"falchionCase_13"));
		target.Add(new WeaponInfo("Falchion Case","Glock-18","Bunsen Burner",2,2,"falchionCase_14"));
		target.Add(new WeaponInfo("Falchion Case","Galil AR","Rocket Pop",2,3,"falchionCase_15"));
		// 19 rows, but the ids do not run _0 to _18; see the next comment.
		target.Add(new WeaponInfo("Huntsman Weapon Case","M4A4","Desert-Strike",5,3,"huntsmanCase_0"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","AK-47","Vulcan",5,3,"huntsmanCase_1"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","USP-S","Caiman",4,2,"huntsmanCase_2"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","M4A1-S","Atomic Alloy",4,3,"huntsmanCase_3"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","SCAR-20","Cyrex",4,1,"huntsmanCase_4"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","USP-S","Orion",4,2,"huntsmanCase_5"));
		// The id jumps from huntsmanCase_5 to huntsmanCase_7, so the suffix is a label, not a
		// position. The 19 rows end at huntsmanCase_19.
		target.Add(new WeaponInfo("Huntsman Weapon Case","AUG","Torque",3,3,"huntsmanCase_7"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","PP-Bizon","Antique",3,5,"huntsmanCase_8"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","MAC-10","Curse",3,5,"huntsmanCase_9"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","XM1014","Heaven Guard",3,0,"huntsmanCase_10"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","CZ75-Auto","Twist",2,2,"huntsmanCase_11"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","P90","Module",2,5,"huntsmanCase_12"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","P2000","Pulse",2,2,"huntsmanCase_13"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Tec-9","Isaac",2,2,"huntsmanCase_14"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","SSG 08","Slashed",2,1,"huntsmanCase_15"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Dual Berettas","Retribution",2,2,"huntsmanCase_16"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Galil AR","Kami",2,3,"huntsmanCase_17"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","P90","Desert Warfare",2,5,"huntsmanCase_18"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","CZ75-Auto","Poison Dart",2,2,"huntsmanCase_19"));
		// 15 rows, bravoCase_0 to bravoCase_14.
		target.Add(new WeaponInfo("Operation Bravo Case","AK-47","Fire Serpent",5,3,"bravoCase_0"));
		target.Add(new WeaponInfo("Operation Bravo Case","Desert Eagle","Golden Koi",5,2,"bravoCase_1"));
		target.Add(new WeaponInfo("Operation Bravo Case","AWP","Graphite",4,1,"bravoCase_2"));
		target.Add(new WeaponInfo("Operation Bravo Case","P2000","Ocean Foam",4,2,"bravoCase_3"));
		target.Add(new WeaponInfo("Operation Bravo Case","P90","Emerald Dragon",4,5,"bravoCase_4"));
		target.Add(new WeaponInfo("Operation Bravo Case","USP-S","Overgrowth",3,2,"bravoCase_5"));
		target.Add(new WeaponInfo("Operation Bravo Case","MAC-10","Graven",3,5,"bravoCase_6"));
		target.Add(new WeaponInfo("Operation Bravo Case","M4A4","Zirka",3,3,"bravoCase_7"));
		target.Add(new WeaponInfo("Operation Bravo Case","M4A1-S","Bright Water",3,3,"bravoCase_8"));
		target.Add(new WeaponInfo("Operation Bravo Case","G3SG1","Demeter",2,1,"bravoCase_9"));
		target.Add(new WeaponInfo("Operation Bravo Case","Galil AR","Shattered",2,3,"bravoCase_10"));
		target.Add(new WeaponInfo("Operation Bravo Case","SG 553","Wave Spray",2,3,"bravoCase_11"));
		target.Add(new WeaponInfo("Operation Bravo Case","UMP-45","Bone Pile",2,5,"bravoCase_12"));
		target.Add(new WeaponInfo("Operation Bravo Case","Dual Berettas","Black Limba",2,2,"bravoCase_13"));
		target.Add(new WeaponInfo("Operation Bravo Case","Nova","Tempest",2,0,"bravoCase_14"));
		// 14 rows. This case's name is also the first argument of the Butterfly Knife group in
		// initKnives.
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","M4A1-S","Cyrex",5,3,"breakoutCase_0"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","P90","Asiimov",5,5,"breakoutCase_1"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Desert Eagle","Conspiracy",4,2,"breakoutCase_2"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Five-SeveN","Fowl Play",4,2,"breakoutCase_3"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Glock-18","Water Elemental",4,2,"breakoutCase_4"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Nova","Koi",3,0,"breakoutCase_5"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","P250","Supernova",3,2,"breakoutCase_6"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","PP-Bizon","Osiris",3,5,"breakoutCase_7"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","CZ75-Auto","Tigris",3,2,"breakoutCase_8"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","MP7","Urban Hazard",2,5,"breakoutCase_9"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Negev","Desert-Strike",2,4,"breakoutCase_10"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","SSG 08","Abyss",2,1,"breakoutCase_11"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","UMP-45","Labyrinth",2,5,"breakoutCase_12"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","P2000","Ivory",2,2,"breakoutCase_13"));
		// 13 rows, phoenixCase_0 to phoenixCase_12.
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","AWP","Asiimov",5,1,"phoenixCase_0"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","AUG","Chameleon",5,3,"phoenixCase_1"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","AK-47","Redline",4,3,"phoenixCase_2"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","P90","Trigon",4,5,"phoenixCase_3"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","Nova","Antique",4,0,"phoenixCase_4"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","MAC-10","Heat",3,5,"phoenixCase_5"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","SG 553","Pulse",3,3,"phoenixCase_6"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","FAMAS","Sergeant",3,3,"phoenixCase_7"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","USP-S","Guardian",3,2,"phoenixCase_8"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","UMP-45","Corporal",2,5,"phoenixCase_9"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","Negev","Terrain",2,4,"phoenixCase_10"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","Tec-9","Sandstorm",2,2,"phoenixCase_11"));
		target.Add(new WeaponInfo("Operation Phoenix Weapon Case","MAG-7","Heaven Guard",2,0,"phoenixCase_12"));
		// 14 rows, vanguardCase_0 to vanguardCase_13.
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","AK-47","Wasteland Rebel",5,3,"vanguardCase_0"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","P2000","Fire Elemental",5,2,"vanguardCase_1"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","P250","Cartel",4,2,"vanguardCase_2"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","SCAR-20","Cardiac",4,1,"vanguardCase_3"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","XM1014","Tranquility",4,0,"vanguardCase_4"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","Glock-18","Grinder",3,2,"vanguardCase_5"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","M4A1-S","Basilisk",3,3,"vanguardCase_6"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","M4A4","Griffin",3,3,"vanguardCase_7"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","Sawed-Off","Highwayman",3,0,"vanguardCase_8"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","Five-SeveN","Urban Hazard",2,2,"vanguardCase_9"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","G3SG1","Murky",2,1,"vanguardCase_10"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","MAG-7","Firestarter",2,0,"vanguardCase_11"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","MP9","Dart",2,5,"vanguardCase_12"));
		target.Add(new WeaponInfo("Operation Vanguard Weapon Case","UMP-45","Delusion",2,5,"vanguardCase_13"));
		// 17 rows. The weapon on this row appears again at revolverCase_11 with a fourth argument
		// of 2.
		target.Add(new WeaponInfo("Revolver Case","R8 Revolver","Fade",5,2,"revolverCase_0"));
		target.Add(new WeaponInfo("Revolver Case","M4A4","Royal Paladin",5,3,"revolverCase_1"));
		target.Add(new WeaponInfo("Revolver Case","AK-47","Point Disarray",4,3,"revolverCase_2"));
		target.Add(new WeaponInfo("Revolver Case","P90","Shapewood",4,5,"revolverCase_3"));
		target.Add(new WeaponInfo("Revolver Case","G3SG1","The Executioner",4,1,"revolverCase_4"));
		target.Add(new WeaponInfo("Revolver Case","PP-Bizon","Fuel Rod",3,5,"revolverCase_5"));
		target.Add(new WeaponInfo("Revolver Case","Negev","Power Loader",3,4,"revolverCase_6"));
		target.Add(new WeaponInfo("Revolver Case","Five-SeveN","Retrobution",3,2,"revolverCase_7"));
		target.Add(new WeaponInfo("Revolver Case","SG 553","Tiger Moth",3,3,"revolverCase_8"));
		target.Add(new WeaponInfo("Revolver Case","Tec-9","Avalanche",3,2,"revolverCase_9"));
		target.Add(new WeaponInfo("Revolver Case","XM1014","Teclu Burner",3,0,"revolverCase_10"));
		target.Add(new WeaponInfo("Revolver Case","R8 Revolver","Crimson Web",2,2,"revolverCase_11"));
		target.Add(new WeaponInfo("Revolver Case","AUG","Ricochet",2,3,"revolverCase_12"));
		target.Add(new WeaponInfo("Revolver Case","Desert Eagle","Corinthian",2,2,"revolverCase_13"));
		target.Add(new WeaponInfo("Revolver Case","P2000","Imperial",2,2,"revolverCase_14"));
		target.Add(new WeaponInfo("Revolver Case","Sawed-Off","Yorick",2,0,"revolverCase_15"));
		target.Add(new WeaponInfo("Revolver Case","SCAR-20","Outbreak",2,1,"revolverCase_16"));
		// 16 rows, shadowCase_0 to shadowCase_15.
		target.Add(new WeaponInfo("Shadow Case","M4A1-S","Golden Coil",5,3,"shadowCase_0"));
		target.Add(new WeaponInfo("Shadow Case","USP-S","Kill Confirmed",5,2,"shadowCase_1"));
		target.Add(new WeaponInfo("Shadow Case","AK-47","Frontside Misty",4,3,"shadowCase_2"));
		target.Add(new WeaponInfo("Shadow Case","G3SG1","Flux",4,1,"shadowCase_3"));
		target.Add(new WeaponInfo("Shadow Case","SSG 08","Big Iron",4,1,"shadowCase_4"));
		target.Add(new WeaponInfo("Shadow Case","Galil AR","Stone Cold",3,3,"shadowCase_5"));
		target.Add(new WeaponInfo("Shadow Case","M249","Nebula Crusader",3,4,"shadowCase_6"));
		target.Add(new WeaponInfo("Shadow Case","MP7","Special Delivery",3,5,"shadowCase_7"));
		target.Add(new WeaponInfo("Shadow Case","P250","Wingshot",3,2,"shadowCase_8"));
		target.Add(new WeaponInfo("Shadow Case","Dual Berettas","Dualing Dragons",2,2,"shadowCase_9"));
		target.Add(new WeaponInfo("Shadow Case","FAMAS","Survivor Z",2,3,"shadowCase_10"));
		target.Add(new WeaponInfo("Shadow Case","Glock-18","Wraiths",2,2,"shadowCase_11"));
		target.Add(new WeaponInfo("Shadow Case","MAC-10","Rangeen",2,5,"shadowCase_12"));
		target.Add(new WeaponInfo("Shadow Case","MAG-7","Cobalt Core",2,0,"shadowCase_13"));
		target.Add(new WeaponInfo("Shadow Case","SCAR-20","Green Marine",2,1,"shadowCase_14"));
		target.Add(new WeaponInfo("Shadow Case","XM1014","Scumbria",2,0,"shadowCase_15"));
		// 13 rows, winterOffCase_0 to winterOffCase_12.
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","M4A4","Asiimov",5,3,"winterOffCase_0"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","Sawed-Off","The Kraken",5,0,"winterOffCase_1"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","M4A1-S","Guardian",4,3,"winterOffCase_2"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","P250","Mehndi",4,2,"winterOffCase_3"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","AWP","Redline",4,1,"winterOffCase_4"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","FAMAS","Pulse",3,3,"winterOffCase_5"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","Dual Berettas","Marina",3,2,"winterOffCase_6"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","MP9","Rose Iron",3,5,"winterOffCase_7"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","Nova","Rising Skull",3,0,"winterOffCase_8"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","Galil AR","Sandstorm",2,3,"winterOffCase_9"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","Five-SeveN","Kami",2,2,"winterOffCase_10"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","M249","Magma",2,4,"winterOffCase_11"));
		target.Add(new WeaponInfo("Winter Offensive Weapon Case","PP-Bizon","Cobalt Halftone",2,5,"winterOffCase_12"));
		// Last group, 16 rows, bringing the case total to 253.
		target.Add(new WeaponInfo("Operation Wildfire Case","AK-47","Fuel Injector",5,3,"wildfire_0"));
		target.Add(new WeaponInfo("Operation Wildfire Case","M4A4","The Battlestar",5,3,"wildfire_1"));
		target.Add(new WeaponInfo("Operation Wildfire Case","AWP","Elite Build",4,1,"wildfire_2"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Desert Eagle","Kumicho Dragon",4,2,"wildfire_3"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Nova","Hyper Beast",4,0,"wildfire_4"));
		target.Add(new WeaponInfo("Operation Wildfire Case","FAMAS","Valence",3,3,"wildfire_5"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Five-SeveN","Triumvirate",3,2,"wildfire_6"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Glock-18","Royal Legion",3,2,"wildfire_7"));
		target.Add(new WeaponInfo("Operation Wildfire Case","MAG-7","Praetorian",3,0,"wildfire_8"));
		target.Add(new WeaponInfo("Operation Wildfire Case","MP7","Impire",3,5,"wildfire_9"));
		target.Add(new WeaponInfo("Operation Wildfire Case","PP-Bizon","Photic Zone",2,5,"wildfire_10"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Dual Berettas","Cartel",2,2,"wildfire_11"));
		target.Add(new WeaponInfo("Operation Wildfire Case","MAC-10","Lapis Gator",2,5,"wildfire_12"));
		target.Add(new WeaponInfo("Operation Wildfire Case","SSG 08","Necropos",2,1,"wildfire_13"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Tec-9","Jambiya",2,2,"wildfire_14"));
		target.Add(new WeaponInfo("Operation Wildfire Case","USP-S","Lead Conduit",2,2,"wildfire_15"));
	}
	
	/// <summary>
	/// Adds 160 rows, every one with 6 as both its fourth and fifth argument. It has no initialized
	/// guard, so GetWeaponsRaw always includes them. Five knife types sit under "_HardcodedKnives",
	/// which matches no name in initCases, with 19 rows each. Five more sit under a case name from
	/// initCases, with 13 rows each.
	/// </summary>
	private static void initKnives(List<WeaponInfo> target){
		// "★ (Vanilla)" contains a non-ASCII star, so the file's encoding has to keep it. The same
		// 19 third strings, in the same order, repeat for the four knife types below, so a suffix
		// means the same third string in each: _11 is always "Fade" among the "_HardcodedKnives"
		// rows.
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","★ (Vanilla)",6,6,"Karambit_0"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Damascus Steel",6,6,"Karambit_1"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Doppler",6,6,"Karambit_2"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Marble Fade",6,6,"Karambit_3"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Tiger Tooth",6,6,"Karambit_4"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Rust Coat",6,6,"Karambit_5"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Ultraviolet",6,6,"Karambit_6"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Blue Steel",6,6,"Karambit_7"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Boreal Forest",6,6,"Karambit_8"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Case Hardened",6,6,"Karambit_9"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Crimson Web",6,6,"Karambit_10"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Fade",6,6,"Karambit_11"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Forest DDPAT",6,6,"Karambit_12"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Night",6,6,"Karambit_13"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Safari Mesh",6,6,"Karambit_14"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Scorched",6,6,"Karambit_15"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Slaughter",6,6,"Karambit_16"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Stained",6,6,"Karambit_17"));
		target.Add(new WeaponInfo("_HardcodedKnives","Karambit","Urban Masked",6,6,"Karambit_18"));
		
		// 19 rows, M9Bayonet_0 to M9Bayonet_18, with the same third-string order as the Karambit
		// rows.
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","★ (Vanilla)",6,6,"M9Bayonet_0"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Damascus Steel",6,6,"M9Bayonet_1"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Doppler",6,6,"M9Bayonet_2"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Marble Fade",6,6,"M9Bayonet_3"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Tiger Tooth",6,6,"M9Bayonet_4"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Rust Coat",6,6,"M9Bayonet_5"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Ultraviolet",6,6,"M9Bayonet_6"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Blue Steel",6,6,"M9Bayonet_7"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Boreal Forest",6,6,"M9Bayonet_8"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Case Hardened",6,6,"M9Bayonet_9"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Crimson Web",6,6,"M9Bayonet_10"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Fade",6,6,"M9Bayonet_11"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Forest DDPAT",6,6,"M9Bayonet_12"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Night",6,6,"M9Bayonet_13"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Safari Mesh",6,6,"M9Bayonet_14"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Scorched",6,6,"M9Bayonet_15"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Slaughter",6,6,"M9Bayonet_16"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Stained",6,6,"M9Bayonet_17"));
		target.Add(new WeaponInfo("_HardcodedKnives","M9 Bayonet","Urban Masked",6,6,"M9Bayonet_18"));
		
		// "Bayonet" is a substring of "M9 Bayonet", so matching weapon names with Contains or a
		// suffix test would return both groups; an exact comparison keeps them apart.
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","★ (Vanilla)",6,6,"Bayonet_0"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Damascus Steel",6,6,"Bayonet_1"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Doppler",6,6,"Bayonet_2"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Marble Fade",6,6,"Bayonet_3"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Tiger Tooth",6,6,"Bayonet_4"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Rust Coat",6,6,"Bayonet_5"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Ultraviolet",6,6,"Bayonet_6"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Blue Steel",6,6,"Bayonet_7"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Boreal Forest",6,6,"Bayonet_8"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Case Hardened",6,6,"Bayonet_9"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Crimson Web",6,6,"Bayonet_10"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Fade",6,6,"Bayonet_11"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Forest DDPAT",6,6,"Bayonet_12"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Night",6,6,"Bayonet_13"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Safari Mesh",6,6,"Bayonet_14"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Scorched",6,6,"Bayonet_15"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Slaughter",6,6,"Bayonet_16"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Stained",6,6,"Bayonet_17"));
		target.Add(new WeaponInfo("_HardcodedKnives","Bayonet","Urban Masked",6,6,"Bayonet_18"));

		// 19 rows, FlipKnife_0 to FlipKnife_18.
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","★ (Vanilla)",6,6,"FlipKnife_0"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Damascus Steel",6,6,"FlipKnife_1"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Doppler",6,6,"FlipKnife_2"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Marble Fade",6,6,"FlipKnife_3"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Tiger Tooth",6,6,"FlipKnife_4"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Rust Coat",6,6,"FlipKnife_5"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Ultraviolet",6,6,"FlipKnife_6"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Blue Steel",6,6,"FlipKnife_7"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Boreal Forest",6,6,"FlipKnife_8"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Case Hardened",6,6,"FlipKnife_9"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Crimson Web",6,6,"FlipKnife_10"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Fade",6,6,"FlipKnife_11"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Forest DDPAT",6,6,"FlipKnife_12"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Night",6,6,"FlipKnife_13"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Safari Mesh",6,6,"FlipKnife_14"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Scorched",6,6,"FlipKnife_15"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Slaughter",6,6,"FlipKnife_16"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Stained",6,6,"FlipKnife_17"));
		target.Add(new WeaponInfo("_HardcodedKnives","Flip Knife","Urban Masked",6,6,"FlipKnife_18"));
		
		// Last of the five "_HardcodedKnives" types, bringing that part to 5 × 19 = 95 rows.
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","★ (Vanilla)",6,6,"GutKnife_0"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Damascus Steel",6,6,"GutKnife_1"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Doppler",6,6,"GutKnife_2"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Marble Fade",6,6,"GutKnife_3"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Tiger Tooth",6,6,"GutKnife_4"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Rust Coat",6,6,"GutKnife_5"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Ultraviolet",6,6,"GutKnife_6"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Blue Steel",6,6,"GutKnife_7"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Boreal Forest",6,6,"GutKnife_8"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Case Hardened",6,6,"GutKnife_9"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Crimson Web",6,6,"GutKnife_10"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Fade",6,6,"GutKnife_11"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Forest DDPAT",6,6,"GutKnife_12"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Night",6,6,"GutKnife_13"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Safari Mesh",6,6,"GutKnife_14"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Scorched",6,6,"GutKnife_15"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Slaughter",6,6,"GutKnife_16"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Stained",6,6,"GutKnife_17"));
		target.Add(new WeaponInfo("_HardcodedKnives","Gut Knife","Urban Masked",6,6,"GutKnife_18"));
		
		// Case-bound knives use the case name from initCases and a shorter list of 13 third
		// strings, without Damascus Steel, Doppler, Marble Fade, Tiger Tooth, Rust Coat and
		// Ultraviolet. Their suffixes therefore differ from the ones above: "Fade" is _5 here but
		// _11 in the "_HardcodedKnives" rows.
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","★ (Vanilla)",6,6,"ButterflyKnife_0"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Blue Steel",6,6,"ButterflyKnife_1"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Boreal Forest",6,6,"ButterflyKnife_2"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Case Hardened",6,6,"ButterflyKnife_3"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Crimson Web",6,6,"ButterflyKnife_4"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Fade",6,6,"ButterflyKnife_5"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Forest DDPAT",6,6,"ButterflyKnife_6"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Night",6,6,"ButterflyKnife_7"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Safari Mesh",6,6,"ButterflyKnife_8"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Scorched",6,6,"ButterflyKnife_9"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Slaughter",6,6,"ButterflyKnife_10"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Stained",6,6,"ButterflyKnife_11"));
		target.Add(new WeaponInfo("Operation Breakout Weapon Case","Butterfly Knife","Urban Masked",6,6,"ButterflyKnife_12"));
		
		// 13 rows under the Falchion case name, with the same suffix scheme as the Butterfly Knife
		// rows.
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","★ (Vanilla)",6,6,"FalchionKnife_0"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Blue Steel",6,6,"FalchionKnife_1"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Boreal Forest",6,6,"FalchionKnife_2"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Case Hardened",6,6,"FalchionKnife_3"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Crimson Web",6,6,"FalchionKnife_4"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Fade",6,6,"FalchionKnife_5"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Forest DDPAT",6,6,"FalchionKnife_6"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Night",6,6,"FalchionKnife_7"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Safari Mesh",6,6,"FalchionKnife_8"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Scorched",6,6,"FalchionKnife_9"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Slaughter",6,6,"FalchionKnife_10"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Stained",6,6,"FalchionKnife_11"));
		target.Add(new WeaponInfo("Falchion Case","Falchion Knife","Urban Masked",6,6,"FalchionKnife_12"));
		
		// 13 rows under the Huntsman case name, HuntsmanKnife_0 to HuntsmanKnife_12.
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","★ (Vanilla)",6,6,"HuntsmanKnife_0"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Blue Steel",6,6,"HuntsmanKnife_1"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Boreal Forest",6,6,"HuntsmanKnife_2"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Case Hardened",6,6,"HuntsmanKnife_3"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Crimson Web",6,6,"HuntsmanKnife_4"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Fade",6,6,"HuntsmanKnife_5"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Forest DDPAT",6,6,"HuntsmanKnife_6"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Night",6,6,"HuntsmanKnife_7"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Safari Mesh",6,6,"HuntsmanKnife_8"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Scorched",6,6,"HuntsmanKnife_9"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Slaughter",6,6,"HuntsmanKnife_10"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Stained",6,6,"HuntsmanKnife_11"));
		target.Add(new WeaponInfo("Huntsman Weapon Case","Huntsman Knife","Urban Masked",6,6,"HuntsmanKnife_12"));
		
		// 13 rows under the Shadow case name, ShadowDaggers_0 to ShadowDaggers_12.
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","★ (Vanilla)",6,6,"ShadowDaggers_0"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Blue Steel",6,6,"ShadowDaggers_1"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Boreal Forest",6,6,"ShadowDaggers_2"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Case Hardened",6,6,"ShadowDaggers_3"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Crimson Web",6,6,"ShadowDaggers_4"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Fade",6,6,"ShadowDaggers_5"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Forest DDPAT",6,6,"ShadowDaggers_6"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Night",6,6,"ShadowDaggers_7"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Safari Mesh",6,6,"ShadowDaggers_8"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Scorched",6,6,"ShadowDaggers_9"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Slaughter",6,6,"ShadowDaggers_10"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Stained",6,6,"ShadowDaggers_11"));
		target.Add(new WeaponInfo("Shadow Case","Shadow Daggers","Urban Masked",6,6,"ShadowDaggers_12"));

		// Last knife group, bringing the total to 95 + 5 × 13 = 160 rows. Its case name belongs to
		// the last of the five cases that pass true in initCases.
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","★ (Vanilla)",6,6,"BowieKnife_0"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Blue Steel",6,6,"BowieKnife_1"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Boreal Forest",6,6,"BowieKnife_2"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Case Hardened",6,6,"BowieKnife_3"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Crimson Web",6,6,"BowieKnife_4"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Fade",6,6,"BowieKnife_5"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Forest DDPAT",6,6,"BowieKnife_6"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Night",6,6,"BowieKnife_7"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Safari Mesh",6,6,"BowieKnife_8"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Scorched",6,6,"BowieKnife_9"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Slaughter",6,6,"BowieKnife_10"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Stained",6,6,"BowieKnife_11"));
		target.Add(new WeaponInfo("Operation Wildfire Case","Bowie Knife","Urban Masked",6,6,"BowieKnife_12"));
	}
	
	/// <summary>
	/// Public and unguarded like initCapsuleCases, so each call appends all 283 sticker rows again,
	/// and GetWeaponsRaw never calls it. Rows pass seven arguments: the capsule name from
	/// initCapsuleCases, the sticker name, null in the third slot, a fourth integer of 2, 3 or 4, a
	/// fifth integer of 7, an id, and a float literal.
	/// </summary>
	public static void initCapsuleWapons(List<WeaponInfo> target){
		// In every capsule group, rows with a fourth argument of 4 come first, then 3, then 2. The
		// trailing float is a plain literal, and nothing in this class reads it.
		target.Add(new WeaponInfo("Sticker Capsule","Luck Skill (Foil)",null,4,7,"capsuleSticker_0",4.61f));
		target.Add(new WeaponInfo("Sticker Capsule","Lucky 13 (Foil)",null,4,7,"capsuleSticker_1",3.60f));
		target.Add(new WeaponInfo("Sticker Capsule","Aces High (Holo)",null,3,7,"capsuleSticker_2",2.40f));
		target.Add(new WeaponInfo("Sticker Capsule","Fearsome (Holo)",null,3,7,"capsuleSticker_3",2.29f));
		target.Add(new WeaponInfo("Sticker Capsule","Vigilance (Holo)",null,3,7,"capsuleSticker_4",1.77f));
		target.Add(new WeaponInfo("Sticker Capsule","Easy Peasy",null,2,7,"capsuleSticker_5",1.64f));
		target.Add(new WeaponInfo("Sticker Capsule","Fearsome",null,2,7,"capsuleSticker_6",1.19f));
		// 01.15f starts with a leading zero, which C# accepts in a real literal; it is the same
		// value as 1.15f.
		target.Add(new WeaponInfo("Sticker Capsule","Black Dog",null,2,7,"capsuleSticker_7",01.15f));
		target.Add(new WeaponInfo("Sticker Capsule","Cerberus",null,2,7,"capsuleSticker_8",0.96f));
		target.Add(new WeaponInfo("Sticker Capsule","Aces High",null,2,7,"capsuleSticker_9",0.86f));
		target.Add(new WeaponInfo("Sticker Capsule","I Conquered",null,2,7,"capsuleSticker_10",0.84f));
		// The sticker name contains the HTML entity "&amp;" as literal text. It is stored this
		// way, not as "&".
		target.Add(new WeaponInfo("Sticker Capsule","Seek &amp; Destroy",null,2,7,"capsuleSticker_11",0.82f));
		// This name and "Lucky 13" each appear twice in the group: once with "(Foil)" and a fourth
		// argument of 4, and once plain with 2. The variant marker in the name and the id are what
		// tell the two rows apart. The group has 15 rows in all.
		target.Add(new WeaponInfo("Sticker Capsule","Luck Skill",null,2,7,"capsuleSticker_12",0.78f));
		target.Add(new WeaponInfo("Sticker Capsule","Lucky 13",null,2,7,"capsuleSticker_13",0.75f));
		target.Add(new WeaponInfo("Sticker Capsule","Vigilance",null,2,7,"capsuleSticker_14",0.66f));
		
		//Sticker Capsule 2
		target.Add(new WeaponInfo("Sticker Capsule 2","Crown (Foil)",null,4,7,"capsuleSticker2_0",51.5f));
		// Second capsule group, 16 rows from capsuleSticker2_0 to capsuleSticker2_15; its first
		// row sits one line up, under the section comment.
		target.Add(new WeaponInfo("Sticker Capsule 2","Stupid Banana (Foil)",null,4,7,"capsuleSticker2_1",2.7f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Bish (Holo)",null,3,7,"capsuleSticker2_2",3.48f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Bash (Holo)",null,3,7,"capsuleSticker2_3",2.96f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Bosh (Holo)",null,3,7,"capsuleSticker2_4",2.32f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Let's Roll-oll (Holo)",null,3,7,"capsuleSticker2_5",1.36f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Welcome to the Clutch",null,2,7,"capsuleSticker2_6",1.9f));
		// Another leading-zero literal: 01.43f equals 1.43f.
		target.Add(new WeaponInfo("Sticker Capsule 2","Nice Shot",null,2,7,"capsuleSticker2_7",01.43f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Banana",null,2,7,"capsuleSticker2_8",1.1f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Good Game",null,2,7,"capsuleSticker2_9",1.05f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Bomb Code",null,2,7,"capsuleSticker2_10",0.91f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Metal",null,2,7,"capsuleSticker2_11",0.71f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Good Luck",null,2,7,"capsuleSticker2_12",0.7f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Have Fun",null,2,7,"capsuleSticker2_13",0.66f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Chicken Lover",null,2,7,"capsuleSticker2_14",0.65f));
		target.Add(new WeaponInfo("Sticker Capsule 2","Let's Roll-oll",null,2,7,"capsuleSticker2_15",0.58f));
		
		//EMS Katoweice 2014 Challenger
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","ESL Wolf (Foil)",null,4,7,"capsuleEMSKatowice14C_0",93.22f));
		// Third capsule group, 17 rows with suffixes _0 to _16. Only its first row, one line up,
		// passes 4. Every name after it appears once with "(Holo)" at 3 and once plain at 2.
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Virtus.Pro (Holo)",null,3,7,"capsuleEMSKatowice14C_1",288.38f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","mousesports (Holo)",null,3,7,"capsuleEMSKatowice14C_2",221.81f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Clan-Mystik (Holo)",null,3,7,"capsuleEMSKatowice14C_3",183.99f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","3DMAX (Holo)",null,3,7,"capsuleEMSKatowice14C_4",171.14f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Vox Eminor (Holo)",null,3,7,"capsuleEMSKatowice14C_5",439.22f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Reason Gaming (Holo)",null,3,7,"capsuleEMSKatowice14C_6",787.95f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Natus Vincere (Holo)",null,3,7,"capsuleEMSKatowice14C_7",373.61f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","iBUYPOWER (Holo)",null,3,7,"capsuleEMSKatowice14C_8",2834.13f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","iBUYPOWER",null,2,7,"capsuleEMSKatowice14C_9",271.51f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Natus Vincere",null,2,7,"capsuleEMSKatowice14C_10",80.99f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","mousesports",null,2,7,"capsuleEMSKatowice14C_11",53.08f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Virtus.Pro",null,2,7,"capsuleEMSKatowice14C_12",50.01f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Reason Gaming",null,2,7,"capsuleEMSKatowice14C_13",47.64f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Clan-Mystik",null,2,7,"capsuleEMSKatowice14C_14",35.71f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","Vox Eminor",null,2,7,"capsuleEMSKatowice14C_15",34.99f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Challengers","3DMAX",null,2,7,"capsuleEMSKatowice14C_16",34.01f));
		
		//EMS Katoweice 2014 Legends
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","ESL Skull (Foil)",null,4,7,"capsuleEMSKatowice14L_0",60.01f));
		// Fourth capsule group, 17 rows, laid out like the one before it: one row at 4, eight at 3
		// and eight at 2.
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","HellRaisers (Holo)",null,3,7,"capsuleEMSKatowice14L_1",319.43f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","LGB eSports (Holo)",null,3,7,"capsuleEMSKatowice14L_2",309.00f));
		// Shares its float, 309.00f, with the row above. Trailing zeros in a literal change
		// nothing, so 309.00f equals 309f.
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Team LDLC.com (Holo)",null,3,7,"capsuleEMSKatowice14L_3",309.00f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Fnatic (Holo)",null,3,7,"capsuleEMSKatowice14L_4",205.76f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Ninjas in Pyjamas (Holo)",null,3,7,"capsuleEMSKatowice14L_5",163.99f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","compLexity Gaming (Holo)",null,3,7,"capsuleEMSKatowice14L_6",160.03f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Titan (Holo)",null,3,7,"capsuleEMSKatowice14L_7",1121.58f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Team Dignitas (Holo)",null,3,7,"capsuleEMSKatowice14L_8",806.58f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Titan",null,2,7,"capsuleEMSKatowice14L_9",139.00f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Fnatic",null,2,7,"capsuleEMSKatowice14L_10",73.64f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","LGB eSports",null,2,7,"capsuleEMSKatowice14L_11",60.01f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Ninjas in Pyjamas",null,2,7,"capsuleEMSKatowice14L_12",45.99f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","compLexity Gaming",null,2,7,"capsuleEMSKatowice14L_13",43.81f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Team Dignitas",null,2,7,"capsuleEMSKatowice14L_14",35.36f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","HellRaisers",null,2,7,"capsuleEMSKatowice14L_15",33.71f));
		target.Add(new WeaponInfo("EMS Katowice 2014 Legends","Team LDLC.com",null,2,7,"capsuleEMSKatowice14L_16",31.94f));
		
		//Community Sticker Capsule 1
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Flammable (Foil)",null,4,7,"capsuleCommunity_0",27.51f));
		// Community capsule group, 17 rows: four at 4, two at 3, and eleven at 2.
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Headhunter (Foil)",null,4,7,"capsuleCommunity_1",27.06f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Swag (Foil)",null,4,7,"capsuleCommunity_2",20.43f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","New Sheriff (Foil)",null,4,7,"capsuleCommunity_3",14.19f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Rekt (Holo)",null,3,7,"capsuleCommunity_4",5.89f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Teamwork (Holo)",null,3,7,"capsuleCommunity_5",3.93f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Bomb Doge",null,2,7,"capsuleCommunity_6",8.65f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Sneaky Beaky Like",null,2,7,"capsuleCommunity_7",2.61f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","My Other Awp",null,2,7,"capsuleCommunity_8",1.96f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Death Comes",null,2,7,"capsuleCommunity_9",1.91f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Rising Skull",null,2,7,"capsuleCommunity_10",1.9f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Shave Master",null,2,7,"capsuleCommunity_11",1.71f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Llama Cannon",null,2,7,"capsuleCommunity_12",1.25f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","To B or not to B",null,2,7,"capsuleCommunity_13",1.24f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Backstab",null,2,7,"capsuleCommunity_14",1.09f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Burn Them All",null,2,7,"capsuleCommunity_15",1.03f));
		target.Add(new WeaponInfo("Community Sticker Capsule 1","Pocket BBQ",null,2,7,"capsuleCommunity_16",0.78f));
		
		//ESL One Cologne 2014 Legends
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","ESL One  (Blue)",null,4,7,"capsuleESLCologne14L_0",2.28f));
		// 15 rows with the prefix capsuleESLCologne14L_: one row at 4, seven at 3 and seven at 2.
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Team Dignitas (Holo)",null,3,7,"capsuleESLCologne14L_1",12.51f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Cloud9 (Holo)",null,3,7,"capsuleESLCologne14L_2",8.03f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Fnatic (Holo)",null,3,7,"capsuleESLCologne14L_3",5.27f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Ninjas in Pyjamas (Holo)",null,3,7,"capsuleESLCologne14L_4",3.87f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Team LDLC.com (Holo)",null,3,7,"capsuleESLCologne14L_5",3.09f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Virtus.Pro (Holo)",null,3,7,"capsuleESLCologne14L_6",3.03f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","HellRaisers (Holo)",null,3,7,"capsuleESLCologne14L_7",2.89f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Cloud9",null,2,7,"capsuleESLCologne14L_8",1.93f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Fnatic",null,2,7,"capsuleESLCologne14L_9",1.18f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Ninjas in Pyjamas",null,2,7,"capsuleESLCologne14L_10",1.02f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Virtus.Pro",null,2,7,"capsuleESLCologne14L_11",0.92f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","HellRaisers",null,2,7,"capsuleESLCologne14L_12",0.88f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Team Dignitas",null,2,7,"capsuleESLCologne14L_13",0.76f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Legends","Team LDLC.com",null,2,7,"capsuleESLCologne14L_14",0.63f));
		
		//ESLOne Cologne 2014 Challengers
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","ESL One  (Red)",null,4,7,"capsuleCologne14C_0",9.94f));
		// 19 rows. Its id prefix capsuleCologne14C_ is not built the same way as the Legends
		// group's prefix above, so ids cannot be derived from one another.
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","iBUYPOWER (Holo)",null,3,7,"capsuleCologne14C_1",18.50f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Titan (Holo)",null,3,7,"capsuleCologne14C_2",8.23f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Natus Vincere (Holo)",null,3,7,"capsuleCologne14C_3",4.58f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Copenhagen Wolves (Holo)",null,3,7,"capsuleCologne14C_4",4.50f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","London Conspiracy (Holo)",null,3,7,"capsuleCologne14C_5",4.44f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","dAT team (Holo)",null,3,7,"capsuleCologne14C_6",3.79f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Vox Eminor (Holo)",null,3,7,"capsuleCologne14C_7",3.74f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Epsilon eSports (Holo)",null,3,7,"capsuleCologne14C_8",3.42f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","MTS GameGod Wolf (Holo)",null,3,7,"capsuleCologne14C_9",2.99f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","iBUYPOWER",null,2,7,"capsuleCologne14C_10",4.79f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Titan",null,2,7,"capsuleCologne14C_11",1.95f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Natus Vincere",null,2,7,"capsuleCologne14C_12",1.11f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Epsilon eSports",null,2,7,"capsuleCologne14C_13",0.82f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","London Conspiracy",null,2,7,"capsuleCologne14C_14",0.78f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","MTS GameGod Wolf",null,2,7,"capsuleCologne14C_15",0.74f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Copenhagen Wolves",null,2,7,"capsuleCologne14C_16",0.68f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","dAT team",null,2,7,"capsuleCologne14C_17",0.68f));
		target.Add(new WeaponInfo("ESL One Cologne 2014 Challengers","Vox Eminor",null,2,7,"capsuleCologne14C_18",0.68f));
		
		//DreamHack 2014 Legends (Holo/Foil)
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Team Dignitas (Foil)",null,4,7,"capsuleDH14Lhf_0",18f));
		// 13 rows: seven at 4 and six at 3, with no rows at 2. The 18f on the previous line is a
		// whole-number float literal, equal to 18.0.
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Cloud9 (Foil)",null,4,7,"capsuleDH14Lhf_1",10.51f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","DreamHack Winter 2014 (Foil)",null,4,7,"capsuleDH14Lhf_2",8.87f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Fnatic (Foil)",null,4,7,"capsuleDH14Lhf_3",7.93f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Natus Vincere (Foil)",null,4,7,"capsuleDH14Lhf_4",6.55f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Virtus.Pro (Foil)",null,4,7,"capsuleDH14Lhf_5",6.22f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Ninjas in Pyjamas (Foil)",null,4,7,"capsuleDH14Lhf_6",5.74f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Cloud9 (Holo)",null,3,7,"capsuleDH14Lhf_7",13.08f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Fnatic (Holo)",null,3,7,"capsuleDH14Lhf_8",8.33f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Natus Vincere (Holo)",null,3,7,"capsuleDH14Lhf_9",6.43f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Virtus.Pro (Holo)",null,3,7,"capsuleDH14Lhf_10",6.26f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Team Dignitas (Holo)",null,3,7,"capsuleDH14Lhf_11",5.38f));
		target.Add(new WeaponInfo("DreamHack 2014 Legends _Holo_Foil_","Ninjas in Pyjamas (Holo)",null,3,7,"capsuleDH14Lhf_12",3.75f));
		
		//ESL One Katowice 2015 Legends (Holo/Foil)
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Fnatic (Foil)",null,4,7,"capsuleESLKatowice15Lhf_0",24.46f));
		// 17 rows: nine at 4, starting one line up, and eight at 3.
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","HellRaisers (Foil)",null,4,7,"capsuleESLKatowice15Lhf_1",20.85f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Natus Vincere (Foil)",null,4,7,"capsuleESLKatowice15Lhf_2",20.47f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Team EnVyUs (Foil)",null,4,7,"capsuleESLKatowice15Lhf_3",19.34f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Virtus.pro (Foil)",null,4,7,"capsuleESLKatowice15Lhf_4",14.01f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Ninjas in Pyjamas (Foil)",null,4,7,"capsuleESLKatowice15Lhf_5",13.5f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","ESL One (Foil)",null,4,7,"capsuleESLKatowice15Lhf_6",8.5f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","TSM Kinguin (Foil)",null,4,7,"capsuleESLKatowice15Lhf_7",6.58f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","PENTA Sports (Foil)",null,4,7,"capsuleESLKatowice15Lhf_8",5.99f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Natus Vincere (Holo)",null,3,7,"capsuleESLKatowice15Lhf_9",22.51f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Fnatic (Holo)",null,3,7,"capsuleESLKatowice15Lhf_10",10.71f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Virtus.pro (Holo)",null,3,7,"capsuleESLKatowice15Lhf_11",8.01f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","HellRaisers (Holo)",null,3,7,"capsuleESLKatowice15Lhf_12",7.81f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Team EnVyUs (Holo)",null,3,7,"capsuleESLKatowice15Lhf_13",7.30f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","Ninjas in Pyjamas (Holo)",null,3,7,"capsuleESLKatowice15Lhf_14",5.57f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","TSM Kinguin (Holo)",null,3,7,"capsuleESLKatowice15Lhf_15",3.58f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Legends _Holo_Foil_","PENTA Sports (Holo)",null,3,7,"capsuleESLKatowice15Lhf_16",2.85f));
		
		//ESL One Katowice 2015 Challengers (Holo/Foil)
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","LGB eSports (Foil)",null,4,7,"capsuleESLKatowice15Chf_0",88f));
		// 16 rows: eight at 4 and eight at 3. 88f and 73f are whole-number float literals.
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Titan (Foil)",null,4,7,"capsuleESLKatowice15Chf_1",73f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Cloud9 G2A (Foil)",null,4,7,"capsuleESLKatowice15Chf_2",45f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Vox Eminor (Foil)",null,4,7,"capsuleESLKatowice15Chf_3",35.35f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Counter Logic Gaming (Foil)",null,4,7,"capsuleESLKatowice15Chf_4",31.05f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","3DMAX (Foil)",null,4,7,"capsuleESLKatowice15Chf_5",23.46f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Flipsid3 Tactics (Foil)",null,4,7,"capsuleESLKatowice15Chf_6",22.54f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Keyd Stars (Foil)",null,4,7,"capsuleESLKatowice15Chf_7",10.20f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Titan (Holo)",null,3,7,"capsuleESLKatowice15Chf_8",39.90f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","LGB eSports (Holo)",null,3,7,"capsuleESLKatowice15Chf_9",30f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Vox Eminor (Holo)",null,3,7,"capsuleESLKatowice15Chf_10",24.38f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Cloud9 G2A (Holo)",null,3,7,"capsuleESLKatowice15Chf_11",15.79f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Flipsid3 Tactics (Holo)",null,3,7,"capsuleESLKatowice15Chf_12",11.49f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Counter Logic Gaming (Holo)",null,3,7,"capsuleESLKatowice15Chf_13",8.89f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","3DMAX (Holo)",null,3,7,"capsuleESLKatowice15Chf_14",7.00f));
		target.Add(new WeaponInfo("ESL One Katowice 2015 Challengers _Holo_Foil_","Keyd Stars (Holo)",null,3,7,"capsuleESLKatowice15Chf_15",6.96f));
		
		//Enfu Sticker Capsule
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Silent Ninja (Foil)",null,4,7,"capsuleEnfu_0",1.91f));
		// 15 rows: two at 4, one at 3 and twelve at 2.
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Bombsquad (Foil)",null,4,7,"capsuleEnfu_1",1.25f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Unicorn (Holo)",null,3,7,"capsuleEnfu_2",2.75f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Unicorn",null,2,7,"capsuleEnfu_3",1.49f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Chabo",null,2,7,"capsuleEnfu_4",1.27f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Skulltorgeist",null,2,7,"capsuleEnfu_5",0.71f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Silent Ninja",null,2,7,"capsuleEnfu_6",0.70f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","The Spartan",null,2,7,"capsuleEnfu_7",0.69f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","The Zombie",null,2,7,"capsuleEnfu_8",0.68f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","The Samurai",null,2,7,"capsuleEnfu_9",0.65f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Bombsquad",null,2,7,"capsuleEnfu_10",0.61f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Skull Lil Boney",null,2,7,"capsuleEnfu_11",0.58f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","The Guru",null,2,7,"capsuleEnfu_12",0.58f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Salute!",null,2,7,"capsuleEnfu_13",0.55f));
		target.Add(new WeaponInfo("Enfu Sticker Capsule","Skull Troop",null,2,7,"capsuleEnfu_14",0.47f));
		
		//ESL One Cologne 2015 Legends (Foil)
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","Luminosity Gaming (Foil)",null,4,7,"capsuleESL15Lf_0",2.26f));
		// 9 rows, all with a fourth argument of 4.
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","mousesports (Foil)",null,4,7,"capsuleESL15Lf_1",1.89f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","Fnatic (Foil)",null,4,7,"capsuleESL15Lf_2",1.57f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","Team EnVyUs (Foil)",null,4,7,"capsuleESL15Lf_3",1.35f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","Virtus.Pro (Foil)",null,4,7,"capsuleESL15Lf_4",1.24f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","Natus Vincere (Foil)",null,4,7,"capsuleESL15Lf_5",1.02f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","Team SoloMid (Foil)",null,4,7,"capsuleESL15Lf_6",0.94f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","Ninjas in Pyjamas (Foil)",null,4,7,"capsuleESL15Lf_7",0.92f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Legends _Foil_","ESL (Foil)",null,4,7,"capsuleESL15Lf_8",0.86f));
		
		//ESL One Cologne 2015 Challengers (Foil)
		target.Add(new WeaponInfo("ESL One Cologne 2015 Challengers _Foil_","Titan (Foil)",null,4,7,"capsuleESL15Cf_0",4.01f));
		// 8 rows, all at 4.
		target.Add(new WeaponInfo("ESL One Cologne 2015 Challengers _Foil_","Cloud9 G2A (Foil)",null,4,7,"capsuleESL15Cf_1",1.68f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Challengers _Foil_","Team Kinguin (Foil)",null,4,7,"capsuleESL15Cf_2",1.49f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Challengers _Foil_","Flipsid3 Tactics (Foil)",null,4,7,"capsuleESL15Cf_3",1.34f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Challengers _Foil_","Renegades (Foil)",null,4,7,"capsuleESL15Cf_4",1.17f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Challengers _Foil_","Counter Logic Gaming (Foil)",null,4,7,"capsuleESL15Cf_5",0.93f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Challengers _Foil_","Team Immunity (Foil)",null,4,7,"capsuleESL15Cf_6",0.78f));
		target.Add(new WeaponInfo("ESL One Cologne 2015 Challengers _Foil_","Team eBettle (Foil)",null,4,7,"capsuleESL15Cf_7",0.58f));
		
		//DreamHack Cluj-Napoca 2015 Legends(Foil)
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","DreamHack (Foil)",null,4,7,"capsuleDHcn15L_0",2.27f));
		// 9 rows, all at 4.
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","G2 Esports (Foil)",null,4,7,"capsuleDHcn15L_1",1.94f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","Luminosity Gaming (Foil)",null,4,7,"capsuleDHcn15L_2",1.89f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","Natus Vincere (Foil)",null,4,7,"capsuleDHcn15L_3",1.86f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","Fnatic (Foil)",null,4,7,"capsuleDHcn15L_4",1.84f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","Team EnVyUs (Foil)",null,4,7,"capsuleDHcn15L_5",1.77f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","Virtus.Pro (Foil)",null,4,7,"capsuleDHcn15L_6",1.30f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","Ninjas in Pyjamas (Foil)",null,4,7,"capsuleDHcn15L_7",1.30f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Legends _Foil_","Team SoloMid (Foil)",null,4,7,"capsuleDHcn15L_8",0.94f));
		
		//DreamHack Cluj-Napoca 2015 Challengers (Foil)
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","Titan (Foil)",null,4,7,"capsuleDHcn15C_0",12.99f));
		// 8 rows, all at 4.
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","Cloud9 (Foil)",null,4,7,"capsuleDHcn15C_1",3.77f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","Team Liquid (Foil)",null,4,7,"capsuleDHcn15C_2",3.08f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","mousesports (Foil)",null,4,7,"capsuleDHcn15C_3",2.37f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","Vexed Gaming (Foil)",null,4,7,"capsuleDHcn15C_4",1.84f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","Flipsid3 Tactics (Foil)",null,4,7,"capsuleDHcn15C_5",1.81f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","Team Dignitas (Foil)",null,4,7,"capsuleDHcn15C_6",1.73f));
		target.Add(new WeaponInfo("DreamHack Cluj-Napoca 2015 Challengers _Foil_","Counter Logic Gaming (Foil)",null,4,7,"capsuleDHcn15C_7",1.55f));
		
		//Pinups Capsule
		target.Add(new WeaponInfo("Pinups Capsule","Tamara(Holo)",null,3,7,"capsulePinups_0",3.01f));
		// 12 rows: six at 3 and six at 2. No row in this group passes 4.
		target.Add(new WeaponInfo("Pinups Capsule","Kimberly(Holo)",null,3,7,"capsulePinups_1",2.09f));
		target.Add(new WeaponInfo("Pinups Capsule","Sherry(Holo)",null,3,7,"capsulePinups_2",2f));
		target.Add(new WeaponInfo("Pinups Capsule","Ivette(Holo)",null,3,7,"capsulePinups_3",1.77f));
		target.Add(new WeaponInfo("Pinups Capsule","Merietta(Holo)",null,3,7,"capsulePinups_4",1.49f));
		target.Add(new WeaponInfo("Pinups Capsule","Martha(Holo)",null,3,7,"capsulePinups_5",1.13f));
		target.Add(new WeaponInfo("Pinups Capsule","Tamara",null,2,7,"capsulePinups_6",1.03f));
		target.Add(new WeaponInfo("Pinups Capsule","Kimberly",null,2,7,"capsulePinups_7",0.89f));
		target.Add(new WeaponInfo("Pinups Capsule","Sherry",null,2,7,"capsulePinups_8",0.76f));
		target.Add(new WeaponInfo("Pinups Capsule","Ivette",null,2,7,"capsulePinups_9",0.68f));
		target.Add(new WeaponInfo("Pinups Capsule","Merietta",null,2,7,"capsulePinups_10",0.63f));
		target.Add(new WeaponInfo("Pinups Capsule","Martha",null,2,7,"capsulePinups_11",0.44f));
		
		//Slid3 Capsule
		target.Add(new WeaponInfo("Slid3 Capsule","Move It(Foil)",null,4,7,"capsuleSlid3_0",3.15f));
		// 15 rows: five at 4, five at 3 and five at 2.
		target.Add(new WeaponInfo("Slid3 Capsule","Countdown(Foil)",null,4,7,"capsuleSlid3_1",3.01f));
		target.Add(new WeaponInfo("Slid3 Capsule","Boom(Foil)",null,4,7,"capsuleSlid3_2",2.87f));
		target.Add(new WeaponInfo("Slid3 Capsule","Hard Cluck Life(Foil)",null,4,7,"capsuleSlid3_3",1.77f));
		target.Add(new WeaponInfo("Slid3 Capsule","Don't Worry(Foil)",null,4,7,"capsuleSlid3_4",1.47f));
		target.Add(new WeaponInfo("Slid3 Capsule","Boom(Holo)",null,3,7,"capsuleSlid3_5",1.76f));
		target.Add(new WeaponInfo("Slid3 Capsule","Move It(Holo)",null,3,7,"capsuleSlid3_6",1.49f));
		target.Add(new WeaponInfo("Slid3 Capsule","Coutdown(Holo)",null,3,7,"capsuleSlid3_7",1.36f));
		target.Add(new WeaponInfo("Slid3 Capsule","Don't Worry(Holo)",null,3,7,"capsuleSlid3_8",1.28f));
		target.Add(new WeaponInfo("Slid3 Capsule","Hard Cluck Life(Holo)",null,3,7,"capsuleSlid3_9",1.02f));
		target.Add(new WeaponInfo("Slid3 Capsule","Boom",null,2,7,"capsuleSlid3_10",0.63f));
		target.Add(new WeaponInfo("Slid3 Capsule","Countdown",null,2,7,"capsuleSlid3_11",0.54f));
		target.Add(new WeaponInfo("Slid3 Capsule","Move It",null,2,7,"capsuleSlid3_12",0.51f));
		target.Add(new WeaponInfo("Slid3 Capsule","Hard Cluck Life",null,2,7,"capsuleSlid3_13",0.51f));
		target.Add(new WeaponInfo("Slid3 Capsule","Don't Worry",null,2,7,"capsuleSlid3_14",0.47f));
	
		//Team Roles Capsule
		target.Add(new WeaponInfo("Team Roles Capsule","The Pro(Foil)",null,4,7,"capsuleTeamRoles_0",4.08f));
		// 11 rows: one at 4, one line up, then ten at 2. No row passes 3.
		target.Add(new WeaponInfo("Team Roles Capsule","The Fragger",null,2,7,"capsuleTeamRoles_1",1.17f));
		target.Add(new WeaponInfo("Team Roles Capsule","The Awper",null,2,7,"capsuleTeamRoles_2",1.14f));
		target.Add(new WeaponInfo("Team Roles Capsule","The Ninja",null,2,7,"capsuleTeamRoles_3",0.91f));
		target.Add(new WeaponInfo("Team Roles Capsule","The Bot",null,2,7,"capsuleTeamRoles_4",0.78f));
		target.Add(new WeaponInfo("Team Roles Capsule","The Leader",null,2,7,"capsuleTeamRoles_5",0.71f));
		target.Add(new WeaponInfo("Team Roles Capsule","The Lurker",null,2,7,"capsuleTeamRoles_6",0.69f));
		target.Add(new WeaponInfo("Team Roles Capsule","The Baiter",null,2,7,"capsuleTeamRoles_7",0.66f));
		target.Add(new WeaponInfo("Team Roles Capsule","Support",null,2,7,"capsuleTeamRoles_8",0.55f));
		target.Add(new WeaponInfo("Team Roles Capsule","The Bomber",null,2,7,"capsuleTeamRoles_9",0.48f));
		target.Add(new WeaponInfo("Team Roles Capsule","The 'Nader",null,2,7,"capsuleTeamRoles_10",0.45f));
		
		//Capsule c4
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Ninjas in Pyjamas (Foil)",null,4,7,"capsuleMLGCol16Lhf_0",29f));
		// 18 rows: nine at 4 and nine at 3.
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","FaZe Clan (Foil)",null,4,7,"capsuleMLGCol16Lhf_1",18.19f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Fnatic (Foil)",null,4,7,"capsuleMLGCol16Lhf_2",11.07f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Astralis (Foil)",null,4,7,"capsuleMLGCol16Lhf_3",7.98f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","MLG (Foil)",null,4,7,"capsuleMLGCol16Lhf_4",5.67f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Virtus.Pro (Foil)",null,4,7,"capsuleMLGCol16Lhf_5",5.15f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Luminosity Gaming (Foil)",null,4,7,"capsuleMLGCol16Lhf_6",4.9f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Natus Vincere (Foil)",null,4,7,"capsuleMLGCol16Lhf_7",4.89f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Team EnVyUs (Foil)",null,4,7,"capsuleMLGCol16Lhf_8",4.20f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","FaZe Clan (Holo)",null,3,7,"capsuleMLGCol16Lhf_9",8.66f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Astralis (Holo)",null,3,7,"capsuleMLGCol16Lhf_10",3.7f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Fnatic (Holo)",null,3,7,"capsuleMLGCol16Lhf_11",3.47f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Ninjas in Pyjamas (Holo)",null,3,7,"capsuleMLGCol16Lhf_12",3.3f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Natus Vincere (Holo)",null,3,7,"capsuleMLGCol16Lhf_13",2.99f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","MLG (Holo)",null,3,7,"capsuleMLGCol16Lhf_14",2.99f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Luminosity Gaming (Holo)",null,3,7,"capsuleMLGCol16Lhf_15",2.69f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Team EnVyUs (Holo)",null,3,7,"capsuleMLGCol16Lhf_16",2.46f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Legends _Holo_Foil_","Virtus.Pro (Holo)",null,3,7,"capsuleMLGCol16Lhf_17",2.12f));
		// No section comment marks this group. It begins where the first argument changes from the
		// Legends name to the Challengers name, and it holds 16 rows, eight at 4 and eight at 3.
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Splyce (Foil)",null,4,7,"capsuleMLGCol16Chf_0",27.31f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Cloud9 (Foil)",null,4,7,"capsuleMLGCol16Chf_1",13.30f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Team Liquid (Foil)",null,4,7,"capsuleMLGCol16Chf_2",9.09f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","mousesports (Foil)",null,4,7,"capsuleMLGCol16Chf_3",5.63f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Flipsid3 Tactics (Foil)",null,4,7,"capsuleMLGCol16Chf_4",5.2f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Counter Logic Gaming (Foil)",null,4,7,"capsuleMLGCol16Chf_5",4.87f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","G2 Esports (Foil)",null,4,7,"capsuleMLGCol16Chf_6",4.81f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Gambit Gaming (Foil)",null,4,7,"capsuleMLGCol16Chf_7",4.25f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Team Liquid (Holo)",null,3,7,"capsuleMLGCol16Chf_8",6.2f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Cloud9 (Holo)",null,3,7,"capsuleMLGCol16Chf_9",5.1f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Splyce (Holo)",null,3,7,"capsuleMLGCol16Chf_10",3.54f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","mousesports (Holo)",null,3,7,"capsuleMLGCol16Chf_11",3.01f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","G2 Esports (Holo)",null,3,7,"capsuleMLGCol16Chf_12",2.39f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Counter Logic Gaming (Holo)",null,3,7,"capsuleMLGCol16Chf_13",2.2f));
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Gambit Gaming (Holo)",null,3,7,"capsuleMLGCol16Chf_14",1.83f));
		// Last row. The 20 capsule groups add 283 rows in all, one group for each of the 20 names
		// in initCapsuleCases.
		target.Add(new WeaponInfo("MLG Columbus 2016 Challengers _Holo_Foil_","Flipsid3 Tactics (Holo)",null,3,7,"capsuleMLGCol16Chf_15",1.73f));
	}
}
