/*
 * Provides a named mutual-exclusion lock kept in whatever store CacheGlobal.Instance is: with a
 * shared cache it spans processes, and with the memory provider it covers only this one. The
 * constructor polls until it holds the lock or its timeout passes, and Dispose releases it. Each
 * name uses two entries: GlobalAccessLock holds the holder's start ticks, and GlobalAccessLock2
 * holds the GUID of the last contender to claim it.
 */
using System;
using System.Threading;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Logging;

namespace DortaNix.Common
{
    public class GlobalAccessLock : IDisposable
    {
        public GlobalAccessLock(string key) : this(key, 15)
        {

        }
        /// <summary>
        /// Per-instance GUID. A contender owns the lock only if the GlobalAccessLock2 entry still
        /// holds this value after it wrote it.
        /// </summary>
        string safetyLock = Guid.NewGuid().ToString();
        string lockKey = "";
        int timeout = 15;
        long lockTicks = 0;
        public GlobalAccessLock(string key, int timeoutSeconds)
        {
            try
            {
                timeout = timeoutSeconds;
                lockKey = key;
                var stopLockTicks = DateTime.UtcNow.AddSeconds(timeoutSeconds).Ticks;
                var lockValue = DateTime.UtcNow.Ticks;
                bool timedout = false;
                while (lockValue != 0)
                {
                    // Every pass writes this instance's GUID, so among contenders racing for a
                    // free lock, the last writer wins the check below.
                    CacheGlobal.Instance.AddToCache(CacheKeys.GlobalAccessLock2, safetyLock, timeoutSeconds, key);
                    lockValue = 0;
                    var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GlobalAccessLock, lockKey);
                    if (cached != null && cached is long)
                    {
                        lockValue = (long)cached;
                    }
                    if (lockValue > 0)
                    {
                        Thread.Sleep(100);
                        // Past the deadline the loop ends without taking the lock; lockTicks stays
                        // 0 and the constructor returns anyway.
                        if (stopLockTicks < DateTime.UtcNow.Ticks)
                        {
                            lockValue = 0;
                            timedout = true;
                            LoggingManager.LogTrace("GlobalAccessLock:Timeout|" + key);
                        }
                        else if (lockValue < DateTime.UtcNow.AddSeconds(-timeoutSeconds).Ticks)
                        {
                            // A holder whose ticks are older than the timeout counts as stalled,
                            // and the lock is taken over. For example, with 15 seconds, a lock
                            // stamped 20 seconds ago is treated as free.
                            lockValue = 0;
                            LoggingManager.LogTrace("GlobalAccessLock:Stall|" + key);
                        }

                    }
                    if (lockValue <= 0)
                    {
                        var myLockCheck = CacheGlobal.Instance.GetCachedItem(CacheKeys.GlobalAccessLock2, lockKey);
                        if (myLockCheck != null && myLockCheck is string && (string)myLockCheck == safetyLock)
                        {
                            if (timedout == false)
                            {
                                lockTicks = DateTime.UtcNow.Ticks;
                                CacheGlobal.Instance.AddToCache(CacheKeys.GlobalAccessLock, lockTicks, timeoutSeconds, lockKey);
                            }
                        }
                        else
                        {
                            // Another contender overwrote the GUID, so a non-zero value forces
                            // another pass.
                            if (timedout == false)
                            {
                                lockValue = DateTime.UtcNow.Ticks;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the constructor returns whether or not the
                // lock was taken.
                LoggingManager.LogTrace("GlobalAccessLock:ERR1|" + lockKey + "|" + ex.ToString());
                ex.Log();
            }
        }
        public void Dispose()
        {
            try
            {
                // Only the lock this instance took is cleared. After a timeout, or once its own lock
                // ran out and another holder took it, the other holder's lock stays.
                if (lockTicks.Equals(CacheGlobal.Instance.GetCachedItem(CacheKeys.GlobalAccessLock, lockKey)))
                {
                    // Writing 0L instead of removing the entry lets the next contender read 0 and
                    // treat the lock as free at once.
                    CacheGlobal.Instance.AddToCache(CacheKeys.GlobalAccessLock, 0L, timeout, lockKey);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.LogTrace("GlobalAccessLock:ERR2|" + lockKey + "|" + ex.ToString());
                ex.Log();
            }
        }
    }
}
