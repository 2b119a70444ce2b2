// Stand-in for the EntitySpaces ORM (not served by any registry): the entity base class (one row: current and original
// values, row state, load and save). Written from the project's callers only; runs on SQLite through Mono.Data.Sqlite.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace EntitySpaces.Core
{
	public interface IEntity
	{
		esIConnection Connection { get; }
	}

	public interface IEntityCollection
	{
		esIConnection Connection { get; }
	}

	public class esEntityDebuggerView
	{
	}

	public class esPropertyDescriptor
	{
		public esPropertyDescriptor(object containingObject, string name, Type propertyType, object trueValue)
		{
		}
	}

	[Serializable]
	public class esMetadata
	{
		public delegate esProviderSpecificMetadata MapToMeta(string mapName);

		protected Guid m_dataID = Guid.NewGuid();
		protected esColumnMetadataCollection m_columns;
		protected Dictionary<string, esProviderSpecificMetadata> m_providerMetadataMaps = new Dictionary<string, esProviderSpecificMetadata>();
	}

	/// <summary>State of an entity as the generated code reads it.</summary>
	[Serializable]
	public class esEntityData
	{
		[NonSerialized]
		internal esEntity Entity;

		internal esEntityData(esEntity entity)
		{
			this.Entity = entity;
			this.Connection = new esConnection();
		}

		public esIConnection Connection { get; set; }

		public string spLoadByPrimaryKey
		{
			get { return Entity.ProviderMetadata().spLoadByPrimaryKey; }
		}

		/// <summary>When set, the generated child and parent properties load nothing from the database.</summary>
		public bool IsLazyLoadDisabled { get; set; }

		public bool IsAdded
		{
			get { return Entity.RowState == esDataRowState.Added; }
		}

		public bool IsDeleted
		{
			get { return Entity.RowState == esDataRowState.Deleted; }
		}
	}

	[Serializable]
	public abstract class esEntity : IEntity
	{
		private readonly esEntityData data;
		private Dictionary<string, object> current = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private Dictionary<string, object> original;
		private List<string> columns;       // columns of the row as loaded, in order; null for a new row
		private HashSet<string> modified = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private esDataRowState rowState = esDataRowState.Added;
		private Dictionary<string, esEntity> preSaves;
		private Dictionary<string, esEntityCollectionBase> postSaves;
		private bool saving;

		[NonSerialized]
		internal esEntityCollectionBase Owner;
		[NonSerialized]
		internal esDynamicQuery boundQuery;
		[NonSerialized]
		internal string LastSql;

		protected esEntity()
		{
			data = new esEntityData(this);
		}

		public esEntityData es
		{
			get { return data; }
		}

		esIConnection IEntity.Connection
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

		internal IMetadata EntityMeta
		{
			get { return this.Meta; }
		}

		internal esProviderSpecificMetadata ProviderMetadata()
		{
			IMetadata meta = this.Meta;
			if (meta == null)
				throw new InvalidOperationException("EntitySpaces: " + GetType().Name + " has no metadata");
			esConnectionElement element = esDb.Resolve(data.Connection != null ? data.Connection.Name : null);
			return meta.GetProviderMetadata(string.IsNullOrEmpty(element.ProviderMetadataKey) ? "esDefault" : element.ProviderMetadataKey);
		}

		protected virtual esEntityDebuggerView[] Debug
		{
			get { return new esEntityDebuggerView[0]; }
		}

		public virtual esEntity CreateInstance()
		{
			return (esEntity)Activator.CreateInstance(GetType());
		}

		public virtual T Clone<T>() where T : esEntity, new()
		{
			T clone = new T();
			foreach (string column in GetCurrentListOfColumns())
				clone.SetColumn(column, GetColumn(column));
			return clone;
		}

		#region Row state

		public esDataRowState RowState
		{
			get { return rowState; }
			set { rowState = value; }
		}

		/// <summary>The current values become the original ones; the row is Unchanged.</summary>
		public void AcceptChanges()
		{
			original = new Dictionary<string, object>(current, StringComparer.OrdinalIgnoreCase);
			modified.Clear();
			rowState = esDataRowState.Unchanged;
		}

		/// <summary>The row is deleted on the next Save; in a collection it is no longer enumerated.</summary>
		public void MarkAsDeleted()
		{
			bool neverSaved = rowState == esDataRowState.Added;
			rowState = esDataRowState.Deleted;
			if (Owner != null)
				Owner.Remove(this, !neverSaved);
			if (neverSaved)
				rowState = esDataRowState.Unchanged;
		}

		protected void OnPropertyChanged(string propertyName)
		{
		}

		#endregion

		#region Column values

		private IEnumerable<string> MetaColumnNames()
		{
			IMetadata meta = this.Meta;
			if (meta == null)
				yield break;
			foreach (esColumnMetadata column in meta.Columns)
				yield return column.Name;
		}

		private esColumnMetadata FindColumn(string columnName)
		{
			IMetadata meta = this.Meta;
			return meta != null ? meta.Columns.FindByColumnName(columnName) : null;
		}

		public object GetColumn(string columnName)
		{
			object value;
			return current.TryGetValue(columnName, out value) ? value : null;
		}

		/// <summary>The value in the type of defaultValue; defaultValue when the column is missing or null.</summary>
		public object GetColumn(string columnName, object defaultValue)
		{
			object value = GetColumn(columnName);
			if (value == null)
				return defaultValue;
			return defaultValue != null ? esDb.ConvertTo(value, defaultValue.GetType()) : value;
		}

		/// <summary>Sets any column, also one that is not in the metadata (joined or aliased columns).</summary>
		public void SetColumn(string columnName, object value)
		{
			SetValue(columnName, value);
		}

		protected bool ContainsColumn(string columnName)
		{
			if (current.ContainsKey(columnName))
				return true;
			return columns == null && FindColumn(columnName) != null;
		}

		/// <summary>Every column of the row: as loaded, or the table's columns (and any set beside them) for a new row.</summary>
		public List<string> GetCurrentListOfColumns()
		{
			var list = new List<string>();
			var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (string column in columns ?? MetaColumnNames())
			{
				if (seen.Add(column))
					list.Add(column);
			}
			foreach (string column in current.Keys)
			{
				if (seen.Add(column))
					list.Add(column);
			}
			return list;
		}

		public object GetOriginalColumnValue(string columnName)
		{
			object value;
			return original != null && original.TryGetValue(columnName, out value) ? value : null;
		}

		/// <summary>Stores a value (in the column's type); true when it differs from the value held before.</summary>
		private bool SetValue(string columnName, object value)
		{
			esColumnMetadata column = FindColumn(columnName);
			if (column != null)
			{
				columnName = column.Name;
				value = esDb.ConvertTo(value, column.Type);
			}
			else if (value is DBNull)
			{
				value = null;
			}

			object old;
			bool had = current.TryGetValue(columnName, out old);
			if (had && esDb.SameValue(old, value))
				return false;
			current[columnName] = value;
			if (columns != null && !had && !columns.Contains(columnName))
				columns.Add(columnName);
			if (!had && value == null)
				return false;
			modified.Add(columnName);
			if (rowState == esDataRowState.Unchanged)
				rowState = esDataRowState.Modified;
			return true;
		}

		private object Value(string columnName, Type type)
		{
			return esDb.ConvertTo(GetColumn(columnName), type);
		}

		/// <summary>
		/// A new row's auto-increment key reads 0 until its insert gives it a value: the generated key properties are
		/// not nullable, and their child collections test the key before loading (e.g. Order.Save totals its lines).
		/// </summary>
		private long? UnsavedKey(string columnName)
		{
			esColumnMetadata column = rowState == esDataRowState.Added ? FindColumn(columnName) : null;
			return column != null && column.IsInPrimaryKey && column.IsAutoIncrement ? 0L : (long?)null;
		}

		protected bool? GetSystemBoolean(string columnName) { return (bool?)Value(columnName, typeof(bool)); }
		protected bool SetSystemBoolean(string columnName, bool? data) { return SetValue(columnName, data); }
		protected byte[] GetSystemByteArray(string columnName) { return Value(columnName, typeof(byte[])) as byte[]; }
		protected bool SetSystemByteArray(string columnName, byte[] data) { return SetValue(columnName, data); }
		protected DateTime? GetSystemDateTime(string columnName) { return (DateTime?)Value(columnName, typeof(DateTime)); }
		protected bool SetSystemDateTime(string columnName, DateTime? data) { return SetValue(columnName, data); }
		protected decimal? GetSystemDecimal(string columnName) { return (decimal?)Value(columnName, typeof(decimal)); }
		protected bool SetSystemDecimal(string columnName, decimal? data) { return SetValue(columnName, data); }
		protected Guid? GetSystemGuid(string columnName) { return (Guid?)Value(columnName, typeof(Guid)); }
		protected bool SetSystemGuid(string columnName, Guid? data) { return SetValue(columnName, data); }
		protected int? GetSystemInt32(string columnName) { return (int?)Value(columnName, typeof(int)); }
		protected bool SetSystemInt32(string columnName, int? data) { return SetValue(columnName, data); }
		protected long? GetSystemInt64(string columnName) { return (long?)Value(columnName, typeof(long)) ?? UnsavedKey(columnName); }
		protected bool SetSystemInt64(string columnName, long? data) { return SetValue(columnName, data); }
		protected string GetSystemString(string columnName) { return (string)Value(columnName, typeof(string)); }
		protected bool SetSystemString(string columnName, string data) { return SetValue(columnName, data); }

		public virtual void SetProperties(IDictionary values)
		{
			foreach (object key in values.Keys)
				SetProperty((string)key, values[key]);
		}

		public virtual void SetProperty(string name, object value)
		{
			SetColumn(name, value);
		}

		#endregion

		#region Load

		/// <summary>Takes the row's values (converted to the metadata's types) as current and original; the row is Unchanged.</summary>
		internal void LoadRow(DataRow row)
		{
			IMetadata meta = this.Meta;
			current = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			columns = new List<string>();
			foreach (DataColumn dc in row.Table.Columns)
			{
				esColumnMetadata column = meta != null ? meta.Columns.FindByColumnName(dc.ColumnName) : null;
				string name = column != null ? column.Name : dc.ColumnName;
				object value = row[dc];
				current[name] = column != null ? esDb.ConvertTo(value, column.Type) : (value is DBNull ? null : value);
				columns.Add(name);
			}
			AcceptChanges();
		}

		/// <summary>Row 0 of a query result becomes this entity; false when there is none.</summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			if (table == null || table.Rows.Count == 0)
				return false;
			LoadRow(table.Rows[0]);
			return true;
		}

		/// <summary>Loads from raw SQL; stored procedures are not available on SQLite.</summary>
		protected bool Load(esQueryType queryType, string query, esParameters parms)
		{
			if (queryType == esQueryType.StoredProcedure)
				throw new NotSupportedException("EntitySpaces: stored procedures are not supported; use DynamicSQL");
			string name = data.Connection != null ? data.Connection.Name : null;
			DataTable table = esDb.Fill(name, query, parms != null ? parms.List : null, c =>
			{
				esColumnMetadata column = FindColumn(c);
				return column != null ? column.Type : null;
			});
			if (boundQuery != null)
				boundQuery.data.LastQuery = query;
			return OnQueryLoaded(table);
		}

		#endregion

		#region Save

		protected virtual void ApplyPreSaveKeys()
		{
		}

		protected virtual void ApplyPostSaveKeys()
		{
		}

		protected virtual List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			return new List<esPropertyDescriptor>();
		}

		protected virtual esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			return null;
		}

		/// <summary>The child collection behind a prefetch property, made without loading it from the database.</summary>
		internal esEntityCollectionBase PrefetchCollection(string name)
		{
			bool disabled = data.IsLazyLoadDisabled;
			data.IsLazyLoadDisabled = true;
			try
			{
				return CreateCollectionForPrefetch(name);
			}
			finally
			{
				data.IsLazyLoadDisabled = disabled;
			}
		}

		/// <summary>A parent saved before this entity (its key is then copied in by ApplyPreSaveKeys).</summary>
		protected void SetPreSave(string name, esEntity obj)
		{
			(preSaves ?? (preSaves = new Dictionary<string, esEntity>()))[name] = obj;
		}

		protected void RemovePreSave(string name)
		{
			if (preSaves != null)
				preSaves.Remove(name);
		}

		/// <summary>A child collection saved after this entity (its new key is pushed in by ApplyPostSaveKeys).</summary>
		protected void SetPostSave(string name, esEntityCollectionBase obj)
		{
			(postSaves ?? (postSaves = new Dictionary<string, esEntityCollectionBase>()))[name] = obj;
		}

		protected void RemovePostSave(string name)
		{
			if (postSaves != null)
				postSaves.Remove(name);
		}

		public virtual void Save()
		{
			Save(data.Connection != null ? data.Connection.SqlAccessType : esSqlAccessType.DynamicSQL);
		}

		public virtual void Save(esSqlAccessType sqlAccessType)
		{
			if (sqlAccessType == esSqlAccessType.StoredProcedure)
				throw new NotSupportedException("EntitySpaces: stored procedures are not supported; use DynamicSQL");
			SaveRow(data.Connection != null ? data.Connection.Name : null);
		}

		/// <summary>Saves parents, this row and its child collections in one transaction.</summary>
		internal void SaveRow(string connectionName)
		{
			if (saving)
				return;
			saving = true;
			LastSql = null;
			try
			{
				using (var scope = new esTransactionScope())
				{
					if (preSaves != null)
					{
						foreach (esEntity parent in new List<esEntity>(preSaves.Values))
						{
							if (parent != null)
								parent.Save();
						}
					}
					ApplyPreSaveKeys();

					bool deleting = rowState == esDataRowState.Deleted;
					// Children go first when the row is deleted, after it otherwise (they need its new key).
					if (deleting)
						SaveChildren();
					WriteRow(connectionName);
					if (!deleting)
					{
						ApplyPostSaveKeys();
						SaveChildren();
					}
					AcceptChanges();
					scope.Complete();
				}
			}
			finally
			{
				saving = false;
			}
		}

		private void SaveChildren()
		{
			if (postSaves == null)
				return;
			foreach (esEntityCollectionBase children in new List<esEntityCollectionBase>(postSaves.Values))
			{
				if (children != null)
					children.Save();
			}
		}

		/// <summary>The INSERT, UPDATE or DELETE the row state calls for.</summary>
		private void WriteRow(string connectionName)
		{
			if (rowState == esDataRowState.Unchanged)
				return;
			IMetadata meta = this.Meta;
			esProviderSpecificMetadata provider = ProviderMetadata();
			string table = string.IsNullOrEmpty(provider.Destination) ? provider.Source : provider.Destination;
			var builder = new esSqlBuilder(connectionName);
			string sql;

			if (rowState == esDataRowState.Added)
			{
				var values = new List<KeyValuePair<string, object>>();
				esColumnMetadata identity = null;
				foreach (esColumnMetadata column in meta.Columns)
				{
					if (column.IsAutoIncrement)
					{
						if (column.IsInPrimaryKey)
							identity = column;
						continue;
					}
					object value;
					if (current.TryGetValue(column.Name, out value) && (value != null || modified.Contains(column.Name)))
						values.Add(new KeyValuePair<string, object>(column.Name, value));
				}
				sql = builder.Insert(table, values);
				long id = esDb.NonQuery(connectionName, sql, builder.Parameters, identity != null);
				if (identity != null)
					current[identity.Name] = esDb.ConvertTo(id, identity.Type);
			}
			else if (rowState == esDataRowState.Modified)
			{
				var values = new List<KeyValuePair<string, object>>();
				foreach (esColumnMetadata column in meta.Columns)
				{
					// With nothing marked as changed (RowState set by hand) every column is written.
					if ((modified.Count == 0 || modified.Contains(column.Name)) && !(modified.Count == 0 && column.IsInPrimaryKey) && current.ContainsKey(column.Name))
						values.Add(new KeyValuePair<string, object>(column.Name, current[column.Name]));
				}
				if (values.Count == 0)
					return;
				sql = builder.Update(table, values, Keys(meta, true));
				esDb.NonQuery(connectionName, sql, builder.Parameters, false);
			}
			else
			{
				sql = builder.Delete(table, Keys(meta, true));
				esDb.NonQuery(connectionName, sql, builder.Parameters, false);
			}
			LastSql = sql;
			if (boundQuery != null)
				boundQuery.data.LastQuery = sql;
		}

		/// <summary>Primary key values, as loaded when asked for the original ones.</summary>
		private List<KeyValuePair<string, object>> Keys(IMetadata meta, bool originalValues)
		{
			var keys = new List<KeyValuePair<string, object>>();
			foreach (esColumnMetadata column in meta.Columns)
			{
				if (!column.IsInPrimaryKey)
					continue;
				object value;
				if (!(originalValues && original != null && original.TryGetValue(column.Name, out value)))
					value = GetColumn(column.Name);
				keys.Add(new KeyValuePair<string, object>(column.Name, value));
			}
			return keys;
		}

		#endregion
	}
}
