/*
 * Looks up item types for a client, each result kept in the global cache under its own cache key
 * and lifetime. Each lookup that reaches the database runs its query against the client's assigned
 * database group. The lookups cover the ids of the pallet and skid types, a dropdown-style map of
 * a client's own types, and a type's name or name with short name. GetItemName matches a free-text
 * description to an item type by exact name, or by comma-separated keywords that may carry a
 * leading or trailing % wildcard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

using DortaNix.Common;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using ICSharpCode.SharpZipLib.Zip;

namespace DortaNix.Common.DataAssistance
{
    public class ItemTypeHelper
    {
        #region Functions

        /// <summary>
        /// Returns the pallet and skid item type ids for a client, cached for 360 under the client
        /// id.
        /// </summary>
        public static ItemTypeCommonIdDto GetCommonItemTypeIds(long idClient)
        {

            string sCkey = string.Format("{0}", idClient.ToString());
            object cachedVal = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetCommonItemTypeIds, sCkey);

            if (cachedVal != null && cachedVal is ItemTypeCommonIdDto)
            {
                return (ItemTypeCommonIdDto)cachedVal;
            }


            ItemTypeCollection iColl = new ItemTypeCollection();
            ItemTypeQuery qryIT = new ItemTypeQuery();
            qryIT.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
            // Matches enabled types that are shared (no client limit) or limited to this client,
            // and only under the listed pallet and skid spellings.
            qryIT.Where(qryIT.Or(qryIT.ItemTypeLimitIdClient == idClient, qryIT.ItemTypeLimitIdClient.IsNull()), qryIT.ItemTypeStatus == (int)Enumerator.ItemTypeStatus.Enabled,
                qryIT.Or(qryIT.ItemTypeName == "Pallet", qryIT.ItemTypeName == "Skid", qryIT.ItemTypeName == "Pallets", qryIT.ItemTypeName == "Skids", qryIT.ItemTypeName == "Pallet(s)", qryIT.ItemTypeName == "Skid(s)",
                         qryIT.ItemTypeName == "Pallet's", qryIT.ItemTypeName == "Skid's"));
            iColl.Load(qryIT);

            long idItemTypePallet = 0;
            long idItemTypeSkid = 0;

            // "pallet" is tested first, so a name holding both words counts as pallet. When
            // several types match, the last one loaded wins, and a type that is not found stays 0,
            // a result that is cached too.
            foreach (ItemType item in iColl)
            {
                var title = item.ItemTypeName.ToLower();
                if (title.Contains("pallet"))
                    idItemTypePallet = item.IdItemType;
                else if (title.Contains("skid"))
                    idItemTypeSkid = item.IdItemType;
            }

            var returnItem = new ItemTypeCommonIdDto();
            returnItem.IdItemTypeSkid = idItemTypeSkid;
            returnItem.IdItemTypePallet = idItemTypePallet;

            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetCommonItemTypeIds, returnItem, 360, sCkey);


            return returnItem;

        }
        /// <summary>
        /// Default form: with an empty first row and names as keys.
        /// </summary>
        public static Dictionary<Object, string> GetCurrentItemTypeListLookup(long idClient)
        {
            return GetCurrentItemTypeListLookup(idClient, true, false);
        }

        public static Dictionary<Object, string> GetCurrentItemTypeListLookup(long idClient, bool addEmptyRow, bool idAsKey)
        {
            // Both flags are part of the cache key, so each combination is cached separately for
            // the same client.
            string sCkey = string.Format("{0}_{1}_{2}", idClient.ToString(), addEmptyRow, idAsKey);
            object cachedVal = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetCurrentItemTypeListLookup, sCkey);

            if (cachedVal != null && cachedVal is Dictionary<Object, string>)
            {
                return (Dictionary<Object, string>)cachedVal;
            }

            Dictionary<Object, string> returnVal = new Dictionary<Object, string>();
            ItemTypeCollection iColl = new ItemTypeCollection();
            ItemTypeQuery qryIT = new ItemTypeQuery();
            qryIT.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
            // Unlike GetCommonItemTypeIds, only types limited to this client are listed; shared
            // types are left out.
            qryIT.Where(qryIT.ItemTypeLimitIdClient == idClient, qryIT.ItemTypeStatus == (int)Enumerator.ItemTypeStatus.Enabled);
            qryIT.OrderBy(qryIT.ItemTypeName.Ascending);
            iColl.Load(qryIT);

            // The empty row is added only when at least one type exists; an empty dictionary is
            // still cached.
            if (iColl.Count > 0)
            {
                if (addEmptyRow)
                {
                    // The empty row's key is a long 0 or an empty string to match the type of the
                    // other keys, and its text is a single space.
                    if (idAsKey)
                        returnVal.Add((long)0, " ");
                    else
                        returnVal.Add((string)"", " ");
                }
                foreach (ItemType item in iColl)
                {
                    // Types with an empty name are left out of the map.
                    if (item.ItemTypeName != string.Empty)
                    {
                        if (idAsKey)
                            returnVal.Add(item.IdItemType, item.ItemTypeName);
                        else
                            returnVal.Add(item.ItemTypeName, item.ItemTypeName);

                    }
                }
            }

            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetCurrentItemTypeListLookup, returnVal, 60, sCkey);
            return returnVal;
        }

        /// <summary>
        /// A found name is cached for 60; an unknown id returns an empty string and is not cached,
        /// so every later call queries again.
        /// </summary>
        public static string GetItemTypeTitle(long idItemType)
        {
            string sCkey = string.Format("{0}", idItemType.ToString());
            object cachedVal = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetItemTypeTitle, sCkey);

            if (cachedVal != null && cachedVal is string)
            {
                return (string)cachedVal;
            }
            ItemType item = new ItemType();
            if (item.LoadByPrimaryKey(idItemType))
            {
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetItemTypeTitle, item.ItemTypeName, 60, sCkey);
                return item.ItemTypeName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Key holds the full name and Value the short name. The result is cached for 2 × 60, and
        /// an unknown id returns null without caching.
        /// </summary>
        public static KeyValueStringDto GetItemTypeTitleShort(long idItemType)
        {
            string sCkey = string.Format("{0}", idItemType.ToString());
            object cachedVal = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetItemTypeTitleShort, sCkey);

            if (cachedVal != null && cachedVal is KeyValueStringDto)
            {
                return (KeyValueStringDto)cachedVal;
            }
            ItemType item = new ItemType();
            if (item.LoadByPrimaryKey(idItemType))
            {
                KeyValueStringDto retDto = new KeyValueStringDto();
                retDto.Key = item.ItemTypeName;
                retDto.Value = item.ItemTypeShortName;

                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetItemTypeTitleShort, retDto, 2 * 60, sCkey);
                return retDto;
            }

            return null;
        }

        public static BusinessObjects.ItemType GetItemName(long idClient, string description)
        {
            if (description == null || description.Trim() == string.Empty)
                return null;

            // For one specific client, descriptions starting with "Loading Hours" have every
            // "Loading " removed before matching.
            if (idClient == Consts.MideRioIdClient && description.StartsWith("Loading Hours"))
                description = description.Replace("Loading ", "");

            description = description.ToLower().Trim();

            // The cache key is built after lowercasing and trimming, so descriptions that differ
            // only in case or outer spaces share one entry.
            string key = idClient.ToString() + "_" + description;
            object cachedVal = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetConsignmentItemNameFromKeyWords, key);
            if (cachedVal != null && cachedVal is BusinessObjects.ItemType)
            {
                return (BusinessObjects.ItemType)cachedVal;
            }

            BusinessObjects.ItemType itemContestedResult = null;

            // Splitting on single spaces keeps each distinct word once; a double space yields an
            // empty word.
            var lstSplitWords = description.ToLower().Split(' ');
            var lstContestedKeyWords = new List<string>();
            foreach (var strLstSplitWord in lstSplitWords)
            {
                var x = strLstSplitWord.Trim();
                if (!lstContestedKeyWords.Contains(x))
                    lstContestedKeyWords.Add(x);
            }

            var origLen = lstContestedKeyWords.Count;
            // Adds adjacent two- and three-word phrases from the distinct words, e.g. "blue pallet
            // wrap" gives blue, pallet, wrap, "blue pallet", "pallet wrap" and "blue pallet wrap".
            for (var i = 0; i < origLen; i++)
            {
                if (i >= 1)
                {
                    var concantedWords = lstContestedKeyWords[i - 1] + " " + lstContestedKeyWords[i];
                    if (!lstContestedKeyWords.Contains(concantedWords.Trim()))
                        lstContestedKeyWords.Add(concantedWords.Trim());
                }

                if (i >= 2)
                {
                    var concantedWords = lstContestedKeyWords[i - 2] + " " + lstContestedKeyWords[i - 1] + " " + lstContestedKeyWords[i];
                    if (!lstContestedKeyWords.Contains(concantedWords.Trim()))
                        lstContestedKeyWords.Add(concantedWords.Trim());
                }
            }

            // The whole description goes last, so it is tried after every word and phrase.
            lstContestedKeyWords.Add(description.ToLower());

            BusinessObjects.ItemTypeCollection itemTypeColl = new BusinessObjects.ItemTypeCollection();
            BusinessObjects.ItemTypeQuery queryItemType = new BusinessObjects.ItemTypeQuery();
            queryItemType.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
            // Shared or client types that are enabled or have no status, highest priority first,
            // so a higher-priority type wins a keyword tie.
            queryItemType.Where(queryItemType.Or(queryItemType.ItemTypeLimitIdClient == idClient, queryItemType.ItemTypeLimitIdClient.IsNull()),
                                queryItemType.Or(queryItemType.ItemTypeStatus.IsNull(), queryItemType.ItemTypeStatus == (int)Enumerator.ItemTypeStatus.Enabled));


            queryItemType.OrderBy(queryItemType.ItemTypePriority.Descending);

            itemTypeColl.Load(queryItemType);


            foreach (BusinessObjects.ItemType itemType in itemTypeColl)
            {
                // Keywords are comma-separated and lowercased; any keyword starting or ending with
                // % is also kept in the wildcard list.
                var normaliseKeyWords = StringExtensions.ConvertFromDatabaseAkaString(itemType.ItemTypeKeyWords).ToLower();

                var lstKeyWords = normaliseKeyWords.Split(',');
                var lstAllKeyWords = new List<string>();
                var lstThreeDotKeyWords = new List<string>();
                foreach (var strLstKeyWord in lstKeyWords)
                {
                    var x = strLstKeyWord.Trim();
                    if (x == string.Empty)
                        continue;

                    if (!lstAllKeyWords.Contains(x))
                        lstAllKeyWords.Add(x);

                    if (x.StartsWith("%") || x.EndsWith("%"))
                    {
                        if (!lstThreeDotKeyWords.Contains(x))
                            lstThreeDotKeyWords.Add(x);
                    }
                }


                // An exact name match ends the search. It is checked before the already-found
                // test, so a later type with the exact name replaces an earlier keyword match.
                if (itemType.ItemTypeName.ToLower().Trim() == description.Trim())
                {
                    itemContestedResult = itemType;
                    break;
                }

                if (itemContestedResult != null)
                    continue; // already found an item!

                // Candidates are tried in order, and within one type the first candidate that
                // matches settles it.
                foreach (var strLstContestedKeywordss in lstContestedKeyWords)
                {
                    if (itemContestedResult != null)
                        break; // already found an item!

                    if (lstAllKeyWords.Contains(strLstContestedKeywordss))
                    {
                        itemContestedResult = itemType;
                        break;
                    }

                    foreach (var withPercentWord in lstThreeDotKeyWords)
                    {
                        // A leading % needs the candidate to end with the rest and a trailing %
                        // needs it to start with it, e.g. "%pallet" matches "blue pallet" and
                        // "pal%" matches "pallets". Replace strips every %, and a keyword with
                        // both is tested only as leading.
                        if (withPercentWord.StartsWith("%"))
                        {
                            var withoutPercentWord = withPercentWord.Replace("%", "");
                            if (!strLstContestedKeywordss.EndsWith(withoutPercentWord))
                                continue;
                            itemContestedResult = itemType;
                            break;
                        }
                        if (withPercentWord.EndsWith("%"))
                        {
                            var withoutPercentWord = withPercentWord.Replace("%", "");
                            if (strLstContestedKeywordss.StartsWith(withoutPercentWord))
                            {
                                itemContestedResult = itemType;
                                break;
                            }
                        }
                    }
                }
            }

            // Only a match is cached; a description with no match queries the database on every
            // call.
            if (itemContestedResult != null)
            {

                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetConsignmentItemNameFromKeyWords, itemContestedResult, 60, key);
            }
            return itemContestedResult;
        }
        #endregion

    }

}
