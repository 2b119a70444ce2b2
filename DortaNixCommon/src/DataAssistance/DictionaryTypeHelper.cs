/*
 * Reads and maintains per-client lookup lists: key/value pairs of one type, and dictionaries of
 * string values chosen by DictionaryType. Each result is cached in CacheGlobal for 600.
 * GetIdDictionary resolves the dictionary id, creating the dictionary when it is absent, and
 * GetDictionaryValues and AddToDictionary both go through it. GetDictionaryValueCrc builds a
 * checksum from the GetDictionaryValues list. After writing, AddToDictionary removes the three
 * dictionary cache entries so the next reads rebuild them.
 */
using BusinessObjects;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class DictionaryTypeHelper
    {
        public static Dictionary<object, string> GetKeyValuePairs(KeyValuePairType keyValueType, long idClient)
        {
            // This key uses the enum's name, while the dictionary methods below use its number.
            string cacheKey = string.Format("{0}_{1}", keyValueType.ToString(), idClient);

            object item
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetKeyValuePairs, cacheKey);

            if (item != null && item is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)item;
            }

            Dictionary<object, string> d = new Dictionary<object, string>();

            KeyValuePairQuery dictionaryValueQuery = new KeyValuePairQuery();


            dictionaryValueQuery.Where(
                                    dictionaryValueQuery.IdClient.Equal(idClient),
                                    dictionaryValueQuery.KeyValuePairType.Equal(keyValueType.ToInt()),
                                    dictionaryValueQuery.KeyValueStatus.Equal(KeyValueStatus.Active.ToInt())
                                );

            dictionaryValueQuery.OrderBy(dictionaryValueQuery.KeyStr.Ascending);

            KeyValuePairCollection dictionaryValueCollection = new KeyValuePairCollection();
            dictionaryValueCollection.Load(dictionaryValueQuery);


            // When any active pair exists, a 0 → "" entry is added before them. With no pairs, an
            // empty dictionary is returned and cached.
            if (dictionaryValueCollection.Count > 0)
            {
                d.Add(0, "");
                foreach (KeyValuePair dictionaryValue in dictionaryValueCollection)
                {
                    d.Add(dictionaryValue.IdKeyValuePair, dictionaryValue.KeyStr);
                }
            }

            // Nothing in this class removes this entry, so edits appear only after it expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetKeyValuePairs, d, 600, cacheKey);

            return d;
        }

        public static long AddToDictionary(DictionaryType dictType, long idClient, long idUser, string DictValue)
        {
            long retValue = 0;

            long idDictionary = GetIdDictionary(dictType, idClient);

            DictionaryValueQuery dictionaryValueQuery = new DictionaryValueQuery();
            // The match ignores status, so an inactive existing value is set back to Active and
            // its id returned, instead of adding a duplicate.
            dictionaryValueQuery.Where(
                                    dictionaryValueQuery.IdDictionary.Equal(idDictionary),
                                    dictionaryValueQuery.DictionaryValue.Equal(DictValue)
                                );
            DictionaryValueCollection dictionaryValueCollection = new DictionaryValueCollection();
            dictionaryValueCollection.Load(dictionaryValueQuery);
            if (dictionaryValueCollection.Count > 0)
            {
                dictionaryValueCollection[0].DictionaryValueStatus = DictionaryValueStatus.Active.ToInt();
                dictionaryValueCollection[0].Save();
                retValue = dictionaryValueCollection[0].IdDictionaryValue;
            }
            else
            {
                // A new value records its creating user and UTC time, and its id is read after
                // Save.
                DictionaryValue dictionaryValue = new DictionaryValue();
                dictionaryValue.DictionaryValue = DictValue;
                dictionaryValue.IdDictionary = idDictionary;
                dictionaryValue.DictionaryValueCreatedIdUser = idUser;
                dictionaryValue.DictionaryValueCreatedDate = System.DateTime.UtcNow;
                dictionaryValue.DictionaryValueStatus = DictionaryValueStatus.Active.ToInt();
                dictionaryValue.Save();
                retValue = dictionaryValue.IdDictionaryValue;
            }

            //clear cache 
            string cacheKey = string.Format("{0}_{1}", dictType.ToInt(), idClient);
            // The key is built with ToInt(), the same form GetDictionaryValues,
            // GetDictionaryValueCrc and GetIdDictionary use. All three are dropped here; the
            // checksum must go as well because it is derived from the value list.
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetDictionaryValues, cacheKey);
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetDictionaryValueCrc, cacheKey);
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetIdDictionary, cacheKey);

            return retValue;
        }

        public static long GetIdDictionary(DictionaryType dictType, long idClient)
        {
            string cacheKey = string.Format("{0}_{1}", dictType.ToInt(), idClient);

            object item
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdDictionary, cacheKey);

            if (item != null && item is long)
            {
                return (long)item;
            }


            DictionaryQuery dictionaryQuery = new DictionaryQuery();
            dictionaryQuery.Where(
                                    dictionaryQuery.DictionaryType.Equal(dictType.ToInt()),
                                    dictionaryQuery.IdClient.Equal(idClient)
                                );

            DictionaryCollection dictionaryCollection = new DictionaryCollection();
            dictionaryCollection.Load(dictionaryQuery);
            // The first matching dictionary id is cached.
            if (dictionaryCollection.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdDictionary, dictionaryCollection[0].IdDictionary, 600,
                    cacheKey);
                return dictionaryCollection[0].IdDictionary;
            }
            else
            {
                // With no dictionary for this type and client, one is created and its id returned
                // without caching. The next call finds it and caches it.
                Dictionary dictionary = new Dictionary();
                dictionary.DictionaryType = dictType.ToInt();
                dictionary.DictionaryCreatedDate = System.DateTime.UtcNow;
                dictionary.IdClient = idClient;
                dictionary.Save();
                return dictionary.IdDictionary;
            }
        }

        public static List<string> GetDictionaryValues(DictionaryType dictType, long idClient)
        {
            string cacheKey = string.Format("{0}_{1}", dictType.ToInt(), idClient);

            object item
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDictionaryValues, cacheKey);

            if (item != null && item is List<string>)
            {
                return (List<string>)item;
            }


            List<string> l = new List<string>();
            // This can create an empty dictionary as a side effect.
            long idDictionary = GetIdDictionary(dictType, idClient);

            DictionaryValueQuery dictionaryValueQuery = new DictionaryValueQuery();
            // Only active values count, sorted ascending.
            dictionaryValueQuery.Where(
                                    dictionaryValueQuery.IdDictionary.Equal(idDictionary),
                                    dictionaryValueQuery.DictionaryValueStatus.Equal(DictionaryValueStatus.Active.ToInt())
                                );
            dictionaryValueQuery.OrderBy(dictionaryValueQuery.DictionaryValue.Ascending);
            DictionaryValueCollection dictionaryValueCollection = new DictionaryValueCollection();
            dictionaryValueCollection.Load(dictionaryValueQuery);


            foreach (DictionaryValue dictionaryValue in dictionaryValueCollection)
            {
                // A repeated value is kept once.
                if (!l.Contains(dictionaryValue.DictionaryValue))
                {
                    l.Add(dictionaryValue.DictionaryValue);
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetDictionaryValues, l, 600,
                cacheKey);

            return l;
        }

        public static string GetDictionaryValueCrc(DictionaryType dictType, long idClient)
        {
            string cacheKey = string.Format("{0}_{1}", dictType.ToInt(), idClient);

            object item
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDictionaryValueCrc, cacheKey);

            if (item != null && item is string)
            {
                return (string)item;
            }

            // Values are joined with "|", so ["a","b","c"] gives "a|b|c". An empty list gives the
            // checksum of an empty string.
            List<string> l = GetDictionaryValues(dictType, idClient);
            string s = string.Empty;
            foreach (string i in l)
            {
                s += (s == string.Empty ? "" : "|") + i;
            }

            // The text is hashed with HelperMethods.CalcCrc32, and the result is what gets cached
            // and returned.
            string retValue = HelperMethods.CalcCrc32(s);

            CacheGlobal.Instance.AddToCache(CacheKeys.GetDictionaryValueCrc, retValue, 600,
                cacheKey);

            return retValue;
        }
    }
}
