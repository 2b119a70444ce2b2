/*
 * Reads the time zone table for two tasks: a checksum over the sorted list of zone names, and
 * cached lookups between a zone's name and its numeric id in both directions. Both lookups check
 * the global cache first and store only found results, so a name or id with no match queries the
 * database on every call.
 */
using System;
using System.Data;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class TimeZoneHelper
    {
        public static string GetTimeZoneListCrc()
        {
            try
            {
                var timeZoneCollection = new TimeZoneCollection();

                var timeZoneQuery = new TimeZoneQuery();
                // The ascending sort makes the checksum depend only on the set of names, not on
                // the order the database returns rows. Names "A" and "B" give "_A_B".
                timeZoneQuery.OrderBy(timeZoneQuery.TimeZone.Ascending);
                timeZoneCollection.Load(timeZoneQuery);

                var allCountries = String.Empty;
                foreach (var timeZone in timeZoneCollection)
                    allCountries += "_" + timeZone.TimeZone;

                return HelperMethods.CalcCrc32(allCountries);
            }
            catch (Exception ex)
            {
                // On any failure the exception is logged and the method returns an empty string
                // instead of throwing.
                ex.Log();
            }
            return String.Empty;
        }

        public static long GetIdTimeZone(string timeZoneId)
        {
            // The cache key is the string form of the argument. The two lookups use separate
            // CacheKeys entries, so a name key and an id key cannot collide.
            var key = string.Format("{0}", timeZoneId);
            var obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdTimeZone, key);
            if (obj != null && obj is long)
                return (long)obj;

            var query = new TimeZoneQuery();
            query.Where(query.TimeZone.Equal(timeZoneId));
            var collection = new TimeZoneCollection();
            collection.Load(query);
            if (collection.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdTimeZone, collection[0].IdTimeZone, 5000, key);
                return collection[0].IdTimeZone;
            }

            // Not cached, so an unknown name reaches the database again on the next call.
            return 0;
        }

        public static string GetTimeZoneId(long idTimeZone)
        {
            var key = string.Format("{0}", idTimeZone);
            var obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetTimeZoneId, key);
            if (obj != null && obj is string)
                return (string)obj;

            var query = new TimeZoneQuery();
            query.Where(query.IdTimeZone.Equal(idTimeZone));
            var collection = new TimeZoneCollection();
            collection.Load(query);
            if (collection.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetTimeZoneId, collection[0].TimeZone, 5000, key);
                return collection[0].TimeZone;
            }

            // An unknown id yields an empty string, and like the name lookup this result is not
            // cached.
            return String.Empty;
        }
    }
}
