/*
 * Manual cache checks in two write/read pairs. One pair goes through a newly initialized named
 * NCache, and the other through CacheGlobal.Instance when that is an NcacheProvider. Both pairs
 * use the same fixed key, so a value written by one pair is visible to the other whenever both
 * reach the same cache.
 */
using System;
using Alachisoft.NCache.Web.Caching;

namespace DortaNix.Common.Cache
{
    public class ManualTestingNCache
    {
        public static void TestInsertFreshInstance(string valueToCache)
        {
            var cache = NCache.InitializeCache("dortanixcache");
            var cacheItem = new CacheItem(valueToCache);
            // The entry expires 60 seconds after it is inserted, so a read after that returns an
            // empty string.
            cacheItem.AbsoluteExpiration = DateTime.Now.AddSeconds(60);
            cache.Insert("DortanixCacheTest", cacheItem);
        }

        public static string TestReadFreshInstance()
        {
            var cache = NCache.InitializeCache("dortanixcache");
            var cachedValue = cache.Get("DortanixCacheTest");
            if (cachedValue != null && cachedValue is string)
            {
                return (string)cachedValue;
            }

            return string.Empty;
        }


        public static void TestInsertCurrentInstance(string valueToCache)
        {
            var cachedValue = CacheGlobal.Instance;
            // When the global cache is any other provider type, nothing is inserted and no error
            // is raised.
            if (cachedValue is NcacheProvider)
            {
                var nCache = (NcacheProvider)cachedValue;
                var cacheItem = new CacheItem(valueToCache);
                cacheItem.AbsoluteExpiration = DateTime.Now.AddSeconds(60);
                nCache.cacheClient.Insert("DortanixCacheTest", cacheItem);
            }


        }

        public static string TestReadCurrentInstance()
        {
            var cachedValue = CacheGlobal.Instance;
            if (cachedValue is NcacheProvider)
            {
                var nCache = (NcacheProvider)cachedValue;
                var cachedObject = nCache.cacheClient.Get("DortanixCacheTest");
                if (cachedObject != null && cachedObject is string)
                {
                    return (string)cachedObject;
                }

            }
            // An empty string covers a missing entry, a non-string value and a non-NCache provider
            // alike.
            return string.Empty;
        }
    }
}
