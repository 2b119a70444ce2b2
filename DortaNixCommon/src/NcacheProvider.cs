/*
 * Cache provider that stores entries in an NCache cluster and keeps a five-second local copy of
 * read values in a CacheGlobal layer. Reads try the local layer first, then NCache, copying hits
 * back locally. Writes go only to NCache, so a value read within the last five seconds can still
 * be served locally after a newer write. A failed write or read logs the error and calls init,
 * which rebuilds the client once it is more than five seconds old.
 */
using Alachisoft.NCache.Web.Caching;
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common
{
    public class NcacheProvider : ICacheProvider
    {
        /// <summary>
        /// Static and backed by MemoryCache.Default, so all NcacheProvider instances share one
        /// local layer with other CacheGlobal users.
        /// </summary>
        static ICacheProvider memoryCache = new CacheGlobal();
        internal Alachisoft.NCache.Web.Caching.Cache cacheClient;
        internal object cacheClientInitLock = new object();
        DateTime lastInit = DateTime.MinValue;
        public NcacheProvider()

        {
            init();
        }
        /// <summary>
        /// Rebuilds the client at most once per five seconds, because a client created less than
        /// five seconds ago is kept. For example, a failure 3 seconds after init leaves the client
        /// in place, while one 7 seconds after disposes and recreates it. A failing Dispose also
        /// clears it.
        /// </summary>
        private void init()
        {
            try
            {
                if (cacheClient != null)
                {
                    if (lastInit < DateTime.UtcNow.AddSeconds(-5))
                    {
                        cacheClient.Dispose();
                        cacheClient = null;
                    }
                }
            }
            catch
            {
                cacheClient = null;
            }
            if(cacheClient == null)
            {
                lock(cacheClientInitLock)
                {
                    // Re-checked under the lock so concurrent callers create only one client.
                    if(cacheClient == null)
                    {
                        var ncacheConfig = new CacheInitParams();
                        ncacheConfig.ServerList = new CacheServerInfo[] { new CacheServerInfo(Consts.NcacheServer, Consts.NcachePort) };
                        ncacheConfig.LoadBalance = true;
                        ncacheConfig.ClientRequestTimeOut = 60;
                        ncacheConfig.RetryInterval = 5;
                        ncacheConfig.RetryConnectionDelay = 0;
                        ncacheConfig.ConnectionTimeout = 5;
                        ncacheConfig.ConnectionRetries = 5;
                        ncacheConfig.LogLevel = LogLevel.Error;
                        ncacheConfig.EnableClientLogs = true;
                        cacheClient = Alachisoft.NCache.Web.Caching.NCache.InitializeCache("dortanixcache", ncacheConfig);
                        lastInit = DateTime.UtcNow;
                    }
                }
            }
        }
        public void AddToCache(CacheKeys key, Object cacheItem)
        {
            AddToCache(key, cacheItem, string.Empty);
        }
        public void AddToCache(CacheKeys key, Object cacheItem, string dynamicSubKey)
        {
            AddToCache(key, cacheItem, 0, dynamicSubKey);
        }
        public void AddToCache(CacheKeys key, Object cacheItem, double secondsToCache)
        {
            AddToCache(key, cacheItem, secondsToCache, string.Empty);
        }
        public void AddToCache(CacheKeys key, Object cacheItem, double secondsToCache, string dynamicSubKey)
        {
            string keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");
          
            try
            {
                // A positive duration wraps the value in a CacheItem with an absolute expiry in
                // local time; otherwise the value is inserted with no expiry set here. Insert
                // replaces any existing entry.
                if (secondsToCache > 0)
                {
                    CacheItem item = new CacheItem(cacheItem);
                       item.AbsoluteExpiration = DateTime.Now.AddSeconds(secondsToCache);//Set expiration time for the cached item
                    cacheClient.Insert(keyName, item); //Use the set method to insert an item into the cache           
                }
                else
                {
                    cacheClient.Insert(keyName, cacheItem); //Use the set method to insert an item into the cache           
                }

            }
            catch (Exception ex)
            {
                ex.Log("Ncache AddToCache->" + keyName + " " + ex.ToString());
                init();
            }
        }
        //Read cache item
        public Object GetCachedItem(CacheKeys key)
        {
         	return GetCachedItem(key, string.Empty);
        }
        public Object GetCachedItem(CacheKeys key, string dynamicSubKey)
        {
            string keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");


            var memoryCached = memoryCache.GetCachedItem(key, dynamicSubKey);
            // The two lock keys and default(CacheKeys) are never served from the local copy, so
            // lock state is always read from NCache.
            if (memoryCached != null && key != CacheKeys.GlobalAccessLock && key != CacheKeys.GlobalAccessLock2 && key != default(CacheKeys))
            {
                return memoryCached;
            }
            try
            {
                var ncacheItem = cacheClient.Get(keyName);
                if (ncacheItem != null)
                {
                    if (key != default(CacheKeys))
                    {
                        memoryCache.AddToCache(key, ncacheItem, 5, dynamicSubKey);
                    }
                    return ncacheItem;
                }

            }
            catch (Exception ex)
            {
                ex.Log("Ncache GetCachedItem->" + keyName + " " + ex.ToString());
                init();

            }
            // A miss and a failed read both return null.
            return null;
        }
        public void RemoveCachedItem(CacheKeys key)
        {
            RemoveCachedItem(key, string.Empty);
        }
        public void RemoveCachedItem(CacheKeys key, string dynamicSubKey)
        {
            string keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");
            try
            {
                memoryCache.RemoveCachedItem(key, dynamicSubKey);
            }
            catch { }
            // The NCache removal is outside any try, so its exceptions reach the caller; the local
            // copy has already been removed by then.
            cacheClient.Remove(keyName);
        }
    }
}
