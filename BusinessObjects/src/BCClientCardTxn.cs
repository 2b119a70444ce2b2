using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ClientCardTxn' table
	/// </summary>
	[Serializable]
	abstract public class esClientCardTxnCollection : esEntityCollection<ClientCardTxn>
	{
		internal int forceDatabaseGroup = 0;

		public esClientCardTxnCollection()
		{
			// Field initialisers run before the constructor body, so forceDatabaseGroup is always
			// 0 here and the default group is chosen. ForceDataBaseGroup picks the connection
			// again later.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardTxn", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The group is stored before the connection name is looked up again, because that
			// lookup reads the field.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardTxn", "ForceDataBaseGroup");
		}
		protected override IMetadata Meta
		{
			get { return ClientCardTxnMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "ClientCardTxnCollection";
		}

		#region LoadPage By

		/// <summary>
		/// Queries the database and loads all the records that match
		/// the columns. Allows you to specify the page size and the
		/// page number of records that will filled in the LoadPage.
		/// </summary>
		/// <param name="pageSize">The number of records to load.</param>
		/// <param name="pageNumber">
		/// The page number, which determines which records to skip.
		/// </param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem [] orderByItem)
		{
			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items, params gives an empty array rather than null, so the rows come
			// back in whatever order the database returns them.
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			return this.Load(query);
		}
	


		/// <summary>
		/// Queries the database and loads all the records that match
		/// the columns. Allows you to specify the page size and the
		/// page number of records that will filled in the LoadPage.
		/// Takes a string for a comma delmited ORDER BY clause.
		/// </summary>
		/// <param name="pageSize">The number of records to load.</param>
		/// <param name="pageNumber">
		/// The page number, which determines which records to skip.
		/// </param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering. A null columnName is not equal to String.Empty,
			// so it is passed on to OrderBy.
			if (columnName != String.Empty) query.OrderBy(columnName, direction);
			return this.Load(query);
		}

		#endregion
			
		#region GetRecordCount By

		/// <summary>
		/// Gets how many records are in the underlying table
		/// </summary>
		public virtual int GetRecordCount()
		{
      // Let's track how long this is taking ...
      DateTime start = DateTime.UtcNow;

			ClientCardTxnQuery query = new ClientCardTxnQuery();
			// Only this count forwards the collection's forced group to its query. The filtered
			// counts below use the query's own default read-only connection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			// ExecuteScalar returns an object, and this unboxing cast works only when the scalar
			// is an Int32; any other boxed type throws InvalidCastException.
			int result = (int) query.ExecuteScalar();

      // We're done ...
      DateTime end = DateTime.UtcNow;

      // Save it ...
      ClientCardTxn.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, this.Query.es.LastQuery);
      
      // We're done ...
      return result;
		}

		#endregion
			
		#region LoadPageByIdClientCard Methods

		/// <summary>
		/// Loads a collection of ClientCardTxn's by the foreign key IdClientCard. 
		/// </summary>
		/// <param name="idClientCard">Verify value for this parameter is of type Int64.</param> 
		/// <param name="pageSize">The number of records to load.</param>
		/// <param name="pageNumber">
		/// The page number, which determines which records to skip.
		/// </param>
		public virtual bool LoadPageByIdClientCard(System.Int64 idClientCard, int pageSize, int pageNumber, params esOrderByItem [] orderByItem)
		{
			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			query.Where(query.IdClientCard.Equal(idClientCard));
			return this.Load(query);
		}
	
		/// <summary>
		/// Gets how many records are in the underlying table
		/// </summary>
		/// <param name="idClientCard">Verify value for this parameter is of type Int64.</param> 
		public virtual int GetRecordCountByIdClientCard(System.Int64 idClientCard)
		{
      // Let's track how long this is taking ...
      DateTime start = DateTime.UtcNow;

			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.es.CountAll = true;
			query.Where(query.IdClientCard.Equal(idClientCard));
			// The same Int32 unboxing rule applies to this count.
			int result = (int) query.ExecuteScalar();

      // We're done ...
      DateTime end = DateTime.UtcNow;

      // Save it ...
      ClientCardTxn.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, this.Query.es.LastQuery);
      
      // We're done ...
      return result;
		}

		/// <summary>
		/// Queries the database and loads all the records that match
		/// the columns up to the specified page size. Allows you to 
		/// specify the page size and the page number of records that
		/// will filled in the LoadPage. Takes a string for a comma 
		/// delmited ORDER BY clause.
		/// </summary> 
		/// <param name="idClientCard">Verify value for this parameter is of type Int64.</param> 
		/// <param name="pageSize">The number of records to load.</param>
		/// <param name="pageNumber">
		/// The page number, which determines which records to skip.
		/// </param>
		public virtual bool LoadPageByIdClientCard(System.Int64 idClientCard, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering; null is passed on to OrderBy.
			if (columnName != String.Empty) query.OrderBy(columnName, direction);
			query.Where(query.IdClientCard.Equal(idClientCard));
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ClientCardTxn's by the foreign key IdClientCard. 
		/// </summary>
		/// <param name="idClientCard">Verify value for this parameter is of type Int64.</param>
		public virtual bool LoadByIdClientCard(System.Int64 idClientCard)
		{
			// Both paths build a WHERE query: no stored procedure loads by this column, so the
			// stored-procedure path uses the dynamic query too.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientCardDynamic(idClientCard);
			else
				return this.LoadByIdClientCardStoredProcedure(idClientCard);
		}

		/// <summary>
		/// Load by LINQ Dynamic when the query is static
		/// </summary>
		/// <param name="idClientCard"></param>
		/// <returns></returns>
		private bool LoadByIdClientCardDynamic(System.Int64 idClientCard)
		{
	        ClientCardTxnQuery query = new ClientCardTxnQuery();

			query.Where(query.IdClientCard == idClientCard);

        	return this.Load(query);
		}

		/// <summary>
		/// Stored-procedure path; no procedure loads by this column, so it uses the dynamic query
		/// </summary>
		/// <param name="idClientCard">Verify value for this parameter is of type Int64.</param>
		private bool LoadByIdClientCardStoredProcedure(System.Int64 idClientCard)
        {
            return this.LoadByIdClientCardDynamic(idClientCard);
        }
		

		#endregion
	
		#region LoadPageByClientCardCommsSent Methods

		/// <summary>
		/// Loads a collection of ClientCardTxn's by the column ClientCardCommsSent. 
		/// </summary>
		/// <param name="clientCardCommsSent">Verify value for this parameter is of type Boolean.</param> 
		/// <param name="pageSize">The number of records to load.</param>
		/// <param name="pageNumber">
		/// The page number, which determines which records to skip.
		/// </param>
		public virtual bool LoadPageByClientCardCommsSent(System.Boolean clientCardCommsSent, int pageSize, int pageNumber, params esOrderByItem [] orderByItem)
		{
			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			query.Where(query.ClientCardCommsSent.Equal(clientCardCommsSent));
			return this.Load(query);
		}
	
		/// <summary>
		/// Gets how many records are in the underlying table
		/// </summary>
		/// <param name="clientCardCommsSent">Verify value for this parameter is of type Boolean.</param> 
		public virtual int GetRecordCountByClientCardCommsSent(System.Boolean clientCardCommsSent)
		{
      // Let's track how long this is taking ...
      DateTime start = DateTime.UtcNow;

			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.es.CountAll = true;
			query.Where(query.ClientCardCommsSent.Equal(clientCardCommsSent));
			// The same Int32 unboxing rule applies to this count.
			int result = (int) query.ExecuteScalar();

      // We're done ...
      DateTime end = DateTime.UtcNow;

      // Save it ...
      ClientCardTxn.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, this.Query.es.LastQuery);
      
      // We're done ...
      return result;
		}

		/// <summary>
		/// Queries the database and loads all the records that match
		/// the columns up to the specified page size. Allows you to 
		/// specify the page size and the page number of records that
		/// will filled in the LoadPage. Takes a string for a comma 
		/// delmited ORDER BY clause.
		/// </summary> 
		/// <param name="clientCardCommsSent">Verify value for this parameter is of type Boolean.</param> 
		/// <param name="pageSize">The number of records to load.</param>
		/// <param name="pageNumber">
		/// The page number, which determines which records to skip.
		/// </param>
		public virtual bool LoadPageByClientCardCommsSent(System.Boolean clientCardCommsSent, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering; null is passed on to OrderBy.
			if (columnName != String.Empty) query.OrderBy(columnName, direction);
			query.Where(query.ClientCardCommsSent.Equal(clientCardCommsSent));
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ClientCardTxn's by the column ClientCardCommsSent. 
		/// </summary>
		/// <param name="clientCardCommsSent">Verify value for this parameter is of type Boolean.</param>
		public virtual bool LoadByClientCardCommsSent(System.Boolean clientCardCommsSent)
		{
			// Both paths build a WHERE query: no stored procedure loads by this column, so the
			// stored-procedure path uses the dynamic query too.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByClientCardCommsSentDynamic(clientCardCommsSent);
			else
				return this.LoadByClientCardCommsSentStoredProcedure(clientCardCommsSent);
		}

		/// <summary>
		/// Load by LINQ Dynamic when the query is static
		/// </summary>
		/// <param name="clientCardCommsSent"></param>
		/// <returns></returns>
		private bool LoadByClientCardCommsSentDynamic(System.Boolean clientCardCommsSent)
		{
	        ClientCardTxnQuery query = new ClientCardTxnQuery();

			query.Where(query.ClientCardCommsSent == clientCardCommsSent);

        	return this.Load(query);
		}

		/// <summary>
		/// Stored-procedure path; no procedure loads by this column, so it uses the dynamic query
		/// </summary>
		/// <param name="clientCardCommsSent">Verify value for this parameter is of type Boolean.</param>
		private bool LoadByClientCardCommsSentStoredProcedure(System.Boolean clientCardCommsSent)
        {
            return this.LoadByClientCardCommsSentDynamic(clientCardCommsSent);
        }
		

		#endregion
		
		#region MISC. Methods

		/// <summary>
		/// Hidden from property grids and designers so that they do not create the query merely by
		/// showing it.
		/// </summary>
		[ BrowsableAttribute( false ) ]
		public ClientCardTxnQuery Query
		{
			get
			{
				// The query is created lazily on first use and wired to this collection the same
				// way a query passed to Load would be.
				if (this.query == null)
				{
					this.query = new ClientCardTxnQuery();
					InitQuery(this.query);
				}
			
				return this.query;
			}
		}

		private ClientCardTxnQuery query;

		#endregion
		
		#region Query Logic
				
		/// <summary>
		/// Loads a collection of ClientCardTxn's 
		/// </summary>
		/// <param name="query">It is assumed that you have instantiated and properly setup
		/// the ClientCardTxnQuery class that you passed in to this method.</param>
		public bool Load(ClientCardTxnQuery query)
		{
        // Let's track how long this is taking ...
        DateTime start = DateTime.UtcNow;
		
			this.query = query;
			// The collection takes over the query's database group here, so a group forced on the
			// query before loading also reaches every entity this load creates.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			
			// Load reads this.Query, which now returns the query passed in, because this.query was
			// replaced above.
			bool success = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			
			// The row count logged is this.Count after loading, so it covers only the rows this
			// call added.
			ClientCardTxn.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
	
			// A group of 0 is the default and is never pushed to entities; only a positive group
			// is copied onto each loaded entity, so later saves from that entity use the same
			// group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ClientCardTxn obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return success;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// This mirrors the Query getter so the base class always gets a query that is wired to
			// this collection.
			if (this.query == null)
			{
				this.query = new ClientCardTxnQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(ClientCardTxnQuery query)
		{
			// Hooking OnQueryLoaded makes the rows a query loads go into this collection rather
			// than staying on the query.
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			
			// A connection the query already has is kept, so a read-only or forced connection
			// chosen on the query is not overwritten by the collection's connection.
			if(!query.es2.HasConnection) query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class hands over a query that is
			// not a ClientCardTxnQuery.
			InitQuery((ClientCardTxnQuery)query);
		}
		#endregion
	}


	/// <summary>
	/// Encapsulates the 'ClientCardTxn' table
	/// </summary>
	[Serializable]
	abstract public class esClientCardTxnQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esClientCardTxnQuery()
		{
			// Queries open on the read-only connection (SQL1RO) by default, while collections open
			// on SQL1. Call ReadWriteDb when a query must see the read-write database.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ClientCardTxn", "Constructor");
		}

		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardTxn", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ClientCardTxn", "ReadOnlyForceDb");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query to the SQL1 connection, so any earlier
			// ReadOnlyForceDb or read-only default is replaced.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardTxn", "ForceDataBaseGroup");
		}
		public void ForceSQL1CAREWHENUSED()
		{
			// The group is passed as 0 whatever forceDatabaseGroup holds, so this call always
			// picks the default group.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ClientCardTxn", "ForceSQL1CAREWHENUSED");
		}
		protected override IMetadata Meta
		{
			get { return ClientCardTxnMetadata.Meta(); }
		}

		#region GetRecordCount By

		/// <summary>
		/// Gets how many records are in the underlying table
		/// </summary>
		public int GetRecordCount()
		{
      // Let's track how long this is taking ...
      DateTime start = DateTime.UtcNow;

			es.CountAll = true;

			int result = (int) this.ExecuteScalar();

      // CountAll is switched back off so the same query object can still be used to load rows
      // after counting; otherwise a later Load would only return the count.
      es.CountAll = false;

      // We're done ...
      DateTime end = DateTime.UtcNow;

      // Save it ...
      ClientCardTxn.LogDatabasePerformance(start, end, QueryTypes.RecordCount, result, this.es.LastQuery);
      
      // We're done ...
      return result;
		}


		#endregion
		
		#region Dynamic Query Methods

		public EntitySpaces.DynamicQuery.esQueryItem IdClientCardTxn
		{
			get
			{
				// Each access builds a new query item bound to this query; the column name and
				// type must match the metadata entry of the same name.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClientCardTxn", esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClientCard
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClientCard", esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardTxnCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardTxnCreatedDate", esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardTxnStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardTxnStatus", esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardTxnAmount
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardTxnAmount", esSystemType.Decimal);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardTxnCurrency
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardTxnCurrency", esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardTxnResultTxnId
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardTxnResultTxnId", esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardTxnResultNote
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardTxnResultNote", esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdInvoice
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdInvoice", esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardTxnIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardTxnIdUser", esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardCommsSent
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardCommsSent", esSystemType.Boolean);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientCardTxnSettlementBatch
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardTxnSettlementBatch", esSystemType.String);
			}
		}
		
		#endregion
	}

	[Serializable]
	public class ClientCardTxnMetadata : esMetadata, IMetadata
	{
		#region SpecialExceptions

			// IMetadata
			protected static Dictionary<string, MapToMeta> mapDelegates;
			private static ClientCardTxnMetadata meta;

		#endregion
		
		public ClientCardTxnMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("IdClientCardTxn", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClientCardTxn";
			// IdClientCardTxn is the only key column and is auto-increment, so the database
			// assigns it on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClientCard", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClientCard";
			c.NumericPrecision = 19;
			// IsNullable marks which columns may hold DBNull; the created date, status, amount and
			// currency have no such flag here.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardTxnCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ClientCardTxnCreatedDate";
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardTxnStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientCardTxnStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			// The amount is a Decimal stored as SQL money, which the provider map below records;
			// precision 19 matches money.
			c = new esColumnMetadata("ClientCardTxnAmount", 4, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ClientCardTxnAmount";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardTxnCurrency", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientCardTxnCurrency";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardTxnResultTxnId", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientCardTxnResultTxnId";
			// CharacterMaxLength gives the varchar width: 50 here, 500 for the result note and 50
			// for the settlement batch.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardTxnResultNote", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientCardTxnResultNote";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdInvoice", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdInvoice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardTxnIdUser", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ClientCardTxnIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardCommsSent", 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ClientCardCommsSent";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ClientCardTxnSettlementBatch", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientCardTxnSettlementBatch";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

		}
				
		#region MergeFieldList
			
		/// <summary>
		/// The list is public and mutable, and Meta() returns one shared instance, so an entry
		/// added here is seen by every user of this metadata.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
			
		#endregion
				
		#region Meta Delegates

		/// <summary>
		/// This returns the instance built by the static initializer; it is the same object on
		/// every call.
		/// </summary>
		public static ClientCardTxnMetadata Meta()
		{
			return meta;
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for an unregistered name, before
			// the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// This static initializer runs once when the type is initialised, so the shared metadata
		/// instance and its "esDefault" delegate exist before Meta() can be called. Dictionary.Add
		/// throws on a duplicate key, so this registration must not run a second time for the same
		/// map.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		static int RegisterDelegateesDefault()
		{
			// The lock on the type keeps two threads from both seeing null and each creating a
			// dictionary or metadata instance.
			lock (typeof(ClientCardTxnMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if(meta == null)
				{
					meta = new ClientCardTxnMetadata();
				}
			
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Calling the delegate right away builds and caches the provider map at start-up
				// instead of on the first query.
				mapDelegate("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Whatever mapName is passed, the result is stored and returned under "esDefault", so
			// this one map serves every name.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("IdClientCardTxn", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClientCard", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientCardTxnCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ClientCardTxnStatus", new esTypeMap("int", "System.Int32"));
				// SQL money maps to System.Decimal, so amounts keep exact decimal values in .NET.
				meta.AddTypeMap("ClientCardTxnAmount", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ClientCardTxnCurrency", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientCardTxnResultTxnId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCardTxnResultNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdInvoice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientCardTxnIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientCardCommsSent", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientCardTxnSettlementBatch", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source and Destination name the same table, so reads and writes both go to
				// ClientCardTxn.
				meta.Source = "ClientCardTxn";
				meta.Destination = "ClientCardTxn";
				
				meta.spInsert = "proc_ClientCardTxnInsert";				
				meta.spUpdate = "proc_ClientCardTxnUpdate";		
				meta.spDelete = "proc_ClientCardTxnDelete";
				meta.spLoadAll = "proc_ClientCardTxnLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientCardTxnLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false, so only the "esDefault" provider map is used.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		
		/// <summary>
		/// Column names and property names hold the same strings; a renamed column must be changed
		/// in both classes and in the metadata above.
		/// </summary>
		public class ColumnNames
		{
			public const string IdClientCardTxn = "IdClientCardTxn";
			public const string IdClientCard = "IdClientCard";
			public const string ClientCardTxnCreatedDate = "ClientCardTxnCreatedDate";
			public const string ClientCardTxnStatus = "ClientCardTxnStatus";
			public const string ClientCardTxnAmount = "ClientCardTxnAmount";
			public const string ClientCardTxnCurrency = "ClientCardTxnCurrency";
			public const string ClientCardTxnResultTxnId = "ClientCardTxnResultTxnId";
			public const string ClientCardTxnResultNote = "ClientCardTxnResultNote";
			public const string IdInvoice = "IdInvoice";
			public const string IdClient = "IdClient";
			public const string ClientCardTxnIdUser = "ClientCardTxnIdUser";
			public const string ClientCardCommsSent = "ClientCardCommsSent";
			public const string ClientCardTxnSettlementBatch = "ClientCardTxnSettlementBatch";
		}
		#endregion	
		
		#region PropertyNames
		
		public class PropertyNames
		{
			public const string IdClientCardTxn = "IdClientCardTxn";
			public const string IdClientCard = "IdClientCard";
			public const string ClientCardTxnCreatedDate = "ClientCardTxnCreatedDate";
			public const string ClientCardTxnStatus = "ClientCardTxnStatus";
			public const string ClientCardTxnAmount = "ClientCardTxnAmount";
			public const string ClientCardTxnCurrency = "ClientCardTxnCurrency";
			public const string ClientCardTxnResultTxnId = "ClientCardTxnResultTxnId";
			public const string ClientCardTxnResultNote = "ClientCardTxnResultNote";
			public const string IdInvoice = "IdInvoice";
			public const string IdClient = "IdClient";
			public const string ClientCardTxnIdUser = "ClientCardTxnIdUser";
			public const string ClientCardCommsSent = "ClientCardCommsSent";
			public const string ClientCardTxnSettlementBatch = "ClientCardTxnSettlementBatch";
		}
		#endregion
	}
}
