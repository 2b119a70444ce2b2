/*
 * Provides the EntitySpaces data layer for PriceDetail rows through three types: an abstract
 * collection that loads pages or filtered sets of rows, an abstract dynamic query that offers one
 * query item per column and picks the named connection it runs on, and a metadata class that
 * describes the fifteen columns and their SQL types. Query-based loads all pass through
 * Load(PriceDetailQuery). That method adopts the query and its database group, hooks the query's
 * load callback to the collection, runs it, logs its timing through
 * PriceDetail.LogDatabasePerformance, and pushes a forced group onto each loaded entity.
 * Connection names come from SessionData.Instance.GetSqlConnName, keyed by a connection kind and a
 * database group. PriceDetailMetadata builds one shared instance during type initialization and
 * registers its "esDefault" provider map at that point.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Base collection for PriceDetail entities. It keeps the current query in one field, and that
	/// field is shared by Query, Load and GetDynamicQuery.
	/// </summary>
	[Serializable]
	abstract public class esPriceDetailCollection : esEntityCollection<PriceDetail>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. Load forwards it to each loaded entity only
		/// when it is greater than 0, and Load overwrites it with the group of the query it is
		/// given.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Lazily created by Query or GetDynamicQuery, and replaced by each call to Load, so after
		/// a load it holds the last query that was run.
		/// </summary>
		private PriceDetailQuery query;

        /// <summary> 
		/// Constructor that sets the connection name.
		/// </summary>
		public esPriceDetailCollection() 
		{
			// Set the connection name object as the active database for entity collections
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PriceDetail", "Constructor");
        }

		/// <summary>
		/// Force the use of this database group during the next database access.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored so that GetRecordCount can hand the same group to its count query. The
			// collection's connection name is then recomputed for the new group.
			forceDatabaseGroup = databaseGroupEnumVal;

			// Set the connection name object as the active database for entity collections
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PriceDetail", "ForceDataBaseGroup");
		}
		
		#region Meta & DynamicQuery & GetCollectionName
		/// <summary>
		/// Returns the single shared metadata instance built by PriceDetailMetadata's static
		/// initializer.
		/// </summary>
		protected override IMetadata				Meta				{ get { return PriceDetailMetadata.Meta(); } }

		protected override string					GetCollectionName	()	{ return "PriceDetailCollection";	}
		#endregion

#region LoadPageBy, GetRecordCount

		/// <summary>
		/// Loads one page of rows with optional ordering. pageSize and pageNumber go straight into
		/// the query's paging settings, with no checking here.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PriceDetailQuery query = new PriceDetailQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Called with no ordering items, params gives an empty array, so no ORDER BY is added.
			if(orderByItem.Length > 0)
			{
				query
				.OrderBy(orderByItem)
				;
			}

			// Load copies the query's group onto the collection. A query created here keeps group
			// 0, so the collection's group returns to 0 and loaded entities are not forced.
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PriceDetailQuery query = new PriceDetailQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering. Any other value is passed as a column name.
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}


			return this.Load(query);
		}


		/// <summary>
		/// Counts every PriceDetail row with no filter, running on the collection's forced group.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime _dbTimeStart = System.DateTime.UtcNow;
			PriceDetailQuery query = new PriceDetailQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);	query.es.CountAll = true;
			// The cast unboxes the scalar and assumes the provider returns a boxed int for the
			// count.
			int count = (int)query.ExecuteScalar();
			DateTime _dbTimeEnd = System.DateTime.UtcNow;
			// The elapsed time between the two UtcNow readings is logged as a RecordCount query
			// together with the count, using the last query text of the collection's Query
			// property.
			PriceDetail.LogDatabasePerformance(_dbTimeStart, _dbTimeEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

#endregion

#region LoadPageByIdPricePriceDetailStatus,GetRecordCountByIdPricePriceDetailStatus 
		/// <summary>
		/// Same paging as LoadPageBy, restricted to rows matching both idPrice and
		/// priceDetailStatus.
		/// </summary>
		public virtual bool LoadPageByIdPricePriceDetailStatus(long idPrice, Int32 priceDetailStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PriceDetailQuery query = new PriceDetailQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query
				.OrderBy(orderByItem)
				;
			}
			// Both conditions go into one Where call, so a row must match both values to be
			// returned.
			query
			.Where(
				query.IdPrice.Equal(idPrice),
				query.PriceDetailStatus.Equal(priceDetailStatus)
			);

			return this.Load(query);
		}

		/// <summary>
		/// Filtered counterpart of GetRecordCount, useful for working out how many pages the
		/// matching LoadPageByIdPricePriceDetailStatus calls can return.
		/// </summary>
		public virtual int GetRecordCountByIdPricePriceDetailStatus(long idPrice, Int32 priceDetailStatus)
		{
			DateTime _dbTimeStart = System.DateTime.UtcNow;
			PriceDetailQuery query = new PriceDetailQuery();
			// CountAll turns the query into a row count, so ExecuteScalar returns a single number
			// instead of rows.
			query.es.CountAll = true;
			query
				.Where(
				query.IdPrice.Equal(idPrice),
				query.PriceDetailStatus.Equal(priceDetailStatus)
				 );

			int count = (int)query.ExecuteScalar();
			DateTime _dbTimeEnd = System.DateTime.UtcNow;
			PriceDetail.LogDatabasePerformance(_dbTimeStart, _dbTimeEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Column-name variant of the filtered page load, with the same empty-string rule for
		/// skipping the sort.
		/// </summary>
		public virtual bool LoadPageByIdPricePriceDetailStatus(long idPrice, Int32 priceDetailStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PriceDetailQuery query = new PriceDetailQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}


			query
			.Where
			(
				query.IdPrice.Equal(idPrice),
				query.PriceDetailStatus.Equal(priceDetailStatus)
			);

			return this.Load(query);
		}
#endregion

        #region LoadByIdPricePriceDetailStatus - Full Load by all indexes

        /// <summary>
		/// Loads a collection of PriceDetail objects from idPrice and priceDetailStatus
		/// </summary>
		public virtual bool LoadByIdPricePriceDetailStatus(long idPrice, Int32 priceDetailStatus)
		{
            // The collection connection's SqlAccessType picks the path: dynamic SQL builds a
            // query, and any other access type calls a stored procedure.
            if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
				return this.LoadByIdPricePriceDetailStatusDynamic(idPrice,priceDetailStatus);
            }
            else
            {
				return this.LoadByIdPricePriceDetailStatusStoredProcedure(idPrice,priceDetailStatus);
            }
        }
        
		/// <summary>
		/// Note: A full table scan occurs if an index is not used.
		/// Loads a collection of PriceDetail objects from idPrice and priceDetailStatus
		/// </summary>
		private bool LoadByIdPricePriceDetailStatusDynamic(long idPrice, Int32 priceDetailStatus)
		{
			PriceDetailQuery query = new PriceDetailQuery();
            // The == operators on query items build the same equality conditions that Equal builds
            // in the paging methods.
            query.Where(query.IdPrice == idPrice, query.PriceDetailStatus == priceDetailStatus);
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of PriceDetail objects from idPrice and priceDetailStatus
		/// through the configured LoadByPrimaryKey stored procedure.
		/// </summary>
		private bool LoadByIdPricePriceDetailStatusStoredProcedure(long idPrice, Int32 priceDetailStatus)
		{
			// Parameter names must match what the stored procedure expects, so renaming them
			// changes the call.
			esParameters parms = new esParameters();
			parms.Add("IdPrice", idPrice);
			parms.Add("PriceDetailStatus", priceDetailStatus);
			// es.spLoadByPrimaryKey resolves through the "esDefault" provider map to
			// proc_PriceDetailLoadByPrimaryKey.
			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

        #endregion


		/// <summary>
		/// Hidden from designer property grids by the Browsable(false) attribute.
		/// </summary>
		[BrowsableAttribute( false )]
		public PriceDetailQuery Query
		{
			get
			{
				// On first access, creates a query and wires it to this collection, so callers can
				// add conditions before calling Query.Load.
				if(query == null)
				{
					query = new PriceDetailQuery(); InitQuery(query);
				}

				return query;
			}
		}

		/// <summary>
		/// Load all rows from a database using the query property. Returns a true or false value.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(PriceDetailQuery query)
		{
			DateTime _dbTimeStart = System.DateTime.UtcNow;
			// The order matters: storing the query first makes the Query property return it, and
			// InitQuery must attach the load callback before execution so that the result rows
			// fill this collection.
			this.query = query; this.forceDatabaseGroup = this.query.forceDatabaseGroup; InitQuery(this.query);
			// The @ is only a verbatim identifier prefix. This calls Load on the query that was
			// just stored.
			bool loadResult = @Query.Load(); 

			DateTime _dbTimeEnd = System.DateTime.UtcNow;
			// this.Count is read after loading, so the log records how many entities the query
			// produced.
			PriceDetail.LogDatabasePerformance(_dbTimeStart, _dbTimeEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Only a positive group is forwarded, so each loaded entity is pinned to the same
			// database group for its own later database access.
			if(forceDatabaseGroup > 0) 
			{ 
				foreach(PriceDetail _2obj in this)	{ _2obj.ForceDataBaseGroup(forceDatabaseGroup); }
			}
			return loadResult;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query property, used by the framework when it needs the
			// collection's query.
			if (query == null)
			{
				query = new PriceDetailQuery();
				InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(PriceDetailQuery query)
		{
			// Routes the query's loaded results back into this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query with no connection of its own takes the collection's connection, so both run
			// against the same database.
			if(!query.es2.HasConnection) query.es2.Connection = ((IEntityCollection)this).Connection; //  Inherit Collection Connection for Query
		}
		/// <summary>
		/// The cast expects a PriceDetailQuery, and any other query type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) { InitQuery((PriceDetailQuery)query); }
	}

	/// <summary>
	/// Base dynamic query for PriceDetail. It holds the column query items and switches which named
	/// connection the query runs on.
	/// </summary>
	[Serializable]
	abstract public class esPriceDetailQuery : esDynamicQuery 
	{
		/// <summary>
		/// Still 0 when the constructor runs, so a new query always starts on the SQL1RO connection
		/// for group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

        /// <summary> 
		/// Constructor that sets the connection name (For the Read-Only Database) to use during query execution.
		/// </summary>
		public esPriceDetailQuery() 
		{
			// Set the connection name object as the active database for entity collections
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "PriceDetail", "Constructor");
        }

		/// <summary>
		/// Force use of the read/write database.
		/// </summary>		
		public void ReadWriteDb()
		{
			// Set the connection name object as the active database for entity collections
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PriceDetail", "ReadWriteDb");
		}

		/// <summary>
		/// Forces the use of the Reading Database (default in collections) for getting database information.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Set the connection name object as the active database for entity collections
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "PriceDetail", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Force the use of this database group during the next database access.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Setting a group also switches the connection kind to SQL1, which replaces any
			// earlier read-only choice made by the constructor or ReadOnlyForceDb. Unlike
			// ReadWriteDb and ReadOnlyForceDb, ForceSQL1CAREWHENUSED passes group 0 no matter what
			// this field holds.
			forceDatabaseGroup = databaseGroupEnumVal;

			// Set the connection name object as the active database for entity collections
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PriceDetail", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Forces the active database connection to use the Reading database. Use this with Store Procedures and Functions that are going to be read correctly.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Set the connection name object as the active database for entity collections
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "PriceDetail", "ForceSQL1CAREWHENUSED");
		}

		#region Meta
		/// <summary>
		/// Shares the same metadata instance as the collection.
		/// </summary>
		protected override IMetadata Meta { get { return PriceDetailMetadata.Meta(); } }

		#endregion

		#region Advanced Methods

		/// <summary>
		/// Gets a count of all the rows in the query.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime _dbTimeStart = System.DateTime.UtcNow;
			// CountAll is set only around the scalar call and then cleared, so the same query can
			// still load rows afterwards. If ExecuteScalar throws, CountAll stays set.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime _dbTimeEnd = System.DateTime.UtcNow;
			PriceDetail.LogDatabasePerformance(_dbTimeStart, _dbTimeEnd, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		#endregion

		#region Parameters

		/// <summary>
		/// Each column property returns a new esQueryItem bound to this query with the column name
		/// and its framework type, so it can be used in Where, OrderBy and comparison operators.
		/// </summary>
		public esQueryItem   	IdPriceDetail
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.IdPriceDetail, esSystemType.Int64);
			}
		}

		public esQueryItem   	IdPrice
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.IdPrice, esSystemType.Int64);
			}
		}

		public esQueryItem   	PriceDetailStatus
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailStatus, esSystemType.Int32);
			}
		}

		public esQueryItem   	PriceDetailValue
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailValue, esSystemType.Decimal);
			}
		}

		public esQueryItem   	PriceDetailType
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailType, esSystemType.Int32);
			}
		}

		public esQueryItem   	PriceDetailTitle
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailTitle, esSystemType.String);
			}
		}

		public esQueryItem   	PriceDetailOrginalValue
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailOrginalValue, esSystemType.Decimal);
			}
		}

		public esQueryItem   	PriceDetailDescriptionTitle
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailDescriptionTitle, esSystemType.String);
			}
		}

		public esQueryItem   	PriceDetailDescriptionWeight
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailDescriptionWeight, esSystemType.Int32);
			}
		}

		public esQueryItem   	PriceDetailDescriptionQty
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailDescriptionQty, esSystemType.Int32);
			}
		}

		public esQueryItem   	PriceDetailDescriptionCubic
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailDescriptionCubic, esSystemType.Decimal);
			}
		}

		public esQueryItem   	PriceDetailIdItemType
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailIdItemType, esSystemType.Int64);
			}
		}

		public esQueryItem   	PriceDetailDescriptionQtyDecimal
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailDescriptionQtyDecimal, esSystemType.Decimal);
			}
		}

		public esQueryItem   	PriceDetailStep1Title
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailStep1Title, esSystemType.String);
			}
		}

		public esQueryItem   	PriceDetailStep2Title
		{
			get
			{
				return new esQueryItem((esDynamicQuerySerializable)this, PriceDetailMetadata.ColumnNames.PriceDetailStep2Title, esSystemType.String);
			}
		}


		#endregion
	}

	/// <summary>
	/// Describes the PriceDetail table: the column order, the .NET and framework types, the key and
	/// nullability flags, and the SQL type map with the stored procedure names.
	/// </summary>
	[Serializable]
	public class PriceDetailMetadata : esMetadata, IMetadata
	{
		#region Protected Internal Constructors
		public PriceDetailMetadata()
		{
			// The columns are added in ordinal order 0 to 14, and each ordinal is the second
			// constructor argument.
			m_columns = new esColumnMetadataCollection();	
		
			esColumnMetadata c;

			// IdPriceDetail is the only primary key column and is auto-increment, so the database
			// supplies its value on insert.
			c = new esColumnMetadata(ColumnNames.IdPriceDetail, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdPriceDetail";             
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// A precision of 19 matches the longest Int64 value: 9223372036854775807 has 19
			// digits.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdPrice, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdPrice";             
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailStatus, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PriceDetailStatus";             
			// A precision of 10 matches the longest Int32 value: 2147483647 has 10 digits.
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			m_columns.Add(c);

			// Decimal columns use precision 19, in line with the SQL money type they map to in
			// esDefault.
			c = new esColumnMetadata(ColumnNames.PriceDetailValue, 3, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceDetailValue";             
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailType, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PriceDetailType";             
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailTitle, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceDetailTitle";             
			// The varchar length limits are 100 characters for the titles and step titles, and 200
			// for PriceDetailDescriptionTitle.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailOrginalValue, 6, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceDetailOrginalValue";             
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailDescriptionTitle, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceDetailDescriptionTitle";             
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailDescriptionWeight, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PriceDetailDescriptionWeight";             
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailDescriptionQty, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PriceDetailDescriptionQty";             
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailDescriptionCubic, 10, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceDetailDescriptionCubic";             
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailIdItemType, 11, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceDetailIdItemType";             
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailDescriptionQtyDecimal, 12, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceDetailDescriptionQtyDecimal";             
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailStep1Title, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceDetailStep1Title";             
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.PriceDetailStep2Title, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceDetailStep2Title";             
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		/// <summary>
		/// Returns the instance created in RegisterDelegateesDefault, which is set before the type
		/// finishes initializing.
		/// </summary>
		static public PriceDetailMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID { get { return base.m_dataID; } }
		/// <summary>
		/// The value false means this metadata serves a single provider mapping.
		/// </summary>
		public bool MultiProviderMode { get { return false; } }

		public esColumnMetadataCollection Columns 	
		{
			get	{ return base.m_columns; }
		}

        #region MergeFieldList
        /// <summary>
        /// The property and the public field return the same list, which starts empty.
        /// </summary>
        public List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
		public List<string> mergeFieldList = new List<string>();
        #endregion

		/// <summary>
		/// Looks up the provider map by name. A name that was never registered makes the dictionary
		/// indexer throw KeyNotFoundException, so null is returned only for a registered entry
		/// whose delegate is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region Factory Data Access Tools

		/// <summary>
		/// The static fields have no initializers, so they are null until RegisterDelegateesDefault
		/// fills them.
		/// </summary>
		static private PriceDetailMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Runs once, through the static field initializer _esDefault. The lock and the null checks
		/// guard creation of the dictionary and the shared instance.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PriceDetailMetadata))
			{
				if(PriceDetailMetadata.mapDelegates == null)
				{
					PriceDetailMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new PriceDetailMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this registration works only on
				// this single call.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the provider metadata before
				// any query needs it.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the "esDefault" provider metadata the first time it is requested and returns the
		/// cached copy afterwards.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName, but the entry is stored and read under "esDefault". The only
			// name registered to reach this method is "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata providerMeta = new esProviderSpecificMetadata();

				// Each property is mapped to its SQL type and .NET type. The money columns map to
				// System.Decimal.
				providerMeta.AddTypeMap("IdPriceDetail", new esTypeMap("bigint", "System.Int64"));
				providerMeta.AddTypeMap("IdPrice", new esTypeMap("bigint", "System.Int64"));
				providerMeta.AddTypeMap("PriceDetailStatus", new esTypeMap("int", "System.Int32"));
				providerMeta.AddTypeMap("PriceDetailValue", new esTypeMap("money", "System.Decimal"));
				providerMeta.AddTypeMap("PriceDetailType", new esTypeMap("int", "System.Int32"));
				providerMeta.AddTypeMap("PriceDetailTitle", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("PriceDetailOrginalValue", new esTypeMap("money", "System.Decimal"));
				providerMeta.AddTypeMap("PriceDetailDescriptionTitle", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("PriceDetailDescriptionWeight", new esTypeMap("int", "System.Int32"));
				providerMeta.AddTypeMap("PriceDetailDescriptionQty", new esTypeMap("int", "System.Int32"));
				providerMeta.AddTypeMap("PriceDetailDescriptionCubic", new esTypeMap("money", "System.Decimal"));
				providerMeta.AddTypeMap("PriceDetailIdItemType", new esTypeMap("bigint", "System.Int64"));
				providerMeta.AddTypeMap("PriceDetailDescriptionQtyDecimal", new esTypeMap("money", "System.Decimal"));
				providerMeta.AddTypeMap("PriceDetailStep1Title", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("PriceDetailStep2Title", new esTypeMap("varchar", "System.String"));

				/* ProviderMap Source and Destination Object Names */
				providerMeta.Source = "PriceDetail";
				// Source and Destination both name the PriceDetail table, so reads and writes
				// target the same object.
				providerMeta.Destination = "PriceDetail";

				/* StoredProcedure Names */
				providerMeta.spInsert = "proc_PriceDetailInsert";
				// Stored procedure names used when the connection runs in stored-procedure mode,
				// for example by LoadByIdPricePriceDetailStatusStoredProcedure.
				providerMeta.spUpdate = "proc_PriceDetailUpdate";
				providerMeta.spDelete = "proc_PriceDetailDelete";
				providerMeta.spLoadAll = "proc_PriceDetailLoadAll";
				providerMeta.spLoadByPrimaryKey = "proc_PriceDetailLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = providerMeta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// This static initializer is what triggers registration. Its return value of 0 is only
		/// stored.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#endregion

		#region Columns Collection Names Class

		/// <summary>
		/// Database column names. These are the values given to esQueryItem and esColumnMetadata.
		/// </summary>
		public class ColumnNames
		{
			public const string IdPriceDetail = "IdPriceDetail";
			public const string IdPrice = "IdPrice";
			public const string PriceDetailStatus = "PriceDetailStatus";
			public const string PriceDetailValue = "PriceDetailValue";
			public const string PriceDetailType = "PriceDetailType";
			public const string PriceDetailTitle = "PriceDetailTitle";
			public const string PriceDetailOrginalValue = "PriceDetailOrginalValue";
			public const string PriceDetailDescriptionTitle = "PriceDetailDescriptionTitle";
			public const string PriceDetailDescriptionWeight = "PriceDetailDescriptionWeight";
			public const string PriceDetailDescriptionQty = "PriceDetailDescriptionQty";
			public const string PriceDetailDescriptionCubic = "PriceDetailDescriptionCubic";
			public const string PriceDetailIdItemType = "PriceDetailIdItemType";
			public const string PriceDetailDescriptionQtyDecimal = "PriceDetailDescriptionQtyDecimal";
			public const string PriceDetailStep1Title = "PriceDetailStep1Title";
			public const string PriceDetailStep2Title = "PriceDetailStep2Title";
		}
		#endregion	
	
		#region Properties Collection Names Class
		/// <summary>
		/// Entity property names, which here are the same strings as the column names.
		/// </summary>
		public class PropertyNames
		{
			public const string IdPriceDetail = "IdPriceDetail";
			public const string IdPrice = "IdPrice";
			public const string PriceDetailStatus = "PriceDetailStatus";
			public const string PriceDetailValue = "PriceDetailValue";
			public const string PriceDetailType = "PriceDetailType";
			public const string PriceDetailTitle = "PriceDetailTitle";
			public const string PriceDetailOrginalValue = "PriceDetailOrginalValue";
			public const string PriceDetailDescriptionTitle = "PriceDetailDescriptionTitle";
			public const string PriceDetailDescriptionWeight = "PriceDetailDescriptionWeight";
			public const string PriceDetailDescriptionQty = "PriceDetailDescriptionQty";
			public const string PriceDetailDescriptionCubic = "PriceDetailDescriptionCubic";
			public const string PriceDetailIdItemType = "PriceDetailIdItemType";
			public const string PriceDetailDescriptionQtyDecimal = "PriceDetailDescriptionQtyDecimal";
			public const string PriceDetailStep1Title = "PriceDetailStep1Title";
			public const string PriceDetailStep2Title = "PriceDetailStep2Title";
		}
		#endregion		
	}
}
