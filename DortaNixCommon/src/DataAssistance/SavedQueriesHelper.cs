/*
 * Loads a client's active saved queries from the database and caches the results.
 * GetPickupAllocation3Tabs returns the pickup-allocation queries as a map from query id to name,
 * ordered by a fixed list of region names and then alphabetically. GetSavedQueryByName returns one
 * query matched by name and type. Both check the cache first and store a fresh result under a key
 * built from their arguments.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
	public class SavedQueriesHelper
	{
		public static Dictionary<string, string> GetPickupAllocation3Tabs(long idClient)
		{
			var key = $"{idClient}";
			var result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetPickupAllocation3Tabs, key);
			// Returns the cached map for this client when one is present.
			if (result != null && result is Dictionary<string, string>)
			{
				return result as Dictionary<string, string>;
			}

			var savedQueriesCollection = new SavedQueriesCollection();
			var savedQueriesQuery = new SavedQueriesQuery();
			const SavedQueryType type = SavedQueryType.PickupAllocation;
			var retDict = new Dictionary<string, string>();

			savedQueriesQuery.Where(savedQueriesQuery.IdClient == idClient, 
				savedQueriesQuery.SavedQueryName.IsNotNull(),
				savedQueriesQuery.SavedQueryName != string.Empty,
				savedQueriesQuery.SavedQueryType == type.ToInt(),
				savedQueriesQuery.SavedQueryStatus == SavedQueryStatus.Active.ToInt());
			savedQueriesQuery.OrderBy(savedQueriesQuery.SavedQueryName.Ascending);
			savedQueriesCollection.Load(savedQueriesQuery);

			var nameList = new List<String>();
			var nameValDict = new Dictionary<string, string>();

			foreach (var savedQueries in savedQueriesCollection)
			{
				// A name that appears twice keeps the id of the first row loaded for it.
				if (!nameList.Contains(savedQueries.SavedQueryName))
				{
					nameList.Add(savedQueries.SavedQueryName);
					nameValDict.Add(savedQueries.SavedQueryName, savedQueries.IdSavedQueries.ToString());
				}
			}

			// Names in this list sort by their position in it. Any other name follows them, in
			// its alphabetical order.
			var desiredOrder = new List<String> {
				"VIC Small", "VIC Bulk", "VIC Courier",
				"NSW Small", "NSW Bulk", "NSW Courier", "NSW Taxi Trucks",
				"QLD Small", "QLD Bulk", "QLD Courier",
				"SA Small", "SA Bulk", "SA Courier",
				"WA Small", "WA Bulk", "WA Courier",
				"AGENTS"
			};

			// This copy of the name-ordered list is taken before sorting, so names not on the list
			// keep their alphabetical rank. Listed names sort by their index, 0 to 16; any other
			// name gets 17 plus its alphabetical index. For example, "VIC Bulk" gets 1, and an
			// unlisted name that is third alphabetically gets 19.
			var alphabetical = new List<String>(nameList);
			nameList.Sort((x, y) => {
				var xIndex = desiredOrder.Count + alphabetical.IndexOf(x);
				var yIndex = desiredOrder.Count + alphabetical.IndexOf(y);

				if(desiredOrder.Contains(x))
				{
					xIndex = desiredOrder.IndexOf(x);
				}

				if (desiredOrder.Contains(y))
				{
					yIndex = desiredOrder.IndexOf(y);
				}

				return xIndex.CompareTo(yIndex);
			});

			foreach (var name in nameList)
			{
				// Keys are query ids and values are names, added in the sorted order.
				retDict.Add(nameValDict[name], name);
			}

			CacheGlobal.Instance.AddToCache(CacheKeys.GetPickupAllocation3Tabs, retDict, 120, key);
			return retDict;
		}

		public static BusinessObjects.SavedQueries GetSavedQueryByName(long idClient, SavedQueryType savedQueryType, string savedQueryName)
		{
			// The key holds only the client id and the name.
			var key = $"{idClient}_{savedQueryName}";
			var result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetSavedQueryByName, key);
			if (result != null && result is BusinessObjects.SavedQueries)
			{
				return result as BusinessObjects.SavedQueries;
			}

			var savedQueriesCollection = new SavedQueriesCollection();
			var savedQueriesQuery = new SavedQueriesQuery();

			savedQueriesQuery.Where(savedQueriesQuery.IdClient == idClient,
				savedQueriesQuery.SavedQueryName == savedQueryName,
				savedQueriesQuery.SavedQueryType == savedQueryType.ToInt(),
				savedQueriesQuery.SavedQueryStatus == SavedQueryStatus.Active.ToInt());
			savedQueriesQuery.OrderBy(savedQueriesQuery.IdSavedQueries.Ascending);
			savedQueriesCollection.Load(savedQueriesQuery);

			// The match with the lowest IdSavedQueries is cached and returned; a miss returns null
			// and is not cached, so the next call queries again.
			if (savedQueriesCollection.Count > 0)
			{
				CacheGlobal.Instance.AddToCache(CacheKeys.GetSavedQueryByName, savedQueriesCollection[0], 120, key);
				return savedQueriesCollection[0];
			}
			else
				return null;
		}
	}

}
