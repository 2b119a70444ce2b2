/*
 * Defines the data-access layer for the CryptoInvoice table: a collection that loads rows, a query
 * type that builds filters and counts, and static metadata that maps the thirteen columns to .NET
 * types and stored procedures. Each collection and query picks a named connection from SessionData
 * by an access kind (SQL1, SQL1RO, SQL1RO_Force) and a database group number.
 * Load(CryptoInvoiceQuery) is the central path: the paging and lookup helpers build a query and
 * hand it to it. Load reconciles the collection's and the query's database groups, runs the query,
 * logs its timing and pushes the group onto every loaded entity. The metadata is built once when
 * the type initialises and is shared by all collections and queries.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CryptoInvoice' table
	/// </summary>

	[Serializable]
	public abstract class esCryptoInvoiceCollection : esEntityCollection<CryptoInvoice>
	{
		/// <summary>
		/// Backing field for Query; it is created lazily and replaced by whichever query was last
		/// passed to Load.
		/// </summary>
		private CryptoInvoiceQuery query;

		/// <summary>
		/// Field initialisers run before this body, so forceDatabaseGroup is still 0 here and the
		/// collection starts on the SQL1 connection of the default group.
		/// </summary>
		public esCryptoInvoiceCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "CryptoInvoice", "Constructor");
		}
	
		#region ForceDataBaseGroup
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group and renames the connection at once, so call this before loading;
		/// queries built later by the helpers inherit the group inside Load.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "CryptoInvoice", "ForceDataBaseGroup");
		}
		#endregion
		
		#region IMetadata
		protected override IMetadata Meta
		{
			get
			{
				return CryptoInvoiceMetadata.Meta();
			}
		}
		#endregion
		
		#region GetCollectionName - Name Used For XML
		protected override string GetCollectionName()
		{
			return "CryptoInvoiceCollection";
		}
		#endregion

		#region LoadPageBy
		/// <summary>
		/// Builds a fresh query with paging but no filter and delegates to Load, which applies this
		/// collection's forced group. With no order items the params array is empty and no ordering
		/// is added.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CryptoInvoiceQuery query = new CryptoInvoiceQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CryptoInvoiceQuery query = new CryptoInvoiceQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an empty string skips ordering; a null column name still reaches OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return Load(query);
		}

		/// <summary>
		/// Gets the total rows for a query based on the parameters in the where collection
		/// </summary>
		public virtual int GetRecordCount()
		{
            // Timestamp taken before the count so the logged interval covers the whole database
            // round trip.
            DateTime dtDone1 = System.DateTime.UtcNow;

			CryptoInvoiceQuery query = new CryptoInvoiceQuery();
            // The group is passed even when it is 0, unlike the by-number count, which forces only
            // a positive group.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// No Where is added, so the count covers every row of the table in the chosen group's
			// database, whatever filters Query holds.
			query.es.CountAll = true;

			// The unboxing cast needs the scalar to be a boxed Int32; any other numeric type
			// throws InvalidCastException.
			System.Int32 val = (System.Int32)query.ExecuteScalar();

            DateTime dtDone2 = System.DateTime.UtcNow;
            CryptoInvoice.LogDatabasePerformance(dtDone1, dtDone2, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);

			return val;
		}
		#endregion
		
		#region LoadPageByCryptoInvoiceNumber
		/// <summary>
		/// Same paging rules as LoadPageBy, plus an equality filter on CryptoInvoiceNumber;
		/// ordering is added before the filter, which does not change the result.
		/// </summary>
		public virtual bool LoadPageByCryptoInvoiceNumber(string cryptoInvoiceNumber, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CryptoInvoiceQuery query = new CryptoInvoiceQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.CryptoInvoiceNumber.Equal(cryptoInvoiceNumber));
			return Load(query);
		}

		public virtual bool LoadPageByCryptoInvoiceNumber(string cryptoInvoiceNumber, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CryptoInvoiceQuery query = new CryptoInvoiceQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.CryptoInvoiceNumber.Equal(cryptoInvoiceNumber));

			return Load(query);
		}

		/// <summary>
		/// Gets the total rows for a query based on the parameters in the where collection
		/// </summary>
		public virtual int GetRecordCountByCryptoInvoiceNumber(string cryptoInvoiceNumber)
		{
            DateTime dtDone1 = System.DateTime.UtcNow;
			CryptoInvoiceQuery query = new CryptoInvoiceQuery();

			// Like the loads, this count runs in the collection's forced database group, when one
			// is forced.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the number of rows matching the Where below
			// instead of loading them.
			query.es.CountAll = true;
			query.Where(query.CryptoInvoiceNumber.Equal(cryptoInvoiceNumber));

			System.Int32 val = (System.Int32)query.ExecuteScalar();

            DateTime dtDone2 = System.DateTime.UtcNow;
            CryptoInvoice.LogDatabasePerformance(dtDone1, dtDone2, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);

			return val;
		}
		#endregion
		
		#region LoadByCryptoInvoiceNumber
		/// <summary>
		/// Loads a collection of CryptoInvoice object from the current DataSource. 
		/// 
		/// 		// Load by Primary Key
		/// 		CryptoInvoiceCollection coll = new CryptoInvoiceCollection();
		///			query.Where(coll.Query.CryptoInvoiceNumber == cryptoInvoiceNumber);
		///		
		///			if (coll.Load(coll.Query))
		///			{
		/// 			Response.Write(coll.Query.es.LastQuery);
		/// 		}
		/// </summary>
		/// <param name="cryptoInvoiceNumber">SqlVarChar, 50 characters, CryptoInvoiceNumber</param>
		/// <returns>Returns bool, use CryptoInvoiceCollection.Query for more control over loading.</returns>
		public virtual bool LoadByCryptoInvoiceNumber(string cryptoInvoiceNumber)
		{
			// The connection's access type picks the path: DynamicSQL builds a WHERE on the key,
			// any other type calls the load-by-primary-key stored procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByCryptoInvoiceNumberDynamic(cryptoInvoiceNumber);
			else
				return this.LoadByCryptoInvoiceNumberStoredProcedure(cryptoInvoiceNumber);
		}
		
		/// <summary>
		/// Goes through Load(CryptoInvoiceQuery), so group propagation and timing logging apply.
		/// </summary>
		private bool LoadByCryptoInvoiceNumberDynamic(string cryptoInvoiceNumber)
		{
			CryptoInvoiceQuery query = new CryptoInvoiceQuery();
			query.Where(query.CryptoInvoiceNumber == cryptoInvoiceNumber);
			return Load(query);
		}
		
		/// <summary>
		/// Calls the inherited Load overload rather than Load(CryptoInvoiceQuery), so this path
		/// skips the group reconciliation, timing log and per-entity group push.
		/// </summary>
		private bool LoadByCryptoInvoiceNumberStoredProcedure(string cryptoInvoiceNumber)
		{
			esParameters parms = new esParameters();
			parms.Add("CryptoInvoiceNumber", cryptoInvoiceNumber);
			// The parameter name must match the stored procedure's parameter; spLoadByPrimaryKey
			// comes from the esDefault metadata map.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		[System.ComponentModel.Browsable(false)]
		public CryptoInvoiceQuery Query
		{
			get
			{
				// Lazily creates and wires a query so callers can add Where clauses before calling
				// Load(coll.Query).
				if (this.query == null)
				{
					this.query = new CryptoInvoiceQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		#region IEnumerable<CryptoInvoice> Members
		/// <summary>
		/// Loads a collection of CryptoInvoice object from the current DataSource. 
		/// 
		/// 		// Example demonstrating the CryptoInvoiceCollection.Query property
		/// 		CryptoInvoiceCollection coll = new CryptoInvoiceCollection();
		/// 
		///			if (coll.Load(coll.Query))
		///			{
		/// 			Console.Write(coll.Query.es.LastQuery);
		/// 		}
		/// </summary>
		/// <param name="query">Assign a joined query, or query a different table than CryptoInvoiceQuery</param>
		/// <returns>Returns bool, use CryptoInvoiceCollection.Query for more control over loading.</returns>
		public bool Load(CryptoInvoiceQuery query)
		{
            DateTime dtDone1 = System.DateTime.UtcNow;

			// The passed query replaces the stored one, so Query afterwards returns it together
			// with its LastQuery.
			this.query = query;
			// A query without a group first takes the collection's group, so it reads from that
			// group's database.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// The collection adopts the query's group. For example, collection 3 with query 0
			// makes both 3, collection 0 with query 2 makes both 2, and collection 3 with query 2
			// keeps the query's 2.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			// Wires the load callback and connection before executing; a query from elsewhere
			// would otherwise have no route back to this collection.
			this.InitQuery(this.query);
			bool ret = this.Query.Load();

            DateTime dtDone2 = System.DateTime.UtcNow;
            // Logs the row count loaded together with the SQL text the query recorded.
            CryptoInvoice.LogDatabasePerformance(dtDone1, dtDone2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Make Sure Collection is In The Right Database Group
            if (this.forceDatabaseGroup > 0)
            {
                // Each loaded entity gets the same group so its later saves and reloads use the
                // same database as the load.
                foreach (CryptoInvoice obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return ret;
        }
		#endregion
		
		#region Dynamic Query Engine Implementation
		
		/// <summary>
		/// Called by the framework when it needs the collection's query; it creates and wires one
		/// the same way as Query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CryptoInvoiceQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
		
		protected void InitQuery(CryptoInvoiceQuery query)
		{
			// Load results flow back through this collection's OnQueryLoaded handler.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it, so a read-only or forced name chosen
			// on the query survives; only a query without one takes the collection's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)(this)).Connection;
			}
		}
		
		/// <summary>
		/// The framework hands over a general esDynamicQuery; the cast assumes it is a
		/// CryptoInvoiceQuery and throws InvalidCastException otherwise.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CryptoInvoiceQuery)query);
		}
	}
	

	[Serializable]
	public abstract class esCryptoInvoiceQuery : esDynamicQuery
	{
		/// <summary>
		/// New queries default to the SQL1RO connection of group 0, while the collection defaults
		/// to SQL1.
		/// </summary>
		public esCryptoInvoiceQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "CryptoInvoice", "Constructor");
		}
	
		#region ReadWriteDb
		/// <summary>
		/// Switches to SQL1 but keeps the current group.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "CryptoInvoice", "ReadWriteDb");
		}
		#endregion
		
		#region ReadOnlyForceDb
		/// <summary>
		/// Switches to SQL1RO_Force but keeps the current group.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "CryptoInvoice", "ReadOnlyForceDb");
		}
		#endregion
		
		#region ForceDataBaseGroup
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Also switches to SQL1, so calling it after ReadOnlyForceDb replaces that choice; call it
		/// first and the access-kind method after.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "CryptoInvoice", "ForceDataBaseGroup");
		}
		#endregion
		
		#region ForceSQL1CAREWHENUSED
		/// <summary>
		/// Uses group 0 whatever forceDatabaseGroup holds, and leaves the field unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, 0, "CryptoInvoice", "ForceSQL1CAREWHENUSED");
		}
		#endregion
	
		#region IMetadata
		protected override IMetadata Meta
		{
			get
			{
				return CryptoInvoiceMetadata.Meta();
			}
		}
		#endregion
		
		/// <summary>
		/// Counts rows matching this query's own Where conditions, unlike the collection's
		/// GetRecordCount, which ignores them.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime dtDone1 = System.DateTime.UtcNow;

			this.es.CountAll = true;

			System.Int32 val = (System.Int32)ExecuteScalar();

			// Resetting CountAll lets the same query still be used for Load afterwards; if
			// ExecuteScalar throws, this line is not reached and CountAll stays true.
			this.es.CountAll = false;

            DateTime dtDone2 = System.DateTime.UtcNow;
            CryptoInvoice.LogDatabasePerformance(dtDone1, dtDone2, DataAccess.QueryTypes.RecordCount, val, this.es.LastQuery);

			return val;
		}
	
		/// <summary>
		/// Maps to CryptoInvoice.IdCryptoInvoice
		/// </summary>
		public esQueryItem IdCryptoInvoice
		{
			get
			{
				// Each access returns a new item bound to this query with the column name and
				// type, for use in Where and OrderBy expressions such as CryptoInvoiceNumber ==
				// value.
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.IdCryptoInvoice, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.IdClient
		/// </summary>
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.InvoiceId
		/// </summary>
		public esQueryItem InvoiceId
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.InvoiceId, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.InvoiceType
		/// </summary>
		public esQueryItem InvoiceType
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.InvoiceType, esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoCode
		/// </summary>
		public esQueryItem CryptoCode
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoCode, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoCreatedDate
		/// </summary>
		public esQueryItem CryptoCreatedDate
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoCreatedDate, esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoInvoiceNumber
		/// </summary>
		public esQueryItem CryptoInvoiceNumber
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoInvoiceNumber, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoFiatAmount
		/// </summary>
		public esQueryItem CryptoFiatAmount
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoFiatAmount, esSystemType.Decimal);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoAmount
		/// </summary>
		public esQueryItem CryptoAmount
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoAmount, esSystemType.Decimal);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoExchangeRate
		/// </summary>
		public esQueryItem CryptoExchangeRate
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoExchangeRate, esSystemType.Decimal);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoPaidAmount
		/// </summary>
		public esQueryItem CryptoPaidAmount
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoPaidAmount, esSystemType.Decimal);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoConfirmationCount
		/// </summary>
		public esQueryItem CryptoConfirmationCount
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoConfirmationCount, esSystemType.Int32);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoLastCallback
		/// </summary>
		public esQueryItem CryptoLastCallback
		{
			get
			{
				return new esQueryItem(this, CryptoInvoiceMetadata.ColumnNames.CryptoLastCallback, esSystemType.String);
			}
		}
	}
	

	
	[Serializable]
	public class CryptoInvoiceMetadata : esMetadata, IMetadata
	{
		#region Protected Compiler Generated Code
		/// <summary>
		/// Singleton returned by Meta(); it is created during static initialisation before any
		/// caller can reach Meta().
		/// </summary>
		private static CryptoInvoiceMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// This initialiser exists only to run RegisterDelegateesDefault once when the type
		/// initialises; its value is always 0.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		#endregion		
	
		#region Static Meta Properties
		public static CryptoInvoiceMetadata Meta()
		{
			return meta;
		}
		#endregion
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		#region MultiProviderMode
		/// <summary>
		/// Always false, so every lookup goes through the single esDefault map.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		#endregion
		
		#region Column Collections
				
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		#endregion
		#region MergeFieldCollection
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion
		
		#region Provider Specific Metadata
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for an unknown map name, so the
			// null branch is reached only for a registered key whose delegate is null.
			MapToMeta mapMethod = CryptoInvoiceMetadata.mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}		
		#endregion
		
		#region Private Methods
		private static int RegisterDelegateesDefault() 
		{
			// Locking on the type object guards the shared static dictionary and singleton while
			// they are set up.
			lock(typeof(CryptoInvoiceMetadata))
			{
				if (CryptoInvoiceMetadata.mapDelegates == null)
				{
					CryptoInvoiceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CryptoInvoiceMetadata.meta == null)
				{
					CryptoInvoiceMetadata.meta = new CryptoInvoiceMetadata();
				}
					
				// A second call would throw ArgumentException on the duplicate esDefault key; the
				// static initialiser calls it only once.
				MapToMeta mapMethod = new MapToMeta(CryptoInvoiceMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the provider map eagerly so the first query finds it ready.
				mapMethod("esDefault");
			} 
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
		
			// Builds the map only once per instance; later calls return the cached entry.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("IdCryptoInvoice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceType", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CryptoCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CryptoCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CryptoInvoiceNumber", new esTypeMap("varchar", "System.String"));
				// money maps to Decimal, as CryptoPaidAmount does, with precision 19 set in the
				// constructor.
				meta.AddTypeMap("CryptoFiatAmount", new esTypeMap("money", "System.Decimal"));
				// decimal columns use precision 18 and scale 8, so a value can hold at most 10
				// integer digits and 8 decimals, e.g. 1234567890.12345678.
				meta.AddTypeMap("CryptoAmount", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("CryptoExchangeRate", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("CryptoPaidAmount", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("CryptoConfirmationCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CryptoLastCallback", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source and Destination are the same table, so reads and writes both use
				// CryptoInvoice.
				meta.Source = "CryptoInvoice";
				meta.Destination = "CryptoInvoice";
				
				// Stored procedure names used when the connection is not in DynamicSQL mode.
				meta.spInsert = "proc_CryptoInvoiceInsert";				
				meta.spUpdate = "proc_CryptoInvoiceUpdate";		
				meta.spDelete = "proc_CryptoInvoiceDelete";
				meta.spLoadAll = "proc_CryptoInvoiceLoadAll";
				meta.spLoadByPrimaryKey = "proc_CryptoInvoiceLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
			
		/// <summary>
		/// Database column names used by the query items.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdCryptoInvoice = "IdCryptoInvoice";
			public const string IdClient = "IdClient";
			public const string InvoiceId = "InvoiceId";
			public const string InvoiceType = "InvoiceType";
			public const string CryptoCode = "CryptoCode";
			public const string CryptoCreatedDate = "CryptoCreatedDate";
			public const string CryptoInvoiceNumber = "CryptoInvoiceNumber";
			public const string CryptoFiatAmount = "CryptoFiatAmount";
			public const string CryptoAmount = "CryptoAmount";
			public const string CryptoExchangeRate = "CryptoExchangeRate";
			public const string CryptoPaidAmount = "CryptoPaidAmount";
			public const string CryptoConfirmationCount = "CryptoConfirmationCount";
			public const string CryptoLastCallback = "CryptoLastCallback";
		}
		
		/// <summary>
		/// Entity property names; here each equals its column name, and the constructor links them
		/// through PropertyName.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdCryptoInvoice = "IdCryptoInvoice";
			public const string IdClient = "IdClient";
			public const string InvoiceId = "InvoiceId";
			public const string InvoiceType = "InvoiceType";
			public const string CryptoCode = "CryptoCode";
			public const string CryptoCreatedDate = "CryptoCreatedDate";
			public const string CryptoInvoiceNumber = "CryptoInvoiceNumber";
			public const string CryptoFiatAmount = "CryptoFiatAmount";
			public const string CryptoAmount = "CryptoAmount";
			public const string CryptoExchangeRate = "CryptoExchangeRate";
			public const string CryptoPaidAmount = "CryptoPaidAmount";
			public const string CryptoConfirmationCount = "CryptoConfirmationCount";
			public const string CryptoLastCallback = "CryptoLastCallback";
		}
		
		
		/// <summary>
		/// Columns are added in ordinal order 0 to 12, and their names must match ColumnNames and
		/// the type-map keys in esDefault.
		/// </summary>
		public  CryptoInvoiceMetadata()
		{
		

	
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;




			c = new esColumnMetadata("IdCryptoInvoice", 0, typeof(System.Int64), esSystemType.Int64);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.IdCryptoInvoice;
			// IdCryptoInvoice is the only primary-key and auto-increment column, so inserts leave
			// its value to the database.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;

			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.IdClient;

			// IdClient is nullable; InvoiceId and InvoiceType below never set IsNullable.
			c.IsNullable = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("InvoiceId", 2, typeof(System.Int64), esSystemType.Int64);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.InvoiceId;

			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("InvoiceType", 3, typeof(System.Int64), esSystemType.Int64);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.InvoiceType;

			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("CryptoCode", 4, typeof(System.String), esSystemType.String);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoCode;

			// Length limits: CryptoCode 10, CryptoInvoiceNumber 50 and CryptoLastCallback 2000
			// characters.
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("CryptoCreatedDate", 5, typeof(System.DateTime), esSystemType.DateTime);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoCreatedDate;

			m_columns.Add(c);

			c = new esColumnMetadata("CryptoInvoiceNumber", 6, typeof(System.String), esSystemType.String);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoInvoiceNumber;

			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata("CryptoFiatAmount", 7, typeof(System.Decimal), esSystemType.Decimal);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoFiatAmount;

			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("CryptoAmount", 8, typeof(System.Decimal), esSystemType.Decimal);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoAmount;

			// Matches the decimal(18,8) type map in esDefault; CryptoExchangeRate below uses the
			// same precision and scale.
			c.NumericPrecision = 18;
			c.NumericScale = 8;
			m_columns.Add(c);

			c = new esColumnMetadata("CryptoExchangeRate", 9, typeof(System.Decimal), esSystemType.Decimal);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoExchangeRate;

			c.NumericPrecision = 18;
			c.NumericScale = 8;
			m_columns.Add(c);

			c = new esColumnMetadata("CryptoPaidAmount", 10, typeof(System.Decimal), esSystemType.Decimal);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoPaidAmount;

			c.IsNullable = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("CryptoConfirmationCount", 11, typeof(System.Int32), esSystemType.Int32);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoConfirmationCount;

			c.IsNullable = true;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("CryptoLastCallback", 12, typeof(System.String), esSystemType.String);


			c.PropertyName = CryptoInvoiceMetadata.PropertyNames.CryptoLastCallback;

			c.IsNullable = true;
			c.CharacterMaxLength = 2000;
			m_columns.Add(c);

		}
		#region MergeFieldCollection
		public List<string> mergeFieldList = new List<string>();
		#endregion
	}
}
