using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Draws the won item and fills the 50-slot opening strip with filler items.
/// </summary>
public class Randomizer 
{
	// 782 -> 78.2% przedmiot Consumer Grade
	/// <summary>
	/// Procenty występowania danych przedmiotów z puszki (kluczem z normalnymi modyfikatorami)
	/// </summary>
	public static 	int[] PercentageCases = new int[] {
		782,  	952,  	978, 	997,  	1000
	//	 C    I      R      E       S	  
	};

	/// <summary>
	/// Procenty występowania danych przedmiotów z puszki (kluczem z zwiększonymi modyfikatorami)
	/// </summary>
	public static int[] PercentageCasesExtra = new int[] {
		426,  	796,  	916, 	990,  	1000
		//	 C    I      R      E       S	  
	};

	/// <summary>
	/// Procenty występowania danych przedmiotów z zestawu
	/// </summary>
	public static 	int[] PercentageCollections = new int[] {
		390,  	640,  	830, 	960,     985,  	1000
	//	 C    I      R      E      S      K
	};

	/// <summary>
	/// Procenty występowania danych przedmiotów z zestawu (z zmodyfikowaniem parametrami Extra)
	/// </summary>
	public static 	int[] PercentageCollectionsExtra = new int[] {
		239,  	444,  	615, 	810,     930,  	1000
	//	 C    I      R      E      S      K
	};

	
	/// <summary>
	/// Procenty dotyczące liczb wylosowanych 1 - 100 jaki eksterior wylosuje
	/// </summary>
	public static int[] PercentageExteriorQuality = new int[] {
		35, 55, 75, 90, 100
		//FN.MW.FT.WW.BS
	};

	/// <summary>
	/// Dodatkowe szanse na zwyżkowanie przedmiotów w skrzynce
	/// </summary>
	public static 	 bool ExtraProbability = false;

