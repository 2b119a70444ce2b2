/*
 * Maps one SavedQueries row onto typed properties of an EntitySpaces entity, and loads that row
 * either through a dynamic query or through a stored procedure. The connection name comes from
 * session data and depends on the forced database group. The dynamic primary-key load copies that
 * group onto the query it builds, so the entity and the query read from the same database. Setters
 * write through the base column store and raise change notifications only when the stored value
 * actually changes. String setters also cut values to the column length in the metadata. The
 * nested string view lets callers read and write every column as text, and SetProperty sends text
 * input through it while typed input goes to the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using BusinessObjects;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSavedQueries : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group used when picking the connection name. It is 0 until ForceDataBaseGroup
		/// is called, and the dynamic primary-key load copies it onto the query it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Related Client held for the current IdClient; the IdClient setter clears it whenever the
		/// key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		
		/// <summary>
		/// Related User held for the current IdUser; the IdUser setter clears it whenever the key
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal User _UpToUserByIdUser;
		
		public esSavedQueries()
		{
			// Field initializers run before this body, so the group passed here is always 0; call
			// ForceDataBaseGroup afterwards to move to another group.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "Constructor");
		}
		
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{			
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is recomputed at once, so later loads through this entity use
			// the new group's connection.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			// Passes the raw column value and its name to GlobalMetadata.GetColumnCheck, which
			// decides what the caller gets back.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);			
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Loading an entity does not create an update, it
		/// loads the values in the dataTable and then calls
		/// AcceptChanges on the DataTable.
		/// </remarks>
		public virtual bool LoadByPrimaryKey(System.Int64 idSavedQueries)
		{
			// The choice follows the access type set on this entity's connection; the overload
			// below lets the caller choose instead.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSavedQueries);
			else
				return LoadByPrimaryKeyStoredProcedure(idSavedQueries);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idSavedQueries)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSavedQueries);
			else
				return LoadByPrimaryKeyStoredProcedure(idSavedQueries);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idSavedQueries)
		{
			SavedQueriesQuery query = new SavedQueriesQuery();
			// The query gets this entity's group, then ReadWriteDb, and its connection name is
			// copied back onto the entity, so both point at the same database from then on.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the primary key only and returns the result of Load below, which also
			// logs the timing.
			query.Where(query.IdSavedQueries == idSavedQueries);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idSavedQueries)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; the procedure name
			// comes from es.spLoadByPrimaryKey.
			parms.Add("IdSavedQueries", idSavedQueries);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);

		}

		#region IEnumerable Members
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in the dictionary's enumeration order. A key with no matching
			// column makes SetProperty throw, and any keys applied before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Three paths: a property the metadata knows, a column the row holds but the metadata
			// does not list, or an exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings view, which parses the text, so the
				// typed branch below never sees null. Names not listed in a switch are skipped
				// without error.
				if (value == null || value is System.String)
				{
					switch (name)
					{
					
						case "IdSavedQueries": this.str.IdSavedQueries = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;                            
						case "IdUser": this.str.IdUser = (string)value; break;							
						case "SavedQueryName": this.str.SavedQueryName = (string)value; break;                            
						case "SavedQueryCreatedDate": this.str.SavedQueryCreatedDate = (string)value; break;							
						case "SavedQueryStatus": this.str.SavedQueryStatus = (string)value; break;							
						case "SavedQuery": this.str.SavedQuery = (string)value; break;							
						case "SavedQueryType": this.str.SavedQueryType = (string)value; break;
						case "SavedQueryReportType": this.str.SavedQueryReportType = (string)value; break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly. For
					// example, an Int32 passed for IdClient is not assigned, yet OnPropertyChanged
					// still fires for that name.
					switch (name)
					{
						case "IdSavedQueries":
							if (value == null || value is System.Int64)
									this.IdSavedQueries = (System.Int64)value;
							OnPropertyChanged("IdSavedQueries");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
									this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "IdUser":
							if (value == null || value is System.Int64)
									this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break;
						
						
						case "SavedQueryCreatedDate": 
							if (value == null || value is System.DateTime)
								this.SavedQueryCreatedDate = (System.DateTime)value;
							OnPropertyChanged("SavedQueryCreatedDate");
							break; 
						
						case "SavedQueryStatus":
							if (value == null || value is System.Int32)
									this.SavedQueryStatus = (System.Int32)value;
							OnPropertyChanged("SavedQueryStatus");
							break;
						
						
						
						case "SavedQueryType":
							if (value == null || value is System.Int32)
									this.SavedQueryType = (System.Int32)value;
							OnPropertyChanged("SavedQueryType");
							break;
						
						
						
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// The value is stored as given, with no conversion and no change notification.
				base.SetColumn(name, value);
			}
			else
			{
				// Reached when the name matches neither a metadata property nor a column on the
				// row.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		

		/// <summary>
		/// Maps to SavedQueries.IdSavedQueries
		/// </summary>
		virtual public System.Int64 IdSavedQueries
		{
			get
			{
				// Value on the nullable result throws when the column holds null, for example on a
				// new entity before its key is set.
				return base.GetSystemInt64("IdSavedQueries").Value;
			}
			
			set
			{
				// SetSystemInt64 returns true only when the stored value changed, so setting the
				// same key twice notifies only once.
				if(base.SetSystemInt64("IdSavedQueries", value))
					this.OnPropertyChanged("IdSavedQueries");
			}
		}

		/// <summary>
		/// Maps to SavedQueries.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					// The related Client is dropped so it matches the new key, and then both the
					// relation and the key change events are raised.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}

		/// <summary>
		/// Maps to SavedQueries.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
				{
					// Same pattern as IdClient: the related User is dropped before notifying.
					this._UpToUserByIdUser = null;
					this.OnPropertyChanged("UpToUserByIdUser");
					this.OnPropertyChanged("IdUser");
				}
			}
		}

		/// <summary>
		/// Returns SavedQueries.SavedQueryName, or the given default when it is null
		/// </summary>
		public virtual System.String SavedQueryNameOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column rather than the property, because the property's getter turns
			// null into an empty string.
			if (base.GetSystemString("SavedQueryName") == null)
				return defaultValue;
			return this.SavedQueryName;
		}

		/// <summary>
		/// True when SavedQueries.SavedQueryName is null
		/// </summary>
		virtual public System.Boolean SavedQueryNameIsNull
		{
			get
			{
				return base.GetSystemString("SavedQueryName") == null;
			}
		}

		/// <summary>
		/// Maps to SavedQueries.SavedQueryName
		/// </summary>
		virtual public System.String SavedQueryName
		{
			get
			{
				// Null reads as an empty string; use SavedQueryNameIsNull or
				// SavedQueryNameOrDefaultValue to tell null from empty.
				if (base.GetSystemString("SavedQueryName") == null)
					return string.Empty;
				return base.GetSystemString("SavedQueryName");
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName("SavedQueryName");
				if (colMeta != null)
				{
					// Truncates to the metadata length. For example, with maxLength 50 a
					// 60-character name keeps its first 50 characters; a length of 0 or less
					// disables the cut.
					int maxLength = (int)colMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("SavedQueryName", value))
					this.OnPropertyChanged("SavedQueryName");
			}
		}		
		
		/// <summary>
		/// Maps to SavedQueries.SavedQueryCreatedDate
		/// </summary>
		virtual public System.DateTime SavedQueryCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("SavedQueryCreatedDate");
				// A stored SqlDateTime.MinValue reads back as DateTime.MinValue, while a null
				// column makes data.Value throw.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Values below the SQL datetime range are raised to SqlDateTime.MinValue. So
				// setting DateTime.MinValue stores SqlDateTime.MinValue, and the getter returns
				// DateTime.MinValue again.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("SavedQueryCreatedDate", value))
					this.OnPropertyChanged("SavedQueryCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to SavedQueries.SavedQueryStatus
		/// </summary>
		virtual public System.Int32 SavedQueryStatus
		{
			get
			{
				// Throws when the column is null, as IdSavedQueries does.
				return base.GetSystemInt32("SavedQueryStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("SavedQueryStatus", value))
					this.OnPropertyChanged("SavedQueryStatus");
			}
		}

		/// <summary>
		/// Maps to SavedQueries.SavedQuery
		/// </summary>
		virtual public System.String SavedQuery
		{
			get
			{
				if (base.GetSystemString("SavedQuery") == null)
					return string.Empty;
				return base.GetSystemString("SavedQuery");
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName("SavedQuery");
				if (colMeta != null)
				{
					int maxLength = (int)colMeta.CharacterMaxLength;
					// Cut to the metadata length in the same way as SavedQueryName before storing.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("SavedQuery", value))
					this.OnPropertyChanged("SavedQuery");
			}
		}
		
		/// <summary>
		/// Maps to SavedQueries.SavedQueryType
		/// </summary>
		virtual public System.Int32 SavedQueryType
		{
			get
			{
				// Throws when the column is null, as SavedQueryStatus does.
				return base.GetSystemInt32("SavedQueryType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("SavedQueryType", value))
					this.OnPropertyChanged("SavedQueryType");
			}
		}

		/// <summary>
		/// Returns SavedQueries.SavedQueryReportType, or the given default when it is null
		/// </summary>
		public virtual System.String SavedQueryReportTypeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("SavedQueryReportType") == null)
				return defaultValue;
			return this.SavedQueryReportType;
		}

		/// <summary>
		/// True when SavedQueries.SavedQueryReportType is null
		/// </summary>
		virtual public System.Boolean SavedQueryReportTypeIsNull
		{
			get
			{
				return base.GetSystemString("SavedQueryReportType") == null;
			}
		}

		/// <summary>
		/// Maps to SavedQueries.SavedQueryReportType
		/// </summary>
		virtual public System.String SavedQueryReportType
		{
			get
			{
				if (base.GetSystemString("SavedQueryReportType") == null)
					return string.Empty;
				return base.GetSystemString("SavedQueryReportType");
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName("SavedQueryReportType");
				if (colMeta != null)
				{
					int maxLength = (int)colMeta.CharacterMaxLength;
					// Same length cut as the other string columns; a missing metadata entry means
					// the value is stored uncut.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("SavedQueryReportType", value))
					this.OnPropertyChanged("SavedQueryReportType");
			}
		}

			
		#region String Properties
		
		/// <summary>
		/// Created on first use and then kept. The backing field is not serialized, so a
		/// deserialized entity builds a fresh view.
		/// </summary>
		[BrowsableAttribute( false )]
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
		
		
		#region esStrings
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSavedQueries entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdSavedQueries
			{
				get
				{
					// Reads through the typed property, so a null key throws there rather than
					// producing an empty string.
					System.Int64? data = entity.IdSavedQueries;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
				    // Empty text leaves the non-nullable key unchanged, and non-numeric text makes
				    // Convert.ToInt64 throw FormatException.
				    if(!string.IsNullOrEmpty(value))
					 	entity.IdSavedQueries = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
				    // Empty text clears the nullable foreign key, which also drops the related
				    // Client.
				    if(string.IsNullOrEmpty(value))
					 	entity.IdClient = null;
				    else
					 	entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
				    if(string.IsNullOrEmpty(value))
					 	entity.IdUser = null;
				    else
					 	entity.IdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String SavedQueryName
			{
				get
				{
					System.String data = entity.SavedQueryName;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
				    // Empty text stores null, so the name then reads back as empty while
				    // SavedQueryNameIsNull is true.
				    if(string.IsNullOrEmpty(value))
					 	entity.SavedQueryName = null;
				    else
					 	entity.SavedQueryName = Convert.ToString(value);
				}
			}
				
			public System.String SavedQueryCreatedDate
			{
				get
				{
					// The property is a non-nullable DateTime, so data is never null here.
					// Formatting here and Convert.ToDateTime in the setter both use the current
					// culture.
					System.DateTime? data = entity.SavedQueryCreatedDate;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
				    if(!string.IsNullOrEmpty(value))
					 	entity.SavedQueryCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String SavedQueryStatus
			{
				get
				{
					System.Int32? data = entity.SavedQueryStatus;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
                    // Empty text leaves the status unchanged instead of clearing it.
                    if (!string.IsNullOrEmpty(value))
						entity.SavedQueryStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String SavedQuery
			{
				get
				{
					System.String data = entity.SavedQuery;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
				    if(string.IsNullOrEmpty(value))
					 	entity.SavedQuery = null;
				    else
					 	entity.SavedQuery = Convert.ToString(value);
				}
			}
				
			public System.String SavedQueryType
			{
				get
				{
					System.Int32? data = entity.SavedQueryType;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
                    // Empty text leaves the type unchanged, as with SavedQueryStatus.
                    if (!string.IsNullOrEmpty(value))
						entity.SavedQueryType = Convert.ToInt32(value);
				}
			}
				
			public System.String SavedQueryReportType
			{
				get
				{
					System.String data = entity.SavedQueryReportType;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
				    if(string.IsNullOrEmpty(value))
					 	entity.SavedQueryReportType = null;
				    else
					 	entity.SavedQueryReportType = Convert.ToString(value);
				}
			}						
			/// <summary>
			/// The entity whose typed properties every accessor reads and writes.
			/// </summary>
			private esSavedQueries entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
		#endregion				
		
		protected override IMetadata Meta
		{
			get
			{
				// Metadata consulted by SetProperty, the string setters and GetColumnLength for
				// column names and lengths.
				return SavedQueriesMetadata.Meta();
			}
		}		
						
		#region Query Logic
		protected void InitQuery(SavedQueriesQuery query)
		{
			// Rows that the query loads are handed to OnQueryLoaded on this entity.
			query.OnLoadDelegate = OnQueryLoaded;
		
			// A query that already has a connection keeps it; otherwise it takes the entity's
			// connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		#region GetColumnLength
        
        /// <summary>
        /// Gets a length of a particular column by name.
        /// </summary>
        /// <returns>The length of a column</returns>
        public int GetColumnLength(string columnName)
        {
            // An unknown property name gives 0 rather than an error.
            EntitySpaces.Interfaces.esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (colMeta != null)
                return (int)colMeta.CharacterMaxLength;
            else
                return 0; ;
        }
	    #endregion Length

	
		SavedQueriesQuery query;
		public SavedQueriesQuery Query
		{
			get
			{
				// Built once on first read; its connection name is copied from the entity before
				// InitQuery runs.
				if(this.query == null)
				{
					this.query = new SavedQueriesQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public bool Load(SavedQueriesQuery query)
		{
			// Lets log the performance of the query
			DateTime before = DateTime.UtcNow;
			// ** BEGIN TEST PERFORMANCE

			this.query = query;
			// The passed query replaces any cached one, so the Query property returns it
			// afterwards, including for the LastQuery logged below.
			InitQuery(this.query);
            
            bool success = this.Query.Load();
            
			// test performance
			DateTime after = DateTime.UtcNow;
			// The load is timed in UTC and logged with a row count of 1, since one entity is
			// loaded.
			SavedQueries.LogDatabasePerformance(before, after, 
			DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			// ** END TEST PERFORMANCE

			return success;
		}
	}
}
