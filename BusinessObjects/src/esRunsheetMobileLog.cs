/*
 * Represents one row of the RunsheetMobileLog table on top of the EntitySpaces entity base. The
 * connection name is resolved through SessionData from SQL1 and a database group, and is resolved
 * again whenever the group is forced. Loading by key goes either through a dynamic query or
 * through the table's stored procedure, depending on the access type. Typed properties read and
 * write columns through the base accessors and raise change notifications. The nested esStrings
 * class gives text views of the same columns, and SetProperty uses it for string input. Dynamic
 * loads are timed and passed to the performance log.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RunsheetMobileLog' table
	/// </summary>

	[Serializable]
	public abstract class esRunsheetMobileLog : esEntity
	{
		#region Private fields
        /// <summary>
        /// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it,
        /// and the dynamic key load copies it onto its query.
        /// </summary>
        internal int forceDatabaseGroup;
		#endregion
 
		#region Constructor

		public esRunsheetMobileLog()
		{
            // The field has not been set yet at this point, so the name is always resolved with
            // group 0.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "Constructor");
    	}
    
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The field is assigned first so that the name is resolved with the new group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "ForceDataBaseGroup");
        }
		#endregion
        
        #region Overrides

        /// <summary>
        /// The new modifier hides the base method rather than overriding it, so callers that hold
        /// an esEntity reference bypass GlobalMetadata.GetColumnCheck.
        /// </summary>
        public new object GetColumn(string columnName)
		{
			object obj = base.GetColumn(columnName);

			return GlobalMetadata.GetColumnCheck(obj, columnName);
		}

        #endregion

		#region LoadByPrimaryKey
		/// <summary>
		/// Loads an entity by primary key
		/// Table RunsheetMobileLog represented although a primary key on column "IdRunsheetMobileLog" exists, accompanying logic is provided to handle the rare case when it does not exist.
		/// </summary>
		/// <param name="idRunsheetMobileLog">IdRunsheetMobileLog</param>
		/// <returns>bool - true if the entity is loaded, false if not found.</returns>
        public virtual bool LoadByPrimaryKey(System.Int64 idRunsheetMobileLog)
        {

            // The entity's own connection decides between dynamic SQL and the stored procedure.
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idRunsheetMobileLog);
             else
                return this.LoadByPrimaryKeyStoredProcedure(idRunsheetMobileLog);
        }
		
		/// <summary>
		/// Loads an entity by primary key for use inside transactions.
		/// Table RunsheetMobileLog represented although a primary key on column "IdRunsheetMobileLog" exists, accompanying logic is provided to handle the rare case when it does not exist.
		/// </summary>
		/// <param name="sqlAccessType"></param>
		/// <param name="idRunsheetMobileLog">IdRunsheetMobileLog</param>
		/// <returns>bool - true if the entity is loaded, false if not found.</returns>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idRunsheetMobileLog)
        {
           // Same dispatch as the other overload, but the caller chooses the access type instead
           // of the connection.
           if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idRunsheetMobileLog);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idRunsheetMobileLog);
        }
        
		/// <summary>
		/// Loads an entity by primary key using dynamic SQL
		/// </summary>
		/// <param name="idRunsheetMobileLog">IdRunsheetMobileLog</param>
		/// <returns>bool - true if the entity is loaded, false if not found.</returns>
        private bool LoadByPrimaryKeyDynamic(System.Int64 idRunsheetMobileLog)
        {
			RunsheetMobileLogQuery query = new RunsheetMobileLogQuery();
            // The query copies this entity's group, then ReadWriteDb moves it from its read-only
            // default to SQL1. The entity then takes the query's connection name so that both use
            // the same name.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdRunsheetMobileLog == idRunsheetMobileLog);
        
            // Calls this class's Load, which times the query and logs it.
            return this.Load(query);
        }

		/// <summary>
		/// Loads an entity by primary key 
		/// using the entity's primary key stored procedure.
		/// </summary>
		/// <param name="idRunsheetMobileLog">IdRunsheetMobileLog</param>
		/// <returns>bool - true if the entity is loaded, false if not found.</returns>
        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRunsheetMobileLog)
        {		
			// The parameter name must match the stored procedure's parameter.
			esParameters parms = new esParameters();
			parms.Add("IdRunsheetMobileLog",idRunsheetMobileLog);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion
		
		#region SetProperty

		/// <summary>
		/// The foreach casts each key to string, so a non-string key throws InvalidCastException.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A known property name that receives a string or null goes through str, so the text is
		/// converted. For example, ("IdClient", "42") ends up as 42. Any other value is assigned
		/// only if it has the exact column type, for example ("IdClient", 42 as Int32) leaves the
		/// column unchanged, but the change notification is still raised. An unknown name that is
		/// still a column goes to SetColumn. Anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdRunsheetMobileLog":
							this.str.IdRunsheetMobileLog = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "IdUser":
							this.str.IdUser = (string)value;
							break;
						// This column has no case in the typed switch, so a non-string value for
						// it is silently ignored.
						case "RunsheetMobileLog":
							this.str.RunsheetMobileLog = (string)value;
							break;
						case "RunsheetMobileLogComplete":
							this.str.RunsheetMobileLogComplete = (string)value;
							break;
						case "RunsheetMobileLogCreated":
							this.str.RunsheetMobileLogCreated = (string)value;
							break;
						case "RunsheetMobileMarkedNotPrint":
							this.str.RunsheetMobileMarkedNotPrint = (string)value;
							break;
						case "RunsheetMobileFailedAttempts":
							this.str.RunsheetMobileFailedAttempts = (string)value;
							break;
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdRunsheetMobileLog":		
							if(value == null || value is System.Int64)
								this.IdRunsheetMobileLog = (System.Int64)value;
							OnPropertyChanged("IdRunsheetMobileLog");
							break;						
						case "IdClient":		
							if(value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;						
						case "IdUser":		
							if(value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break;						
						case "RunsheetMobileLogComplete":		
							if(value == null || value is System.Boolean)
								this.RunsheetMobileLogComplete = (System.Boolean)value;
							OnPropertyChanged("RunsheetMobileLogComplete");
							break;						
						case "RunsheetMobileLogCreated":		
							if(value == null || value is System.DateTime)
								this.RunsheetMobileLogCreated = (System.DateTime?)value;
							OnPropertyChanged("RunsheetMobileLogCreated");
							break;						
						case "RunsheetMobileMarkedNotPrint":		
							if(value == null || value is System.Boolean)
								this.RunsheetMobileMarkedNotPrint = (System.Boolean?)value;
							OnPropertyChanged("RunsheetMobileMarkedNotPrint");
							break;						
						case "RunsheetMobileFailedAttempts":		
							if(value == null || value is System.Int32)
								this.RunsheetMobileFailedAttempts = (System.Int32?)value;
							OnPropertyChanged("RunsheetMobileFailedAttempts");
							break;						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				// Reached when the name is neither a mapped property nor a column of this entity.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}


		/// <summary>
		/// Cached related Client and User objects. The IdClient and IdUser setters clear them when
		/// the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		internal protected User _UpToUserByIdUser;
		#endregion
		
		/// <summary>
		/// Maps to RunsheetMobileLog.IdRunsheetMobileLog
		/// </summary>
		virtual public System.Int64 IdRunsheetMobileLog
		{
			get
			{
				// The .Value throws InvalidOperationException when the base getter returns null.
				return base.GetSystemInt64(RunsheetMobileLogMetadata.ColumnNames.IdRunsheetMobileLog).Value;
			}
			
			set
			{
				// A notification is raised only when the base setter returns true.
				if(base.SetSystemInt64(RunsheetMobileLogMetadata.ColumnNames.IdRunsheetMobileLog, value))
					this.OnPropertyChanged("IdRunsheetMobileLog");
			}
		}		
		
		/// <summary>
		/// Maps to RunsheetMobileLog.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(RunsheetMobileLogMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(RunsheetMobileLogMetadata.ColumnNames.IdClient, value))
				{
					// The cached client no longer matches the new key, so it is dropped, and
					// listeners of both the relation and the key are notified.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary>
		/// Maps to RunsheetMobileLog.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(RunsheetMobileLogMetadata.ColumnNames.IdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(RunsheetMobileLogMetadata.ColumnNames.IdUser, value))
				{
					// Same reset for the cached user when IdUser changes.
					this._UpToUserByIdUser = null;
					this.OnPropertyChanged("UpToUserByIdUser");
					this.OnPropertyChanged("IdUser");
				}
			}
		}		
		
		/// <summary>
		/// Maps to RunsheetMobileLog.RunsheetMobileLog
		/// </summary>
		virtual public System.String RunsheetMobileLog
		{
			get
			{
				// Null is reported as an empty string, so this getter never returns null.
				if (base.GetSystemString(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLog) == null)
					return String.Empty;
				return base.GetSystemString(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLog);
			}
			
			set
			{
				// The value is cut to the column's maximum length from metadata. For example, with
				// a limit of 10, a 15-character string keeps its first 10 characters. A limit of 0
				// or less disables the cut.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(RunsheetMobileLogMetadata.PropertyNames.RunsheetMobileLog);
				if (colmeta != null)
				{
					int maxlen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxlen && maxlen > 0)
						value = value.Substring(0, maxlen);
				}

				if(base.SetSystemString(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLog, value))
					this.OnPropertyChanged("RunsheetMobileLog");
			}
		}		
		
		/// <summary>
		/// Maps to RunsheetMobileLog.RunsheetMobileLogComplete
		/// </summary>
		virtual public System.Boolean RunsheetMobileLogComplete
		{
			get
			{
				// Throws when the column is null, like the key getter.
				return base.GetSystemBoolean(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogComplete).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogComplete, value))
					this.OnPropertyChanged("RunsheetMobileLogComplete");
			}
		}		
		
		/// <summary>
		/// Maps to RunsheetMobileLog.RunsheetMobileLogCreated
		/// </summary>
		virtual public System.DateTime? RunsheetMobileLogCreated
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogCreated);
				// A stored SqlDateTime.MinValue is read back as DateTime.MinValue.
				if(data.HasValue && data.Value==SqlDateTime.MinValue.Value)
					return DateTime.MinValue;
				else
					return data;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue are raised to it before storing.
				// Together with the getter, setting DateTime.MinValue therefore reads back as
				// DateTime.MinValue.
				if(value.HasValue && value.Value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogCreated, value))
					this.OnPropertyChanged("RunsheetMobileLogCreated");
			}
		}		
		
		/// <summary>
		/// Maps to RunsheetMobileLog.RunsheetMobileMarkedNotPrint
		/// </summary>
		virtual public System.Boolean? RunsheetMobileMarkedNotPrint
		{
			get
			{
				return base.GetSystemBoolean(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileMarkedNotPrint);
			}
			
			set
			{
				if(base.SetSystemBoolean(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileMarkedNotPrint, value))
					this.OnPropertyChanged("RunsheetMobileMarkedNotPrint");
			}
		}		
		
		/// <summary>
		/// Maps to RunsheetMobileLog.RunsheetMobileFailedAttempts
		/// </summary>
		virtual public System.Int32? RunsheetMobileFailedAttempts
		{
			get
			{
				return base.GetSystemInt32(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileFailedAttempts);
			}
			
			set
			{
				if(base.SetSystemInt32(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileFailedAttempts, value))
					this.OnPropertyChanged("RunsheetMobileFailedAttempts");
			}
		}		
		
		#region String Properties

		/// <summary>
		/// Created on first access and hidden from property browsers.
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
		#endregion
		
		#region String esStrings

		/// <summary>
		/// Text adapter over the typed properties. Empty input clears nullable columns, and invalid
		/// text throws from the Convert call.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRunsheetMobileLog entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdRunsheetMobileLog
			{
				get
				{
					// The property is non-nullable, so this never yields an empty string. It
					// throws instead when the column is null.
					System.Int64? data = entity.IdRunsheetMobileLog;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
					// Empty or null text is ignored here because the key cannot be null.
					// Non-numeric text throws FormatException.
					if(value != null && value.Length > 0)
						entity.IdRunsheetMobileLog = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
					// Empty text clears the nullable foreign key. Any other text must parse as
					// Int64.
					if(value == null || value.Length == 0)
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else 
						entity.IdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetMobileLog
			{
				get
				{
					System.String data = entity.RunsheetMobileLog;
					// The entity getter already maps null to an empty string. Setting empty text
					// stores null, which then reads back as an empty string.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
					if(value == null || value.Length == 0)
						entity.RunsheetMobileLog = null;
					else 
						entity.RunsheetMobileLog = Convert.ToString(value);
				}
			}
				
			public System.String RunsheetMobileLogComplete
			{
				get
				{
					System.Boolean? data = entity.RunsheetMobileLogComplete;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
					// Null or empty text leaves the non-nullable flag unchanged. Convert.ToBoolean
					// accepts only "True" or "False", ignoring case, so "1" throws
					// FormatException.
					if(value != null && value.Length > 0)
						entity.RunsheetMobileLogComplete = Convert.ToBoolean(value);
				}
			}
				
			public System.String RunsheetMobileLogCreated
			{
				get
				{
					System.DateTime? data = entity.RunsheetMobileLogCreated;
					// Formatting and parsing both use the current culture, so a round trip depends
					// on the same culture being used.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
					if(value == null || value.Length == 0)
						entity.RunsheetMobileLogCreated = null;
					else 
						entity.RunsheetMobileLogCreated = Convert.ToDateTime(value);
				}
			}
				
			public System.String RunsheetMobileMarkedNotPrint
			{
				get
				{
					System.Boolean? data = entity.RunsheetMobileMarkedNotPrint;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
					if(value == null || value.Length == 0)
						entity.RunsheetMobileMarkedNotPrint = null;
					else 
						entity.RunsheetMobileMarkedNotPrint = Convert.ToBoolean(value);
				}
			}
				
			public System.String RunsheetMobileFailedAttempts
			{
				get
				{
					System.Int32? data = entity.RunsheetMobileFailedAttempts;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
					if(value == null || value.Length == 0)
						entity.RunsheetMobileFailedAttempts = null;
					else 
						entity.RunsheetMobileFailedAttempts = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// The entity whose properties every accessor reads and writes.
			/// </summary>
			private esRunsheetMobileLog entity;
		}
		#endregion
		
		#region IMetadata Members

        /// <summary>
        /// Column metadata used by SetProperty, the text setter's length limit and GetColumnLength.
        /// </summary>
        protected override IMetadata Meta
        {
            get { return RunsheetMobileLogMetadata.Meta(); }
        }

		#endregion		

		#region Query Logic
        /// <summary>
        /// Registers this entity's OnQueryLoaded as the load callback. The entity's connection is
        /// given only to a query that has none, so a query that already has a connection keeps it.
        /// </summary>
        protected void InitQuery(RunsheetMobileLogQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
        	    query.es2.Connection = ((IEntity)this).Connection;
        }

        /// <summary>
        /// Looks the argument up as a property name. Returns 0 when the name is unknown or the
        /// metadata gives no length.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (colmeta != null)
                return (int)colmeta.CharacterMaxLength;

            return 0;
        }
		#endregion	

		#region Query - Dynamic
        public RunsheetMobileLogQuery Query
        {
            get
            {
                // Created lazily. The entity's connection name is copied before InitQuery runs.
                if (this.query == null)
                {
                    this.query = new RunsheetMobileLogQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(this.query);
                }

                return this.query;
            }
        }

		/// <summary>
		/// Loads a collection of RunsheetMobileLog using a RunsheetMobileLogQuery object
		/// </summary>
		/// <param name="query">Dynamic query object that has been properly initialized.</param>
		/// <returns>bool - true if the collection is loaded, false if not found.</returns>
        public bool Load(RunsheetMobileLogQuery query)
        {
            DateTime timeStart = DateTime.UtcNow;

            // Replaces the cached query, so afterwards Query returns the query passed in.
            this.query = query;

            InitQuery(this.query);

			bool retVal = this.Query.Load();

			DateTime timeEnd = DateTime.UtcNow;
			
			// Logged with a row count of 1 whether or not a row was found.
			BusinessObjects.RunsheetMobileLog.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return retVal;
        }
        #endregion
        
		private RunsheetMobileLogQuery query;
		/// <summary>
		/// Not serialized, so after deserialization str recreates it on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
