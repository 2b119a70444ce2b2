using System;
using System.Threading;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class GeneralHelper
    {
        private static readonly object GlobalLockSync = new object();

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
            DateTime waitUntil = DateTime.UtcNow.AddSeconds(secondsToWait);
            while (true)
            {
                lock (GlobalLockSync)
                {
                    object itemFromCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.ObtainGlobalLock, cacheKey);
                    // Once the wait runs out the existing item is replaced, so the caller proceeds
                    // holding the lock.
                    // If enough time has elapsed, lets continue. This can happen due to server crash and lock not released. 
                    // For the time being lets not worry about the consequences as it is better than blowing up the app.
                    if (itemFromCache == null || DateTime.UtcNow > waitUntil)
                    {
                        // The cached value names the holder; the expiry frees the lock if ReleaseLock is
                        // never called. AddToCache replaces an item that is still there.
                        CacheGlobal.Instance.AddToCache(CacheKeys.ObtainGlobalLock, LockOwner(), maxSecondsToCache, cacheKey);
                        return;
                    }
                }

                Thread.Sleep(50);
            }
        }

        public static void ReleaseLock(GlobalLocks lockType)
        {
            ReleaseLock(lockType, string.Empty);
        }

        public static void ReleaseLock(GlobalLocks lockType, string extraKey)
        {
            string cacheKey = lockType.ToInt() + extraKey;
            lock (GlobalLockSync)
            {
                // A lock taken over by another caller after the wait ran out stays with that caller.
                object itemFromCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.ObtainGlobalLock, cacheKey);
                if (LockOwner().Equals(itemFromCache))
                {
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.ObtainGlobalLock, cacheKey);
                }
            }
        }

        private static string LockOwner()
        {
            return Environment.MachineName + "_" + Thread.CurrentThread.ManagedThreadId;
        }
    }
}
