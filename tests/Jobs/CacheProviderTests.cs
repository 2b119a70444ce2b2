using System;
using System.Diagnostics;
using System.Threading;
using Alachisoft.NCache.Web.Caching;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>
	/// A redis-server of the test's own on 127.0.0.1:6379 (the port RedisCacheProvider names) with the password the code names
	/// and no persistence; stopped on Dispose, or after 2 minutes at most.
	/// </summary>
	public sealed class LocalRedis : IDisposable
	{
		private readonly Process redis;

		public LocalRedis()
		{
			if (LocalServer.Listening(6379))
				throw new InvalidOperationException("Something already listens on 127.0.0.1:6379: the Redis cache tests start their own redis-server there; stop the other one.");
			redis = LocalServer.StartProgram("redis-server --bind 127.0.0.1 --port 6379 --requirepass REDIS_PASSWORD --save \"\" --appendonly no --loglevel warning", 6379);
		}

		public void Dispose()
		{
			LocalServer.StopProgram(redis);
		}
	}

	/// <summary>
	/// The cache providers CacheGlobal picks when the install is not a customer package (the tests' start is one, so
	/// CacheGlobal.Instance stays the in-process cache): each provider is made as CacheGlobal makes it.
	/// NCache and Dache run on their in-process stand-ins; Redis on a local redis-server (Redis_Server1/2 in App.config).
	/// </summary>
	[Collection("Database")]
	public class CacheProviderTests
	{
		public CacheProviderTests(DatabaseFixture database)
		{
		}

		private const string ActiveServerSetting = "RedisCacheProviderServer";

		[Fact]
		public void Ncache_KeepsAnItemOnTheNamedCacheUntilRemoved()
		{
			var cache = new NcacheProvider();
			cache.AddToCache(CacheKeys.GetPublicTestimonials, "all");
			cache.AddToCache(CacheKeys.GetPublicTestimonials, "one", "nc-sub");

			// The item sits on the cache server: a fresh client of the named cache reads it there.
			Assert.Equal("all", NCache.InitializeCache("dortanixcache").Get("GetPublicTestimonials"));
			Assert.Equal("all", cache.GetCachedItem(CacheKeys.GetPublicTestimonials));
			Assert.Equal("one", cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "nc-sub"));
			Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "nc-other"));
			// Removing drops the server's item and the local copy the reads made.
			cache.RemoveCachedItem(CacheKeys.GetPublicTestimonials);
			cache.RemoveCachedItem(CacheKeys.GetPublicTestimonials, "nc-sub");
			Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials));
			Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "nc-sub"));
		}

		[Fact]
		public void Ncache_LockKeyWithExpiry_IsReadFromTheServerUntilItExpires()
		{
			var cache = new NcacheProvider();
			cache.AddToCache(CacheKeys.GlobalAccessLock, "held", 1, "nc-lock");
			cache.AddToCache(CacheKeys.GlobalAccessLock2, "held2", 60);

			Assert.Equal("held", cache.GetCachedItem(CacheKeys.GlobalAccessLock, "nc-lock"));
			Thread.Sleep(1200);
			// Lock keys skip the 5-second local copy the first read made.
			Assert.Null(cache.GetCachedItem(CacheKeys.GlobalAccessLock, "nc-lock"));
			Assert.Equal("held2", cache.GetCachedItem(CacheKeys.GlobalAccessLock2));
			cache.RemoveCachedItem(CacheKeys.GlobalAccessLock2);
		}

		[Fact]
		public void Dache_KeepsAnItemUnderItsSubKeyUntilRemovedOrExpired()
		{
			var cache = new DcacheProviderv();
			cache.AddToCache(CacheKeys.GetPublicTestimonials, "all");
			cache.AddToCache(CacheKeys.GetPublicTestimonials, "one", "dc-sub");
			cache.AddToCache(CacheKeys.GetPublicTestimonials, "brief", 1, "dc-brief");

			Assert.Equal("all", cache.GetCachedItem(CacheKeys.GetPublicTestimonials));
			Assert.Equal("one", cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "dc-sub"));
			Assert.Equal("brief", cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "dc-brief"));
			Thread.Sleep(1200);
			Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "dc-brief"));
			cache.RemoveCachedItem(CacheKeys.GetPublicTestimonials);
			cache.RemoveCachedItem(CacheKeys.GetPublicTestimonials, "dc-sub");
			Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials));
			Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "dc-sub"));
		}

		[Fact]
		public void Redis_KeepsASerializedCopyOnTheServerUntilRemoved()
		{
			using (new LocalRedis())
			{
				var cache = new RedisCacheProvider();
				var user = new UserStandingDataDto { IdUser = 7, UserFirstName = "Ann" };
				cache.AddToCache(CacheKeys.GetPublicTestimonials, user);
				cache.AddToCache(CacheKeys.GetPublicTestimonials, "one", "redis-sub");
				// An object the serializer refuses (a class not marked Serializable), and a null, are not cached.
				cache.AddToCache(CacheKeys.GetPublicTestimonials, new FtpDto(), "redis-plain");
				cache.AddToCache(CacheKeys.GetPublicTestimonials, null, "redis-null");

				var read = Assert.IsType<UserStandingDataDto>(cache.GetCachedItem(CacheKeys.GetPublicTestimonials));
				Assert.NotSame(user, read);
				Assert.Equal(7, read.IdUser);
				Assert.Equal("Ann", read.UserFirstName);
				Assert.Equal("one", cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "redis-sub"));
				Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "redis-plain"));
				Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "redis-null"));
				cache.RemoveCachedItem(CacheKeys.GetPublicTestimonials);
				cache.RemoveCachedItem(CacheKeys.GetPublicTestimonials, "redis-sub");
				Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials));
				Assert.Null(cache.GetCachedItem(CacheKeys.GetPublicTestimonials, "redis-sub"));
			}
		}

		[Fact]
		public void Redis_LockKeyWithExpiry_IsReadFromTheServerUntilItExpires()
		{
			using (new LocalRedis())
			{
				var cache = new RedisCacheProvider();
				cache.AddToCache(CacheKeys.GlobalAccessLock, "held", 1, "redis-lock");
				cache.AddToCache(CacheKeys.GlobalAccessLock2, "held2", 60);

				Assert.Equal("held", cache.GetCachedItem(CacheKeys.GlobalAccessLock, "redis-lock"));
				Thread.Sleep(1200);
				// Lock keys skip the 5-second local copy the first read made.
				Assert.Null(cache.GetCachedItem(CacheKeys.GlobalAccessLock, "redis-lock"));
				Assert.Equal("held2", cache.GetCachedItem(CacheKeys.GlobalAccessLock2));
				cache.RemoveCachedItem(CacheKeys.GlobalAccessLock2);
			}
		}

		[Fact]
		public void Redis_LostConnection_SwitchesTheActiveServerKeptInSystemWideSettings()
		{
			var cache = new RedisCacheProvider();
			using (new LocalRedis())
				cache.AddToCache(CacheKeys.GlobalAccessLock, "a", 60, "redis-failover");
			// The first use picked server 1 and kept it in the settings.
			Assert.Equal(1, SystemWideSettingsHelper.GetIntOrDefault(ActiveServerSetting, 0));

			// With the server gone the write fails, which marks the active server for a check on the next call.
			cache.AddToCache(CacheKeys.GlobalAccessLock, "b", 60, "redis-failover");
			using (new LocalRedis())
			{
				cache.AddToCache(CacheKeys.GlobalAccessLock, "c", 60, "redis-failover");
				Assert.Equal("c", cache.GetCachedItem(CacheKeys.GlobalAccessLock, "redis-failover"));
			}
			Assert.Equal(2, SystemWideSettingsHelper.GetIntOrDefault(ActiveServerSetting, 0));
			Assert.InRange(SystemWideSettingsHelper.GetDateTimeOrDefault(ActiveServerSetting + "LastCheck", DateTime.MinValue), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
		}
	}
}
