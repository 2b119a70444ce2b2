/*
 * Resolves per-client scan names and builds scan display strings, reading ScanName rows through
 * query objects and memoizing results in CacheGlobal under keys built from the client id. Each
 * lookup follows the same order: check the cache, query on a miss, store the result and return it.
 * GetScanName relies on GetScanOverrideLookup, which falls back to ScanTypes display names when a
 * client has no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
	public class ScanNameHelper
	{
		/// <summary>
		/// Returns the system names of the client's scans flagged as hidden from third parties. If
		/// anything throws, the error is logged and an uncached empty list is returned.
		/// </summary>
		public static List<string> Get3rdPartyHidenScans(long idClient)
		{
			try
			{
				string key = idClient.ToString();
				object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.Get3rdPartyHidenScans, key);
				if (result != null && result is List<string>)
				{
					return (List<string>)result;
				}

				ScanNameQuery wQry = new ScanNameQuery();
				wQry.Where(wQry.IdClient == idClient, wQry.ScanHide3rdParties == true);
				wQry.Select(wQry.ScanSystemName);
				ScanNameCollection ctCol = new ScanNameCollection();
				ctCol.Load(wQry);
				List<string> hiddenScans = new List<string>();
				foreach (ScanName item in ctCol)
				{
					hiddenScans.Add(item.ScanSystemName);
				}
				CacheGlobal.Instance.AddToCache(CacheKeys.Get3rdPartyHidenScans, hiddenScans, 500d, key);
				return hiddenScans;

			}
			catch (Exception ex)
			{
				ex.Log();
			}
			return new List<string>();
		}

		/// <summary>
		/// Concatenates each row's CRC string in ascending system-name order and takes CRC32 of the
		/// joined text. The fixed order makes the same rows give the same value. With no rows, the
		/// checksum is computed over the empty string.
		/// </summary>
		public static string GetScanNameCrc(long idClient)
		{
			try
			{
				string key = idClient.ToString();
				object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetScanNameCrc, key);
				if (result != null && result is string)
				{
					return (string)result;
				}

				ScanNameQuery wQry = new ScanNameQuery();
				wQry.Where(wQry.IdClient == idClient);
				wQry.OrderBy(wQry.ScanSystemName.Ascending);
				ScanNameCollection ctCol = new ScanNameCollection();
				ctCol.Load(wQry);
				string crcData = string.Empty;
				foreach (ScanName item in ctCol)
				{
					crcData += item.ScanNameCrc;
				}
				string scanNameCrc = HelperMethods.CalcCrc32(crcData);
				CacheGlobal.Instance.AddToCache(CacheKeys.GetScanNameCrc, 
					scanNameCrc, 500d, key);
				return scanNameCrc;
			}
			catch (Exception ex)
			{
				ex.Log();
			}
			return string.Empty;
		}

		/// <summary>
		/// Passes client 0 and empty headports. The headport branch needs both headports non-empty,
		/// so this overload always produces the plain format.
		/// </summary>
		public static string FormatScanString(string scanType, string location, string location2, string vehicle)
		{
			return FormatScanString(scanType, location, location2, vehicle, 0, string.Empty, string.Empty);
		}

		public static string FormatScanString(string scanType, string location, string location2, string vehicle, long idClient,
			string headportFrom, string headportTo)
		{
			// For the special client, an arrival or onforward scan is rewritten around the
			// destination headport when both headports and the location are present. For example,
			// location "X" with headportTo "x" gives "Depot In:X", while headportTo "Y" with scan
			// "Onforward" gives "Onforward - Depart for Y:X ".
			if (idClient == Consts.AllaRoIdClient)
			{
				if (scanType == DortaNix.Common.Enumerator.ScanTypes.DepotIn.ToDisplayName() || scanType == "In Depot" || scanType=="Onforward")
				{
					if (headportFrom.Trim() != string.Empty && headportTo.Trim() != string.Empty && location.Trim() != string.Empty)
					{
						if (location.Trim().ToLower() == headportTo.Trim().ToLower()) //reached headport as expected 
						{
							return "Depot In:" + location.Trim();
						}
						else
						{
							return string.Format("{2}Depart for {1}:{0} ", location, headportTo, scanType=="Onforward" ? "Onforward - " : "");
						}
					}
				}
			}

			// The plain format is the type plus ":location". Linehaul Out also appends
			// "->location2" and "(vehicle)", e.g. "Linehaul Out:A->B(V)".
			string scan = scanType;
			if (location != string.Empty)
			{
				scan += ":" + location;
			}
			if (location2 != string.Empty && StringExtensions.IsEqual(scanType, true, "Linehaul Out"))
			{
				scan += "->" + location2;
				//if linehaul out, append to/from and add vehicle
				if (vehicle != string.Empty)
				{
					scan += "(" + vehicle + ")"; //use ) instead of : to separate linehaul out
				}
			}
			return scan;

		}

		/// <summary>
		/// A name that is absent from the lookup, or mapped to a null or empty value, falls back to
		/// the system name.
		/// </summary>
		public static string GetScanName(long idClient, string systemScanName, bool publicCustomerView)
		{
			var dictionary = GetScanOverrideLookup(idClient, publicCustomerView);
			if (dictionary.ContainsKey(systemScanName) && dictionary[systemScanName] != null && dictionary[systemScanName] != string.Empty)
			{
				return dictionary[systemScanName];
			}
			return systemScanName;
		}

		/// <summary>
		/// Maps a system name, override name or aka entry back to the system name, with the enum
		/// display name as a second try. A name matching neither is returned unchanged and is not
		/// cached, so it is queried again on the next call.
		/// </summary>
		public static string ConfirmSystemScanName(long idClient, string scanName)
		{
			string key = idClient.ToString() + "_" + scanName;
			object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.ConfirmSystemScanName, key);
			if (result != null && result is string)
			{
				return (string)result;
			}
			
			ScanNameQuery wQry = new ScanNameQuery();
			// The aka pattern needs pipes on both sides, so "|A|B|" matches A or B but not part of
			// a word. When several rows match, the first loaded row wins.
			wQry.Where(wQry.IdClient == idClient, wQry.Or(wQry.ScanSystemName == scanName, wQry.ScanOverrideName == scanName, wQry.ScanNameAka.Like("%|" + scanName + "|%")));
			ScanNameCollection ctCol = new ScanNameCollection();
			ctCol.Load(wQry);
			if (ctCol.Count > 0)
			{
				CacheGlobal.Instance.AddToCache(CacheKeys.ConfirmSystemScanName, 
					ctCol[0].ScanSystemName, 60d, key);
				return ctCol[0].ScanSystemName;
			}

		
			try
			{
				ScanTypes scanType = scanName.ToEnum<ScanTypes>();
				CacheGlobal.Instance.AddToCache(CacheKeys.ConfirmSystemScanName, 
					scanType.ToDisplayName(), 60d, key);
				return scanType.ToDisplayName();
			}
			catch
			{
			}
			return scanName;

		}

		/// <summary>
		/// The result is cached per client and view flag. Each value is the public name (public
		/// view only), then the override name, then the system name itself.
		/// </summary>
		public static Dictionary<string, string> GetScanOverrideLookup(long idClient, bool publicCustomerView)
		{
			string ck = idClient.ToString() + "_" + (publicCustomerView ? "1" : "0");
			object cache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetScanOverrideLookup, ck);
			if (cache != null && cache is Dictionary<string, string>)
			{
				return (Dictionary<string,string>)cache;
			}
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			try
			{
				ScanNameQuery wQry = new ScanNameQuery();
				wQry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

				wQry.Where(wQry.IdClient == idClient);
				wQry.OrderBy(wQry.ScanSystemName.Ascending);
				ScanNameCollection ctCol = new ScanNameCollection();
				ctCol.Load(wQry);
				if (ctCol.Count > 0)
				{
					foreach (ScanName item in ctCol)
					{
						if (publicCustomerView && item.ScanNamePublicName != string.Empty)
						{
							dictionary.Add(item.ScanSystemName, item.ScanNamePublicName);
						}
						else if (item.ScanOverrideName != string.Empty)
						{
							dictionary.Add(item.ScanSystemName, item.ScanOverrideName);
						}
						else
						{
							dictionary.Add(item.ScanSystemName, item.ScanSystemName);
						}
					}
				}

			}
			catch (Exception ex)
			{
				ex.Log();
			}
			// If there are no rows, or the load fails before any row is added, the ScanTypes
			// display values map to themselves. An empty result is never cached, so the next call
			// retries.
			if (dictionary.Count == 0)
			{
				try
				{
					var dd = ScanTypes.Damaged.ToKeyValueList();
					foreach (var key in dd.Keys)
					{
						var val = dd[key];
						dictionary.Add(val, val);
					}
				}
				catch
				{
				}

			}
			if (dictionary.Count > 0)
			{
				CacheGlobal.Instance.AddToCache(CacheKeys.GetScanOverrideLookup, dictionary, 500d, ck);
			}
			return dictionary;
		}

	}
}
