using DortaNix.Common.Enumerator;

namespace DortaNix.Common
{
    /// <summary>
    /// Contract for a keyed cache; every overload keys on a CacheKeys value, and the dynamicSubKey
    /// overloads let one CacheKeys entry hold separate items, for example one per user or per
    /// record. Callers of GetCachedItem get back an object and must cast it to the type that was
    /// stored under that key. Adding and removing with a sub key must use the same sub key string
    /// as the matching read, or the item will not be found.
    /// </summary>
    public interface ICacheProvider
    {
        #region Members

        /// <summary>
        /// Removes the cached item.
        /// </summary>
        /// <param name="key">The key of the item to remove .</param>
        void RemoveCachedItem(CacheKeys key);

        /// <summary>
        /// Removes the cached item.
        /// </summary>
        /// <param name="key">The key of the item to remove.</param>
        /// <param name="dynamicSubKey">The dynamic sub key.</param>
        void RemoveCachedItem(CacheKeys key, string dynamicSubKey);

        /// <summary>
        /// Adds the specified cache item to the cache.
        /// </summary>
        /// <param name="key">The key of the cache item .</param>
        /// <param name="cacheItem">The cache item to add.</param>
        void AddToCache(CacheKeys key, object cacheItem);

        /// <summary>
        /// Adds the specified cache item to the cache.
        /// </summary>
        /// <param name="key">The key of the cache item .</param>
        /// <param name="cacheItem">The cache item to add.</param>
        /// <param name="dynamicSubKey">The dynamic sub key.</param>
        void AddToCache(CacheKeys key, object cacheItem, string dynamicSubKey);

        /// <summary>
        /// Adds the specified cache item to the cache.
        /// </summary>
        /// <param name="key">The key of the cache item .</param>
        /// <param name="cacheItem">The cache item to add.</param>
        /// <param name="secondsToCache">The seconds to cache.</param>
        void AddToCache(CacheKeys key, object cacheItem, double secondsToCache);

        /// <summary>
        /// Adds the specified cache item to the cache.
        /// </summary>
        /// <param name="key">The key of the cache item .</param>
        /// <param name="cacheItem">The cache item to add.</param>
        /// <param name="secondsToCache">The seconds to cache.</param>
        /// <param name="dynamicSubKey">The dynamic sub key.</param>
        void AddToCache(CacheKeys key, object cacheItem, double secondsToCache, string dynamicSubKey);

        /// <summary>
        /// Gets the cached item.
        /// </summary>
        /// <param name="key">The key of the cache item .</param>
        /// <returns>the cached item</returns>
        object GetCachedItem(CacheKeys key);

        /// <summary>
        /// Determines whether the specified key has an item in cache .
        /// </summary>
        /// <param name="key">The key of the cache item .</param>
        /// <param name="dynamicSubKey">The dynamic sub key.</param>
        /// <returns>returns the cached item</returns>
        object GetCachedItem(CacheKeys key, string dynamicSubKey);

        #endregion Members
    }
}
