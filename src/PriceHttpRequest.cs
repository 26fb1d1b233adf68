using UnityEngine;
using System;
using System.Net;
using System.Globalization;

/* PriceHttpRequest
 * Allow to server returning current weapon price
 * 
 * 1. Create object on heap with given string for participate unformated weapon name
 * 2. Call Request (only once, for multiple requests - declare new object) with Action<Nullable<float>> as callback (if not found price - Nullable has no value)
 * 
 * Nothing more to do. Callback will be invoked after successfull request.
 */
public class PriceHttpRequest
{
	/// <summary>
	/// Query base for the public market price endpoint; each constructor appends an item name with
	/// spaces already written as %20.
	/// </summary>
	private const string BasicURL = "http://steamcommunity.com/market/priceoverview/?appid=730&market_hash_name=";

	private string formatedQuery;
	private Action<Nullable<float>> callback;
	private Action<Nullable<float>, WeaponOwn> callbackEx;
	private Action<Nullable<float>, CaseInfo> callbackCase;
	private WebClient client;
	private WeaponOwn own;
	private bool exMode = false;

	public PriceHttpRequest(string weaponName, string weaponFamily, EWeaponExteriorQuality exterior, bool statTrack)
	{
		// The StatTrak prefix goes before the weapon name, giving
		// "StatTrak™%20Name%20|%20Family%20(Exterior)"; the exterior text comes from
		// Data.ExteriorQualities indexed by the enum value.
		if (statTrack)
			formatedQuery = string.Format("{0}StatTrak™%20{1}%20|%20{2}%20({3})", BasicURL, weaponName, weaponFamily, Data.ExteriorQualities[(int)exterior]);
		else
			formatedQuery = string.Format("{0}{1}%20|%20{2}%20({3})", BasicURL, weaponName, weaponFamily, Data.ExteriorQualities[(int)exterior]);
	}

	/// <summary>
	/// The bool only tells this overload apart from the single-string one; its value is never read.
	/// </summary>
	public PriceHttpRequest(string capsuleName, bool capsule)
	{
		formatedQuery = string.Format("{0}{1}", BasicURL, capsuleName);
	}

	public PriceHttpRequest(string caseOrKeyName)
	{
		formatedQuery = string.Format("{0}{1}", BasicURL, caseOrKeyName);
	}

	/// <summary>
	/// Static, so it is shared by every request and stays true once any response contains "null".
	/// </summary>
	public static bool GotNullResponse = false;

	/// <summary>
	/// Request the specified result.
	/// </summary>
	/// <param name="result">Result of http GET.</param>
	public void Request(Action<Nullable<float>> result)
	{
		callback = result;
		exMode = false;
		client = new WebClient();
		client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(Web_DownloadStringCompleted);
		client.DownloadStringAsync(new Uri(formatedQuery));
	}

	/// <summary>
	/// Same as the plain Request, but the WeaponOwn is handed back with the price so one callback
	/// can serve many owned items.
	/// </summary>
	public void Request(Action<Nullable<float>, WeaponOwn> result, WeaponOwn own)
	{
		callbackEx = result;
		exMode = true;
		this.own = own;
		client = new WebClient();
		client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(Web_DownloadStringCompleted);
		client.DownloadStringAsync(new Uri(formatedQuery));
	}

	/// <summary>
	/// This overload does not check for "null" in the body.
	/// </summary>
	public void Request(Action<Nullable<float>, CaseInfo> result, CaseInfo caseInfo)
	{
		callbackCase = result;
		client = new WebClient();
		client.DownloadStringCompleted += new DownloadStringCompletedEventHandler((sender, e) => 
		{
			string res = e.Error == null ? e.Result : string.Empty;

			string s = GetPriceFromReturnedString(res, "median_price");
			if (s == null)
				s = GetPriceFromReturnedString(res, "lowest_price");
				
			if (s != null)
			{
				float price0 = (float)Convert.ToDouble(s, CultureInfo.InvariantCulture);
				callbackCase(price0, caseInfo);
			}
			else
			{
				callbackCase(null, caseInfo);
			}

			client.Dispose();
		});
		client.DownloadStringAsync(new Uri(formatedQuery));
	}

	/// <summary>
	/// Web_download the string completed.
	/// </summary>
	void Web_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
	{
		// A failed download (network error or timeout) reads as an empty reply: no price.
		string res = e.Error == null ? e.Result : string.Empty;

		// Any response containing "null" returns early: no callback is invoked and the client is
		// not disposed.
		if (res.Contains("null"))
		{
			GotNullResponse = true;
			Helper.Log("Server returned null");
			return;
		}


		// Median price is preferred; the lowest price is used only when the median key is missing.
		string s = GetPriceFromReturnedString(res, "median_price");
		if (s == null)
			s = GetPriceFromReturnedString(res, "lowest_price");

		if (s != null)
		{
			float price = (float)Convert.ToDouble(s, CultureInfo.InvariantCulture);

			// exMode decides which callback was stored; only the one set by the last Request call
			// is non-null.
			if (exMode)
				callbackEx(price, own);
			else
				callback(price);
		}
		else
		{
			if (exMode)
				callbackEx(null, own);
			else
				callback(null);
		}

		client.Dispose();
	}

	/// <summary>
	/// Gets the price from returned string. Find substring, return second value from search.
	/// </summary>
	string GetPriceFromReturnedString(string s, string key = "median_price")
	{
		if (string.IsNullOrEmpty(s))
			return null;

		int index = s.IndexOf(key);
		// Greater than zero, not -1, so a key at position 0 is treated as missing.
		if (index > 0)
		{
			string sub = s.Substring(index);

			// The second and third quote after the key enclose the value, e.g. key":"X" -> quotes
			// 2 and 3.
			int p1 = Helper.IndexOfInTurn(sub, '\"', 2);
			int p2 = Helper.IndexOfInTurn(sub, '\"', 3);
			if (p1 != -1 && p2 != -1)
			{
				// Starts two characters past the second quote, skipping it and one leading
				// currency character; the length runs up to the character before the third quote.
				sub = sub.Substring(p1 + 2, p2 - 1 - (p1 + 2) + 1);
				return sub;
			}
		}
				
		return null;
	}
	

}
