/*
 * Cache provider backed by Redis through StackExchange.Redis, with failover between two configured
 * servers and a five-second local copy of read values in a CacheGlobal layer. The active server is
 * kept in the local layer for 30 seconds and in settings read through SystemWideSettingsHelper,
 * which also hold the time of the last switch. A connection error marks the server as -1 locally.
 * The next lookup then flips to the other server, and SafeConn sees the changed address and
 * reconnects. Values are stored as BinaryFormatter bytes with an optional expiry.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Logging;
using StackExchange.Redis;
using System.Collections.Generic;
namespace DortaNix.Common
{
    public class RedisCacheProvider : ICacheProvider
    {
        static ICacheProvider memoryCache = new CacheGlobal();
        /// <summary>
        /// Maps server numbers 1 and 2 to addresses from the Redis_Server1 and Redis_Server2 app
        /// settings, with built-in fallbacks. Any other number makes the CurrentIp lookup throw.
        /// </summary>
        private static Dictionary<int, string> IpList = new Dictionary<int, string> { { 1, ConfigurationManager.AppSettings["Redis_Server1"] ?? "10.10.0.41" }, { 2, ConfigurationManager.AppSettings["Redis_Server2"] ?? "10.10.0.42" } };

        private static string CurrentIp
        {
            get
            {
                return IpList[GetActiveServer()];
            }
        }
        /// <summary>
        /// Locally cached server number: 0 when absent or not an int, -1 after a connection error,
        /// otherwise the server in use.
        /// </summary>
        private static int CurrentServer
        {
            get
            {
                int server = 0;
                var val = memoryCache.GetCachedItem(CacheKeys.RedisCacheProviderServer, "CurrentServer");
                if (val != null && val is int)
                {
                    server = (int)val;
                }
                return server;
            }
        }
        /// <summary>
        /// True when no error marker is stored or the marker is over five seconds old. For example,
        /// after an error at t=0, a second error at t=3 leaves the server alone, but one at t=6
        /// marks it again.
        /// </summary>
        private static bool CurrentServerAllowUpdateOfException
        {
            get
            {
                DateTime lastCheck = DateTime.UtcNow.AddSeconds(-10);
                var val = memoryCache.GetCachedItem(CacheKeys.RedisCacheProviderServer, "CurrentServerAllowUpdateOfException");
                if (val != null && val is DateTime)
                {
                    lastCheck = (DateTime)val;
                }
                return lastCheck < DateTime.UtcNow.AddSeconds(-5);
            }
        }
        static object currentServerLock = new object();
        /// <summary>
        /// Resolves the server for this call. On 0 it loads the stored number, choosing and storing
        /// 1 if there is none; on -1 it runs the switch; any other value is returned as cached.
        /// Each result is kept locally for 30 seconds, after which the next call reloads it.
        /// </summary>
        private static int GetActiveServer()
        {
            int server = 0;
            server = CurrentServer;

            if (server == 0)
            {
                lock (currentServerLock)
                {
                    server = SystemWideSettingsHelper.GetIntOrDefault(CacheKeys.RedisCacheProviderServer.ToString(), 0);
                    if (server == 0)
                    {
                        server = 1;
                        SystemWideSettingsHelper.SetInt(CacheKeys.RedisCacheProviderServer.ToString(), server);
                    }
                    memoryCache.AddToCache(CacheKeys.RedisCacheProviderServer, server, 30, "CurrentServer");
                }
            }
            else if (server == -1)
            {
                lock (currentServerLock)
                {
                    // Switches only if the stored last-check time is over 30 seconds old (a
                    // missing one counts as an hour old), flipping 1 to 2, 2 to 1 and 0 to 1;
                    // otherwise the stored choice is adopted. For example, stored 1 with a switch
                    // two minutes ago becomes 2, while a process hitting -1 ten seconds later just
                    // reads 2.
                    if (SystemWideSettingsHelper.GetDateTimeOrDefault(CacheKeys.RedisCacheProviderServer.ToString() + "LastCheck", DateTime.UtcNow.AddHours(-1)) < DateTime.UtcNow.AddSeconds(-30))
                    {
                        server = SystemWideSettingsHelper.GetIntOrDefault(CacheKeys.RedisCacheProviderServer.ToString(), 0);
                        if (server == 0)
                        {
                            server = 1;
                        }
                        else if (server == 1)
                        {
                            server = 2;
                        }
                        else if (server == 2)
                        {
                            server = 1;
                        }
                        if (SystemWideSettingsHelper.GetDateTimeOrDefault(CacheKeys.RedisCacheProviderServer.ToString() + "LastCheck", DateTime.UtcNow.AddHours(-1)) < DateTime.UtcNow.AddSeconds(-30))
                        {
                            SystemWideSettingsHelper.SetDateTime(CacheKeys.RedisCacheProviderServer.ToString() + "LastCheck", DateTime.UtcNow);
                            SystemWideSettingsHelper.SetInt(CacheKeys.RedisCacheProviderServer.ToString(), server);
                        }
                        else
                        {
                            server = SystemWideSettingsHelper.GetIntOrDefault(CacheKeys.RedisCacheProviderServer.ToString(), 1);
                        }
                    }
                    else
                    {
                        server = SystemWideSettingsHelper.GetIntOrDefault(CacheKeys.RedisCacheProviderServer.ToString(), 1);
                    }
                    memoryCache.AddToCache(CacheKeys.RedisCacheProviderServer, server, 30, "CurrentServer");
                }
            }
            return server;
        }
        /// <summary>
        /// Returns a new Lazy on every access, so each connect builds its options from the
        /// CurrentIp of that moment. The timeouts are in milliseconds. Because AbortOnConnectFail
        /// is false, Connect returns a multiplexer that keeps retrying instead of throwing when the
        /// server is down.
        /// </summary>
        private static Lazy<ConfigurationOptions> configOptions
        {
            get
            {
                return new Lazy<ConfigurationOptions>(() =>
                {
                    var config = new ConfigurationOptions();
                    config.EndPoints.Add(CurrentIp + ":6379");
                    config.Password = "REDIS_PASSWORD";
                    config.ClientName = "DortanixRedisConnection";
                    config.ConnectTimeout = 10000;
                    config.SyncTimeout = 10000;
                    config.AbortOnConnectFail = false;
                    return config;
                });
            }
        }

        private static Lazy<ConnectionMultiplexer> conn = new Lazy<ConnectionMultiplexer>(() =>
        {
            return ConnectionMultiplexer.Connect(configOptions.Value);
        });

        /// <summary>
        /// Returns the shared connection while its configuration string still starts with the
        /// active address. When the active server changes, for example from 1 to 2, the old
        /// multiplexer is closed, letting pending work finish, and replaced under SafeConnLock. A
        /// re-check inside the lock means only one thread reconnects.
        /// </summary>
        private static ConnectionMultiplexer SafeConn
        {
            get
            {
                if (conn.Value.Configuration.StartsWith(CurrentIp))
                {
                    return conn.Value;
                }
                lock (SafeConnLock)
                {
                    if (conn.Value.Configuration.StartsWith(CurrentIp))
                    {
                        return conn.Value;
                    }
                    conn.Value.Close(true);
                    conn = new Lazy<ConnectionMultiplexer>(() =>
                    {
                        return ConnectionMultiplexer.Connect(configOptions.Value);
                    });
                    return conn.Value;
                }
            }
        }
        static object SafeConnLock = new object();
        public RedisCacheProvider()
        {
        }
        public void AddToCache(CacheKeys key, object cacheItem)
        {
            AddToCache(key, cacheItem, string.Empty);
        }
        public void AddToCache(CacheKeys key, object cacheItem, string dynamicSubKey)
        {
            AddToCache(key, cacheItem, 0, dynamicSubKey);
        }
        public void AddToCache(CacheKeys key, object cacheItem, double secondsToCache)
        {
            AddToCache(key, cacheItem, secondsToCache, string.Empty);
        }
        public void AddToCache(CacheKeys key, object cacheItem, double secondsToCache, string dynamicSubKey)
        {
            string keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");

            try
            {



                // A null item is skipped: nothing is written and no existing value is removed.
                if (cacheItem == null)
                {
                    return;
                }


                var cache = SafeConn.GetDatabase();

                BinaryFormatter bf = new BinaryFormatter();


                using (var ms = new MemoryStream())
                {
                    bf.Serialize(ms, cacheItem);
                    if (secondsToCache > 0)
                    {
                        // The expiry is rounded to whole seconds by Convert.ToInt32 with
                        // round-half-to-even, so 2.5 gives 2 and 3.5 gives 4. Without a positive
                        // duration the key has no expiry.
                        cache.StringSet(keyName, ms.ToArray(), new TimeSpan(0, 0, Convert.ToInt32(secondsToCache)));

                    }
                    else
                    {
                        cache.StringSet(keyName, ms.ToArray());

                    }

                }


            }
            catch (Exception ex)
            {
                // Only connection errors mark the server as failed, and only when the marker
                // allows it. The marker is stored for 10 seconds and -1 for 30 seconds, so the
                // next GetActiveServer call takes the switch path.
                if (ex is RedisConnectionException && CurrentServerAllowUpdateOfException == true)
                {
                    memoryCache.AddToCache(CacheKeys.RedisCacheProviderServer, DateTime.UtcNow, 10, "CurrentServerAllowUpdateOfException");
                    memoryCache.AddToCache(CacheKeys.RedisCacheProviderServer, -1, 30, "CurrentServer");
                }
                Console.WriteLine(ex.ToString());
                ex.Log("RedisCache AddToCache->" + keyName + " " + ex.ToString());
            }

        }

        //Read cache item
        public object GetCachedItem(CacheKeys key)
        {
            return GetCachedItem(key, string.Empty);
        }
        public object GetCachedItem(CacheKeys key, string dynamicSubKey)
        {
            string keyName = (key.ToString() + dynamicSubKey).Replace(" ", "");

            try
            {
                // The lock keys and default(CacheKeys) always go to Redis. Other keys are served
                // from a local copy up to five seconds old, which a newer write does not refresh.
                var memoryCached = memoryCache.GetCachedItem(key, dynamicSubKey);
                if (memoryCached != null && key != CacheKeys.GlobalAccessLock && key != CacheKeys.GlobalAccessLock2 && key != default(CacheKeys))
                {
                    return memoryCached;
                }

            }
            catch
            {
            }
            try
            {
                // A missing key yields a null or empty array, which is treated as a miss and
                // returns null.
                var val = (byte[])SafeConn.GetDatabase().StringGet(keyName);

                if (val != null && val.Length > 0)
                {

                    using (var ms = new MemoryStream())
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        ms.Write(val, 0, val.Length);
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.Position = 0;

                        var result = bf.Deserialize(ms);
                        try
                        {
                            if (result != null && key != default(CacheKeys))
                            {
                                // Results are copied locally for five seconds, except for
                                // default(CacheKeys); a failed copy does not stop the return.
                                memoryCache.AddToCache(key, result, 5, dynamicSubKey);
                            }
                        }
                        catch { }
                        return result;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex is RedisConnectionException && CurrentServerAllowUpdateOfException == true)
                {
                    memoryCache.AddToCache(CacheKeys.RedisCacheProviderServer, DateTime.UtcNow, 10, "CurrentServerAllowUpdateOfException");
                    memoryCache.AddToCache(CacheKeys.RedisCacheProviderServer, -1, 30, "CurrentServer");
                }
                Console.WriteLine(ex.ToString());

                ex.Log("RedisCache GetCachedItem->" + keyName + " " + ex.ToString());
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
            try
            {
                memoryCache.RemoveCachedItem(key, dynamicSubKey);
            }
            catch { }
            try
            {
                // Redis errors here are logged but, unlike in reads and writes, never trigger a
                // server switch.
                SafeConn.GetDatabase().KeyDelete(keyName);
            }
            catch (Exception ex)
            {
                ex.Log("RedisCache RemoveCachedItem->" + keyName + " " + ex.ToString());

            }
        }
    }
}
