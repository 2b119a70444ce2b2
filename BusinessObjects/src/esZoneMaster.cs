using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity base for one ZoneMaster row. The connection name is chosen through SessionData and
	/// can be moved to another database group.
	/// </summary>
	[System.Serializable]
	abstract public class esZoneMaster : esEntity
	{
        internal int forceDatabaseGroup = 0;

		[System.CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		
		public esZoneMaster()
		{
            // forceDatabaseGroup is still 0 at this point, so a new entity always starts on the
            // default group until ForceDataBaseGroup is called.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
                "ZoneMaster", "Constructor");
		}
		
		/// <summary>
        /// Used to force this entity to go to a different database based
        /// on a database group constant in the SessionData class.
        /// </summary>
        /// <param name="databaseGroupEnumVal">Integer value of a SessionData database group</param>        
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            // The connection name has to be recomputed here, because setting the field alone does
            // not reroute queries that were already built.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneMaster", "ForceDataBaseGroup");
        }
		
		public object GetColumn(string columnName)
		{
		    return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity from the database.  The primary key is
		/// used to query on.
		/// </summary>
		/// <param name="idZoneMaster">PK: Property Description: 
		/// Bigint</param>
		/// <returns>Returns false if there was a SQL error or no rows were returned.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idZoneMaster)
		{			
			// Dispatch follows the connection's access type, so the same call may run dynamic SQL
			// or the spLoadByPrimaryKey procedure.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idZoneMaster);
			else
				return LoadByPrimaryKeyStoredProcedure(idZoneMaster);
		}
		
		/// <summary>
		/// Loads an entity from the database using the given access type.
		/// The primary key is used to query on.
		/// </summary>
		/// <param name="sqlAccessType">Explicit type overrides global settings</param>
		/// <param name="idZoneMaster">PK: Property Description: 
		/// Bigint</param>	
		/// <returns>Returns false if there is a SQL error or no rows are returned</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idZoneMaster)
		{			
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idZoneMaster);
			else
				return LoadByPrimaryKeyStoredProcedure(idZoneMaster);
		}
		
		/// <summary>
		/// Loads an entity from the database using the
		/// Dynamic API.  The primary key is
		/// used to query on.
		/// </summary>
		/// <param name="idZoneMaster">PK: Property Description: 
		/// Bigint</param>
		/// <returns>Returns false if there was a SQL error or no rows were returned.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idZoneMaster)
		{
			ZoneMasterQuery query = new ZoneMasterQuery();
            // The query inherits this entity's group and is switched to the read-write database,
            // and the entity then takes over the query's connection name. A later save therefore
            // goes to the database the row was read from.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdZoneMaster == idZoneMaster);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity from the database using the stored procedure
		/// configured as spLoadByPrimaryKey in the metadata.
		/// The primary key is used to query on.
		/// </summary>
		/// <param name="idZoneMaster">PK: Property Description: 
		/// Bigint</param>
		/// <returns>Returns false if there was a SQL error or no rows were returned.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idZoneMaster)
		{
			esParameters parms = new esParameters();
			parms.Add("IdZoneMaster",idZoneMaster);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey,  parms);
		}

		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach(string key in values.Keys)
			{
				this.SetProperty(key, values[key]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names missing from the metadata may still be extra columns from a custom select;
			// anything else throws.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// A null value also lands in this branch, so it is applied through the string
				// setters; for IdZoneMaster and ZoneMasterCreatedDate those setters ignore null
				// and empty strings.
				if (value == null || value is string)
				{
				    // Use the strongly typed property
				    switch(name)
				    {
		                case "IdZoneMaster": this.str.IdZoneMaster = (string)value; break;
		                case "ZoneMasterName": this.str.ZoneMasterName = (string)value; break; 
                        case "IdClient": this.str.IdClient = (string)value; break;
                        case "ZoneMasterStatus": this.str.ZoneMasterStatus = (string)value; break;
                        case "ZoneMasterCreatedDate": this.str.ZoneMasterCreatedDate = (string)value; break;
                        case "ZoneMasterCreatedIdUser": this.str.ZoneMasterCreatedIdUser = (string)value; break;
                        case "ZoneMasterDescription": this.str.ZoneMasterDescription = (string)value; break;
					}
				}
				else
				{
				    switch(name)
				    {
        				// Values of any other type are skipped, yet OnPropertyChanged is still
        				// raised. Columns with no case here, such as ZoneMasterName, are silently
        				// ignored unless the value is a string or null.
        				case "IdZoneMaster":
						
							if (value == null || value is System.Int64)
								this.IdZoneMaster = (System.Int64)value;
							OnPropertyChanged("IdZoneMaster");
							break;
        				case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
        				case "ZoneMasterCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.ZoneMasterCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ZoneMasterCreatedDate");
							break;
        				case "ZoneMasterCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.ZoneMasterCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ZoneMasterCreatedIdUser");
							break;
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		

		/// <summary>
		/// Maps to ZoneMaster.IdZoneMaster
		/// </summary>
		virtual public System.Int64 IdZoneMaster
		{
			get
			{
				// Reading .Value throws InvalidOperationException while the key is null, for
				// example on a new unsaved entity.
				return base.GetSystemInt64("IdZoneMaster").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdZoneMaster", value))
					OnPropertyChanged("IdZoneMaster");
			}
		}		
		
		/// <summary>
		/// Maps to ZoneMaster.ZoneMasterName
		/// </summary>
		virtual public System.String ZoneMasterName
		{
			get
			{
				// A database NULL reads back as an empty string; use ZoneMasterDescriptionIsNull
				// or the OrDefaultValue method when NULL has to be told apart from empty.
				if (base.GetSystemString("ZoneMasterName") == null)
					return String.Empty;
				return base.GetSystemString("ZoneMasterName");
			}
			
			set
			{
			    if (value != null)
			    {
                    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ZoneMasterName");
                    if (colmeta != null)
                    {
                        // Longer strings are cut to the column's CharacterMaxLength; a length of
                        // 50 turns a 60-character string into its first 50 characters. A length of
                        // 0 or less means no limit.
                        int lom = (int)colmeta.CharacterMaxLength;
                        if ((int)value.Length > lom && lom > 0)
                            value = value.Substring(0, (int)lom);
                    }
			    }

				if(base.SetSystemString("ZoneMasterName", value))
					OnPropertyChanged("ZoneMasterName");
			}
		}		
		
		/// <summary>
		/// Maps to ZoneMaster.IdClient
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
					// A change of IdClient drops the cached related Client so that it is fetched
					// again for the new key.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ZoneMaster.ZoneMasterStatus
		/// </summary>
		virtual public System.String ZoneMasterStatus
		{
			get
			{
				if (base.GetSystemString("ZoneMasterStatus") == null)
					return String.Empty;
				return base.GetSystemString("ZoneMasterStatus");
			}
			
			set
			{
			    if (value != null)
			    {
                    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ZoneMasterStatus");
                    if (colmeta != null)
                    {
                        int lom = (int)colmeta.CharacterMaxLength;
                        if ((int)value.Length > lom && lom > 0)
                            value = value.Substring(0, (int)lom);
                    }
			    }

				if(base.SetSystemString("ZoneMasterStatus", value))
					OnPropertyChanged("ZoneMasterStatus");
			}
		}		
		
		/// <summary>
		/// Maps to ZoneMaster.ZoneMasterCreatedDate
		/// </summary>
        virtual public System.DateTime ZoneMasterCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("ZoneMasterCreatedDate").Value;
				// SqlDateTime.MinValue is 1753-01-01, the earliest value SQL Server datetime can
				// store. It is mapped back to DateTime.MinValue so the two setter and getter
				// bounds round-trip.
				if (data == (System.DateTime)SqlDateTime.MinValue) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
                // Dates earlier than 1753-01-01, including default(DateTime), are raised to that
                // bound so the database will accept them.
                if (value < (System.DateTime)SqlDateTime.MinValue) value = (System.DateTime)SqlDateTime.MinValue;
                
                if(base.SetSystemDateTime("ZoneMasterCreatedDate", value))
					OnPropertyChanged("ZoneMasterCreatedDate");
			}
		}		
		
		/// <summary>
		/// Maps to ZoneMaster.ZoneMasterCreatedIdUser
		/// </summary>
		virtual public System.Int64? ZoneMasterCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ZoneMasterCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("ZoneMasterCreatedIdUser", value))
					OnPropertyChanged("ZoneMasterCreatedIdUser");
			}
		}		
		
		/// <summary>
		/// Maps to ZoneMaster.ZoneMasterDescription
		/// </summary>
		virtual public System.String ZoneMasterDescription
		{
			get
			{
				if (base.GetSystemString("ZoneMasterDescription") == null)
					return String.Empty;
				return base.GetSystemString("ZoneMasterDescription");
			}
			
			set
			{
			    if (value != null)
			    {
                    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ZoneMasterDescription");
                    if (colmeta != null)
                    {
                        int lom = (int)colmeta.CharacterMaxLength;
                        if ((int)value.Length > lom && lom > 0)
                            value = value.Substring(0, (int)lom);
                    }
			    }

				if(base.SetSystemString("ZoneMasterDescription", value))
					OnPropertyChanged("ZoneMasterDescription");
			}
		}		

		#region ZoneMasterDescriptionOrDefaultValue Methods
		
		/// <summary>
		/// Use these methods when you want to override a NULL database return with something different.
		/// Example:  string myStr = entity.MyString;  // This returns null if MyString is NULL in the database
		///           string myStr = entity.MyStrinOrDefaultValue("foo");  // This returns "foo" if the value is NULL in the database
		/// </summary>
		/// <returns>string</returns>
		
		virtual public string ZoneMasterDescriptionOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("ZoneMasterDescription") == null)
				return defaultValue;
				
			return ZoneMasterDescription;
		}

		#endregion
		
		#region ZoneMasterDescriptionIsNull Property

        /// <summary>
        /// Used on a nullable type with a get.  True if the column has DBNull.Value.
        /// </summary>
		virtual public bool ZoneMasterDescriptionIsNull
		{
		    get
		    {
				return base.GetSystemString("ZoneMasterDescription") == null;
		    }
		}
		
		#endregion		
		
		#region String Properties
		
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
		
		/// <summary>
		/// Exposes every column as a string for binding. In most setters an empty or null string
		/// writes NULL, but for the two non-nullable columns it is ignored.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esZoneMaster entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdZoneMaster
			{
				get
				{
					System.Int64? data = entity.GetSystemInt64("IdZoneMaster");
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
			    	// The key cannot be set to null from a string, so an empty value leaves it as
			    	// it is. Convert.ToInt64 throws on text that is not numeric.
			    	if(value != null && value.Length > 0)
						entity.IdZoneMaster = Convert.ToInt64(value);
				}
			}
			
			public System.String ZoneMasterName
			{
				get
				{
					System.String data = entity.ZoneMasterName;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0) 
						entity.ZoneMasterName = null;
					else
					entity.ZoneMasterName = Convert.ToString(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else
					entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ZoneMasterStatus
			{
				get
				{
					System.String data = entity.ZoneMasterStatus;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0) 
						entity.ZoneMasterStatus = null;
					else
					entity.ZoneMasterStatus = Convert.ToString(value);
				}
			}
			
			public System.String ZoneMasterCreatedDate
			{
				get
				{
					// Empty while the column is null; otherwise the text comes from the current
					// culture's format.
					System.DateTime? data = entity.GetSystemDateTime("ZoneMasterCreatedDate");
					if (data == null) return String.Empty;
					return Convert.ToString(entity.ZoneMasterCreatedDate);
				}
				
				set
				{
			    	if(value != null && value.Length > 0)
						entity.ZoneMasterCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ZoneMasterCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ZoneMasterCreatedIdUser;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0) 
						entity.ZoneMasterCreatedIdUser = null;
					else
					entity.ZoneMasterCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String ZoneMasterDescription
			{
				get
				{
					System.String data = entity.ZoneMasterDescription;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0) 
						entity.ZoneMasterDescription = null;
					else
					entity.ZoneMasterDescription = Convert.ToString(value);
				}
			}
			
			private esZoneMaster entity;
		}
		#endregion
		
		#region IEditableObject Members

			override protected IMetadata Meta
			{
				get { return ZoneMasterMetadata.Meta(); }
			}
			
		
		#endregion

		/// <summary>
		/// Not serialized; it is recreated lazily after deserialization.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;

		#region Query Logic
		protected void InitQuery(ZoneMasterQuery query)
		{
		    query.OnLoadDelegate = OnQueryLoaded;
	    
            // An existing connection on the query is kept, so a query sent to another group keeps
            // its own route.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
		}
		
		private ZoneMasterQuery query;
		
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		public ZoneMasterQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ZoneMasterQuery();
					// The connection name is copied before InitQuery, so HasConnection is already
					// true and the entity's connection object is never attached.
					this.query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Loads this ZoneMaster entity from the database using the given query.
		/// </summary>
		/// <returns>true if any rows  returned; false zero rows returned</returns>
		public bool Load(ZoneMasterQuery query)
		{
		    DateTime start = DateTime.UtcNow;

			this.query = query;
			InitQuery(this.query);

			bool val = this.Query.Load();

		    DateTime end = DateTime.UtcNow;

            // The query time is logged with a row count of 1 whether or not a row was found.
            ZoneMaster.LogDatabasePerformance(start, end, QueryTypes.Load, 1, this.Query.es.LastQuery);
		    
			return val;
		}
		
		#endregion

		#region Helper Functions
		/// <summary>
		///		Gets the maximum size of the data in the specified column.
		/// </summary>
		/// <param name="columnName">The name of the column to get the max length information.</param>
		/// <returns>The length of the field, or 0 if the column is not found.</returns>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata Col = Meta.Columns.FindByPropertyName(columnName);
			if (Col != null)
				return (int) Col.CharacterMaxLength;
			return 0;
		}
		#endregion		

		
	}
}
