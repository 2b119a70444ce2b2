/*
 * Maps the RateServiceLevelRow table through four types: an abstract entity for one row, an
 * abstract collection for many rows, an abstract dynamic query that builds filters from typed
 * column items, and a metadata class describing the four columns and the stored procedure names.
 * Each entity, collection and query picks a named SQL connection from SessionData when it is
 * constructed, and ForceDataBaseGroup picks that name again for a given database group. Loads run
 * through a query whose OnLoadDelegate is wired back to its owner by InitQuery, and the typed Load
 * and record-count methods time their call and pass it to
 * RateServiceLevelRow.LogDatabasePerformance. The metadata is one static instance, built during
 * type initialization and shared through Meta().
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateServiceLevelRow' table
	/// </summary>

	[Serializable]
	abstract public class esRateServiceLevelRow : esEntity
	{
        /// <summary>
        /// Database group used when choosing the connection name; it stays 0 until
        /// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic copies it onto the query it
        /// builds.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		public esRateServiceLevelRow()
		{
		    // Field initializers run before this body, so the group passed here is always 0; a
		    // non-default group takes effect only through a later ForceDataBaseGroup call.
		    es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevelRow", "Constructor");    
		}

        /// <summary>
        /// Stores the group first, then recomputes the read-write connection name with it, so
        /// queries built later by LoadByPrimaryKeyDynamic use the same group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevelRow", "ForceDataBaseGroup");
        }

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}	
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads using a DynamicQuery or a Stored Procedure depending upon your <link>Connection.config#SqlAccessType</link>.
		/// </remarks>
		/// <param name="idRateServiceLevelRow">idRateServiceLevelRow</param>
		/// <returns>True, if the entity was populated at least partially with data</returns>
		public virtual bool LoadByPrimaryKey(Int64 idRateServiceLevelRow)
		{
			// Uses the access type configured on the entity's own connection; the overload below
			// lets a caller choose it per call.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceLevelRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceLevelRow);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads using a DynamicQuery or a Stored Procedure depending upon your <link>Connection.config#SqlAccessType</link>.
		/// </remarks>
		/// <param name="idRateServiceLevelRow">idRateServiceLevelRow</param>
		/// <returns>True, if the entity was populated at least partially with data</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idRateServiceLevelRow)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceLevelRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceLevelRow);
		}
		
		private bool LoadByPrimaryKeyDynamic(Int64 idRateServiceLevelRow)
		{
		
            // The new query starts on the read-only connection name; ForceDataBaseGroup and
            // ReadWriteDb move it to the read-write name for this entity's group, and copying that
            // name back keeps the entity and its query on one connection.
            RateServiceLevelRowQuery query = new RateServiceLevelRowQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
		
		    // The metadata marks this column as the only primary key column, so the filter matches
		    // at most one row.
		    query.Where(query.IdRateServiceLevelRow == idRateServiceLevelRow);
		    
		    // Goes through the typed Load below, so the call is timed and logged with a row count
		    // of 1.
		    return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idRateServiceLevelRow)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateServiceLevelRow",idRateServiceLevelRow);		

			// Calls base.Load directly rather than the typed Load, so this path is not timed or
			// passed to LogDatabasePerformance.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Extended Properties
		
		public override void SetProperties(IDictionary values)
		{
			// Applies each key through SetProperty in dictionary order, so an unknown key throws
			// part way through and leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata take the typed path; other names fall back to SetColumn
			// when the underlying row has such a column, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
			    // Strings and null go through the esStrings converters, so
			    // SetProperty("IdRateServiceLevel", "42") stores 42 and a null value clears a
			    // nullable column, while for the two non-nullable columns a null or empty string
			    // leaves the value unchanged.
			    if (value == null || value.GetType().ToString() == "System.String") 
			    {
				    // Use the strongly typed property
				    switch (name)
				    {				
					    case "IdRateServiceLevelRow": this.str.IdRateServiceLevelRow = (string)value; break;							
					    case "IdRateServiceLevel": this.str.IdRateServiceLevel = (string)value; break;							
					    case "IdConsignmentServiceType": this.str.IdConsignmentServiceType = (string)value; break;							
					    case "RateServiceLevelRowStatus": this.str.RateServiceLevelRowStatus = (string)value; break;							
                        default:
                            break;
				    }
				}
			    else
			    {
				    // Non-string values are assigned only when their runtime type name matches
				    // exactly; a boxed Int32 such as 5 sent for an Int64 column fails the test and
				    // the column keeps its value.
				    switch (name)
				    {				
					    case "IdRateServiceLevelRow":						
						    if (value == null || value.GetType().ToString() == "System.Int64") 
							    this.IdRateServiceLevelRow = (Int64)value;
						    this.OnPropertyChanged("IdRateServiceLevelRow");						
						    break;					
					    case "IdRateServiceLevel":						
						    if (value == null || value.GetType().ToString() == "System.Int64") 
							    this.IdRateServiceLevel = (System.Int64?)value;
						    this.OnPropertyChanged("IdRateServiceLevel");						
						    break;					
					    case "IdConsignmentServiceType":						
						    if (value == null || value.GetType().ToString() == "System.Int64") 
							    this.IdConsignmentServiceType = (System.Int64?)value;
						    this.OnPropertyChanged("IdConsignmentServiceType");						
						    break;					
					    case "RateServiceLevelRowStatus":						
						    if (value == null || value.GetType().ToString() == "System.Int32") 
							    this.RateServiceLevelRowStatus = (Int32)value;
						    this.OnPropertyChanged("RateServiceLevelRowStatus");						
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		
		#region Properties
	
		public virtual System.Int64 IdRateServiceLevelRow
		{
            get
            {
                // Value unwraps the nullable result, so reading the key before it has a value
                // throws InvalidOperationException.
                return base.GetSystemInt64("IdRateServiceLevelRow").Value;
            }
			
			set
			{
                // The change notification is raised only when the base setter returns true.
                if (base.SetSystemInt64("IdRateServiceLevelRow", value))
                    OnPropertyChanged("IdRateServiceLevelRow");
			}
		}

		
		public virtual System.Int64? IdRateServiceLevel
		{
            get
            {
                // Returned without unwrapping because the metadata marks this column nullable, so
                // null reaches the caller.
                System.Int64? data = base.GetSystemInt64("IdRateServiceLevel");
                return data;
            }
			
			set
			{
                if (base.SetSystemInt64("IdRateServiceLevel", value))
                    OnPropertyChanged("IdRateServiceLevel");
			}
		}

		
		public virtual System.Int64? IdConsignmentServiceType
		{
            get
            {
                System.Int64? data = base.GetSystemInt64("IdConsignmentServiceType");
                return data;
            }
			
			set
			{
                if (base.SetSystemInt64("IdConsignmentServiceType", value))
                    OnPropertyChanged("IdConsignmentServiceType");
			}
		}

		
		public virtual System.Int32 RateServiceLevelRowStatus
		{
            get
            {
                // Like the key, the status is unwrapped with Value, so reading it with no value
                // present throws InvalidOperationException.
                return base.GetSystemInt32("RateServiceLevelRowStatus").Value;
            }
			
			set
			{
                if (base.SetSystemInt32("RateServiceLevelRowStatus", value))
                    OnPropertyChanged("RateServiceLevelRowStatus");
			}
		}

		[BrowsableAttribute( false )]
		public esRateServiceLevelRow.esStrings str
		{
			get
			{
				// Created on first use and cached; the field is NonSerialized, so after
				// deserialization it is null and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esRateServiceLevelRow.esStrings(this);
				}
				return esstrings;
			}
		}

		[NonSerialized]
		private esRateServiceLevelRow.esStrings esstrings;

		#endregion
		
		#region esStrings Sub-Class
		/// <summary>
		/// Text view of the entity: each getter formats the typed value with Convert.ToString, and
		/// each setter parses with Convert.ToInt64 or Convert.ToInt32, so "17" becomes 17 and text
		/// such as "abc" throws FormatException before anything is assigned.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateServiceLevelRow entity)
			{
				this.entity = entity;
			}
		
			public System.String IdRateServiceLevelRow
			{
				get
				{
					System.Int64? data = entity.IdRateServiceLevelRow;
					if (data == null) 
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
			        // Null or empty input is ignored rather than clearing the value, because the
			        // key column is not nullable.
			        if (value != null && value.Length > 0)
					entity.IdRateServiceLevelRow = Convert.ToInt64(value);
				}
			}
			
			public System.String IdRateServiceLevel
			{
				get
				{
					System.Int64? data = entity.IdRateServiceLevel;
					if (data == null) 
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text becomes a database null, which this column's metadata
					// allows.
					if(value == null || value.Length == 0) 
						entity.IdRateServiceLevel = null;
					else
      					entity.IdRateServiceLevel = Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignmentServiceType
			{
				get
				{
					System.Int64? data = entity.IdConsignmentServiceType;
					if (data == null) 
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdConsignmentServiceType = null;
					else
      					entity.IdConsignmentServiceType = Convert.ToInt64(value);
				}
			}
			
			public System.String RateServiceLevelRowStatus
			{
				get
				{
					System.Int32? data = entity.RateServiceLevelRowStatus;
					if (data == null) 
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
			        // As with the key, empty text leaves the status unchanged because the column
			        // is not nullable.
			        if (value != null && value.Length > 0)
					entity.RateServiceLevelRowStatus = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// Owning entity; every property reads and writes through it, so this view holds no
			/// values of its own.
			/// </summary>
			private esRateServiceLevelRow entity;
		}
		#endregion
		
		#region IDynamicQueryable Members

		public RateServiceLevelRowQuery Query
		{
			get
			{
				// Built lazily; the entity's connection name is copied before InitQuery, so the
				// query targets the same database even though its own constructor picked the
				// read-only name.
				if(query == null)
				{
					query = new RateServiceLevelRowQuery();
					query.es2.Connection.Name = es.Connection.Name;
					this.InitQuery(query);
				}
							
				return query;
			}
		} 
		
		private RateServiceLevelRowQuery query;
		#endregion

		#region Properties Change and Performance Logging Members

		public bool Load(RateServiceLevelRowQuery query)
		{
			DateTime before = DateTime.UtcNow;

			// Storing the query first makes the Query getter return this instance instead of
			// creating a new one, and InitQuery hooks OnLoadDelegate so the loaded data lands in
			// this entity.
			this.query = query;
			this.InitQuery(this.query);
			bool loadSuccess = this.Query.Load();

			DateTime after = DateTime.UtcNow;

                // Records the elapsed UTC interval with a row count of 1 and the SQL text the
                // query last ran.
                RateServiceLevelRow.LogDatabasePerformance(before, after, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return loadSuccess;
		}

		protected void InitQuery(RateServiceLevelRowQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already on the query is kept; only a query without one takes the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#endregion

		#region GetColumnInfo

		/// <summary>
		/// Retrieves meta-data given the name of a column.  The meta data contains descriptive information about the column.
		/// </summary>
		/// <example>
		/// int maxLen = emp.GetColumnLength("Name");
		/// </example>
		/// <example>
		/// esColumnMetadata colmetadata = emp.GetColumnMetadata("Name");
		/// int maxLen2 = colmetadata.CharacterMaxLength;
		/// </example>
		public int GetColumnLength(string columnName)
		{
			// Looks the column up by property name; an unknown name returns 0 instead of throwing.
			esColumnMetadata colmetadata = Meta.Columns.FindByPropertyName(columnName);
			if( colmetadata != null)
				return colmetadata.CharacterMaxLength;

			return 0;
		}
		
		#endregion

		#region Protected Members

		protected override IMetadata Meta
		{
			// Returns the one static metadata instance shared with the collection and query types.
			get { return RateServiceLevelRowMetadata.Meta(); }
		}

		#endregion
	}

    [Serializable]
	abstract public class esRateServiceLevelRowCollection : esEntityCollection<RateServiceLevelRow>
	{
        /// <summary>
        /// Database group for this collection; Load overwrites it with the loading query's group
        /// and passes a positive value on to every loaded entity.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        public esRateServiceLevelRowCollection()
		{
		    // As in the entity, the group is still 0 here, so this picks the default read-write
		    // name.
		    es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevelRow", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevelRow", "ForceDataBaseGroup");
        }


		#region Protected Methods

		protected override IMetadata Meta
		{
			get { return RateServiceLevelRowMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "RateServiceLevelRowCollection";
		}

        #endregion

        #region Paging methods and properties

        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            RateServiceLevelRowQuery query = new RateServiceLevelRowQuery();
            // Paging values go to the query as given; when no orderByItem is passed, OrderBy is
            // never called.
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length != 0)
                query.OrderBy(orderByItem);

            return Load(query);
        }

        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            RateServiceLevelRowQuery query = new RateServiceLevelRowQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // Only the empty string skips ordering; any other name is handed to OrderBy with the
            // chosen direction.
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);

            return Load(query);
        }

        // Count all rows in the database for this criteria -- DON'T USE THIS METHOD TO CHECK FOR RECORDS
        public virtual int GetRecordCount()
        {
            DateTime before = DateTime.UtcNow;

            RateServiceLevelRowQuery tmpQry = new RateServiceLevelRowQuery();
            // Applies the collection's current group, which also sets the read-write connection
            // name on this temporary query.
            tmpQry.ForceDataBaseGroup(forceDatabaseGroup);
            // CountAll turns the query into a count, so ExecuteScalar returns the number of rows,
            // which is cast to int.
            tmpQry.es.CountAll = true;
            int count = (int)tmpQry.ExecuteScalar();

            DateTime after = DateTime.UtcNow;
            {
                RateServiceLevelRow.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
                
            }

            return count;
        }

        #endregion

		#region Indexers

		public virtual bool LoadPageByIdRateServiceLevelRateServiceLevelRowStatus(Int64 idRateServiceLevel, Int32 rateServiceLevelRowStatus, int pageSize, int pageNumber,  params esOrderByItem[] orderByItem)
		{
            RateServiceLevelRowQuery query = new RateServiceLevelRowQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length != 0)
                query.OrderBy(orderByItem);
		    
		   	// Both conditions are passed to one Where, so only rows matching both the service
		   	// level and the status are paged.
		   	query.Where(query.IdRateServiceLevel == idRateServiceLevel, query.RateServiceLevelRowStatus == rateServiceLevelRowStatus);

		    return Load(query);
		}

		// Count all rows in the database for this criteria -- DON'T USE THIS METHOD TO CHECK FOR RECORDS
		public virtual int GetRecordCountByIdRateServiceLevelRateServiceLevelRowStatus(Int64 idRateServiceLevel, Int32 rateServiceLevelRowStatus)
		{
            DateTime before = DateTime.UtcNow;
                int count = 0;

                RateServiceLevelRowQuery tmpQry = new RateServiceLevelRowQuery();
                tmpQry.es.CountAll = true;
		    
		   		// Uses the same two-column filter as the paging overloads, so 45 matching rows at
		   		// a pageSize of 20 span three pages.
		   		tmpQry.Where(tmpQry.IdRateServiceLevel == idRateServiceLevel, tmpQry.RateServiceLevelRowStatus == rateServiceLevelRowStatus);

                count = (int)tmpQry.ExecuteScalar();

            DateTime after = DateTime.UtcNow;
            {
                RateServiceLevelRow.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
                
            }

            return count;
		}
		
		public virtual bool LoadPageByIdRateServiceLevelRateServiceLevelRowStatus(Int64 idRateServiceLevel, Int32 rateServiceLevelRowStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            RateServiceLevelRowQuery query = new RateServiceLevelRowQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);

		   	query.Where(query.IdRateServiceLevel == idRateServiceLevel, query.RateServiceLevelRowStatus == rateServiceLevelRowStatus);
		    
		    return Load(query);
		}

		public virtual bool LoadByIdRateServiceLevelRateServiceLevelRowStatus(Int64 idRateServiceLevel, Int32 rateServiceLevelRowStatus)
		{
			// Dispatches on the collection's configured access type, but both branches end in the
			// same dynamic query.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdRateServiceLevelRateServiceLevelRowStatusDynamic(idRateServiceLevel, rateServiceLevelRowStatus);
			else
				return LoadByIdRateServiceLevelRateServiceLevelRowStatusStoredProcedure(idRateServiceLevel, rateServiceLevelRowStatus);
		}

		private bool LoadByIdRateServiceLevelRateServiceLevelRowStatusDynamic(Int64 idRateServiceLevel, Int32 rateServiceLevelRowStatus)
		{
            // This query keeps the read-only name from its constructor and group 0, and Load then
            // copies that 0 onto the collection.
            RateServiceLevelRowQuery query = new RateServiceLevelRowQuery();
		    	query.Where(query.IdRateServiceLevel == idRateServiceLevel, query.RateServiceLevelRowStatus == rateServiceLevelRowStatus);
		    
		    return Load(query);
		}

		private bool LoadByIdRateServiceLevelRateServiceLevelRowStatusStoredProcedure(Int64 idRateServiceLevel, Int32 rateServiceLevelRowStatus)
		{
			// Loads by service level and status through the dynamic query.
			return LoadByIdRateServiceLevelRateServiceLevelRowStatusDynamic(idRateServiceLevel, rateServiceLevelRowStatus);
		}

		#endregion

		#region Properties Change and Performance Logging Members

		public bool Load(RateServiceLevelRowQuery query)
		{
			DateTime before = DateTime.UtcNow;

			this.query = query;
		    // Adopts the query's group, so a collection loaded by a group-forced query remembers
		    // that group even though it was created with 0.
		    this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool loadSuccess = this.Query.Load();

			DateTime after = DateTime.UtcNow;

            // Logged with this.Count, the number of rows now in the collection.
            RateServiceLevelRow.LogDatabasePerformance(before, after, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

		    // Group 0 is what entities already get from their constructors, so only a positive
		    // group is pushed down, making each loaded entity's connection name use the same group
		    // as the query.
		    if(this.forceDatabaseGroup > 0 )
		    {
		        foreach (RateServiceLevelRow entity  in this)
		        {
		            entity.ForceDataBaseGroup(forceDatabaseGroup);
		        }
		    }

			return loadSuccess;
		}

		#endregion
		
		#region IDynamicQueryable Members

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Overrides the base hook with the same lazy creation as Query, so the base class and
			// callers share one query instance.
			if(query == null)
			{
				query = new RateServiceLevelRowQuery();
				this.InitQuery(query);
			}						
			return query;			
		} 
			
		[BrowsableAttribute( false )]
		public RateServiceLevelRowQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new RateServiceLevelRowQuery();
					this.InitQuery(query);
				}
							
				return query;
			}
		} 
		
		protected void InitQuery(RateServiceLevelRowQuery query)
		{
			// Hooks loaded rows back into this collection and gives a query without a connection
			// the collection's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

        protected override void HookupQuery(esDynamicQuery query)
        {
            // The cast throws InvalidCastException if a query of another type is passed.
            this.InitQuery((RateServiceLevelRowQuery)query);
        }

		#endregion
				
		private RateServiceLevelRowQuery query;		
	}


	/// <summary>
	/// Encapsulates the 'RateServiceLevelRow' table
	/// </summary>

	[Serializable]
	abstract public class esRateServiceLevelRowQuery : esDynamicQuery
	{
        /// <summary>
        /// Group used in every connection name this query picks; ReadWriteDb and ReadOnlyForceDb
        /// reuse whatever value ForceDataBaseGroup last stored.
        /// </summary>
        internal int forceDatabaseGroup = 0;

       	public esRateServiceLevelRowQuery()
		{
		    // Queries default to the read-only name SQL1RO, while entities and collections default
		    // to SQL1.
		    es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "RateServiceLevelRow", "Constructor");
		}

        public void ReadWriteDb()
        {
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevelRow", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            // ForceDataBaseGroup always resets the name to SQL1, so call it before ReadOnlyForceDb
            // when both a group and this read-only name are wanted.
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "RateServiceLevelRow", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevelRow", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 explicitly, ignoring any group stored by ForceDataBaseGroup, and
            // leaves the stored field unchanged.
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "RateServiceLevelRow", "ForceSQL1CAREWHENUSED");
        }

		// EXPOSE ALL COLUMN MEMBERS Via Strongly Typed Methods per column in the table
		#region Properties
		
		protected override IMetadata Meta
		{
			get { return RateServiceLevelRowMetadata.Meta(); }
		}

		// Count all rows in the database for this criteria -- DON'T USE THIS METHOD TO CHECK FOR RECORDS
		public int GetRecordCount()
		{
            DateTime before = DateTime.UtcNow;

            // CountAll is switched back off afterwards so the same query can still be loaded as
            // rows.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime after = DateTime.UtcNow;
            {
                RateServiceLevelRow.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, this.es.LastQuery);
                
            }

            return count;
		}
	
		public esQueryItem IdRateServiceLevelRow
		{
			// Each access builds a new esQueryItem bound to this query, used in Where and OrderBy
			// expressions such as query.IdRateServiceLevel == 5.
			get { return new esQueryItem(this, RateServiceLevelRowMetadata.ColumnNames.IdRateServiceLevelRow, esSystemType.Int64); }
		} 

		public esQueryItem IdRateServiceLevel
		{
			get { return new esQueryItem(this, RateServiceLevelRowMetadata.ColumnNames.IdRateServiceLevel, esSystemType.Int64); }
		} 

		public esQueryItem IdConsignmentServiceType
		{
			get { return new esQueryItem(this, RateServiceLevelRowMetadata.ColumnNames.IdConsignmentServiceType, esSystemType.Int64); }
		} 

		public esQueryItem RateServiceLevelRowStatus
		{
			get { return new esQueryItem(this, RateServiceLevelRowMetadata.ColumnNames.RateServiceLevelRowStatus, esSystemType.Int32); }
		} 
		
		#endregion
	}

	[Serializable]
	public class RateServiceLevelRowMetadata : esMetadata, IMetadata
	{
		public List<String> mergeFieldList = new List<String>();
		
		public RateServiceLevelRowMetadata()
		{
		    m_columns = new esColumnMetadataCollection();
            // Ordinals 0 to 3 follow column order; the key is the only primary-key and
            // auto-increment column, so its value on insert comes from the database.
            esColumnMetadata cIdRateServiceLevelRow = new esColumnMetadata("IdRateServiceLevelRow", 0, typeof(Int64), esSystemType.Int64);
            cIdRateServiceLevelRow.PropertyName = "IdRateServiceLevelRow";

            cIdRateServiceLevelRow.IsInPrimaryKey = true;
            cIdRateServiceLevelRow.IsAutoIncrement = true;
            cIdRateServiceLevelRow.NumericPrecision = 19;
            m_columns.Add(cIdRateServiceLevelRow);
            esColumnMetadata cIdRateServiceLevel = new esColumnMetadata("IdRateServiceLevel", 1, typeof(Int64), esSystemType.Int64);
            cIdRateServiceLevel.PropertyName = "IdRateServiceLevel";

            cIdRateServiceLevel.NumericPrecision = 19;
            // The nullable flags match the property types: the two Int64? columns allow null,
            // while the key and the status do not.
            cIdRateServiceLevel.IsNullable = true;            
			m_columns.Add(cIdRateServiceLevel);
            esColumnMetadata cIdConsignmentServiceType = new esColumnMetadata("IdConsignmentServiceType", 2, typeof(Int64), esSystemType.Int64);
            cIdConsignmentServiceType.PropertyName = "IdConsignmentServiceType";

            cIdConsignmentServiceType.NumericPrecision = 19;
            cIdConsignmentServiceType.IsNullable = true;            
			m_columns.Add(cIdConsignmentServiceType);
            esColumnMetadata cRateServiceLevelRowStatus = new esColumnMetadata("RateServiceLevelRowStatus", 3, typeof(Int32), esSystemType.Int32);
            cRateServiceLevelRowStatus.PropertyName = "RateServiceLevelRowStatus";

            // Precision 10 is the digit count of the largest Int32, as 19 is for Int64.
            cRateServiceLevelRowStatus.NumericPrecision = 10;            
			m_columns.Add(cRateServiceLevelRowStatus);
        }

		static public RateServiceLevelRowMetadata Meta()
		{
			// Returns the instance created by RegisterDelegateesDefault during type
			// initialization, so every entity, collection and query shares one metadata object.
			return meta;
		}	

		public Guid DataID { get { return base.m_dataID; } }
        public bool MultiProviderMode { get { return false; } }
        public esColumnMetadataCollection Columns { get { return base.m_columns; } }
        public List<String> MergeFieldList { get { return mergeFieldList; } }

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered; only "esDefault" is registered in this class.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
        
		#region Property names
		
		public class PropertyNames
		{
            /// <summary>
            /// Property and column names are identical for every column here, so either set of
            /// constants works for lookups.
            /// </summary>
            public const string IdRateServiceLevelRow = "IdRateServiceLevelRow";
            public const string IdRateServiceLevel = "IdRateServiceLevel";
            public const string IdConsignmentServiceType = "IdConsignmentServiceType";
            public const string RateServiceLevelRowStatus = "RateServiceLevelRowStatus";
        }
		#endregion	
		
		#region Column names
		
        public class ColumnNames
        {
            public const string IdRateServiceLevelRow = "IdRateServiceLevelRow";
            public const string IdRateServiceLevel = "IdRateServiceLevel";
            public const string IdConsignmentServiceType = "IdConsignmentServiceType";
            public const string RateServiceLevelRowStatus = "RateServiceLevelRowStatus";
        }
		#endregion	

		#region Private Methods
		
		/// <summary>
		/// Runs from the static initializer of _esDefault when the type is first initialized; the
		/// lock and null checks ensure one metadata instance and one delegate map exist.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateServiceLevelRowMetadata))
			{
                if (RateServiceLevelRowMetadata.mapDelegates == null)
				{
                    RateServiceLevelRowMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
                if (RateServiceLevelRowMetadata.meta == null)
                {
                    RateServiceLevelRowMetadata.meta = new RateServiceLevelRowMetadata();
                }

				// Registers the default map and calls it at once, so the provider metadata is
				// built eagerly rather than on first use.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // Builds the provider metadata on the first call and caches it in
            // m_providerMetadataMaps, so later calls return the same object.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each type map pairs a column with its database type and CLR type: bigint with
				// Int64 and int with Int32.
				meta.AddTypeMap("IdRateServiceLevelRow", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateServiceLevel", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignmentServiceType", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceLevelRowStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				meta.Source = "RateServiceLevelRow";
				meta.Destination = "RateServiceLevelRow";
				
				// Stored procedure names for insert, update, delete and the two load operations
				// under the default map.
				meta.spInsert = "proc_RateServiceLevelRowInsert";				
				meta.spUpdate = "proc_RateServiceLevelRowUpdate";		
				meta.spDelete = "proc_RateServiceLevelRowDelete";
				meta.spLoadAll = "proc_RateServiceLevelRowLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServiceLevelRowLoadByPrimaryKey";
				
                
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		static private RateServiceLevelRowMetadata meta;
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in declaration order, so meta and mapDelegates are still null
		/// when this initializer calls RegisterDelegateesDefault, which is why it tests and creates
		/// them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
