// Stand-in for the EntitySpaces ORM (not served by any registry): entity collections (load, add, save, prefetch of children).
// Written from the project's callers only; runs on SQLite through Mono.Data.Sqlite.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace EntitySpaces.Core
{
	[Serializable]
	public class esCollectionData
	{
		[NonSerialized]
		internal esEntityCollectionBase Collection;

		internal esCollectionData(esEntityCollectionBase collection)
		{
			this.Collection = collection;
			this.Connection = new esConnection();
		}

		public esIConnection Connection { get; set; }

		public string spLoadByPrimaryKey
		{
			get
			{
				esConnectionElement element = esDb.Resolve(Connection != null ? Connection.Name : null);
				return Collection.CollectionMeta.GetProviderMetadata(string.IsNullOrEmpty(element.ProviderMetadataKey) ? "esDefault" : element.ProviderMetadataKey).spLoadByPrimaryKey;
			}
		}

		/// <summary>Passed on to the entities the collection loads.</summary>
		public bool IsLazyLoadDisabled { get; set; }
	}

	[Serializable]
	public abstract class esEntityCollectionBase : IEntityCollection
	{
		private readonly esCollectionData data;
		private readonly Dictionary<string, object> foreignKeys = new Dictionary<string, object>();
		internal readonly List<esEntity> items = new List<esEntity>();
		internal readonly List<esEntity> deleted = new List<esEntity>();
		private bool saving;

		[NonSerialized]
		internal esDynamicQuery boundQuery;

		protected esEntityCollectionBase()
		{
			data = new esCollectionData(this);
		}

		public esCollectionData es
		{
			get { return data; }
		}

		esIConnection IEntityCollection.Connection
		{
			get { return data.Connection; }
		}

		protected esIConnection Connection
		{
			get { return data.Connection; }
		}

		protected virtual IMetadata Meta
		{
			get { return null; }
		}

		internal IMetadata CollectionMeta
		{
			get { return this.Meta; }
		}

		protected virtual string GetCollectionName()
		{
			return GetType().Name;
		}

		protected virtual esDynamicQuery GetDynamicQuery()
		{
			return null;
		}

		protected virtual void HookupQuery(esDynamicQuery query)
		{
		}

		/// <summary>Foreign key values that AddNew puts into each new entity.</summary>
		public Dictionary<string, object> fks
		{
			get { return foreignKeys; }
		}

		public virtual int Count
		{
			get { return items.Count; }
		}

		/// <summary>A new entity of the collection's type (the generic collection makes it).</summary>
		internal virtual esEntity NewEntity()
		{
			throw new NotSupportedException("EntitySpaces: " + GetType().Name + " can not create entities");
		}

		internal void AddEntity(esEntity entity)
		{
			entity.Owner = this;
			items.Add(entity);
		}

		/// <summary>Takes a deleted entity out of the enumerated rows; keep: delete it from the table on Save.</summary>
		internal void Remove(esEntity entity, bool keep)
		{
			items.Remove(entity);
			if (keep && !deleted.Contains(entity))
				deleted.Add(entity);
		}

		public void MarkAllAsDeleted()
		{
			foreach (esEntity entity in items.ToArray())
				entity.MarkAsDeleted();
		}

		public void AcceptChanges()
		{
			foreach (esEntity entity in items)
				entity.AcceptChanges();
			deleted.Clear();
		}

		#region Load

		/// <summary>The rows of a query result become the collection's entities (Unchanged).</summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			items.Clear();
			deleted.Clear();
			if (table == null)
				return false;
			foreach (DataRow row in table.Rows)
				AddLoaded(row);
			return table.Rows.Count > 0;
		}

		private esEntity AddLoaded(DataRow row)
		{
			esEntity entity = NewEntity();
			entity.LoadRow(row);
			entity.es.IsLazyLoadDisabled = data.IsLazyLoadDisabled;
			AddEntity(entity);
			return entity;
		}

		/// <summary>Loads from raw SQL (any query type but StoredProcedure).</summary>
		protected bool Load(esQueryType queryType, string query)
		{
			return Load(queryType, query, null);
		}

		protected bool Load(esQueryType queryType, string query, esParameters parms)
		{
			if (queryType == esQueryType.StoredProcedure)
				throw new NotSupportedException("EntitySpaces: stored procedures are not supported; use DynamicSQL");
			IMetadata meta = this.Meta;
			DataTable table = esDb.Fill(data.Connection != null ? data.Connection.Name : null, query, parms != null ? parms.List : null, c =>
			{
				esColumnMetadata column = meta != null ? meta.Columns.FindByColumnName(c) : null;
				return column != null ? column.Type : null;
			});
			if (boundQuery != null)
				boundQuery.data.LastQuery = query;
			return OnQueryLoaded(table);
		}

		protected bool Load(esDynamicQuery query)
		{
			HookupQuery(query);
			if (query.OnLoadDelegate == null)
				query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = data.Connection;
			return query.Load();
		}

		/// <summary>
		/// Loads a prefetch query and hands its rows to the child collections of the entities the maps lead to
		/// (the last map's MyColumnName in the child row matching its ParentColumnName in the parent).
		/// </summary>
		internal void AttachPrefetch(esPrefetchMap[] maps, esDynamicQuery query)
		{
			var parents = new List<esEntity>(items);
			for (int i = 0; i < maps.Length - 1; i++)
			{
				var next = new List<esEntity>();
				foreach (esEntity parent in parents)
				{
					esEntityCollectionBase children = parent.PrefetchCollection(maps[i].PropertyName);
					if (children != null)
						next.AddRange(children.items);
				}
				parents = next;
			}

			esPrefetchMap map = maps[maps.Length - 1];
			bool loaded = false;
			var rowsByKey = new Dictionary<string, List<DataRow>>();
			query.OnLoadDelegate = table =>
			{
				loaded = true;
				foreach (DataRow row in table.Rows)
				{
					string key = esDb.KeyOf(row.Table.Columns.Contains(map.MyColumnName) ? row[map.MyColumnName] : null);
					if (key == null)
						continue;
					List<DataRow> list;
					if (!rowsByKey.TryGetValue(key, out list))
						rowsByKey.Add(key, list = new List<DataRow>());
					list.Add(row);
				}
				return table.Rows.Count > 0;
			};
			if (parents.Count > 0)
				query.Load();
			if (!loaded)
				return;

			foreach (esEntity parent in parents)
			{
				esEntityCollectionBase children = parent.PrefetchCollection(map.PropertyName);
				if (children == null)
					continue;
				children.items.Clear();
				List<DataRow> rows;
				if (rowsByKey.TryGetValue(esDb.KeyOf(parent.GetColumn(map.ParentColumnName)) ?? "", out rows))
				{
					foreach (DataRow row in rows)
						children.AddLoaded(row).es.IsLazyLoadDisabled = data.IsLazyLoadDisabled;
				}
			}
		}

		#endregion

		#region Save

		public virtual void Save()
		{
			Save(data.Connection != null ? data.Connection.SqlAccessType : esSqlAccessType.DynamicSQL, false);
		}

		/// <summary>Deletes, inserts and updates every changed row in one transaction; with continueUpdateOnError a failing row is skipped.</summary>
		public virtual void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
		{
			if (sqlAccessType == esSqlAccessType.StoredProcedure)
				throw new NotSupportedException("EntitySpaces: stored procedures are not supported; use DynamicSQL");
			if (saving)
				return;
			saving = true;
			try
			{
				string connectionName = data.Connection != null ? data.Connection.Name : null;
				using (var scope = new esTransactionScope())
				{
					foreach (esEntity entity in deleted.ToArray())
					{
						if (entity.RowState == esDataRowState.Deleted)
							SaveEntity(entity, connectionName, continueUpdateOnError);
					}
					deleted.Clear();
					foreach (esEntity entity in items.ToArray())
						SaveEntity(entity, connectionName, continueUpdateOnError);
					scope.Complete();
				}
			}
			finally
			{
				saving = false;
			}
		}

		private void SaveEntity(esEntity entity, string connectionName, bool continueUpdateOnError)
		{
			try
			{
				entity.SaveRow(connectionName);
				if (boundQuery != null && entity.LastSql != null)
					boundQuery.data.LastQuery = entity.LastSql;
			}
			catch (Exception)
			{
				if (!continueUpdateOnError)
					throw;
			}
		}

		#endregion
	}

	[Serializable]
	public abstract class esEntityCollection<T> : esEntityCollectionBase, IEnumerable<T>
		where T : esEntity, new()
	{
		internal override esEntity NewEntity()
		{
			return new T();
		}

		/// <summary>Enumerates a snapshot, so rows may be marked deleted meanwhile.</summary>
		public IEnumerator<T> GetEnumerator()
		{
			foreach (esEntity entity in items.ToArray())
				yield return (T)entity;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public T this[int index]
		{
			get { return (T)items[index]; }
		}

		/// <summary>A new (Added) entity holding the collection's foreign key values.</summary>
		public T AddNew()
		{
			T entity = new T();
			foreach (KeyValuePair<string, object> fk in fks)
				entity.SetColumn(fk.Key, fk.Value);
			entity.es.IsLazyLoadDisabled = es.IsLazyLoadDisabled;
			AddEntity(entity);
			return entity;
		}

		public void Add(T entity)
		{
			AddEntity(entity);
		}
	}
}
