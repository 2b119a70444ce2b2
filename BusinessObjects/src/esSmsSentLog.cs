/*
 * Entity base for SmsSentLog rows: typed properties read and write the underlying row through
 * esEntity accessors, null text reads back as empty, text is cut to the metadata length and dates
 * are clamped to the SQL Server range. The connection name comes from SessionData for the SQL1
 * connection and the chosen database group, and ForceDataBaseGroup recomputes it when the group
 * changes. Rows load either through a SmsSentLogQuery on that group or through the load-by-key
 * stored procedure, and query loads are timed and reported to SmsSentLog.LogDatabasePerformance.
 * The nested esStrings converts each property to and from text and carries SetProperty when the
 * input is a string or null.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esSmsSentLog : esEntity
	{
		public esSmsSentLog()
		{
			// Field initializers run before this body, so the group passed here is always 0; call
			// ForceDataBaseGroup afterwards to choose another group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SmsSentLog", "Constructor");
		}

		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Changes the group that later dynamic loads use and renames the entity's connection at
		/// once; call it before LoadByPrimaryKey for the new group to apply.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SmsSentLog", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadBy...

		virtual public bool LoadByPrimaryKey(System.Int64 idSmsSentLog)
		{
			// Chooses dynamic SQL or the stored procedure from the connection's configured access
			// type; the overload below lets the caller choose instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSmsSentLog);
			else
				return LoadByPrimaryKeyStoredProcedure(idSmsSentLog);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idSmsSentLog)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSmsSentLog);
			else
				return LoadByPrimaryKeyStoredProcedure(idSmsSentLog);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idSmsSentLog)
		{
			// A fresh query bound to the forced group and the read/write database; copying its
			// connection name back keeps the entity and the query on the same connection.
			SmsSentLogQuery query = new SmsSentLogQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdSmsSentLog == idSmsSentLog);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idSmsSentLog)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the procedure's parameter; the procedure name itself
			// comes from the provider metadata as spLoadByPrimaryKey.
			parms.Add("IdSmsSentLog",idSmsSentLog);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException; each pair goes through SetProperty.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// For a known property, null and string values are parsed through esStrings; for
			// example "42" for IdSmsSent becomes 42, and null or "" clears it.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdSmsSentLog": this.str.IdSmsSentLog = (string)value; break;
						case "IdSmsSent": this.str.IdSmsSent = (string)value; break;
						case "SmsSentLogCreatedDate": this.str.SmsSentLogCreatedDate = (string)value; break;
						case "SmsSentLogNote": this.str.SmsSentLogNote = (string)value; break;
						case "SmsSentLogIpAddress": this.str.SmsSentLogIpAddress = (string)value; break;
					}
				}
				else
				{
					// Only the three non-text properties accept typed values here. A value of any
					// other type is skipped, yet OnPropertyChanged still fires, and a text
					// property given a non-string falls to default and is ignored.
					switch (name)
					{
						case "IdSmsSentLog":
							
							if (value == null || value is System.Int64)
								this.IdSmsSentLog = (System.Int64)value;
							OnPropertyChanged("IdSmsSentLog");
							break;
						case "IdSmsSent":
							
							if (value == null || value is System.Int64)
								this.IdSmsSent = (System.Int64?)value;
							OnPropertyChanged("IdSmsSent");
							break;
						case "SmsSentLogCreatedDate":
							
							if (value == null || value is System.DateTime)
								this.SmsSentLogCreatedDate = (System.DateTime)value;
							OnPropertyChanged("SmsSentLogCreatedDate");
							break;
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// The name is not a mapped property but is a column in the row, so the value is
				// stored directly.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		#endregion
		

					
		/// <summary>
		/// Maps to SmsSentLog.IdSmsSentLog
		/// </summary>
		virtual public System.Int64 IdSmsSentLog
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds null.
				return base.GetSystemInt64(SmsSentLogMetadata.ColumnNames.IdSmsSentLog).Value;
			}
			set
			{
				if(base.SetSystemInt64(SmsSentLogMetadata.ColumnNames.IdSmsSentLog, value))
					OnPropertyChanged(SmsSentLogMetadata.PropertyNames.IdSmsSentLog);
			}
		}
		
		/// <summary>
		/// Maps to SmsSentLog.IdSmsSent
		/// </summary>
		virtual public System.Int64? IdSmsSent
		{
			get
			{
				return base.GetSystemInt64(SmsSentLogMetadata.ColumnNames.IdSmsSent);
			}
			set
			{
				if(base.SetSystemInt64(SmsSentLogMetadata.ColumnNames.IdSmsSent, value))
					OnPropertyChanged(SmsSentLogMetadata.PropertyNames.IdSmsSent);
			}
		}
		
		/// <summary>
		/// Maps to SmsSentLog.SmsSentLogCreatedDate
		/// </summary>
		virtual public System.DateTime SmsSentLogCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(SmsSentLogMetadata.ColumnNames.SmsSentLogCreatedDate).Value;
				
				// Reverses the setter's clamp so the stored SQL minimum reads back as
				// DateTime.MinValue, which lets DateTime.MinValue round-trip; .Value throws if the
				// column is null.
				if (data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue; 
				return data;
			}
			set
			{
			    // Values below the SQL Server datetime minimum are raised to it, since SqlDateTime
			    // cannot hold earlier dates.
			    if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
			    	
			    if(base.SetSystemDateTime(SmsSentLogMetadata.ColumnNames.SmsSentLogCreatedDate, value))
					OnPropertyChanged(SmsSentLogMetadata.PropertyNames.SmsSentLogCreatedDate);
			}
		}
		
		/// <summary>
		/// Maps to SmsSentLog.SmsSentLogNote
		/// </summary>
		virtual public System.String SmsSentLogNote
		{
			get
			{
				System.String data = base.GetSystemString(SmsSentLogMetadata.ColumnNames.SmsSentLogNote);
				// Null reads as empty text, so this getter cannot tell a null note from an empty
				// one.
				return data ?? String.Empty;
			}
			set
			{
			    	
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(SmsSentLogMetadata.PropertyNames.SmsSentLogNote);
				// The limit comes from the column metadata and is 0 when there is no metadata or
				// no length, which turns truncation off; with a limit of 50, a 60-character value
				// keeps only its first 50 characters.
				int max = meta != null ? (int)meta.CharacterMaxLength : 0;
				
				if (value != null)
					if(value.Length > max && max > 0)
						value = value.Substring(0, max);
				
			    if(base.SetSystemString(SmsSentLogMetadata.ColumnNames.SmsSentLogNote, value))
					OnPropertyChanged(SmsSentLogMetadata.PropertyNames.SmsSentLogNote);
			}
		}
		
		/// <summary>
		/// Maps to SmsSentLog.SmsSentLogIpAddress
		/// </summary>
		virtual public System.String SmsSentLogIpAddress
		{
			get
			{
				System.String data = base.GetSystemString(SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress);
				return data ?? String.Empty;
			}
			set
			{
			    	
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(SmsSentLogMetadata.PropertyNames.SmsSentLogIpAddress);
				int max = meta != null ? (int)meta.CharacterMaxLength : 0;
				
				if (value != null)
					if(value.Length > max && max > 0)
						value = value.Substring(0, max);
				
			    if(base.SetSystemString(SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress, value))
					OnPropertyChanged(SmsSentLogMetadata.PropertyNames.SmsSentLogIpAddress);
			}
		}

		virtual public System.String SmsSentLogIpAddressOrDefaultValue(System.String defaultValue)
		{
			// Tests the raw column rather than the property, because the property turns null into
			// empty text.
			if (base.GetSystemString(SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress) == null)
				return defaultValue;
			else
				return this.SmsSentLogIpAddress;
		}
		
		virtual public System.Boolean SmsSentLogIpAddressIsNull
		{
			get
			{
				return base.GetSystemString(SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress) == null;
			}
		}
		
		[BrowsableAttribute( false )]
		public esSmsSentLog.esStrings str
		{
			get
			{
				// Created on first use; the backing field is NonSerialized, so after
				// deserialization a new wrapper is built the next time str is read.
				if (esstrings == null)
				{
					esstrings = new esSmsSentLog.esStrings(this);
				}
				return esstrings;
			}
		}
		
		#region esStrings
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSmsSentLog entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdSmsSentLog
			{
				get
				{
					// Reading throws through the entity getter when the id is null; on set, a null
					// or empty string leaves the id unchanged, and non-numeric text makes
					// Convert.ToInt64 throw FormatException.
					System.Int64? data = entity.IdSmsSentLog;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
						this.entity.IdSmsSentLog = Convert.ToInt64(value);
				}
			}
			
			public System.String IdSmsSent
			{
				get
				{
					System.Int64? data = entity.IdSmsSent;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Unlike the key above, an empty string clears this nullable id to null.
					if(value == null || value.Length == 0) 
						this.entity.IdSmsSent = null;
					else 
						this.entity.IdSmsSent = Convert.ToInt64(value);
				}
			}
			
			public System.String SmsSentLogCreatedDate
			{
				get
				{
					System.DateTime? data = entity.SmsSentLogCreatedDate;
					// Formatting here and parsing in the setter both use the current culture, so
					// text written under one culture may not parse under another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
						this.entity.SmsSentLogCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String SmsSentLogNote
			{
				get
				{
					System.String data = entity.SmsSentLogNote;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.SmsSentLogNote = null;
					else 
						this.entity.SmsSentLogNote = Convert.ToString(value);
				}
			}
			
			public System.String SmsSentLogIpAddress
			{
				get
				{
					System.String data = entity.SmsSentLogIpAddress;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.SmsSentLogIpAddress = null;
					else 
						this.entity.SmsSentLogIpAddress = Convert.ToString(value);
				}
			}
			
	
			private esSmsSentLog entity;
		}
		#endregion
	
		protected override IMetadata Meta
		{
			get
			{
				// Shared SmsSentLogMetadata instance; column lookups in this class, such as the
				// maximum text length, go through it.
				return SmsSentLogMetadata.Meta();
			}
		}

		SmsSentLogQuery query;		
		public SmsSentLogQuery Query
		{
			get
			{
				// Built once with the entity's current connection name, so a later
				// ForceDataBaseGroup call does not rename a query that is already cached.
				if (query == null)
				{
					query = new SmsSentLogQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		
		public bool Load(SmsSentLogQuery query)
		{
			var start = DateTime.UtcNow;
			// Replaces the cached query with the caller's so that Query below returns this one,
			// then reports the UTC start and end as one Load call together with the last query's
			// SQL text.
			this.query = query;
			this.InitQuery(this.query);
			var result = Query.Load();
			var end = DateTime.UtcNow;
			BusinessObjects.SmsSentLog.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return result;
		}
		
		protected void InitQuery(SmsSentLogQuery query)
		{
			// Query loads call back into this entity through OnQueryLoaded; the entity's
			// connection is assigned only to a query that has none, so a query's own connection
			// takes precedence.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		[NonSerialized]
		private esSmsSentLog.esStrings esstrings;
		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name; returns 0 when no such property exists.
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			if(col != null)
			{
				return (int)col.CharacterMaxLength;
			}

			return 0;
		}
	}
}
