/*
 * Supplies the single cache provider the process uses, and is also the in-memory provider itself.
 * Instance picks one implementation once, under a lock, from the install flags and the
 * CacheFramework app setting, and every later call gets that same object. The CacheGlobal methods
 * keep entries in MemoryCache.Default under a key built from the enum name plus an optional
 * sub-key. Each entry has either an absolute expiry or none. The NCache and Redis providers also
 * create CacheGlobal objects as a short-lived local layer, and because the store is static they
 * share entries with this one.
 */
using System;
using System.Runtime.Caching;
using System.Configuration;
using DortaNix.Common.Enumerator;
namespace DortaNix.Common
{
    public class CacheGlobal : ICacheProvider
    {
        private static ICacheProvider instance = null;
        private static object ICacheProviderInitLock = new object();
        internal CacheGlobal()
        {

        }
        public static ICacheProvider Instance
        {
            get
            {
                // Double-checked: the outer test skips the lock once a provider exists, and the
                // inner test stops two threads that both saw null from building two providers.
                if (instance == null)
                {
                    lock (ICacheProviderInitLock)
                    {
                        if (instance == null)
                        {
                            // A null IsCustomerInstalledPackage counts as true, so an unset flag
                            // selects the in-memory provider. A development machine gets Redis,
                            // and every other case reads the CacheFramework setting.
                            if (Consts.IsCustomerInstalledPackage.GetValueOrDefault(true))
                            {
                                instance = new CacheGlobal();
                            }
                            else if (Consts.IsDevelopmentMachine == true)
                            {
                                instance = new RedisCacheProvider();
                            }
                            else
                            {
                                string returnValue = string.Empty;
                                // A failure reading configuration is swallowed and leaves the
                                // empty string, which falls through to NCache.
                                try
                                {
                                    returnValue = ConfigurationManager.AppSettings["CacheFramework"];
                                }
                                catch { }
                                // Matching is exact and case-sensitive: "Redis" selects Redis,
                                // while "redis", a missing key or any unknown value ends in the
                                // last branch and selects NCache.
                                if ((returnValue != null) & (returnValue != string.Empty)
                                  & (returnValue == "Dcache"))
                                {
                                    instance = new DcacheProviderv();
                                }
                                else if ((returnValue != null) & (returnValue != string.Empty)
                                  & (returnValue == "Memory"))
                                {
                                    instance = new CacheGlobal();
                                }
                                else if ((returnValue != null) & (returnValue != string.Empty)
                                  & (returnValue == "Redis"))
                                {
                                    instance = new RedisCacheProvider();
                                }
                                else
                                {
                                    instance = new NcacheProvider();
                                }
                            }
                        }
                    }
                }

                return instance;
            }
        }
        /// <summary>
        /// Static, so every CacheGlobal instance, including the local layers held by other
        /// providers, reads and writes the same MemoryCache.Default entries.
        /// </summary>
        private static ObjectCache cache = MemoryCache.Default;
        public void AddToCache(CacheKeys key, Object cacheItem)
        {
            AddToCache(key, cacheItem, string.Empty);
        }
        public void AddToCache(CacheKeys key, Object cacheItem, string dynamicSubKey)
        {
            AddToCache(key, cacheItem, 0, dynamicSubKey); //0 secs will cache objects till application pool is recycled
        }
        public void AddToCache(CacheKeys key, Object cacheItem, double secondsToCache)
        {
            AddToCache(key, cacheItem, secondsToCache, string.Empty);
        }
        //Add an object to the cache
        public void AddToCache(CacheKeys key, Object cacheItem, double secondsToCache, string dynamicSubKey)
        {
            // The key is the enum name followed by the sub-key, with every space removed. For
            // example, GlobalAccessLock with "order 42" becomes "GlobalAccessLockorder42", so
            // sub-keys "a b" and "ab" share one entry.
            string keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");
            try
            {
                //Set a callback event when the item gets removed
                CacheEntryRemovedCallback callback = new CacheEntryRemovedCallback(this.CachedItemRemovedCallback);
                CacheItemPolicy policy = new CacheItemPolicy();
                // A positive duration gives an absolute expiry with default priority. Zero or less
                // gives no expiry and NotRemovable, so memory pressure cannot evict the entry;
                // only a removal or a new Set replaces it.
                policy.Priority = secondsToCache > 0 ? CacheItemPriority.Default : CacheItemPriority.NotRemovable;
                if (secondsToCache > 0)
                {
                    policy.AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(secondsToCache); //Set expiration time for the cached item
                }
                policy.RemovedCallback = callback;
                // Set overwrites any entry under the same key, replacing both its value and its
                // policy.
                cache.Set(keyName, cacheItem, policy); //Use the set method to insert an item into the cache     
            }
            catch (Exception ex)
            {
                ex.Log("CacheGlobal AddToCache->" + keyName);
            }
        }

        //Read cache item
        public Object GetCachedItem(CacheKeys key)
        {
            return GetCachedItem(key, string.Empty);
        }
        public Object GetCachedItem(CacheKeys key, string dynamicSubKey)
        {
            var keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");
            // Returns null on a miss. An entry that expires between Contains and the indexer also
            // reads as null.
            if (cache.Contains(keyName)) return cache[keyName];
            return null;
        }
        public void RemoveCachedItem(CacheKeys key)
        {
            RemoveCachedItem(key, string.Empty);
        }
        public void RemoveCachedItem(CacheKeys key, string dynamicSubKey)
        {
            var keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");
            if (cache.Contains(keyName)) cache.Remove(keyName);
        }
        // The code below will execute when an item gets removed from the cache
        private void CachedItemRemovedCallback(CacheEntryRemovedArguments arguments)
        {
            var reason = "Reason: " + arguments.RemovedReason.ToString();
            var key = " | Key-Name: " + arguments.CacheItem.Key;  // Key
            var value = " | Value-Object: " + arguments.CacheItem.Value.ToString();  // Value
        }
    }
}
