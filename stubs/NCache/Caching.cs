// Stand-in for the NCache client (Alachisoft.NCache.Web.Caching): the cache server is replaced by
// an in-process store with absolute expiry. Only the members the project calls are here.
using System;
using System.Collections.Concurrent;

namespace Alachisoft.NCache.Web.Caching
{
	public enum LogLevel
	{
		Error
	}

	/// <summary>Address of one cache server; the in-process store keeps it only for reference.</summary>
	public class CacheServerInfo
	{
		public CacheServerInfo(string name, int port)
		{
			Name = name;
			Port = port;
		}

		internal string Name { get; }
		internal int Port { get; }
	}

	/// <summary>Client connection settings; the in-process store has no connection, so none of them changes its behaviour.</summary>
	public class CacheInitParams
	{
		public CacheServerInfo[] ServerList { get; set; }
		public bool LoadBalance { get; set; }
		public int ClientRequestTimeOut { get; set; }
		public int RetryInterval { get; set; }
		public int RetryConnectionDelay { get; set; }
		public int ConnectionTimeout { get; set; }
		public int ConnectionRetries { get; set; }
		public LogLevel LogLevel { get; set; }
		public bool EnableClientLogs { get; set; }
	}

	/// <summary>A value with its expiry time (local clock); DateTime.MaxValue means it does not expire.</summary>
	public class CacheItem
	{
		public CacheItem(object value)
		{
			Value = value;
			AbsoluteExpiration = DateTime.MaxValue;
		}

		internal object Value { get; }
		public DateTime AbsoluteExpiration { get; set; }
	}

	/// <summary>Opens a named cache. Every handle to the same name shares one store, as clients of one cache server do.</summary>
	public static class NCache
	{
		private static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, CacheItem>> stores =
			new ConcurrentDictionary<string, ConcurrentDictionary<string, CacheItem>>(StringComparer.OrdinalIgnoreCase);

		public static Cache InitializeCache(string cacheId)
		{
			return InitializeCache(cacheId, new CacheInitParams());
		}

		public static Cache InitializeCache(string cacheId, CacheInitParams initParams)
		{
			if (string.IsNullOrEmpty(cacheId)) throw new ArgumentException("A cache name is required.", nameof(cacheId));
			return new Cache(stores.GetOrAdd(cacheId, _ => new ConcurrentDictionary<string, CacheItem>()));
		}
	}

	public class Cache : IDisposable
	{
		private ConcurrentDictionary<string, CacheItem> store;

		internal Cache(ConcurrentDictionary<string, CacheItem> store)
		{
			this.store = store;
		}

		public void Insert(string key, CacheItem item)
		{
			if (key == null) throw new ArgumentNullException(nameof(key));
			if (item == null) throw new ArgumentNullException(nameof(item));
			Store[key] = item;
		}

		public void Insert(string key, object value)
		{
			Insert(key, new CacheItem(value));
		}

		/// <summary>Returns null for a missing or expired key; an expired entry is dropped on the way.</summary>
		public object Get(string key)
		{
			if (key == null) throw new ArgumentNullException(nameof(key));
			CacheItem item;
			if (!Store.TryGetValue(key, out item)) return null;
			if (item.AbsoluteExpiration <= DateTime.Now)
			{
				Store.TryRemove(key, out item);
				return null;
			}
			return item.Value;
		}

		/// <summary>Removes the key and returns the value it held, or null.</summary>
		public object Remove(string key)
		{
			if (key == null) throw new ArgumentNullException(nameof(key));
			CacheItem item;
			return Store.TryRemove(key, out item) && item.AbsoluteExpiration > DateTime.Now ? item.Value : null;
		}

		/// <summary>Closes this handle only; the named store and its items stay for other handles.</summary>
		public void Dispose()
		{
			store = null;
		}

		private ConcurrentDictionary<string, CacheItem> Store
		{
			get
			{
				if (store == null) throw new ObjectDisposedException(nameof(Cache));
				return store;
			}
		}
	}
}
