/*
 * Wraps one row of the AddressLookup table as an EntitySpaces entity with typed column properties,
 * loading, and setting values by name. The connection name is worked out from a SQL2 slot plus a
 * database group number, both in the constructor and again whenever ForceDataBaseGroup is called.
 * Loading goes either through a dynamic query or a stored procedure, and the dynamic path copies
 * the query's connection name back onto the entity. String columns are cut to their metadata
 * length before being stored. The nested esStrings class and SetProperty let callers set any
 * column from text or from an object.
 */
using System;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Abstract and serializable; concrete entity classes derive from it and share its column
    /// properties, load logic and connection selection.
    /// </summary>
    [Serializable]
    abstract public class esAddressLookup : esEntity
    {
        /// <summary>
        /// Runs before any caller can set forceDatabaseGroup, so the connection name here is always
        /// resolved with group 0. Call ForceDataBaseGroup afterwards to resolve it again for
        /// another group.
        /// </summary>
        public esAddressLookup()
        {

            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                            DataAccess.SessionData.SQL2,
                            forceDatabaseGroup,
                            "AddressLookup",
                            "Constructor"
                            );
        }

        /// <summary>
        /// Stores the group first, so that later primary key loads pass the same group to their
        /// query. It then resolves the entity's connection name again from SessionData.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL2,
                forceDatabaseGroup,
                "AddressLookup",
                "ForceDataBaseGroup"
                );
        }

        /// <summary>
        /// Database group number passed to GetSqlConnName and
        /// AddressLookupQuery.ForceDataBaseGroup. It stays 0 until ForceDataBaseGroup sets it.
        /// </summary>
        internal Int32 forceDatabaseGroup;

        #region Object handling methods

        /// <summary>
        /// GetColumn
        /// </summary>
        public object GetColumn(string columnName)
        {
            // Reads the raw value through the base entity, then passes it and the column name to
            // GlobalMetadata.GetColumnCheck, whose result is returned in place of the raw value.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName),columnName);
        }

        #region LoadByPrimaryKey

        /// <summary>
        /// Picks the load path from the access type configured on the entity's own connection. Any
        /// value other than DynamicSQL takes the stored procedure path.
        /// </summary>
        public virtual bool LoadByPrimaryKey(Int64 idAddressLookup)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idAddressLookup);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idAddressLookup);
        }

        /// <summary>
        /// Same as the other overload, but the caller's access type decides the path and the
        /// connection setting is ignored.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idAddressLookup)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idAddressLookup);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idAddressLookup);
        }

        /// <summary>
        /// Builds a new query rather than reusing the Query property, so the forced group and the
        /// read-write database apply to this load.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(Int64 idAddressLookup)
        {
            AddressLookupQuery query = new AddressLookupQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            
            // Copies the connection name the query resolved onto the entity before loading. After
            // a dynamic load, later saves on this entity use the same connection as the read.
            this.es.Connection.Name = query.es2.Connection.Name;
            
            query.Where(query.IdAddressLookup.Equal(idAddressLookup));

            // Goes through this class's Load, so the query becomes the entity's Query and the load
            // time is logged.
            return this.Load(query);
        }

        private bool LoadByPrimaryKeyStoredProcedure(Int64 idAddressLookup)
        {
            esParameters parms = new esParameters();
            // The parameter name must match the stored procedure's parameter name.
            parms.Add("IdAddressLookup", idAddressLookup);
            // Calls the base Load directly and skips the timing log in this class's Load. The
            // procedure name comes from es.spLoadByPrimaryKey.
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        #endregion

        #region IEnumerable<AddressLookup> Members

        #endregion

        #region Properties


        /// <summary>
        /// Maps to AddressLookup.IdAddressLookup
        /// </summary>
        virtual public System.Int64 IdAddressLookup
        {
            get
            {
                // Takes .Value of the nullable read, so reading this while the column holds no
                // value throws InvalidOperationException.
                return base.GetSystemInt64(AddressLookupMetadata.ColumnNames.IdAddressLookup).Value;
            }

            set
            {
                // OnPropertyChanged is raised only when SetSystemInt64 returns true.
                if(base.SetSystemInt64(AddressLookupMetadata.ColumnNames.IdAddressLookup, value))
                    this.OnPropertyChanged("IdAddressLookup");
            }
        }

        /// <summary>
        /// Falls back to defaultValue only when the column is null. A stored empty string is
        /// returned as is.
        /// </summary>
        virtual public System.String Address1OrDefaultValue(System.String defaultValue)
        {
            if (base.GetSystemString(AddressLookupMetadata.ColumnNames.Address1) == null)
            {
                return defaultValue;
            }

            return this.Address1;
        }

        /// <summary>
        /// The only way to tell a null Address1 from an empty one, because the Address1 getter
        /// turns null into string.Empty.
        /// </summary>
        virtual public System.Boolean Address1IsNull
        {
            get
            {
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.Address1) == null;
            }
        }
        
        /// <summary>
        /// Maps to AddressLookup.Address1
        /// </summary>
        virtual public System.String Address1
        {
            get
            {
                // Null becomes string.Empty, so bound controls and string code never receive null
                // from this getter.
                if (base.GetSystemString(AddressLookupMetadata.ColumnNames.Address1) == null)
                {
                    return string.Empty;
                }
                
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.Address1);
            }
            
            set
            {
			    // Looks up the column metadata on every set so the stored text fits the column.
			    // For example, with CharacterMaxLength 50, a 60-character value keeps its first 50
			    // characters.
			    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressLookupMetadata.ColumnNames.Address1);
                // A length of 0 or less means no limit is applied. A null value is stored as null
                // without truncation.
                if (col != null && value != null && col.CharacterMaxLength > 0 && value.Length > col.CharacterMaxLength)
                  {
                        value = value.Substring(0, (int)col.CharacterMaxLength);
                  }
                if(base.SetSystemString(AddressLookupMetadata.ColumnNames.Address1, value))
                    this.OnPropertyChanged("Address1");
            }
        }
        
        /// <summary>
        /// Maps to AddressLookup.IdSuburbs
        /// </summary>
        virtual public System.Nullable<System.Int64> IdSuburbs
        {
            get
            {
                // Returns the nullable value directly, so a null column reads as null and does not
                // throw.
                return base.GetSystemInt64(AddressLookupMetadata.ColumnNames.IdSuburbs);
            }
            
            set
            {
                if(base.SetSystemInt64(AddressLookupMetadata.ColumnNames.IdSuburbs, value))
                    this.OnPropertyChanged("IdSuburbs");
            }
        }

        /// <summary>
        /// Same pattern as Address1OrDefaultValue: defaultValue only when the column is null.
        /// </summary>
        virtual public System.String AddressLatOrDefaultValue(System.String defaultValue)
        {
            if (base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressLat) == null)
            {
                return defaultValue;
            }

            return this.AddressLat;
        }

        virtual public System.Boolean AddressLatIsNull
        {
            get
            {
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressLat) == null;
            }
        }
        
        /// <summary>
        /// Maps to AddressLookup.AddressLat
        /// </summary>
        virtual public System.String AddressLat
        {
            get
            {
                // The latitude is kept as text, and a null column reads as string.Empty.
                if (base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressLat) == null)
                {
                    return string.Empty;
                }
                
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressLat);
            }
            
            set
            {
			    // Same truncation to the column's CharacterMaxLength as Address1.
			    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressLookupMetadata.ColumnNames.AddressLat);
                if (col != null && value != null && col.CharacterMaxLength > 0 && value.Length > col.CharacterMaxLength)
                  {
                        value = value.Substring(0, (int)col.CharacterMaxLength);
                  }
                if(base.SetSystemString(AddressLookupMetadata.ColumnNames.AddressLat, value))
                    this.OnPropertyChanged("AddressLat");
            }
        }

        /// <summary>
        /// Returns defaultValue only for a null AddressLong. An empty string is returned unchanged.
        /// </summary>
        virtual public System.String AddressLongOrDefaultValue(System.String defaultValue)
        {
            if (base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressLong) == null)
            {
                return defaultValue;
            }

            return this.AddressLong;
        }

        virtual public System.Boolean AddressLongIsNull
        {
            get
            {
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressLong) == null;
            }
        }
        
        /// <summary>
        /// Maps to AddressLookup.AddressLong
        /// </summary>
        virtual public System.String AddressLong
        {
            get
            {
                // Null becomes string.Empty here too; use AddressLongIsNull to test for null.
                if (base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressLong) == null)
                {
                    return string.Empty;
                }
                
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressLong);
            }
            
            set
            {
			    // Cut to the column length from the metadata before storing.
			    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressLookupMetadata.ColumnNames.AddressLong);
                if (col != null && value != null && col.CharacterMaxLength > 0 && value.Length > col.CharacterMaxLength)
                  {
                        value = value.Substring(0, (int)col.CharacterMaxLength);
                  }
                if(base.SetSystemString(AddressLookupMetadata.ColumnNames.AddressLong, value))
                    this.OnPropertyChanged("AddressLong");
            }
        }

        /// <summary>
        /// defaultValue is used only when AddressHash is null.
        /// </summary>
        virtual public System.String AddressHashOrDefaultValue(System.String defaultValue)
        {
            if (base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressHash) == null)
            {
                return defaultValue;
            }

            return this.AddressHash;
        }

        virtual public System.Boolean AddressHashIsNull
        {
            get
            {
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressHash) == null;
            }
        }
        
        /// <summary>
        /// Maps to AddressLookup.AddressHash
        /// </summary>
        virtual public System.String AddressHash
        {
            get
            {
                if (base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressHash) == null)
                {
                    return string.Empty;
                }
                
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressHash);
            }
            
            set
            {
			    // Truncation applies to the hash text as well, so a value longer than the column
			    // is stored shortened.
			    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressLookupMetadata.ColumnNames.AddressHash);
                if (col != null && value != null && col.CharacterMaxLength > 0 && value.Length > col.CharacterMaxLength)
                  {
                        value = value.Substring(0, (int)col.CharacterMaxLength);
                  }
                if(base.SetSystemString(AddressLookupMetadata.ColumnNames.AddressHash, value))
                    this.OnPropertyChanged("AddressHash");
            }
        }

        /// <summary>
        /// defaultValue is used only when AddressRemoteId is null.
        /// </summary>
        virtual public System.String AddressRemoteIdOrDefaultValue(System.String defaultValue)
        {
            if (base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressRemoteId) == null)
            {
                return defaultValue;
            }

            return this.AddressRemoteId;
        }

        virtual public System.Boolean AddressRemoteIdIsNull
        {
            get
            {
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressRemoteId) == null;
            }
        }
        
        /// <summary>
        /// Maps to AddressLookup.AddressRemoteId
        /// </summary>
        virtual public System.String AddressRemoteId
        {
            get
            {
                if (base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressRemoteId) == null)
                {
                    return string.Empty;
                }
                
                return base.GetSystemString(AddressLookupMetadata.ColumnNames.AddressRemoteId);
            }
            
            set
            {
			    // Same metadata-driven truncation as the other string columns.
			    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressLookupMetadata.ColumnNames.AddressRemoteId);
                if (col != null && value != null && col.CharacterMaxLength > 0 && value.Length > col.CharacterMaxLength)
                  {
                        value = value.Substring(0, (int)col.CharacterMaxLength);
                  }
                if(base.SetSystemString(AddressLookupMetadata.ColumnNames.AddressRemoteId, value))
                    this.OnPropertyChanged("AddressRemoteId");
            }
        }
        
        /// <summary>
        /// Maps to AddressLookup.IdCountry
        /// </summary>
        virtual public System.Nullable<System.Int64> IdCountry
        {
            get
            {
                // Nullable like IdSuburbs, so a missing country reads as null.
                return base.GetSystemInt64(AddressLookupMetadata.ColumnNames.IdCountry);
            }
            
            set
            {
                if(base.SetSystemInt64(AddressLookupMetadata.ColumnNames.IdCountry, value))
                    this.OnPropertyChanged("IdCountry");
            }
        }
        
        /// <summary>
        /// Maps to AddressLookup.AddressLatLongDiscovery
        /// </summary>
        virtual public System.Boolean AddressLatLongDiscovery
        {
            get
            {
                // Uses .Value, so a null AddressLatLongDiscovery column throws
                // InvalidOperationException on read.
                return base.GetSystemBoolean(AddressLookupMetadata.ColumnNames.AddressLatLongDiscovery).Value;
            }

            set
            {
                if(base.SetSystemBoolean(AddressLookupMetadata.ColumnNames.AddressLatLongDiscovery, value))
                    this.OnPropertyChanged("AddressLatLongDiscovery");
            }
        }
        #endregion
        
        #region String Properties

        /// <summary>
        /// Hidden from designers through Browsable(false). It is built on first use and kept for
        /// the entity's lifetime.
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
        /// <summary>
        /// Not serialized, so after deserialization it is null and the str getter creates a new
        /// wrapper when first read.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings = null;

        /// <summary>
        /// Text view of the entity: each property converts between string and the column's type and
        /// reads and writes through the owning entity.
        /// </summary>
        [Serializable]
        sealed public class esStrings
        {
            public esStrings(esAddressLookup entity)
            {
                this.entity = entity;
            }
            
            public string IdAddressLookup
            {
                get
                {
                    System.Int64? data = entity.IdAddressLookup;
                    // The entity property is non-nullable and throws on a null column before this
                    // conversion runs.
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Null or empty input leaves the key unchanged, because this column is not
                    // nullable. Non-numeric text makes Convert.ToInt64 throw FormatException.
                    if(value != null && value.Length > 0) 
                        entity.IdAddressLookup = Convert.ToInt64(value);
                }
            }
            public string Address1
            {
                get
                {
                    System.String data = entity.Address1;
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Null or empty text stores null. The Address1 getter then reads it back as
                    // string.Empty.
                    if(value == null || value.Length == 0) 
                        entity.Address1 = null;
                    else
                        entity.Address1 = Convert.ToString(value);
                }
            }
            public string IdSuburbs
            {
                get
                {
                    System.Int64? data = entity.IdSuburbs;
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Empty text clears the foreign key to null. "42" is stored as 42, and text
                    // that is not numeric throws FormatException.
                    if(value == null || value.Length == 0) 
                        entity.IdSuburbs = null;
                    else
                        entity.IdSuburbs = Convert.ToInt64(value);
                }
            }
            public string AddressLat
            {
                get
                {
                    System.String data = entity.AddressLat;
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Empty input clears the latitude to null instead of storing an empty string.
                    if(value == null || value.Length == 0) 
                        entity.AddressLat = null;
                    else
                        entity.AddressLat = Convert.ToString(value);
                }
            }
            public string AddressLong
            {
                get
                {
                    System.String data = entity.AddressLong;
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Empty input clears the longitude to null.
                    if(value == null || value.Length == 0) 
                        entity.AddressLong = null;
                    else
                        entity.AddressLong = Convert.ToString(value);
                }
            }
            public string AddressHash
            {
                get
                {
                    System.String data = entity.AddressHash;
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Empty input clears the hash to null.
                    if(value == null || value.Length == 0) 
                        entity.AddressHash = null;
                    else
                        entity.AddressHash = Convert.ToString(value);
                }
            }
            public string AddressRemoteId
            {
                get
                {
                    System.String data = entity.AddressRemoteId;
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Empty input clears the remote id to null.
                    if(value == null || value.Length == 0) 
                        entity.AddressRemoteId = null;
                    else
                        entity.AddressRemoteId = Convert.ToString(value);
                }
            }
            public string IdCountry
            {
                get
                {
                    System.Int64? data = entity.IdCountry;
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Same rules as IdSuburbs: empty means null, otherwise the text must parse as
                    // Int64.
                    if(value == null || value.Length == 0) 
                        entity.IdCountry = null;
                    else
                        entity.IdCountry = Convert.ToInt64(value);
                }
            }
            public string AddressLatLongDiscovery
            {
                get
                {
                    System.Boolean? data = entity.AddressLatLongDiscovery;
                    // Convert.ToString on a Boolean gives "True" or "False".
                    return data == null ? string.Empty : Convert.ToString(data);
                }

                set
                {
                    // Null or empty leaves the flag unchanged. Convert.ToBoolean accepts "true" or
                    // "false" in any case and throws FormatException on other text.
                    if(value != null && value.Length > 0) 
                        entity.AddressLatLongDiscovery = Convert.ToBoolean(value);
                }
            }
			/// <summary>
			/// Owning entity; every get and set goes to its typed properties, so truncation and
			/// change notification still apply.
			/// </summary>
			private esAddressLookup entity;
		}
		#endregion
        
        #region IMetadata Members

        protected override IMetadata Meta
        {
            // Column metadata comes from AddressLookupMetadata. It backs the length lookups in the
            // setters, GetColumnLength and SetProperty.
            get { return AddressLookupMetadata.Meta(); }  
        }
        #endregion
        #region Query Logic
        /// <summary>
        /// Connects the query to the entity: loaded rows go to OnQueryLoaded, and a query with no
        /// connection of its own takes the entity's connection.
        /// </summary>
        protected void InitQuery(AddressLookupQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
        }
        #endregion
        
        /// <summary>
        /// Last query used for loading, or one created lazily by the Query getter.
        /// </summary>
        private AddressLookupQuery query;
        public AddressLookupQuery Query
        {
            get
            {
                // Built lazily with the entity's current connection name. A later
                // ForceDataBaseGroup call does not change a query that already exists.
                if (query == null)
                {
                    query = new AddressLookupQuery();
                    query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
                }

                return query;
            }
        }
        /// <summary>
        /// Stores the query in the field before loading, so the Query getter below returns this
        /// query rather than creating a new one.
        /// </summary>
        public bool Load(AddressLookupQuery query)
        {
            DateTime _start = DateTime.UtcNow;
            this.query = query;
            this.InitQuery(this.query);
            // Returns Query.Load's result as is.
            bool _result = Query.Load();
            DateTime _finished = DateTime.UtcNow;
        
            // Logs the start and finish times, a count of 1 and the SQL text the query last ran.
            AddressLookup.LogDatabasePerformance(
                _start, 
                _finished, 
                DataAccess.QueryTypes.Load, 
                1, 
                this.Query.es.LastQuery
                );

            return _result;        
        
        }


        /// <summary>
        /// Returns 0 when no column matches the property name, and otherwise the column's
        /// CharacterMaxLength.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            return col != null ? (int)col.CharacterMaxLength : 0;
        }

        #region SetProperties Methods
        /// <summary>
        /// Sets a group of property values.
        /// This method is used when you need to set a bunch of property values without 
        /// knowing which properties need the values applied to them. For example ASP.NET ASPX 
        /// pages that use HTML input elements(s) which post back to sites like ColdFusion or Classic ASP.
        /// Generally this method is used for applications that post back with a group of property values
        /// that need to be applied to the esEntity object.
        /// This method is also used to apply appropriate type conversions on property values, whenever possible,
        /// e.g. strings to ints, strings to DateTimes, strings to bit, etc. 
        /// </summary>
        /// <param name="values">IDictionary object which contains the properties that should be set.
        /// Note: The keys on the IDictionary should be in the name of the esEntity property names
        /// i.e. Entity.esValues.Add("Id", 4444);</param>
        public override void SetProperties(IDictionary values)
        {
            // Keys are cast to string by the foreach, so a non-string key throws
            // InvalidCastException. Each pair is applied separately through SetProperty, in the
            // dictionary's key order.
            foreach(string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		/// <summary>
		/// Sets the specified property.
		/// This method checks to see if the column exists, if so attempts to convert the value
		/// to the appropriate esFieldType. This method is case insensitive, and does not require
		/// the underlying column name to be known, i.e. You can pass any of the following to this method:
		///	SetProperty("IdAddressLookup", yourValue);
		///	SetProperty("IDADDRESSLOOKUP", yourValue);
		///	SetProperty("idaddresslookup", yourValue);
		/// etc
        /// Convertable: Numeric(byte, short, int, long, decimal, float, double), string with valid 
        ///								numeric value as it's content, DateTime and bool(true = non zero value)
        /// </summary>
        /// <param name="name">The property value.</param>
        /// <param name="value">The value that gets converted and set.</param>
        public override void SetProperty(string name, object value)
        {
            // A name that the metadata cannot resolve drops to the ContainsColumn check further
            // down.
            EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
                #region TEXT

                // Null values also come here, so a null for a numeric or Boolean column goes
                // through the str wrapper's null and empty rules.
                if (value == null || value is System.String)
                {
                    // Compares the name exactly as given. A name that matches no case sets nothing
                    // here, even when the metadata lookup found a column.
                    switch (name)
                    {
                        case "IdAddressLookup": this.str.IdAddressLookup = (string)value; break;
                        case "Address1": this.str.Address1 = (string)value; break;
                        case "IdSuburbs": this.str.IdSuburbs = (string)value; break;
                        case "AddressLat": this.str.AddressLat = (string)value; break;
                        case "AddressLong": this.str.AddressLong = (string)value; break;
                        case "AddressHash": this.str.AddressHash = (string)value; break;
                        case "AddressRemoteId": this.str.AddressRemoteId = (string)value; break;
                        case "IdCountry": this.str.IdCountry = (string)value; break;
                        case "AddressLatLongDiscovery": this.str.AddressLatLongDiscovery = (string)value; break;
                        default: break;
                    }
                }

                #endregion

                #region NUMERIC

                else
                {
                    // Only the Int64 and Boolean columns are handled for non-string values. A
                    // non-string value for a string column hits the default and is ignored.
                    switch (name)
                    {
                        case "IdAddressLookup":

                            // Only a boxed Int64 is assigned. For example, an Int32 5 fails the
                            // check and leaves the value unchanged, but the change event below is
                            // still raised.
                            if (value == null || value is System.Int64)
                                this.IdAddressLookup = (Int64)value;
                            OnPropertyChanged("IdAddressLookup");
                            break;

                        case "IdSuburbs":

                            // Same exact-type check for IdSuburbs: a boxed Int64 is assigned, and
                            // any other type is skipped.
                            if (value == null || value is System.Int64)
                                this.IdSuburbs = (Int64?)value;
                            OnPropertyChanged("IdSuburbs");
                            break;

                        case "IdCountry":

                            // Same exact-type check for IdCountry.
                            if (value == null || value is System.Int64)
                                this.IdCountry = (Int64?)value;
                            OnPropertyChanged("IdCountry");
                            break;

                        case "AddressLatLongDiscovery":
                            
                            // Only a boxed Boolean is assigned. Other types are skipped, but the
                            // change event below still fires.
                            if (value == null || value is System.Boolean)
                                this.AddressLatLongDiscovery = (Boolean)value;
                            OnPropertyChanged("AddressLatLongDiscovery");
                            break;
                        default:
                            break;
                    }
                }

                #endregion
            }
            else if (base.ContainsColumn(name))
            {
                // Handles columns the metadata cannot resolve by property name but the entity
                // still holds, such as extra columns returned by a query.
                base.SetColumn(name, value);                    
            }
            else
            {
                // An unknown name throws a plain Exception whose message includes the name.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
    
        #endregion		

        #endregion
    }
}
