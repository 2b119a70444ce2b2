/*
 * Defines the data layer for one quote extra-service record: a base entity for a single row, a
 * base collection for many rows, and a base dynamic query that both of them load through. Each of
 * the three types holds a database group number and picks a connection name from
 * DataAccess.SessionData when it is built, when the group is forced, or when the query switches
 * between read-write and read-only. The entity and the collection hand their connection to a query
 * in InitQuery. They then load through it, time the call and log the result. A collection whose
 * group is above zero pushes that group down to every entity it has loaded.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections;

namespace BusinessObjects
{
	/// <summary>
	/// Base entity for one row. Typed properties read and write columns through the esEntity
	/// storage, and the esStrings wrapper offers the same columns as text for binding or
	/// SetProperties.
	/// </summary>
	[Serializable]
	abstract public class esQuoteExtraService : esEntity
	{

        /// <summary>
        /// Database group used to pick connection names. It is 0 unless ForceDataBaseGroup sets it;
        /// the field initializer runs before the constructor body, so the constructor always
        /// resolves its name with group 0.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached related ExtraChargeType, reset to null whenever IdExtraChargeType actually
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected ExtraChargeType _UpToExtraChargeTypeByIdExtraChargeType;

		/// <summary>
		/// Cached related Quote, reset to null whenever IdQuote actually changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Quote _UpToQuoteByIdQuote;

		public esQuoteExtraService()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteExtraService", "Constructor");
        }

        /// <summary>
        /// Stores the group and at once replaces the connection name with the SQL1 name for that
        /// group, so later loads and queries built from this entity use it.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteExtraService", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Returns the value of a column, checked against the global metadata.
        /// </summary>
        /// <param name="columnName"></param>
        public object GetColumn(string columnName)
        {
            // Passes both the raw base value and the column name to GlobalMetadata.GetColumnCheck
            // and returns whatever that produces.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idQuoteExtraService"></param>
		/// <returns>True if the entity is found, False otherwise</returns>
		public virtual bool LoadByPrimaryKey(long idQuoteExtraService)
		{
            // The route is chosen from the access type of this entity's own connection, and the
            // overload below lets a caller choose it directly.
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idQuoteExtraService);
            else
                return LoadByPrimaryKeyStoredProcedure(idQuoteExtraService);
		}

		/// <summary>
		/// Loads an entity by primary key using the given SQL access type.
		/// </summary>
		/// <param name="idQuoteExtraService"></param>
		/// <returns>True if the entity is found, False otherwise</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idQuoteExtraService)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idQuoteExtraService);
			else
				return LoadByPrimaryKeyStoredProcedure(idQuoteExtraService);
		}

		/// <summary>
		/// Builds a fresh query and moves it off its default read-only name to the read-write name.
		/// ForceDataBaseGroup runs first so that ReadWriteDb builds the name with the entity's
		/// group.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idQuoteExtraService)
		{
            QuoteExtraServiceQuery query = new QuoteExtraServiceQuery();

            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            // Copies the query's connection name back onto the entity, so the entity keeps
            // pointing at the same database the row was read from.
            this.es.Connection.Name = query.es2.Connection.Name;

            query.Where(query.IdQuoteExtraService == idQuoteExtraService);

            // Goes through Load(query), which wires the load delegate and logs the timing; the
            // result is false when no row matches.
            return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idQuoteExtraService)
        {
            esParameters parms = new esParameters();
            // The parameter name must match the stored procedure's parameter; no database group is
            // applied here beyond the entity's current connection.
            parms.Add("IdQuoteExtraService", idQuoteExtraService);

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        /// <summary>
        /// Applies each key in dictionary order through SetProperty, so an unknown key throws
        /// partway and leaves the earlier keys already set.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

        public override void SetProperty(string name, object value)
        {
            // Names that are not mapped properties fall back to raw columns (for example extra
            // columns from a join); a name that is neither throws.
            if (this.Meta.Columns.FindByPropertyName(name) == null)
            {
                if (this.ContainsColumn(name))
                {
                    this.SetColumn(name, value);
                }
                else
                {
                    throw new Exception("SetProperty Error: '" + name + "' not found");
                }
            }
            else if (value == null || value is System.String)
            {
                switch (name)
                {
                    
                    #region String Only
                    case "IdQuoteExtraService": this.str.IdQuoteExtraService = (string)value; break;                                  
                    case "IdQuote": this.str.IdQuote = (string)value; break;                                  
                    case "QuoteExtraServiceCreatedDate": this.str.QuoteExtraServiceCreatedDate = (string)value; break;                                  
                    case "QuoteExtraServiceCreatedIdUser": this.str.QuoteExtraServiceCreatedIdUser = (string)value; break;                                  
                    case "QuoteExtraServiceTitle": this.str.QuoteExtraServiceTitle = (string)value; break;                                  
                    case "QuoteExtraServiceValue": this.str.QuoteExtraServiceValue = (string)value; break;                                  
                    case "QuoteExtraServiceStatus": this.str.QuoteExtraServiceStatus = (string)value; break;                                  
                    case "QuoteExtraServiceAdditionalNotes": this.str.QuoteExtraServiceAdditionalNotes = (string)value; break;                                  
                    case "IdExtraChargeType": this.str.IdExtraChargeType = (string)value; break;                                  
                    #endregion
                    
                    default: break;
                }
            }
            else
            {
                // Typed values are assigned only when their runtime type matches exactly, so an
                // int given for IdQuote is not stored. OnPropertyChanged is raised for the name in
                // either case, and Title and AdditionalNotes are not handled here, so a non-string
                // value for them is dropped.
                switch (name)
                {
                    case "IdQuoteExtraService":
                        if (value == null || value is System.Int64)
                            this.IdQuoteExtraService = (System.Int64)value;
                        OnPropertyChanged("IdQuoteExtraService");
                        break;

                    case "IdQuote":
                        if (value == null || value is System.Int64)
                            this.IdQuote = (System.Int64?)value;
                        OnPropertyChanged("IdQuote");
                        break;

                    case "QuoteExtraServiceCreatedDate":
                        if (value == null || value is System.DateTime)
                            this.QuoteExtraServiceCreatedDate = (System.DateTime)value;
                        OnPropertyChanged("QuoteExtraServiceCreatedDate");
                        break;

                    case "QuoteExtraServiceCreatedIdUser":
                        if (value == null || value is System.Int64)
                            this.QuoteExtraServiceCreatedIdUser = (System.Int64?)value;
                        OnPropertyChanged("QuoteExtraServiceCreatedIdUser");
                        break;

                    case "QuoteExtraServiceValue":
                        if (value == null || value is System.Decimal)
                            this.QuoteExtraServiceValue = (System.Decimal)value;
                        OnPropertyChanged("QuoteExtraServiceValue");
                        break;

                    case "QuoteExtraServiceStatus":
                        if (value == null || value is System.Int32)
                            this.QuoteExtraServiceStatus = (System.Int32)value;
                        OnPropertyChanged("QuoteExtraServiceStatus");
                        break;

                    case "IdExtraChargeType":
                        if (value == null || value is System.Int64)
                            this.IdExtraChargeType = (System.Int64?)value;
                        OnPropertyChanged("IdExtraChargeType");
                        break;

                    default: break;
                }
            }
        }
        
        /// <summary>
		/// idQuoteExtraService
		/// </summary>
        virtual public long IdQuoteExtraService
        {
            get
            {
                // Reads through .Value, so reading before the column holds a value throws
                // InvalidOperationException; the string wrapper getter inherits this.
                return base.GetSystemInt64("IdQuoteExtraService").Value;
            }
            
            set
            {
                if(base.SetSystemInt64("IdQuoteExtraService", value))
                {
                    this.OnPropertyChanged("IdQuoteExtraService");
                }
            }
        }
		
		/// <summary>
		/// idQuote
		/// </summary>
        virtual public System.Nullable<long> IdQuote
        {
            get
            {
                return base.GetSystemInt64("IdQuote");
            }
            
            set
            {
				// The cache is cleared and both notifications are raised only when the base setter
				// reports a change, so setting the same id twice keeps the cached Quote.
				if(base.SetSystemInt64("IdQuote", value))
                {
					this._UpToQuoteByIdQuote = null;
					this.OnPropertyChanged("UpToQuoteByIdQuote");
                    this.OnPropertyChanged("IdQuote");
                }
            }
        }
		
		/// <summary>
		/// quoteExtraServiceCreatedDate
		/// </summary>
        virtual public System.DateTime QuoteExtraServiceCreatedDate
        {
            get
            {
                // Maps SQL Server's smallest datetime back to DateTime.MinValue. A row stored with
                // that exact lowest value therefore reads as DateTime.MinValue, which mirrors the
                // clamp in the setter.
                System.DateTime dt = base.GetSystemDateTime("QuoteExtraServiceCreatedDate").Value;
                if (dt == SqlDateTime.MinValue.Value) dt = DateTime.MinValue;
                return dt;
            }
            
            set
            {
                DateTime dt = value;
                // Values earlier than SqlDateTime.MinValue are raised to it so they fit the SQL
                // datetime range. Setting DateTime.MinValue stores the SQL minimum and then reads
                // back as DateTime.MinValue.
                if (dt < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
	
                if(base.SetSystemDateTime("QuoteExtraServiceCreatedDate", value))
                {
                    this.OnPropertyChanged("QuoteExtraServiceCreatedDate");
                }
            }
        }
		
		/// <summary>
		/// quoteExtraServiceCreatedIdUser
		/// </summary>
        virtual public System.Nullable<long> QuoteExtraServiceCreatedIdUser
        {
            get
            {
                return base.GetSystemInt64("QuoteExtraServiceCreatedIdUser");
            }
            
            set
            {
                if(base.SetSystemInt64("QuoteExtraServiceCreatedIdUser", value))
                {
                    this.OnPropertyChanged("QuoteExtraServiceCreatedIdUser");
                }
            }
        }
		
		/// <summary>
		/// QuoteExtraServiceTitle
		/// </summary>
        virtual public string QuoteExtraServiceTitle
        {
            get
            {
                // A stored null is reported as an empty string, so callers cannot tell null from
                // empty through this property.
                if(base.GetSystemString("QuoteExtraServiceTitle") == null)
                {
                    return string.Empty;
                }
                return base.GetSystemString("QuoteExtraServiceTitle");
            }
            
            set
            {
				// Truncates to the column's declared maximum length when metadata exists and the
				// maximum is positive. With a maximum of 50, a 60-character title is stored as its
				// first 50 characters; a maximum of 0 or less means no truncation.
				esColumnMetadata c = this.Meta.Columns.FindByPropertyName("QuoteExtraServiceTitle");
				if (c != null)
				{	
					int maxLengthForColumn = (int)c.CharacterMaxLength;
					
					if (value != null &&
						value.Length > maxLengthForColumn &&
						maxLengthForColumn > 0)
					{
						value = value.Substring(0, maxLengthForColumn); 
					}
				}
				
                if(base.SetSystemString("QuoteExtraServiceTitle", value))
                {
                    this.OnPropertyChanged("QuoteExtraServiceTitle");
                }
            }
        }   
		
		/// <summary>
		/// quoteExtraServiceValue
		/// </summary>
        virtual public decimal QuoteExtraServiceValue
        {
            get
            {
                return base.GetSystemDecimal("QuoteExtraServiceValue").Value;
            }
            
            set
            {
                if(base.SetSystemDecimal("QuoteExtraServiceValue", value))
                {
                    this.OnPropertyChanged("QuoteExtraServiceValue");
                }
            }
        }
		
		/// <summary>
		/// quoteExtraServiceStatus
		/// </summary>
        virtual public int QuoteExtraServiceStatus
        {
            get
            {
                return base.GetSystemInt32("QuoteExtraServiceStatus").Value;
            }
            
            set
            {
                if(base.SetSystemInt32("QuoteExtraServiceStatus", value))
                {
                    this.OnPropertyChanged("QuoteExtraServiceStatus");
                }
            }
        }
		
		/// <summary>
		/// QuoteExtraServiceAdditionalNotes
		/// </summary>
        virtual public string QuoteExtraServiceAdditionalNotes
        {
            get
            {
                if(base.GetSystemString("QuoteExtraServiceAdditionalNotes") == null)
                {
                    return string.Empty;
                }
                return base.GetSystemString("QuoteExtraServiceAdditionalNotes");
            }
            
            set
            {
				// Applies the same truncation rule as the title: cut to CharacterMaxLength only
				// when that length is positive and the value is longer.
				esColumnMetadata c = this.Meta.Columns.FindByPropertyName("QuoteExtraServiceAdditionalNotes");
				if (c != null)
				{	
					int maxLengthForColumn = (int)c.CharacterMaxLength;
					
					if (value != null &&
						value.Length > maxLengthForColumn &&
						maxLengthForColumn > 0)
					{
						value = value.Substring(0, maxLengthForColumn); 
					}
				}
				
                if(base.SetSystemString("QuoteExtraServiceAdditionalNotes", value))
                {
                    this.OnPropertyChanged("QuoteExtraServiceAdditionalNotes");
                }
            }
        }   
		
		/// <summary>
		/// idExtraChargeType
		/// </summary>
        virtual public System.Nullable<long> IdExtraChargeType
        {
            get
            {
                return base.GetSystemInt64("IdExtraChargeType");
            }
            
            set
            {
				if(base.SetSystemInt64("IdExtraChargeType", value))
                {
					// Clears the cached ExtraChargeType only on a real change, and raises the
					// notification for the navigation property before the one for the id.
					this._UpToExtraChargeTypeByIdExtraChargeType = null;
					this.OnPropertyChanged("UpToExtraChargeTypeByIdExtraChargeType");
                    this.OnPropertyChanged("IdExtraChargeType");
                }
            }
        }
		
		#region IMetadata Members
		
		/// <summary>
		/// Every Meta call asks QuoteExtraServiceMetadata.Meta() again; the entity keeps no copy.
		/// </summary>
		override protected IMetadata Meta => QuoteExtraServiceMetadata.Meta();

		#endregion					

		#region String Properties
		
		/// <summary>
		/// Created lazily. Because the backing field is not serialized, a deserialized entity
		/// builds a new wrapper the first time it is used.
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
		/// Text view of each column. Getters format with System.Convert and setters parse with it,
		/// so both follow the current culture and text that cannot be parsed throws
		/// FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esQuoteExtraService entity)
			{
				this.entity = entity;
			}

			public System.String IdQuoteExtraService			
			{
				get
				{
					// The entity property is a non-nullable long, so data is never null here and
					// the empty-string branch is unused for this column.
					System.Int64? data = entity.IdQuoteExtraService;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Null or empty text leaves the key unchanged instead of clearing it, because
					// the column is not nullable.
					if(!string.IsNullOrEmpty(value))
						entity.IdQuoteExtraService = System.Convert.ToInt64(value);
				}
			}
							
			public System.String IdQuote			
			{
				get
				{
					System.Int64? data = entity.IdQuote;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
				
					// For nullable columns, empty text clears the value and any other text is
					// parsed, for example "42" becomes 42.
					if(string.IsNullOrEmpty(value)) 
						entity.IdQuote = null;
					else 
						entity.IdQuote = Convert.ToInt64(value);							
				}
			}
							
			public System.String QuoteExtraServiceCreatedDate			
			{
				get
				{
					System.DateTime? data = entity.QuoteExtraServiceCreatedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text is ignored. Other text is parsed with Convert.ToDateTime and then
					// passes through the entity setter's lower clamp.
					if(!string.IsNullOrEmpty(value))
						entity.QuoteExtraServiceCreatedDate = System.Convert.ToDateTime(value);
				}
			}
							
			public System.String QuoteExtraServiceCreatedIdUser			
			{
				get
				{
					System.Int64? data = entity.QuoteExtraServiceCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
				
					if(string.IsNullOrEmpty(value)) 
						entity.QuoteExtraServiceCreatedIdUser = null;
					else 
						entity.QuoteExtraServiceCreatedIdUser = Convert.ToInt64(value);							
				}
			}
							
			public System.String QuoteExtraServiceTitle			
			{
				get
				{
					System.String data = entity.QuoteExtraServiceTitle;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text stores null; because the entity getter maps null to empty, a read
					// afterwards still returns an empty string.
					if (string.IsNullOrEmpty(value))
						entity.QuoteExtraServiceTitle = null;
					else 
						entity.QuoteExtraServiceTitle = System.Convert.ToString(value);
				}
			}
							
			public System.String QuoteExtraServiceValue			
			{
				get
				{
					System.Decimal? data = entity.QuoteExtraServiceValue;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Parsed with Convert.ToDecimal, so the decimal separator comes from the
					// current culture; empty text leaves the value unchanged.
					if(!string.IsNullOrEmpty(value))
						entity.QuoteExtraServiceValue = System.Convert.ToDecimal(value);
				}
			}
							
			public System.String QuoteExtraServiceStatus			
			{
				get
				{
					System.Int32? data = entity.QuoteExtraServiceStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.QuoteExtraServiceStatus = System.Convert.ToInt32(value);
				}
			}
							
			public System.String QuoteExtraServiceAdditionalNotes			
			{
				get
				{
					System.String data = entity.QuoteExtraServiceAdditionalNotes;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.QuoteExtraServiceAdditionalNotes = null;
					else 
						entity.QuoteExtraServiceAdditionalNotes = System.Convert.ToString(value);
				}
			}
							
			public System.String IdExtraChargeType			
			{
				get
				{
					System.Int64? data = entity.IdExtraChargeType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
				
					// Goes through the entity setter, so a changed id also clears the cached
					// ExtraChargeType.
					if(string.IsNullOrEmpty(value)) 
						entity.IdExtraChargeType = null;
					else 
						entity.IdExtraChargeType = Convert.ToInt64(value);							
				}
			}			
			

			private esQuoteExtraService entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Built on first use. The new query takes the entity's current connection name before
		/// InitQuery runs, so a group forced on the entity beforehand carries into it.
		/// </summary>
		public QuoteExtraServiceQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new QuoteExtraServiceQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces any query held so far. Because this.query is then set, the Query getter returns
		/// the passed query and does not build a new one.
		/// </summary>
		public bool Load(QuoteExtraServiceQuery query)
		{
			System.DateTime startTime = System.DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();

			System.DateTime stopTime = System.DateTime.UtcNow;

			// The row count is logged as 1 whether or not a row was found, together with the SQL
			// text the query last ran.
			QuoteExtraService.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
		}

		protected void InitQuery(QuoteExtraServiceQuery query)
		{
			// The delegate lets the query hand its loaded data to this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection is assigned only when the query has none, so a query that already
			// carries one keeps it.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		/// <summary>
		/// Returns the metadata maximum length for a property name, or 0 when the name is not a
		/// mapped property.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata c = this.Meta.Columns.FindByPropertyName(columnName);
			if (c != null)
			{
				return (int)c.CharacterMaxLength;
			}
			return 0;
		}

		/// <summary>
		/// The query used by the last Load, or the one built lazily by Query.
		/// </summary>
		private QuoteExtraServiceQuery query;
		
		[NonSerialized]
		private esStrings esstrings;
	}

    /// <summary>
    /// Base collection of QuoteExtraService entities, with the same connection-name and group
    /// handling as the entity and paging helpers on top.
    /// </summary>
    [Serializable]
    abstract public class esQuoteExtraServiceCollection : esEntityCollection<QuoteExtraService>
    {
        #region Protected Internal Methods

        /// <summary>
        /// Group for this collection. Load overwrites it with the group of the query it is given,
        /// and a value above 0 is passed on to every loaded entity.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        public esQuoteExtraServiceCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteExtraService", "Constructor");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteExtraService", "ForceDataBaseGroup");
        }

		protected override IMetadata Meta => QuoteExtraServiceMetadata.Meta();

		protected override string GetCollectionName()
		{
			return "QuoteExtraServiceCollection";
		}
		#endregion

		/// <summary>
		/// Loads a page of entities based on the parameters passed in.
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query keeps group 0 and its default read-only connection name, and Load
			// copies that 0 into this collection.
			QuoteExtraServiceQuery query = new QuoteExtraServiceQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items, this method adds no ordering to the page query.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			QuoteExtraServiceQuery query = new QuoteExtraServiceQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an exact empty string skips the ordering; any other name is passed to OrderBy
			// with the given direction.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

        /// <summary>
        /// Returns the number of entities in the table, using the forced database group if one is set.
        /// </summary>
        /// <returns></returns>
        public virtual int GetRecordCount()
		{
			System.DateTime startTime = System.DateTime.UtcNow;

            // Unlike the paging helpers, this count query is given the collection's forced group
            // before it runs.
            QuoteExtraServiceQuery query = new QuoteExtraServiceQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
			// CountAll turns the query into a row count and ExecuteScalar returns that single
			// value, which is cast to int.
			int count = (int) query.ExecuteScalar();

			System.DateTime stopTime = System.DateTime.UtcNow;

			// The logged SQL text comes from the collection's own Query, which this line creates
			// if there is none yet, not from the count query above.
			QuoteExtraService.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		[System.ComponentModel.Browsable(false)]
		public QuoteExtraServiceQuery Query
		{
			get
			{
				// Built on first use without copying a connection name; InitQuery then gives it
				// the collection's connection if it has none.
				if (query == null)
				{
					query = new QuoteExtraServiceQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(QuoteExtraServiceQuery query)
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			
			this.query = query;
			// The collection adopts the query's group before loading, so its group follows
			// whichever query it was last loaded with.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();

            System.DateTime stopTime = System.DateTime.UtcNow;

			// Logs the number of entities now in the collection as the row count.
			QuoteExtraService.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Propagates a forced group to every entity after loading. For example, a query with
            // group 2 that loads 5 rows calls ForceDataBaseGroup(2) on each of the 5 entities, and
            // with group 0 the entities keep the names set by their constructors.
            if (forceDatabaseGroup > 0)
            {
                foreach (QuoteExtraService entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Gives the base collection the same lazily built query that the Query property returns.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new QuoteExtraServiceQuery();
                this.InitQuery(query);
            }
            return this.query;
        }

		protected void InitQuery(QuoteExtraServiceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
                // Uses the collection's connection only when the query has none, as in the entity
                // version.
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }

        protected override void HookupQuery(esDynamicQuery query)
        {
            // The cast expects a QuoteExtraServiceQuery; a query of any other type throws
            // InvalidCastException.
            this.InitQuery((QuoteExtraServiceQuery)query);
        }

		#region Private Members

		private QuoteExtraServiceQuery query;
		#endregion
	}

	/// <summary>
	/// Base dynamic query for this table. Its constructor starts on the read-only SQL1RO connection
	/// name, and the methods below switch the name to other connection kinds.
	/// </summary>
	[Serializable]
	abstract public class esQuoteExtraServiceQuery : esDynamicQuery
	{
        /// <summary>
        /// Group used by every connection-name method below except ForceSQL1CAREWHENUSED, which
        /// always passes 0.
        /// </summary>
        internal int forceDatabaseGroup = 0;
		public esQuoteExtraServiceQuery() {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "QuoteExtraService", "Constructor");
        }

        /// <summary>
        /// Switches to the SQL1 name for the current group, so ForceDataBaseGroup should come first
        /// if a group is needed.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteExtraService", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "QuoteExtraService", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Besides storing the group, this switches the name to SQL1. A query that should stay on a
        /// read-only name needs ReadOnlyForceDb called after it.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteExtraService", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Uses the SQL1RO_Force name with group 0 and does not touch the stored group, so a
            // later ForceDataBaseGroup or ReadWriteDb still uses the stored value.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "QuoteExtraService", "ForceSQL1CAREWHENUSED");
        }

        protected override IMetadata Meta {
            get {
                return QuoteExtraServiceMetadata.Meta();
            }
        }

        public int GetRecordCount()
        {
            System.DateTime startTime = System.DateTime.UtcNow;

			// CountAll is turned back off after the scalar call so the same query can then be
			// loaded normally.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			System.DateTime stopTime = System.DateTime.UtcNow;

			QuoteExtraService.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Each access returns a new column item bound to this query, used to build conditions such
		/// as query.IdQuoteExtraService == id in LoadByPrimaryKeyDynamic.
		/// </summary>
		public esQueryItem IdQuoteExtraService
		{
			get { return new esQueryItem(this, "IdQuoteExtraService", esSystemType.Int64); }
		}

		public esQueryItem IdQuote
		{
			get { return new esQueryItem(this, "IdQuote", esSystemType.Int64); }
		}

		public esQueryItem QuoteExtraServiceCreatedDate
		{
			// Typed as DateTime, so comparisons against this column take date values.
			get { return new esQueryItem(this, "QuoteExtraServiceCreatedDate", esSystemType.DateTime); }
		}

		public esQueryItem QuoteExtraServiceCreatedIdUser
		{
			get { return new esQueryItem(this, "QuoteExtraServiceCreatedIdUser", esSystemType.Int64); }
		}

		public esQueryItem QuoteExtraServiceTitle
		{
			get { return new esQueryItem(this, "QuoteExtraServiceTitle", esSystemType.String); }
		}

		public esQueryItem QuoteExtraServiceValue
		{
			// Typed as Decimal, matching the entity's QuoteExtraServiceValue property.
			get { return new esQueryItem(this, "QuoteExtraServiceValue", esSystemType.Decimal); }
		}

		public esQueryItem QuoteExtraServiceStatus
		{
			get { return new esQueryItem(this, "QuoteExtraServiceStatus", esSystemType.Int32); }
		}

		public esQueryItem QuoteExtraServiceAdditionalNotes
		{
			get { return new esQueryItem(this, "QuoteExtraServiceAdditionalNotes", esSystemType.String); }
		}

		public esQueryItem IdExtraChargeType
		{
			get { return new esQueryItem(this, "IdExtraChargeType", esSystemType.Int64); }
		}
	}
}
