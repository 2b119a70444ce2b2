/*
 * Base entity for one __MigrationHistory row. It loads the row by its composite key, through
 * either a dynamic query or a stored procedure, and exposes its columns as typed properties.
 * String setters cut values to the column lengths in MigrationHistoryMetadata. The nested
 * esStrings class offers a string-only view that maps empty strings to null. Each load goes
 * through MigrationHistoryQuery: InitQuery sets OnLoadDelegate to OnQueryLoaded and gives the
 * query this entity's connection if it has none, then the load is timed and logged. The connection
 * name comes from SessionData, based on forceDatabaseGroup. That value is 0 unless
 * ForceDataBaseGroup has set it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'MigrationHistory' table
	/// </summary>

	[Serializable]
	abstract public class esMigrationHistory : esEntity
	{
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads a single row of entity.
		/// May be used instead of Load.
		/// </summary>
		/// <remarks>
		///	Loads based on the primary key values pass in. The PK values
		/// are automatically sorted for you, just make sure you pass them
		/// in the correct order.
		/// </remarks>
		/// <returns>
		/// If a record is found will return true, otherwise false.
		/// </returns>
		/// <param name="contextKey"></param>
		/// <param name="migrationId"></param>
		public virtual bool LoadByPrimaryKey(string contextKey, string migrationId)
		{
			// The entity's current connection decides the path. DynamicSQL builds a query; any
			// other access type calls the stored procedure.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(contextKey, migrationId);
			else
				return LoadByPrimaryKeyStoredProcedure(contextKey, migrationId);
		}
		
		/// <summary>
		/// Same as the overload above, except the caller picks the access path and the connection
		/// setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, string contextKey, string migrationId)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(contextKey, migrationId);
			else
				return LoadByPrimaryKeyStoredProcedure(contextKey, migrationId);
		}
		
		private bool LoadByPrimaryKeyDynamic(string contextKey, string migrationId)
		{
            // The query constructor picks a read-only connection name, so the next two calls move
            // it to this entity's database group and to the read-write connection.
            MigrationHistoryQuery query = new MigrationHistoryQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the name back keeps the entity on the same connection as the query that
			// filled it.
			es.Connection.Name = query.es2.Connection.Name;
		    // Both key columns are filtered; a caller who swaps the two arguments matches no row
		    // and gets false.
		    query.Where(query.ContextKey == contextKey, query.MigrationId == migrationId);
		    return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(string contextKey, string migrationId)
		{
			esParameters parms = new esParameters();
			// Parameter names must match those expected by the stored procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("ContextKey",contextKey);			parms.Add("MigrationId",migrationId);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		
		#endregion
		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			// foreach casts each key to string, so a dictionary with a non-string key throws
			// InvalidCastException. Values are applied in key order through SetProperty.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// The name is looked up as a property name. If it is not a column of this entity, the
			// base column set (for example, extra columns loaded by a query) is tried, and if it
			// is not found there either an exception is thrown.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name); 
			if (col != null)
			{
				// Null and string values go through the esStrings view, which turns an empty
				// string into null before the typed setter runs.
				if(value == null || value is string)
				{
					switch(name)
					{
						case "MigrationId": this.str.MigrationId = (string)value; break;
						case "ContextKey": this.str.ContextKey = (string)value; break;
						case "ProductVersion": this.str.ProductVersion = (string)value; break;
					}
				}
				else
				{
					switch(name)
					{
						case "Model":
							// Model accepts only a byte array; other value types leave it
							// unchanged.
							if (value == null || value is System.Byte[])
								this.Model = (System.Byte[])value;
							OnPropertyChanged("Model");
							break;
					}
				}
			}
			else if(base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion


		#region Properties
		public virtual System.String MigrationId
		{
			get
			{
				// A null column value is returned as String.Empty, so this property cannot tell a
				// null from an empty string; use GetColumn for that.
				if(base.GetSystemString(MigrationHistoryMetadata.ColumnNames.MigrationId) == null)
				{
					return String.Empty;
				}
				else
				{
					return base.GetSystemString(MigrationHistoryMetadata.ColumnNames.MigrationId) == null ? "" : base.GetSystemString(MigrationHistoryMetadata.ColumnNames.MigrationId);
				}
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(MigrationHistoryMetadata.ColumnNames.MigrationId);
				if (col != null)
				{
					// A limit of 0 or less means no cut. Otherwise a longer value is cut; for
					// example, 160 characters become the first 150, the MigrationId limit.
					int maxLenth = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLenth && maxLenth > 0)
						value = value.Substring(0, maxLenth);
				}
				
				// Change notification is raised only when SetSystemString returns true.
				if(base.SetSystemString(MigrationHistoryMetadata.ColumnNames.MigrationId, value))
				{
					OnPropertyChanged(MigrationHistoryMetadata.PropertyNames.MigrationId);
				}
			}
		}
		
		public virtual System.String ContextKey
		{
			get
			{
				if(base.GetSystemString(MigrationHistoryMetadata.ColumnNames.ContextKey) == null)
				{
					return String.Empty;
				}
				else
				{
					return base.GetSystemString(MigrationHistoryMetadata.ColumnNames.ContextKey) == null ? "" : base.GetSystemString(MigrationHistoryMetadata.ColumnNames.ContextKey);
				}
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(MigrationHistoryMetadata.ColumnNames.ContextKey);
				if (col != null)
				{
					// ContextKey has a limit of 300, so a 350-character key is stored as its first
					// 300 characters.
					int maxLenth = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLenth && maxLenth > 0)
						value = value.Substring(0, maxLenth);
				}
				
				if(base.SetSystemString(MigrationHistoryMetadata.ColumnNames.ContextKey, value))
				{
					OnPropertyChanged(MigrationHistoryMetadata.PropertyNames.ContextKey);
				}
			}
		}
		
		/// <summary>
		/// Model is read and written as raw bytes, with no length cut.
		/// </summary>
		public virtual System.Byte[] Model
		{
			get
			{
				return base.GetSystemByteArray(MigrationHistoryMetadata.ColumnNames.Model);
			}
			set
			{
				if(base.SetSystemByteArray(MigrationHistoryMetadata.ColumnNames.Model, value))
				{
					OnPropertyChanged(MigrationHistoryMetadata.PropertyNames.Model);
				}
			}
		}
		
		public virtual System.String ProductVersion
		{
			get
			{
				if(base.GetSystemString(MigrationHistoryMetadata.ColumnNames.ProductVersion) == null)
				{
					return String.Empty;
				}
				else
				{
					return base.GetSystemString(MigrationHistoryMetadata.ColumnNames.ProductVersion) == null ? "" : base.GetSystemString(MigrationHistoryMetadata.ColumnNames.ProductVersion);
				}
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(MigrationHistoryMetadata.ColumnNames.ProductVersion);
				if (col != null)
				{
					// ProductVersion has a limit of 32; for example, a 40-character value keeps
					// its first 32 characters.
					int maxLenth = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLenth && maxLenth > 0)
						value = value.Substring(0, maxLenth);
				}
				
				if(base.SetSystemString(MigrationHistoryMetadata.ColumnNames.ProductVersion, value))
				{
					OnPropertyChanged(MigrationHistoryMetadata.PropertyNames.ProductVersion);
				}
			}
		}
		#endregion
		

		#region String Properties

		/// <summary>
		/// Created on first use. The backing field is NonSerialized, so after deserialization the
		/// view is rebuilt on the next access.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esMigrationHistory entity)
			{
				this.entity = entity;
			}
			
		
			public System.String MigrationId
			{
				get
				{
					System.String data = entity.MigrationId;
					if (data == null)
						return String.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					// An empty string is stored as null, and the getter turns null back into an
					// empty string. For example, setting "" stores null and reads back "".
					if(value == null || value.Length == 0)
						entity.MigrationId = null;
					else
						entity.MigrationId = System.Convert.ToString(value);
				}
			}
			
			public System.String ContextKey
			{
				get
				{
					System.String data = entity.ContextKey;
					if (data == null)
						return String.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ContextKey = null;
					else
						entity.ContextKey = System.Convert.ToString(value);
				}
			}
			
		
			public System.String ProductVersion
			{
				get
				{
					System.String data = entity.ProductVersion;
					if (data == null)
						return String.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ProductVersion = null;
					else
						entity.ProductVersion = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The wrapped entity; every property reads and writes through it.
			/// </summary>
			private esMigrationHistory entity;
		}
		#endregion
		
		#region Query Properties
		
		public MigrationHistoryQuery Query
		{
			get
			{
				// Created once, with the entity's connection name copied to it, so building
				// filters on Query targets the same database as the entity.
				if(this.query == null)
				{
					this.query = new MigrationHistoryQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		private MigrationHistoryQuery query;
		#endregion
	
	 	#region Public Method Loads

		public bool Load(MigrationHistoryQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			// The passed query replaces any earlier one. From here on, Query returns it.
			this.query = query;
			this.InitQuery(this.query);
			// The loaded rows are applied to this entity through OnLoadDelegate, which InitQuery
			// just set.
			bool success =this.Query.Load();
			DateTime endTime = DateTime.UtcNow;
			// Logs start and end times in UTC, a row count of 1, and the SQL text of the query
			// that was run.
			MigrationHistory.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}

		protected void InitQuery(MigrationHistoryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query is kept; only a query without one borrows the
			// entity's connection.
			if (!query.es2.HasConnection) 
			{ 
				query.es2.Connection = this.Connection;
			}
		}
		
		#endregion
		
		# region Persistence Overrides
			
		#endregion	


		[NonSerialized]
		private esMigrationHistory.esStrings esstrings;
		
		protected override IMetadata Meta
		{
			get
			{
				// All instances share the single metadata object built during type initialization.
				return MigrationHistoryMetadata.Meta();
			}
		}
		
		#region Utility Functions

		/// <summary>
		/// Utility function to get a column in a strongly typed fashion.
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public object GetColumn(string columnName)
		{
			object val = base.GetColumn(columnName);
			// The raw value goes through GlobalMetadata.GetColumnCheck before it is returned.
			return GlobalMetadata.GetColumnCheck(val, columnName);
		}
		
		public int GetColumnLength(string columnName)
		{
            // The lookup is by property name. Unknown names return 0; for example,
            // "ProductVersion" gives 32 and "Model" gives 2147483647.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            if (col != null)
                return (int)col.CharacterMaxLength;
            return 0;
		}

		#endregion

		#region Override
		/// <summary>
		/// Database group used to choose connection names. It stays 0 unless ForceDataBaseGroup or
		/// the collection's Load changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion
		#region Constructor
		public esMigrationHistory() 
		{
			// Picks the SQL1 connection name for group 0 at construction.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "MigrationHistory", "Constructor");
		}
		#endregion
		#region ForceDbGroup
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			// Store the group before recomputing the name, because both this call and later
			// dynamic loads read the field.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "MigrationHistory", "ForceDataBaseGroup");
		}
		#endregion
    }
}
