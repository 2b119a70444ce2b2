// Stand-in for the Dache cache client (Dache.Client.CacheClient): the cache hosts are replaced by
// an in-process store with absolute expiry. Only the members the project calls are here.
using System;
using System.Collections.Concurrent;

namespace Dache.Client
{
	public class CacheClient
	{
		private class Entry
		{
			public object Value;
			public DateTimeOffset? AbsoluteExpiration;

			public bool Expired(DateTimeOffset now)
			{
				return AbsoluteExpiration.HasValue && AbsoluteExpiration.Value <= now;
			}
		}

		// One store for every client in the process, as all clients of one cache host share its data.
		private static readonly ConcurrentDictionary<string, Entry> store = new ConcurrentDictionary<string, Entry>();

		/// <summary>
		/// Adds or replaces the value under key. With no absolute expiry given the item stays until removed.
		/// tagName, slidingExpiration (no caller passes one), notifyRemoved and isInterned are not kept.
		/// </summary>
		public void AddOrUpdate(string key, object value, string tagName, DateTimeOffset? absoluteExpiration, TimeSpan? slidingExpiration, bool notifyRemoved, bool isInterned)
		{
			if (string.IsNullOrWhiteSpace(key)) throw new ArgumentException("A key is required.", nameof(key));
			if (value == null) throw new ArgumentNullException(nameof(value));
			store[key] = new Entry
			{
				Value = value,
				AbsoluteExpiration = absoluteExpiration
			};
		}

		/// <summary>False when the key is missing, expired or holds a value of another type.</summary>
		public bool TryGet<T>(string key, out T value)
		{
			value = default(T);
			if (string.IsNullOrWhiteSpace(key)) throw new ArgumentException("A key is required.", nameof(key));
			Entry entry;
			if (!store.TryGetValue(key, out entry)) return false;
			if (entry.Expired(DateTimeOffset.Now))
			{
				store.TryRemove(key, out entry);
				return false;
			}
			if (!(entry.Value is T)) return false;
			value = (T)entry.Value;
			return true;
		}

		public void Remove(string key)
		{
			if (string.IsNullOrWhiteSpace(key)) throw new ArgumentException("A key is required.", nameof(key));
			Entry entry;
			store.TryRemove(key, out entry);
		}
	}
}