	/// <summary>
	/// Prepares the opener line.
	/// </summary>
	public static void PrepareOpenerLine(PickCaseCollection p, ref GameObject[] drawingWeapons, string casename, ref WeaponInfo weaponWon)
	{
		// Random.Range(int,int) excludes the upper bound, so the roll is 1..999. Case tables have
		// five entries, so +2 maps index 0..4 to qualities 2..6, e.g. a roll of 960 gives index 1
		// and quality 3.
		var qualityRandomed = p == PickCaseCollection.CASES ?
							  getIndexByRange(UnityEngine.Random.Range(1, 1000), p) + 2 :
				              getIndexByRange(UnityEngine.Random.Range(1, 1000), p);
		int firstKnifePointer = -1;

		var caseWeapons = Data.Weapons.FindAll(w => w.CaseName.Equals(casename));
		// Sorting by quality keeps each quality in one contiguous block, which the first/last
		// index ranges below rely on.
		caseWeapons.Sort((w1, w2) => w1.Quality - w2.Quality);
		firstKnifePointer = caseWeapons.FindIndex(w0 => w0.Quality == 6);

		int min = 10;
		int max = 0;

		if (p == PickCaseCollection.COLLECTIONS) // for collections - simply take random weapon with given quality
		{
			// check if there is that kind of quality (sometimes random gives currentCase no weapon cause not every case contain weapons for all [1, 6]
			if (caseWeapons.Find(w => w.Quality == qualityRandomed) == null)
			{
				qualityRandomed = 0;
				// Falls back to the lowest quality present in the collection, starting from 0.
				while (caseWeapons.Find(w => w.Quality == qualityRandomed) == null)
					qualityRandomed++;
			}

			// The upper bound is exclusive, so it is one past the last item of the quality block.
			weaponWon = Helper.MakeClone(caseWeapons[UnityEngine.Random.Range(caseWeapons.FindIndex(w => w.Quality == qualityRandomed), caseWeapons.FindLastIndex(w => w.Quality == qualityRandomed) + 1)]);
		}

		else if(p == PickCaseCollection.CAPSULES)
		{
			foreach (var d in caseWeapons)
			{
				if (d.Quality > max)
					max = d.Quality;
				if (d.Quality < min)
					min = max;
			}
				
			// Capsules reuse the case table without +2, so qualities 0..4 are clamped into
			// [min,max] below, then stepped down to a quality the capsule holds.
			qualityRandomed = getIndexByRange(UnityEngine.Random.Range(1, 1000), PickCaseCollection.CASES);// dodatkowe dla kapsulek
			
			if (qualityRandomed > max) 
			{
				while (qualityRandomed > max)
					qualityRandomed--;
			}
			else if (qualityRandomed < min)
			{
				while (qualityRandomed < min)
					qualityRandomed++;
			}

			while (caseWeapons.Find(w => w.Quality == qualityRandomed) == null)
				qualityRandomed--;

			weaponWon = Helper.MakeClone(caseWeapons[UnityEngine.Random.Range(caseWeapons.FindIndex(w => w.Quality == qualityRandomed),
				caseWeapons.FindLastIndex(w => w.Quality == qualityRandomed) + 1)]);
		}

		else // cases - if we set quality to rare special use list from k slot
		{
			if (qualityRandomed == 6)
			{
				if (firstKnifePointer != -1)
					weaponWon = Helper.MakeClone(caseWeapons[UnityEngine.Random.Range(firstKnifePointer, caseWeapons.Count)]);
				else // nie wylosowiles skrzynki ze specjalnym przedmiotem, daj default specjal
					weaponWon = Helper.MakeClone(Data.Weapons[
						UnityEngine.Random.Range(
							Data.Weapons.FindIndex(
								wLocal => wLocal.Quality == 6 && wLocal.CaseName.Equals("_HardcodedKnives")), 
							Data.Weapons.FindLastIndex(
								wLocal => wLocal.Quality == 6 && wLocal.CaseName.Equals("_HardcodedKnives")) + 1
						)]);
				
				// The knife sprite is loaded before the strip is filled, which uses it through
				// AtlasRares.
				SpritePackManager.GetInstance().LoadDrawedKnifeSprite(weaponWon);
			}
			else // handling weapons with higher probability than k quality
			{
				while (caseWeapons.Find(w => w.Quality == qualityRandomed) == null)
					qualityRandomed--;
				
				// After stepping down, a quality below 2 leaves weaponWon unchanged from the value
				// passed in.
				if(qualityRandomed >= 2) // ochrona przed wylosowaniem czego innego niż na przykład Legendary Eagle Knife czy Rare Special Item
					weaponWon = Helper.MakeClone(caseWeapons[UnityEngine.Random.Range(caseWeapons.FindIndex(w => w.Quality == qualityRandomed), caseWeapons.FindLastIndex(w => w.Quality == qualityRandomed) + 1)]);
			}
		}

		// Handling exterior, statTrak
		if (p == PickCaseCollection.CAPSULES)
		{
			// Capsule items are always Factory New and never StatTrak.
			weaponWon.ExteriorQuality = (int)EWeaponExteriorQuality.FACTORY_NEW;
			weaponWon.StatTrack = false;
		}
		else
		{
			weaponWon.ExteriorQuality = getRandomExteriorQuality();

			// calculate probability of StatTrak
			weaponWon.StatTrack = (p == PickCaseCollection.CASES) ? UnityEngine.Random.Range(1, 100) <= 9 : false;
		}

		// prepare arrays and vars for simply rand between two lists
		var m = getQualitiesDetails(caseWeapons, p);

		// Slot 46 holds the won item; the other 49 slots get random fillers drawn with the same
		// odds.
		for (int i = 0; i < OpeningController.DRAWING_WEAPONS_COUNT; i++) // fill animation with random items
		{
			// handling itemScroller[46] -> place where "win" items is
			if (i == OpeningController.DRAWING_WEAPON_INDEX)
			{
				// update weaponsRenderers' array[46] - winning weapon,
				UpdateRandSmallWeapon(ref drawingWeapons[i], weaponWon, firstKnifePointer != -1, casename);
			}
			else
			{
				// case collection
				var randIntQual = (p == PickCaseCollection.CASES || p == PickCaseCollection.CAPSULES)
								  ? getIndexByRange(UnityEngine.Random.Range(1, 1000), PickCaseCollection.CASES) + 2 : // case
									getIndexByRange(UnityEngine.Random.Range(1, 1000), PickCaseCollection.COLLECTIONS); // collection

				// Some handling -> repair randIntQual to be cause out of range 
				WeaponInfo filler;

				if (p == PickCaseCollection.CASES)
				{
					if (randIntQual == 6)
					{
						if (firstKnifePointer != -1)
							filler = caseWeapons[UnityEngine.Random.Range(firstKnifePointer, caseWeapons.Count)];
						else
						{
							// nie wylosowiles skrzynki ze specjalnym przedmiotem, daj default specjal
							filler = Data.Weapons[
								UnityEngine.Random.Range(
									Data.Weapons.FindIndex(
									                wLocal => wLocal.Quality == 6 && wLocal.CaseName.Equals("_HardcodedKnives")),
									      Data.Weapons.FindLastIndex(
									                wLocal => wLocal.Quality == 6 && wLocal.CaseName.Equals("_HardcodedKnives")) + 1
								)];
						}
					}
					else
					{
						// handling another qualities, repairing not existing if necessary
						if (m[randIntQual, 0] == -1)
						{
							// A quality absent from the case is replaced by the lowest existing
							// quality, starting from 2.
							randIntQual = 2;
							while (m[randIntQual, 0] == -1)
								randIntQual++;
						}

						filler = caseWeapons[
							UnityEngine.Random.Range(
								m[randIntQual, 0],
								m[randIntQual, 1] + 1)
						];
					}
				}
				else if (p == PickCaseCollection.CAPSULES)
				{
					if (randIntQual > max)
					{
						for (; randIntQual > max; randIntQual--) ;
					}
					else if (randIntQual < min)
					{
						for (; randIntQual < min; randIntQual++) ;
					}

					if (m[randIntQual, 0] == -1)
						filler = caseWeapons[UnityEngine.Random.Range(0, caseWeapons.Count)];
					else
						filler = caseWeapons[
							UnityEngine.Random.Range(
								m[randIntQual, 0],
								m[randIntQual, 1] + 1)
						];
				}
				else // collection
				{
					// repair if not fill
					if (m[randIntQual, 0] == -1)
					{
						randIntQual = 0;
						while (m[randIntQual, 0] == -1)
							randIntQual++;
					}

					filler = caseWeapons[
						UnityEngine.Random.Range(
							m[randIntQual, 0],
							m[randIntQual, 1] + 1)
					];
				}

				// update weaponsRenderers' array[0..45, 47..49] - fillers
				UpdateRandSmallWeapon(ref drawingWeapons[i], filler, firstKnifePointer != -1, casename);
			}
		}
	}
		
