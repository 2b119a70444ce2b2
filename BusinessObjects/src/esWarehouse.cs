/*
 * Defines the abstract base for a warehouse record built on the EntitySpaces entity model: typed
 * properties read and write named columns through the base getters and setters, and a nested
 * string facade converts between text and those types. Loading by primary key either builds a
 * dynamic WarehouseQuery or calls the entity's primary-key stored procedure, depending on the
 * connection's access type. The connection name comes from SessionData and the database group held
 * in forceDatabaseGroup, and it is copied into each query the entity creates. A cached query
 * object is shared by Query, InitQuery and Load, and each Load through a query is timed and passed
 * to the performance log.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Common;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Abstract entity for one warehouse row; each property getter and setter goes through the
	/// column store kept by esEntity, so the column names used here must match the names in
	/// WarehouseMetadata.
	/// </summary>
	[Serializable]
	abstract public class esWarehouse : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName; it stays 0 unless
		/// ForceDataBaseGroup is called, and LoadByPrimaryKeyDynamic forwards it to the query it
		/// builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// first connection name always resolves for the default group.
		/// </summary>
		public esWarehouse()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "Constructor");
		}
		/// <summary>
		/// Call this before the first read of Query or before Load: the cached query copies the
		/// connection name only when it is created, so a later change does not reach a query that
		/// already exists.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// This method has no override modifier, so it hides the base GetColumn; only calls made
		/// through an esWarehouse reference pass the raw value and column name to
		/// GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Chooses the load path from the entity's own connection setting; anything other than
		/// DynamicSQL goes to the stored procedure. Returns whatever the chosen Load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int64 idWarehouse)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idWarehouse);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWarehouse);
		}
		
		/// <summary>
		/// Same dispatch as the overload above, but the caller picks the access type and the
		/// connection setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idWarehouse)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idWarehouse);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWarehouse);
		}

		/// <summary>
		/// Builds a new query in the same database group, then copies the query's resolved
		/// connection name back onto the entity so the entity and the query use the same connection
		/// for this load.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idWarehouse)
		{
			WarehouseQuery query = new WarehouseQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the primary key alone; Load then makes this query the entity's cached
			// Query.
			query.Where(query.IdWarehouse.Equal(idWarehouse));
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idWarehouse)
		{
			// The parameter name must match the stored procedure's parameter;
			// es.spLoadByPrimaryKey supplies the procedure name.
			esParameters parms = new esParameters();
			parms.Add("IdWarehouse",idWarehouse);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
#region SetProperties
		
		/// <summary>
		/// Each key is cast to string while looping, so a non-string key throws
		/// InvalidCastException. Entries are applied in the dictionary's order, and the first name
		/// SetProperty rejects throws and leaves the earlier entries applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
		}

        /// <summary>
        /// Sends text values through the esStrings facade, so parsing and empty-string handling
        /// follow those setters. A name with no case is ignored without an error.
        /// </summary>
        private void SetPropertyFromString(string name, object value)
        {
            switch (name)
            {
                case "IdWarehouse":
                    this.str.IdWarehouse = (string)value;
                    break;
                case "IdClient":
                    this.str.IdClient = (string)value;
                    break;
                case "WarehouseStatus":
                    this.str.WarehouseStatus = (string)value;
                    break;
                case "WarehouseCreatedDate":
                    this.str.WarehouseCreatedDate = (string)value;
                    break;
                case "WarehouseCreatedBy":
                    this.str.WarehouseCreatedBy = (string)value;
                    break;
                case "WarehouseTitle":
                    this.str.WarehouseTitle = (string)value;
                    break;
                case "WarehouseAka":
                    this.str.WarehouseAka = (string)value;
                    break;
                case "IdVehicle":
                    this.str.IdVehicle = (string)value;
                    break;
                case "IdZone":
                    this.str.IdZone = (string)value;
                    break;
                case "WarehouseAisleList":
                    this.str.WarehouseAisleList = (string)value;
                    break;
                case "WarehouseMaxHeight":
                    this.str.WarehouseMaxHeight = (string)value;
                    break;
                case "WarehouseMaxPosition":
                    this.str.WarehouseMaxPosition = (string)value;
                    break;
                case "WarehouseIsDefault":
                    this.str.WarehouseIsDefault = (string)value;
                    break;
                case "WarehouseDefaultIdWarehouseBinType":
                    this.str.WarehouseDefaultIdWarehouseBinType = (string)value;
                    break;

            }
		}
		
		
		/// <summary>
		/// Names missing from the metadata can still be set when the entity holds a column by that
		/// name; otherwise the call throws. Known names take the string path for null or string
		/// values, and the typed switch for any other value.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
            if (this.Meta.Columns.FindByPropertyName(name) == null)
            {
                if (this.ContainsColumn(name))
                {
                    this.SetColumn(name, value);
                    return;
                }
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
            else
            {
                // A null value goes to the string path as well. There it clears nullable columns
                // but does nothing for IdWarehouse, WarehouseStatus and WarehouseCreatedDate,
                // whose string setters skip empty input.
                if (value == null || value is string)
                {
                    this.SetPropertyFromString(name, value);
                    return;
                }
                // Each case assigns only when the boxed type matches exactly; for example, an
                // Int32 passed for IdWarehouse is not assigned. OnPropertyChanged is still raised.
                // The three text columns have no case here, so non-string values for them are
                // dropped.
                switch (name)
                {
                    case "IdWarehouse":
                        if (value is Int64)
                        {
                            this.IdWarehouse = (Int64)value;
                        }
                        OnPropertyChanged("IdWarehouse");
                        break;
                    case "IdClient":
                        if (value is Int64)
                        {
                            this.IdClient = (System.Nullable<Int64>)value;
                        }
                        OnPropertyChanged("IdClient");
                        break;
                    case "WarehouseStatus":
                        if (value is Int32)
                        {
                            this.WarehouseStatus = (System.Int32)value;
                        }
                        OnPropertyChanged("WarehouseStatus");
                        break;
                    case "WarehouseCreatedDate":
                        if (value is DateTime)
                        {
                            this.WarehouseCreatedDate = (System.DateTime)value;
                        }
                        OnPropertyChanged("WarehouseCreatedDate");
                        break;
                    case "WarehouseCreatedBy":
                        if (value is Int64)
                        {
                            this.WarehouseCreatedBy = (System.Nullable<Int64>)value;
                        }
                        OnPropertyChanged("WarehouseCreatedBy");
                        break;
                    case "IdVehicle":
                        if (value is Int64)
                        {
                            this.IdVehicle = (System.Nullable<Int64>)value;
                        }
                        OnPropertyChanged("IdVehicle");
                        break;
                    case "IdZone":
                        if (value is Int64)
                        {
                            this.IdZone = (System.Nullable<Int64>)value;
                        }
                        OnPropertyChanged("IdZone");
                        break;
                    case "WarehouseMaxHeight":
                        if (value is Int32)
                        {
                            this.WarehouseMaxHeight = (System.Nullable<Int32>)value;
                        }
                        OnPropertyChanged("WarehouseMaxHeight");
                        break;
                    case "WarehouseMaxPosition":
                        if (value is Int32)
                        {
                            this.WarehouseMaxPosition = (System.Nullable<Int32>)value;
                        }
                        OnPropertyChanged("WarehouseMaxPosition");
                        break;
                    case "WarehouseIsDefault":
                        if (value is Boolean)
                        {
                            this.WarehouseIsDefault = (System.Nullable<Boolean>)value;
                        }
                        OnPropertyChanged("WarehouseIsDefault");
                        break;
                    case "WarehouseDefaultIdWarehouseBinType":
                        if (value is Int64)
                        {
                            this.WarehouseDefaultIdWarehouseBinType = (System.Nullable<Int64>)value;
                        }
                        OnPropertyChanged("WarehouseDefaultIdWarehouseBinType");
                        break;

                }
            }
        }
		
#endregion
		
#region Properties
		#region Properties - Public

        /// <summary>
        /// The key is not nullable: reading it before a value is loaded or set calls .Value on a
        /// null Nullable and throws InvalidOperationException.
        /// </summary>
        public virtual System.Int64 IdWarehouse
        {
            get
            {
                return this.GetSystemInt64("IdWarehouse").Value;
            }
            set
            {
                // Change notification is raised only when the base setter returns true; all the
                // setters below follow the same pattern.
                if (this.SetSystemInt64("IdWarehouse", value))
                {
                    this.OnPropertyChanged("IdWarehouse");
                }
            }
        }
        public virtual System.Nullable<Int64> IdClient
        {
            get
            {
                return this.GetSystemInt64("IdClient");
            }
            set
            {
                if (this.SetSystemInt64("IdClient", value))
                {
                    this.OnPropertyChanged("IdClient");
                }
            }
        }
        /// <summary>
        /// Non-nullable like IdWarehouse, so reading it while the column is null throws.
        /// </summary>
        public virtual System.Int32 WarehouseStatus
        {
            get
            {
                return this.GetSystemInt32("WarehouseStatus").Value;
            }
            set
            {
                if (this.SetSystemInt32("WarehouseStatus", value))
                {
                    this.OnPropertyChanged("WarehouseStatus");
                }
            }
        }
        /// <summary>
        /// Values below SqlDateTime.MinValue are stored as SqlDateTime.MinValue, and the getter
        /// returns that stored value as DateTime.MinValue. For example, setting DateTime.MinValue
        /// stores SqlDateTime.MinValue and reads back as DateTime.MinValue. Reading a null column
        /// throws, as for IdWarehouse.
        /// </summary>
        public virtual System.DateTime WarehouseCreatedDate
        {
            get
            {
                DateTime retVal = this.GetSystemDateTime("WarehouseCreatedDate").Value;
                return ((DateTime)retVal == SqlDateTime.MinValue.Value) ? DateTime.MinValue : retVal;
            }
            set
            {
                if (value < SqlDateTime.MinValue.Value)
                {
                    value = SqlDateTime.MinValue.Value;
                }
                if (this.SetSystemDateTime("WarehouseCreatedDate", value))
                {
                    this.OnPropertyChanged("WarehouseCreatedDate");
                }
            }
        }
        public virtual System.Nullable<Int64> WarehouseCreatedBy
        {
            get
            {
                return this.GetSystemInt64("WarehouseCreatedBy");
            }
            set
            {
                if (this.SetSystemInt64("WarehouseCreatedBy", value))
                {
                    this.OnPropertyChanged("WarehouseCreatedBy");
                }
            }
        }
        /// <summary>
        /// The getter returns an empty string for a null column. Unlike WarehouseAka and
        /// WarehouseAisleList, this column has no IsNull helper, so a null and an empty title look
        /// the same here.
        /// </summary>
        public virtual System.String WarehouseTitle
        {
            get
            {
                return this.GetSystemString("WarehouseTitle") ?? string.Empty;
            }
            set
            {
                // Values longer than the column's CharacterMaxLength are cut. For example, with a
                // maximum of 50, a 60-character title keeps its first 50 characters. A maximum of
                // 0 or less, or no metadata for the column, leaves the value as it is.
                var pMeta = this.Meta.Columns.FindByPropertyName("WarehouseTitle");
                if (pMeta != null)
                {
                    var maxLen = (int)pMeta.CharacterMaxLength;
                    if (value != null && maxLen > 0 && value.Length > maxLen)
                    {
                        value = value.Substring(0, maxLen);
                    }
                }
                if (this.SetSystemString("WarehouseTitle", value))
                {
                    this.OnPropertyChanged("WarehouseTitle");
                }
            }
        }
        /// <summary>
        /// Returns defaultValue only when the column is null; a stored empty string is returned as
        /// it is.
        /// </summary>
        public virtual string WarehouseAkaOrDefaultValue(string defaultValue)
        {
            return this.GetSystemString("WarehouseAka") ?? defaultValue;
        }
        /// <summary>
        /// Tests the raw column, which the WarehouseAka getter cannot do because it turns null into
        /// an empty string.
        /// </summary>
        public virtual bool WarehouseAkaIsNull
        {
            get
            {
                return this.GetSystemString("WarehouseAka") == null;
            }
        }
        /// <summary>
        /// Same truncation rule as WarehouseTitle, using the metadata length of this column.
        /// </summary>
        public virtual System.String WarehouseAka
        {
            get
            {
                return this.GetSystemString("WarehouseAka") ?? string.Empty;
            }
            set
            {
                var pMeta = this.Meta.Columns.FindByPropertyName("WarehouseAka");
                if (pMeta != null)
                {
                    var maxLen = (int)pMeta.CharacterMaxLength;
                    if (value != null && maxLen > 0 && value.Length > maxLen)
                    {
                        value = value.Substring(0, maxLen);
                    }
                }
                if (this.SetSystemString("WarehouseAka", value))
                {
                    this.OnPropertyChanged("WarehouseAka");
                }
            }
        }
        public virtual System.Nullable<Int64> IdVehicle
        {
            get
            {
                return this.GetSystemInt64("IdVehicle");
            }
            set
            {
                if (this.SetSystemInt64("IdVehicle", value))
                {
                    this.OnPropertyChanged("IdVehicle");
                }
            }
        }
        public virtual System.Nullable<Int64> IdZone
        {
            get
            {
                return this.GetSystemInt64("IdZone");
            }
            set
            {
                if (this.SetSystemInt64("IdZone", value))
                {
                    this.OnPropertyChanged("IdZone");
                }
            }
        }
        /// <summary>
        /// Same null-only fallback as WarehouseAkaOrDefaultValue, applied to the aisle list column.
        /// </summary>
        public virtual string WarehouseAisleListOrDefaultValue(string defaultValue)
        {
            return this.GetSystemString("WarehouseAisleList") ?? defaultValue;
        }
        public virtual bool WarehouseAisleListIsNull
        {
            get
            {
                return this.GetSystemString("WarehouseAisleList") == null;
            }
        }
        /// <summary>
        /// Truncated to the column's metadata length like the other text properties; empty and null
        /// values can only be told apart through WarehouseAisleListIsNull.
        /// </summary>
        public virtual System.String WarehouseAisleList
        {
            get
            {
                return this.GetSystemString("WarehouseAisleList") ?? string.Empty;
            }
            set
            {
                var pMeta = this.Meta.Columns.FindByPropertyName("WarehouseAisleList");
                if (pMeta != null)
                {
                    var maxLen = (int)pMeta.CharacterMaxLength;
                    if (value != null && maxLen > 0 && value.Length > maxLen)
                    {
                        value = value.Substring(0, maxLen);
                    }
                }
                if (this.SetSystemString("WarehouseAisleList", value))
                {
                    this.OnPropertyChanged("WarehouseAisleList");
                }
            }
        }
        public virtual System.Nullable<Int32> WarehouseMaxHeight
        {
            get
            {
                return this.GetSystemInt32("WarehouseMaxHeight");
            }
            set
            {
                if (this.SetSystemInt32("WarehouseMaxHeight", value))
                {
                    this.OnPropertyChanged("WarehouseMaxHeight");
                }
            }
        }
        public virtual System.Nullable<Int32> WarehouseMaxPosition
        {
            get
            {
                return this.GetSystemInt32("WarehouseMaxPosition");
            }
            set
            {
                if (this.SetSystemInt32("WarehouseMaxPosition", value))
                {
                    this.OnPropertyChanged("WarehouseMaxPosition");
                }
            }
        }
        public virtual System.Nullable<Boolean> WarehouseIsDefault
        {
            get
            {
                return this.GetSystemBoolean("WarehouseIsDefault");
            }
            set
            {
                if (this.SetSystemBoolean("WarehouseIsDefault", value))
                {
                    this.OnPropertyChanged("WarehouseIsDefault");
                }
            }
        }
        public virtual System.Nullable<Int64> WarehouseDefaultIdWarehouseBinType
        {
            get
            {
                return this.GetSystemInt64("WarehouseDefaultIdWarehouseBinType");
            }
            set
            {
                if (this.SetSystemInt64("WarehouseDefaultIdWarehouseBinType", value))
                {
                    this.OnPropertyChanged("WarehouseDefaultIdWarehouseBinType");
                }
            }
        }
        #endregion
        #region Query Logic
		/// <summary>
		/// Sets OnLoadDelegate to OnQueryLoaded so the rows a query loads are handed back to this
		/// entity. A query that already has a connection keeps it; otherwise it takes the entity's
		/// connection.
		/// </summary>
		protected void InitQuery(WarehouseQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
            	query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		/// <summary>
		/// Created on first access. The backing field is not serialized, so after deserialization
		/// it is null and a new facade is made on the next read.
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
		
		[NonSerialized]
        private esStrings esstrings;
        /// <summary>
        /// A new entity instance has no metadata of its own: column lookups, truncation lengths and
        /// GetColumnLength all come from WarehouseMetadata.Meta().
        /// </summary>
        protected override IMetadata Meta
        {
            get
            {
                return WarehouseMetadata.Meta();
            }
        }
		
        /// <summary>
        /// Shared by Query and Load; Load replaces it with the query passed in.
        /// </summary>
        private WarehouseQuery query;
		public WarehouseQuery Query
		{
			get
			{
                // The connection name is copied only here, on first creation, before InitQuery;
                // later changes to the entity's connection name do not reach this query.
                if (this.query == null)
                {
                    this.query = new WarehouseQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(this.query);
                }
				return this.query;
			}
		}
		/// <summary>
		/// The given query replaces the cached one, so reading Query afterwards returns it. The
		/// elapsed UTC time, a count of 1 and the query's LastQuery are passed to
		/// Warehouse.LogDatabasePerformance, and the load result is then returned unchanged.
		/// </summary>
		public bool Load(WarehouseQuery query)
		{
			var startQuery = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			var retval = this.Query.Load();
			var endQuery = DateTime.UtcNow;
			Warehouse.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retval;
		}
		
		#endregion
		
		#region String Properties

        /// <summary>
        /// Text view of each column. Getters turn null into an empty string, and setters parse text
        /// with Convert and pass the result to the typed properties, so truncation and change
        /// notification still apply.
        /// </summary>
        [Serializable]
		sealed public class esStrings
		{
			public esStrings(esWarehouse entity)
			{
				this.entity = entity;
			}
			/// <summary>
			/// Empty or null input is ignored rather than cleared, because the key cannot be null;
			/// non-numeric text throws FormatException from Convert.ToInt64.
			/// </summary>
			public System.String IdWarehouse
			{
				get
				{
                    Int64? data = entity.IdWarehouse;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value != null && value.Length > 0)
                    {
                        entity.IdWarehouse = Convert.ToInt64(value);
                    }
				}
			}
			/// <summary>
			/// Empty or null text clears the column; any other text must parse as Int64 or Convert
			/// throws.
			/// </summary>
			public System.String IdClient
			{
				get
				{
                    Int64? data = entity.IdClient;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.IdClient = null;
                    }
                    else
                    {
                        entity.IdClient = Convert.ToInt64(value);
                    }
				}
			}
			/// <summary>
			/// Like IdWarehouse, empty input is skipped because the column is not nullable.
			/// </summary>
			public System.String WarehouseStatus
			{
				get
				{
                    Int32? data = entity.WarehouseStatus;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value != null && value.Length > 0)
                    {
                        entity.WarehouseStatus = Convert.ToInt32(value);
                    }
				}
			}
			public System.String WarehouseCreatedDate
			{
				// The typed getter never returns null, so this produces the current-culture text
				// of the date, and an unset date stored at the floor reads back as the text of
				// DateTime.MinValue.
				get
				{
                    DateTime? data = entity.WarehouseCreatedDate;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    // Convert.ToDateTime parses with the current culture, so the same text can
                    // give different dates under different cultures.
                    if (value != null && value.Length > 0)
                    {
                        entity.WarehouseCreatedDate = Convert.ToDateTime(value);
                    }
				}
			}
			public System.String WarehouseCreatedBy
			{
				get
				{
                    Int64? data = entity.WarehouseCreatedBy;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.WarehouseCreatedBy = null;
                    }
                    else
                    {
                        entity.WarehouseCreatedBy = Convert.ToInt64(value);
                    }
				}
			}
			/// <summary>
			/// An empty string is stored as null, so the typed getter then returns an empty string
			/// while the column holds null.
			/// </summary>
			public System.String WarehouseTitle
			{
				get
				{
                    string data = entity.WarehouseTitle;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.WarehouseTitle = null;
                    }
                    else
                    {
                        entity.WarehouseTitle = Convert.ToString(value);
                    }
				}
			}
			public System.String WarehouseAka
			{
				get
				{
                    string data = entity.WarehouseAka;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.WarehouseAka = null;
                    }
                    else
                    {
                        entity.WarehouseAka = Convert.ToString(value);
                    }
				}
			}
			public System.String IdVehicle
			{
				get
				{
                    Int64? data = entity.IdVehicle;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.IdVehicle = null;
                    }
                    else
                    {
                        entity.IdVehicle = Convert.ToInt64(value);
                    }
				}
			}
			public System.String IdZone
			{
				get
				{
                    Int64? data = entity.IdZone;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.IdZone = null;
                    }
                    else
                    {
                        entity.IdZone = Convert.ToInt64(value);
                    }
				}
			}
			public System.String WarehouseAisleList
			{
				get
				{
                    string data = entity.WarehouseAisleList;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.WarehouseAisleList = null;
                    }
                    else
                    {
                        entity.WarehouseAisleList = Convert.ToString(value);
                    }
				}
			}
			public System.String WarehouseMaxHeight
			{
				get
				{
                    Int32? data = entity.WarehouseMaxHeight;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.WarehouseMaxHeight = null;
                    }
                    else
                    {
                        entity.WarehouseMaxHeight = Convert.ToInt32(value);
                    }
				}
			}
			public System.String WarehouseMaxPosition
			{
				get
				{
                    Int32? data = entity.WarehouseMaxPosition;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.WarehouseMaxPosition = null;
                    }
                    else
                    {
                        entity.WarehouseMaxPosition = Convert.ToInt32(value);
                    }
				}
			}
			/// <summary>
			/// Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
			/// white space; text such as "1" or "yes" throws FormatException.
			/// </summary>
			public System.String WarehouseIsDefault
			{
				get
				{
                    Boolean? data = entity.WarehouseIsDefault;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.WarehouseIsDefault = null;
                    }
                    else
                    {
                        entity.WarehouseIsDefault = Convert.ToBoolean(value);
                    }
				}
			}
			public System.String WarehouseDefaultIdWarehouseBinType
			{
				get
				{
                    Int64? data = entity.WarehouseDefaultIdWarehouseBinType;
                    return (data != null) ? Convert.ToString(data) : string.Empty;
				}
				set
				{
                    if (value == null || value.Length == 0)
                    {
                        entity.WarehouseDefaultIdWarehouseBinType = null;
                    }
                    else
                    {
                        entity.WarehouseDefaultIdWarehouseBinType = Convert.ToInt64(value);
                    }
				}
			}
			/// <summary>
			/// Set once by the constructor; every property reads and writes through this owning
			/// entity.
			/// </summary>
			private esWarehouse entity;
		}
		#endregion


        /// <summary>
        /// Uses the same metadata length as the string setters, so it tells a caller where
        /// truncation will happen. Returns 0 for an unknown property name, and also when the column
        /// has no length limit.
        /// </summary>
        public int GetColumnLength( String columnName)
        {
            var metSourceColumn = this.Meta.Columns.FindByPropertyName(columnName);
			if( metSourceColumn != null)
			{
				return (int)metSourceColumn.CharacterMaxLength;
			}
			return 0;
        }
	}
}
