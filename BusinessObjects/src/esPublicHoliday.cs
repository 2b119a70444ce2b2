using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esPublicHoliday : esEntity
	{

		#region Constructors
		
		/// <summary>
		/// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup sets it,
		/// and LoadByPrimaryKeyDynamic copies it onto each query it builds so the query resolves
		/// against the same group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esPublicHoliday()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here;
			// another group takes effect only through a later ForceDataBaseGroup call.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PublicHoliday", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The name is recomputed at once, since storing the group alone would not change the
			// name the constructor already assigned.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PublicHoliday", "ForceDataBaseGroup");
		}
		#endregion

		
		public object GetColumn(string columnName)
		{
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName),columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the load path from the connection's configured SqlAccessType: DynamicSQL builds
		/// a query, and any other value calls the stored procedure; the result is whatever Load
		/// returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idPublicHoliday)
		{
			// If BusinessObjectsProvider access type is dynamic
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{	
				return LoadByPrimaryKeyDynamic(idPublicHoliday);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idPublicHoliday);
			}
		}

		/// <summary>
		/// Same dispatch as the other overload, but the caller's sqlAccessType replaces the
		/// connection setting for this call only.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idPublicHoliday)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{	
				return LoadByPrimaryKeyDynamic(idPublicHoliday);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idPublicHoliday);
			}
		}

		private bool LoadByPrimaryKeyDynamic(long idPublicHoliday)
		{
			PublicHolidayQuery query = new PublicHolidayQuery();
			// Must run before ReadWriteDb, because ReadWriteDb builds the connection name from the
			// query's own forceDatabaseGroup.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            // A new query starts on the SQL1RO name; this switches it to SQL1, the same kind of
            // name the entity's own connection uses.
            query.ReadWriteDb();
			// Keeps the entity's connection name equal to the query's, so later calls through this
			// entity use the connection the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdPublicHoliday == idPublicHoliday);
			// Load(PublicHolidayQuery) stores this query in the query field, so the Query accessor
			// returns it afterwards.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idPublicHoliday)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the stored procedure's parameter for the id.
			parms.Add("IdPublicHoliday",idPublicHoliday);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		


        public override void SetProperties(IDictionary values)
        {
            // The foreach casts each key to string, so a non-string key throws
            // InvalidCastException; keys are applied one by one through SetProperty in the
            // dictionary's enumeration order.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value)
        {
            // Three cases: a name with a property in the metadata, a column name that has no
            // property (stored through SetColumn), and anything else, which throws.
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null always lands in this branch, so null and text are handled by the esStrings
                // setters: for example "42" for IdClient becomes 42L, null or "" for IdClient
                // clears it, and null or "" for IdPublicHoliday leaves it unchanged.
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
                        case "IdPublicHoliday": this.str.IdPublicHoliday = (string)value; break;
                        case "PublicHolidayTitle": this.str.PublicHolidayTitle = (string)value; break;
                        case "PublicHolidayDate": this.str.PublicHolidayDate = (string)value; break;
                        case "PublicHolidayCreatedIdUser": this.str.PublicHolidayCreatedIdUser = (string)value; break;
                        case "PublicHolidayCreatedDate": this.str.PublicHolidayCreatedDate = (string)value; break;
                        case "IdCountry": this.str.IdCountry = (string)value; break;
                        case "IdClient": this.str.IdClient = (string)value; break;
                        case "PublicHolidayStatus": this.str.PublicHolidayStatus = (string)value; break;
                        case "CountryStateLimit": this.str.CountryStateLimit = (string)value; break;
                    }
                }
                else
                {
                    // Values are assigned only when their runtime type matches exactly; an int
                    // passed for IdPublicHoliday is not an Int64, so it is not assigned.
                    // PublicHolidayTitle and CountryStateLimit have no case here.
                    switch (name)
                    {
                        case "IdPublicHoliday":
                            if (value == null || value is System.Int64)
                                this.IdPublicHoliday = (System.Int64)value;
                            OnPropertyChanged(PublicHolidayMetadata.PropertyNames.IdPublicHoliday);
                            break;

                        case "PublicHolidayDate":
                            if (value == null || value is System.DateTime)
                                this.PublicHolidayDate = (System.DateTime)value;
                            OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayDate);
                            break;

                        case "PublicHolidayCreatedIdUser":
                            if (value == null || value is System.Int64)
                                this.PublicHolidayCreatedIdUser = (System.Int64)value;
                            OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayCreatedIdUser);
                            break;

                        case "PublicHolidayCreatedDate":
                            if (value == null || value is System.DateTime)
                                this.PublicHolidayCreatedDate = (System.DateTime)value;
                            OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayCreatedDate);
                            break;

                        case "IdCountry":
                            if (value == null || value is System.Int64)
                                this.IdCountry = (System.Int64?)value;
                            OnPropertyChanged(PublicHolidayMetadata.PropertyNames.IdCountry);
                            break;

                        case "IdClient":
                            if (value == null || value is System.Int64)
                                this.IdClient = (System.Int64?)value;
                            OnPropertyChanged(PublicHolidayMetadata.PropertyNames.IdClient);
                            break;

                        case "PublicHolidayStatus":
                            if (value == null || value is System.Int32)
                                this.PublicHolidayStatus = (System.Int32)value;
                            OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayStatus);
                            break;
                    }
                }
            }
            else if (this.ContainsColumn(name)) 
            {
                base.SetColumn(name, value);
            }
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
        }




        #region Properties	


        public virtual long IdPublicHoliday
        {
            get
            {
                // GetSystemInt64 returns long?, and .Value throws InvalidOperationException when
                // the column holds null.
                return base.GetSystemInt64(PublicHolidayMetadata.ColumnNames.IdPublicHoliday).Value;
            }

            set
            {
                // OnPropertyChanged fires only when SetSystemInt64 returns true; every setter
                // below follows the same pattern.
                if (base.SetSystemInt64(PublicHolidayMetadata.ColumnNames.IdPublicHoliday, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.IdPublicHoliday);
                }
            }
        }

        public virtual string PublicHolidayTitle
        {
            get
            {
                // A null column reads as String.Empty, so callers cannot see null through this
                // getter.
                return base.GetSystemString(PublicHolidayMetadata.ColumnNames.PublicHolidayTitle) ?? String.Empty;
            }

            set
            {
                // Truncation is skipped when the property has no metadata entry, the value is
                // null, or CharacterMaxLength is 0 or less; with a length of 50, a 60-character
                // title keeps its first 50 characters.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(PublicHolidayMetadata.PropertyNames.PublicHolidayTitle);
                if (colmeta != null)
                {
                    // Truncate the string if it's too long
                    if (value != null)
                    {
                        int maxLength = (int)colmeta.CharacterMaxLength;
                        if (value.Length > maxLength && maxLength > 0)
                        {
                            value = value.Substring(0, maxLength);
                        }
                    }
                }

                if (base.SetSystemString(PublicHolidayMetadata.ColumnNames.PublicHolidayTitle, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayTitle);
                }
            }
        }

        public virtual DateTime PublicHolidayDate
        {
            get
            {
                DateTime dt = base.GetSystemDateTime(PublicHolidayMetadata.ColumnNames.PublicHolidayDate).Value;
                // 1753-01-01 00:00 is SqlDateTime.MinValue, which the setter stores for earlier
                // dates, so it maps back to DateTime.MinValue and a DateTime.MinValue written here
                // reads back unchanged. Only that exact instant is mapped, and a null column
                // throws on .Value.
                return dt == new DateTime(1753, 1, 1) ? DateTime.MinValue : dt;
            }

            set
            {
                // Earlier dates are raised to the SqlDateTime minimum; for example 0001-01-01 is
                // stored as 1753-01-01.
                if (value < SqlDateTime.MinValue.Value)
                {
                    value = SqlDateTime.MinValue.Value;
                }

                if (base.SetSystemDateTime(PublicHolidayMetadata.ColumnNames.PublicHolidayDate, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayDate);
                }
            }
        }

        public virtual long PublicHolidayCreatedIdUser
        {
            get
            {
                return base.GetSystemInt64(PublicHolidayMetadata.ColumnNames.PublicHolidayCreatedIdUser).Value;
            }

            set
            {
                if (base.SetSystemInt64(PublicHolidayMetadata.ColumnNames.PublicHolidayCreatedIdUser, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayCreatedIdUser);
                }
            }
        }

        public virtual DateTime PublicHolidayCreatedDate
        {
            get
            {
                DateTime dt = base.GetSystemDateTime(PublicHolidayMetadata.ColumnNames.PublicHolidayCreatedDate).Value;
                // Same mapping as PublicHolidayDate: the stored minimum reads back as
                // DateTime.MinValue.
                return dt == new DateTime(1753, 1, 1) ? DateTime.MinValue : dt;
            }

            set
            {
                if (value < SqlDateTime.MinValue.Value)
                {
                    value = SqlDateTime.MinValue.Value;
                }

                if (base.SetSystemDateTime(PublicHolidayMetadata.ColumnNames.PublicHolidayCreatedDate, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayCreatedDate);
                }
            }
        }

        public virtual long? IdCountry
        {
            get
            {
                // Nullable column: null is returned as is instead of going through .Value as the
                // non-nullable properties do.
                return base.GetSystemInt64(PublicHolidayMetadata.ColumnNames.IdCountry);
            }

            set
            {
                if (base.SetSystemInt64(PublicHolidayMetadata.ColumnNames.IdCountry, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.IdCountry);
                }
            }
        }

        public virtual long? IdClient
        {
            get
            {
                return base.GetSystemInt64(PublicHolidayMetadata.ColumnNames.IdClient);
            }

            set
            {
                if (base.SetSystemInt64(PublicHolidayMetadata.ColumnNames.IdClient, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.IdClient);
                }
            }
        }

        public virtual int PublicHolidayStatus
        {
            get
            {
                return base.GetSystemInt32(PublicHolidayMetadata.ColumnNames.PublicHolidayStatus).Value;
            }

            set
            {
                if (base.SetSystemInt32(PublicHolidayMetadata.ColumnNames.PublicHolidayStatus, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.PublicHolidayStatus);
                }
            }
        }

        /// <summary>
        /// Returns PublicHoliday.CountryStateLimit, or the default value when the column is null.
        /// </summary>
		virtual public string CountryStateLimitOrDefaultValue(string defaultValue)
		{
			// Checks the raw column because the CountryStateLimit getter turns null into
			// String.Empty; a stored empty string comes back empty, not as defaultValue.
			if (base.GetSystemString(PublicHolidayMetadata.ColumnNames.CountryStateLimit) == null)
				return defaultValue;

			return this.CountryStateLimit;
		}

        /// <summary>
		/// Checks to see if the CountryStateLimit column contains a null value.
		/// </summary>
		/// <value>Returns true if the value is null.</value>
		virtual public bool CountryStateLimitIsNull
		{
			get
			{
				return base.GetSystemString(PublicHolidayMetadata.ColumnNames.CountryStateLimit) == null;
			}
		}

			
        /// <summary>
        /// Maps to PublicHoliday.CountryStateLimit
        /// </summary>
        virtual public string CountryStateLimit
        {
            get
            {
                // Null reads as String.Empty; CountryStateLimitIsNull is how to tell null apart.
                return base.GetSystemString(PublicHolidayMetadata.ColumnNames.CountryStateLimit) ?? String.Empty;
            }
			
            set
            {
                // Same truncation rule as PublicHolidayTitle.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(PublicHolidayMetadata.PropertyNames.CountryStateLimit);
                if (colmeta != null)
				{
                    // Truncate the string if it's too long
                    if (value != null)
					{
                        int maxLength = (int)colmeta.CharacterMaxLength;
                        if (value.Length > maxLength && maxLength > 0)
						{
                            value = value.Substring(0, maxLength);
						}
					}
                }

                if (base.SetSystemString(PublicHolidayMetadata.ColumnNames.CountryStateLimit, value))
                {
                    this.OnPropertyChanged(PublicHolidayMetadata.PropertyNames.CountryStateLimit);
                }
            }
        }
        #endregion


        #region String Properties


        /// <summary>
        /// Gives access to the column values as strings, converting them
        /// to and from their typed properties.
        /// </summary>
        [BrowsableAttribute( false )]  
        public esStrings str
        {
          get
          {
             // Created on first use; the backing field is NonSerialized, so after deserialization
             // it is null and a fresh wrapper is built here.
             if (esstrings == null)
             {
                esstrings = new esStrings(this);
             }
             return esstrings;
          }
        }
        #endregion
		
        #region String Properties

        /// <summary>
        /// Text view over the entity that holds no values of its own: each getter reads the typed
        /// property and each setter writes it, so the typed getters' exceptions and the setters'
        /// date clamping and truncation apply here too.
        /// </summary>
        [Serializable]
        sealed public class esStrings
        {
            public esStrings(esPublicHoliday entity)
            {
                this.entity = entity;
            }
            			
            public System.String IdPublicHoliday
            {
                get
                {
                    System.Int64? data = entity.IdPublicHoliday;
                    // data holds a non-nullable long converted to long?, so it is never null here;
                    // a null column throws in the typed getter before this check.
                    return data == null ? String.Empty : Convert.ToString(data);
                }
			
                set
                {
                    // Null or "" leaves the id unchanged; other text goes through Convert.ToInt64,
                    // which throws FormatException for non-numeric input such as "abc".
                    if (value != null && value.Length > 0)
                        entity.IdPublicHoliday = Convert.ToInt64(value);
                }
            }
            			
            public System.String PublicHolidayTitle
            {
                get
                {
                    System.String data = entity.PublicHolidayTitle;
                    return data == null ? String.Empty : Convert.ToString(data);
                }
			
                set
                {
                    // Empty text clears the title to null; non-empty text goes through the typed
                    // setter and its truncation.
                    if (string.IsNullOrEmpty(value))
                        entity.PublicHolidayTitle = null;
                    else
                        entity.PublicHolidayTitle = Convert.ToString(value);
                }
            }
            			
            public System.String PublicHolidayDate
            {
                get
                {
                    System.DateTime? data = entity.PublicHolidayDate;
                    // Convert.ToString formats the date with the current culture, and the setter
                    // parses with Convert.ToDateTime, so the text form depends on the thread
                    // culture.
                    return data == null ? String.Empty : Convert.ToString(data);
                }
			
                set
                {
                    if (value != null && value.Length > 0)
                        entity.PublicHolidayDate = Convert.ToDateTime(value);
                }
            }
            			
            public System.String PublicHolidayCreatedIdUser
            {
                get
                {
                    System.Int64? data = entity.PublicHolidayCreatedIdUser;
                    return data == null ? String.Empty : Convert.ToString(data);
                }
			
                set
                {
                    if (value != null && value.Length > 0)
                        entity.PublicHolidayCreatedIdUser = Convert.ToInt64(value);
                }
            }
            			
            public System.String PublicHolidayCreatedDate
            {
                get
                {
                    System.DateTime? data = entity.PublicHolidayCreatedDate;
                    return data == null ? String.Empty : Convert.ToString(data);
                }
			
                set
                {
                    if (value != null && value.Length > 0)
                        entity.PublicHolidayCreatedDate = Convert.ToDateTime(value);
                }
            }
            			
            public System.String IdCountry
            {
                get
                {
                    System.Int64? data = entity.IdCountry;
                    return data == null ? String.Empty : Convert.ToString(data);
                }
			
                set
                {
                    // Unlike the non-nullable columns, null or "" clears IdCountry to null.
                    if (string.IsNullOrEmpty(value))
                        entity.IdCountry = null;
                    else
                        entity.IdCountry = Convert.ToInt64(value);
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
                    if (string.IsNullOrEmpty(value))
                        entity.IdClient = null;
                    else
                        entity.IdClient = Convert.ToInt64(value);
                }
            }
            			
            public System.String PublicHolidayStatus
            {
                get
                {
                    System.Int32? data = entity.PublicHolidayStatus;
                    return data == null ? String.Empty : Convert.ToString(data);
                }
			
                set
                {
                    if (value != null && value.Length > 0)
                        entity.PublicHolidayStatus = Convert.ToInt32(value);
                }
            }
            			
            public System.String CountryStateLimit
            {
                get
                {
                    System.String data = entity.CountryStateLimit;
                    return data == null ? String.Empty : Convert.ToString(data);
                }
			
                set
                {
                    if (string.IsNullOrEmpty(value))
                        entity.CountryStateLimit = null;
                    else
                        entity.CountryStateLimit = Convert.ToString(value);
                }
            }
            			

			/// <summary>
			/// Entity this wrapper reads and writes, set once by the constructor.
			/// </summary>
			private esPublicHoliday entity;
		}
		#endregion
        [NonSerialized]
        private esStrings esstrings;

		protected override IMetadata Meta
		{
			get
			{
				return PublicHolidayMetadata.Meta();
			}
		}	
		
		public int GetColumnLength(string columnName)
		{
			// Looks the argument up as a property name and returns 0 when no entry is found.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
				return (int)colmeta.CharacterMaxLength;
			}

			return 0;
		}
		
		#region Query Logic
		protected void InitQuery(PublicHolidayQuery query)
		{
			// Rows the query loads are handed to this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; only one without a connection
			// borrows the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		private PublicHolidayQuery query;	
		
		#region Query Accessor
		public PublicHolidayQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PublicHolidayQuery();
                    // Copies the entity's connection name over the SQL1RO name the query
                    // constructor chose, so a lazily created query uses the same connection name
                    // as this entity.
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		#endregion

	    #region Load by Query

	    /// <summary>
	    /// Loads the entity with the given query and logs the database performance.
	    /// </summary>
	    /// <returns></returns>
	    public bool Load(PublicHolidayQuery query)
	    {
	        DateTime start = DateTime.UtcNow;
	        // Replaces any earlier query, so the Query accessor returns this one afterwards
	        // instead of building a new one.
	        this.query = query;

	        InitQuery(this.query);
	        // this.Query returns the query just assigned, because the field is no longer null.
	        bool returnValue = this.Query.Load();
	        DateTime end = DateTime.UtcNow;
	        // Logs a row count of 1 whatever returnValue is, with the elapsed UTC time and the SQL
	        // text from LastQuery.
	        PublicHoliday.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

	        return returnValue;
	    }
	    #endregion	
	}
}