	/// <summary>
	/// Updates the renderers from passed Weapon data
	/// </summary>
	static void UpdateRandSmallWeapon(ref GameObject drawingWeapon, WeaponInfo w, bool foundKnifeInCurrentCase, string casename)
	{
		// Sprite of weapon
		var sprite = w.Quality == 6 ? (
											foundKnifeInCurrentCase ? 
											  SpritePackManager.GetInstance().AtlasRares[SpritePackManager.GetInstance().KnivesPointers[casename]] :
										  SpritePackManager.GetInstance().AtlasRares["rare_default"]
									  )
									: 
									   SpritePackManager.GetInstance().OpeningWeapons.Find(s => s.name.Equals(w.Image));

		// Text -> name of weapon
		string text;

		if (w.Quality == 6)
		{
			if (foundKnifeInCurrentCase)
				text = w.Name + "\n★ ★ ★";
			else
			{
				text = "Rare Special Item\n★ ★ ★";
			}
		}
		else if(CaseSelectionController.Instance.CurrentPickCaseCollection == PickCaseCollection.CAPSULES)
		{
			text = w.Name.Replace("(", "\n(");
		}
		else
		{
			text = w.Name + "\n" + w.Family;
		}


		drawingWeapon.transform.FindChild("Weapon").GetComponent<SpriteRenderer>().sprite = sprite;

		// Color of Quality
		drawingWeapon.transform.FindChild("Quality").GetComponent<SpriteRenderer>().color = Data.QualityColors[w.Quality];
		drawingWeapon.transform.FindChild("Text").GetComponent<TextMesh>().text = text;
	
	}

	/// <summary>
	/// Gets the currentWeapons details -> simply detect first 
	/// </summary>
	static int[,] getQualitiesDetails(List<WeaponInfo> currentWeapons, PickCaseCollection p)
	{
		const int maxQulities = 6;
		// Only qualities 0..5 are indexed; quality 6 is handled through firstKnifePointer instead.
		var m = new int[maxQulities, 2]; // m[3, 0] -> start index of 3 quality, m[3, 1] -> last index of 3 quality

		for (int i = 0; i < maxQulities; i++)
		{
			// Both ends are -1 when the list has no item of quality i.
			m[i, 0] = currentWeapons.FindIndex(w => w.Quality == i);
			m[i, 1] = currentWeapons.FindLastIndex(w => w.Quality == i);
		}

		return m;
	}

	static int getIndexByRange(int range, PickCaseCollection p)
	{
		if (!ExtraProbability) // standard handler to find index of array of weapons' podunktions showed with int table
		{
			if (p == PickCaseCollection.CASES)
			{
				// The roll is at most 999 and every table ends at 1000, so the loop returns before
				// i reaches Length.
				for (int i = 0; i <= PercentageCases.Length; i++)
				{
					if (range <= PercentageCases[i])
						return i;
				}
			}
			else
			{
				for (int i = 0; i <= PercentageCollections.Length; i++)
				{
					if (range <= PercentageCollections[i])
						return i;
				}
			}
		}
		else // extra probability is enabled : makes easier for player to win nicer stuff
		{
			if (p == PickCaseCollection.CASES)
			{
				for (int i = 0; i <= PercentageCasesExtra.Length; i++)
				{
					if (range <= PercentageCasesExtra[i])
						return i;
				}
			}
			else
			{
				for (int i = 0; i <= PercentageCollectionsExtra.Length; i++)
				{
					if (range <= PercentageCollectionsExtra[i])
						return i;
				}
			}

		}

		return 0;
	}

	static int getRandomExteriorQuality()
	{
		// The roll is 1..99, so exterior 0 covers 35 of 99 values, e.g. 36 maps to index 1.
		var c = UnityEngine.Random.Range(1, 100);
		for (int i = 0; i < PercentageExteriorQuality.Length; ++i)
			if (c <= PercentageExteriorQuality[i])
				return i;

		return 0;
	}
}
