/*
 * Cache provider backed by a Dache CacheClient, using the same key scheme and overloads as the
 * in-memory provider. The shorter AddToCache, GetCachedItem and RemoveCachedItem forms fill in an
 * empty sub-key or zero seconds and call the full form. It keeps no local memory layer, so every
 * read goes to the client.
 */
using Dache.Client;
using System;
using DortaNix.Common.Enumerator;
namespace DortaNix.Common
{
    public class DcacheProviderv:ICacheProvider
    {
        private Dache.Client.CacheClient cacheClient ;
        public DcacheProviderv()
        {
            cacheClient = new CacheClient();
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

        //Add an object to the cache
        public void AddToCache(CacheKeys key, Object cacheItem, double secondsToCache, string dynamicSubKey)
        {
            string keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");
            try
            {               
                // A positive duration becomes an absolute expiry from now. Zero or less stores the
                // item with no expiry argument.
                if (secondsToCache > 0)
                {
                    DateTimeOffset policy;
                    policy = DateTimeOffset.Now.AddSeconds(secondsToCache); //Set expiration time for the cached item
                    cacheClient.AddOrUpdate(keyName, cacheItem, null, policy, null, false, false); //Use the set method to insert an item into the cache                         
                }
                else
                {
                    cacheClient.AddOrUpdate(keyName, cacheItem, null, null, null, false, false); //Use the set method to insert an item into the cache           
                }

            }
            catch (Exception ex)
            {
                ex.Log("Dache AddToCache->" + keyName +" "+ ex.ToString());
                // After any failure the client is replaced with a fresh one, so later calls start
                // on a new connection; the item that failed is not stored again.
                cacheClient = new CacheClient();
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
            Object cacheItem = new object();
            // A miss returns null. Reads and removals have no try block, so client exceptions
            // reach the caller.
            if (cacheClient.TryGet(keyName, out cacheItem))
            {
                return cacheItem;
            }
            return null;
        }
        public void RemoveCachedItem(CacheKeys key)
        {
            RemoveCachedItem(key, string.Empty);
        }
        public void RemoveCachedItem(CacheKeys key, string dynamicSubKey)
        {
            string keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");
            cacheClient.Remove(keyName);
        }
    }
}
