using System;
using System.Threading;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class GeneralHelper
    {
        /// <summary>
        /// Takes the lock with the default wait of 3 seconds and a cache lifetime of 1 second,
        /// keyed on the lock kind alone.
        /// </summary>
        public static void ObtainGlobalLock(GlobalLocks lockType)
        {
            ObtainGlobalLock(lockType, string.Empty);
        }

        public static void ObtainGlobalLock(GlobalLocks lockType, string extraKey)
        {
            ObtainGlobalLock(lockType, extraKey, 3, 1);
        }

        public static void ObtainGlobalLock(GlobalLocks lockType, string extraKey, int secondsToWait, int maxSecondsToCache)
        {
            // The key is the lock kind's integer followed by extraKey, so kind 1 with "2" and kind
            // 12 with "" both give "12" and share one lock.
            string cacheKey = lockType.ToInt() + extraKey;
            object itemFromCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.ObtainGlobalLock, cacheKey);
            DateTime waitUntil = DateTime.UtcNow.AddSeconds(secondsToWait);
            while (itemFromCache != null)
            {
                itemFromCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.ObtainGlobalLock, cacheKey);
                Thread.Sleep(50);
                // Once the wait runs out the loop ends with the item still present, so the lock is
                // not re-added and the caller proceeds without holding it.
                if (DateTime.UtcNow > waitUntil)
                {
                    // If enough time has elapsed, lets continue. This can happen due to server crash and lock not released. 
                    // For the time being lets not worry about the consequences as it is better than blowing up the app.
                    break;
                }
            }

            if (itemFromCache == null)
            {
                // The cached value is only a marker; the expiry frees the lock if ReleaseLock is
                // never called.
                CacheGlobal.Instance.AddToCache(CacheKeys.ObtainGlobalLock, "lock", maxSecondsToCache, cacheKey);
            }
        }

        public static void ReleaseLock(GlobalLocks lockType)
        {
            ReleaseLock(lockType, string.Empty);
        }

        public static void ReleaseLock(GlobalLocks lockType, string extraKey)
        {
            string cacheKey = lockType.ToInt() + extraKey;
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.ObtainGlobalLock, cacheKey);
        }
    }
}
