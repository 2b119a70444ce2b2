using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base class for the OrderStatusChange collection. Collections start on the read-write
	/// connection (SQL1), while a new esOrderStatusChangeQuery starts on the read-only one
	/// (SQL1RO), so a query passed to Load keeps its own connection choice.
	/// </summary>
	[Serializable]
	abstract public class esOrderStatusChangeCollection : esEntityCollection<OrderStatusChange>
	{
		public esOrderStatusChangeCollection()
		{
			// Field initializers run before the constructor body, so forceDatabaseGroup is always
			// 0 here. Any other group must be set afterwards through ForceDataBaseGroup.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderStatusChange", "Constructor");
		}

		/// <summary>
		/// 0 means no forced group. Load copies a positive value onto every loaded entity, and
		/// GetRecordCount passes it on to its count query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Denotes that the long running query will use what ever connection and database triplet is defined in the configuration file which corresponds to the database group passed as parameter to this method.
		/// </summary>
		/// <param name="databaseGroupEnumVal">Enum denoting which entry in the database lookup table in the Web.config file</param>	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = (int)databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderStatusChange", "ForceDataBaseGroup");
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return OrderStatusChangeMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			return "OrderStatusChangeCollection";
		}			
		
		[BrowsableAttribute( false )]
		public OrderStatusChangeQuery Query 	
		{
			get
			{
				if(this.query == null)
				{
					this.query = new OrderStatusChangeQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// The passed query replaces the cached one, so the Query property returns it afterwards.
		/// Its forced group overrides the one set on this collection.
		/// </summary>
		public Boolean Load(OrderStatusChangeQuery query)
		{
			// The timing covers the whole load, including reading the rows. The logged count is
			// this.Count after the load, so an empty result logs 0.
			DateTime startTime = System.DateTime.UtcNow;
			this.query = query;
			// This is copied before InitQuery so the group travels with the query that actually
			// ran.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// This attaches OnQueryLoaded so the collection receives the rows. It also gives the
			// query this collection's connection, but only when the query has none of its own.
			InitQuery(this.query);
			bool result = Query.Load();
			DateTime endTime = System.DateTime.UtcNow;
			OrderStatusChange.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			// Only a positive group is propagated. Each loaded entity is switched so later saves
			// or reloads on it use the same group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (OrderStatusChange obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
	
			return Load(query);
		}

		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="columnName">Name of the column on the OrderStatusChange table</param>
		/// <param name="direction">Order Direction Asc/Desc</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only String.Empty skips ordering here. Any other value, including null, goes on to
			// OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
	
			return Load(query);
		}

		/// <summary>  
		/// Query the count of enitites yielded from the query
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> value yielding the row count</returns>		
		public virtual int GetRecordCount()
		{
			DateTime startTime = System.DateTime.UtcNow;
			OrderStatusChangeQuery tmp = new OrderStatusChangeQuery();
			// ForceDataBaseGroup moves tmp from its read-only default to the read-write SQL1
			// connection, even when the group is 0.
			tmp.ForceDataBaseGroup(this.forceDatabaseGroup);
            tmp.es.CountAll = true;
			// Unboxing to int succeeds only if the scalar comes back as an Int32.
			int c = (int)tmp.ExecuteScalar(); 
			DateTime endTime = System.DateTime.UtcNow;
			OrderStatusChange.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, c, Query.es.LastQuery);
			return c;
		}			
		
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByOrderStatusReplicateStatus(int orderStatusReplicateStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.OrderStatusReplicateStatus.Equal(orderStatusReplicateStatus));
	
			return Load(query);
		}

		/// <summary>  
		/// Query the count of enitites yielded from the query
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> value yielding the row count</returns>		
		public virtual int GetRecordCountByOrderStatusReplicateStatus(int orderStatusReplicateStatus)
		{
			DateTime startTime = System.DateTime.UtcNow;
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			// CountAll turns the query into a row count, so ExecuteScalar returns a single number
			// instead of loading rows.
			query.es.CountAll = true;
			query.Where(query.OrderStatusReplicateStatus.Equal(orderStatusReplicateStatus));
			int c = (int)query.ExecuteScalar(); 
			DateTime endTime = System.DateTime.UtcNow;
			OrderStatusChange.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, c, Query.es.LastQuery);
			return c;
		}
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="columnName">Name of the column on the OrderStatusChange table</param>
		/// <param name="direction">Order Direction Asc/Desc</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByOrderStatusReplicateStatus(int orderStatusReplicateStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.OrderStatusReplicateStatus.Equal(orderStatusReplicateStatus));
	
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="orderStatusReplicateStatus">.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByOrderStatusReplicateStatus(Int32 orderStatusReplicateStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByOrderStatusReplicateStatusDynamic(orderStatusReplicateStatus);
			else
				return this.LoadByOrderStatusReplicateStatusStoredProcedure(orderStatusReplicateStatus);
		}
		
		private bool LoadByOrderStatusReplicateStatusDynamic(Int32 orderStatusReplicateStatus)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			// With no page size set, every matching row is loaded.
			query.Where(query.OrderStatusReplicateStatus == orderStatusReplicateStatus);
			
			return Load(query);
		}
		
		private bool LoadByOrderStatusReplicateStatusStoredProcedure(Int32 orderStatusReplicateStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("OrderStatusReplicateStatus",orderStatusReplicateStatus);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByOrderStatusChangeStatus(int orderStatusChangeStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.OrderStatusChangeStatus.Equal(orderStatusChangeStatus));
	
			return Load(query);
		}

		/// <summary>  
		/// Query the count of enitites yielded from the query
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> value yielding the row count</returns>		
		public virtual int GetRecordCountByOrderStatusChangeStatus(int orderStatusChangeStatus)
		{
			DateTime startTime = System.DateTime.UtcNow;
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.CountAll = true;
			query.Where(query.OrderStatusChangeStatus.Equal(orderStatusChangeStatus));
			int c = (int)query.ExecuteScalar(); 
			DateTime endTime = System.DateTime.UtcNow;
			OrderStatusChange.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, c, Query.es.LastQuery);
			return c;
		}
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="columnName">Name of the column on the OrderStatusChange table</param>
		/// <param name="direction">Order Direction Asc/Desc</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByOrderStatusChangeStatus(int orderStatusChangeStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.OrderStatusChangeStatus.Equal(orderStatusChangeStatus));
	
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="orderStatusChangeStatus">.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByOrderStatusChangeStatus(Int32 orderStatusChangeStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByOrderStatusChangeStatusDynamic(orderStatusChangeStatus);
			else
				return this.LoadByOrderStatusChangeStatusStoredProcedure(orderStatusChangeStatus);
		}
		
		private bool LoadByOrderStatusChangeStatusDynamic(Int32 orderStatusChangeStatus)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.Where(query.OrderStatusChangeStatus == orderStatusChangeStatus);
			
			return Load(query);
		}
		
		private bool LoadByOrderStatusChangeStatusStoredProcedure(Int32 orderStatusChangeStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("OrderStatusChangeStatus",orderStatusChangeStatus);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByIdOrder(Int64 idOrder, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdOrder.Equal(idOrder));
	
			return Load(query);
		}

		/// <summary>  
		/// Query the count of enitites yielded from the query
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> value yielding the row count</returns>		
		public virtual int GetRecordCountByIdOrder(Int64 idOrder)
		{
			DateTime startTime = System.DateTime.UtcNow;
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.CountAll = true;
			query.Where(query.IdOrder.Equal(idOrder));
			int c = (int)query.ExecuteScalar(); 
			DateTime endTime = System.DateTime.UtcNow;
			OrderStatusChange.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, c, Query.es.LastQuery);
			return c;
		}
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="columnName">Name of the column on the OrderStatusChange table</param>
		/// <param name="direction">Order Direction Asc/Desc</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByIdOrder(Int64 idOrder, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdOrder.Equal(idOrder));
	
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="idOrder">.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByIdOrder(Int64 idOrder)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdOrderDynamic(idOrder);
			else
				return this.LoadByIdOrderStoredProcedure(idOrder);
		}
		
		private bool LoadByIdOrderDynamic(Int64 idOrder)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.Where(query.IdOrder == idOrder);
			
			return Load(query);
		}
		
		private bool LoadByIdOrderStoredProcedure(Int64 idOrder)
		{
			esParameters parms = new esParameters();
			parms.Add("IdOrder",idOrder);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByIdOrderOrderStatusChangeDateOrderCurrentStatus(Int64 idOrder, DateTime orderStatusChangeDate, Int32 orderCurrentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The three conditions are combined by AND. The date must match exactly, including its
			// time part; a date with the time cut off matches only rows stored at midnight.
			query.Where(query.IdOrder.Equal(idOrder), query.OrderStatusChangeDate.Equal(orderStatusChangeDate), query.OrderCurrentStatus.Equal(orderCurrentStatus));
	
			return Load(query);
		}

		/// <summary>  
		/// Query the count of enitites yielded from the query
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> value yielding the row count</returns>		
		public virtual int GetRecordCountByIdOrderOrderStatusChangeDateOrderCurrentStatus(Int64 idOrder, DateTime orderStatusChangeDate, Int32 orderCurrentStatus)
		{
			DateTime startTime = System.DateTime.UtcNow;
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.CountAll = true;
			query.Where(query.IdOrder.Equal(idOrder), query.OrderStatusChangeDate.Equal(orderStatusChangeDate), query.OrderCurrentStatus.Equal(orderCurrentStatus));
			int c = (int)query.ExecuteScalar(); 
			DateTime endTime = System.DateTime.UtcNow;
			OrderStatusChange.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, c, Query.es.LastQuery);
			return c;
		}
		/// <summary>
		/// Loads a page of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="columnName">Name of the column on the OrderStatusChange table</param>
		/// <param name="direction">Order Direction Asc/Desc</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadPageByIdOrderOrderStatusChangeDateOrderCurrentStatus(Int64 idOrder, DateTime orderStatusChangeDate, Int32 orderCurrentStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdOrder.Equal(idOrder), query.OrderStatusChangeDate.Equal(orderStatusChangeDate), query.OrderCurrentStatus.Equal(orderCurrentStatus));
	
			return Load(query);
		}

		/// <summary>
		/// Loads a collection of OrderStatusChange objects from the current data source.
		/// </summary>
		/// <param name="idOrder">.</param>
		/// <param name="orderStatusChangeDate">.</param>
		/// <param name="orderCurrentStatus">.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByIdOrderOrderStatusChangeDateOrderCurrentStatus(Int64 idOrder, DateTime orderStatusChangeDate, Int32 orderCurrentStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdOrderOrderStatusChangeDateOrderCurrentStatusDynamic(idOrder, orderStatusChangeDate, orderCurrentStatus);
			else
				return this.LoadByIdOrderOrderStatusChangeDateOrderCurrentStatusStoredProcedure(idOrder, orderStatusChangeDate, orderCurrentStatus);
		}
		
		private bool LoadByIdOrderOrderStatusChangeDateOrderCurrentStatusDynamic(Int64 idOrder, DateTime orderStatusChangeDate, Int32 orderCurrentStatus)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.Where(query.IdOrder == idOrder, query.OrderStatusChangeDate == orderStatusChangeDate, query.OrderCurrentStatus == orderCurrentStatus);
			
			return Load(query);
		}
		
		private bool LoadByIdOrderOrderStatusChangeDateOrderCurrentStatusStoredProcedure(Int64 idOrder, DateTime orderStatusChangeDate, Int32 orderCurrentStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdOrder",idOrder);
			parms.Add("OrderStatusChangeDate",orderStatusChangeDate);
			parms.Add("OrderCurrentStatus",orderCurrentStatus);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// This lazily creates the same cached query as the Query property. Both must agree, or the
		/// library and callers would work on different query objects.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new OrderStatusChangeQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		#region Protected Internal Method - (INTERNAL USE ONLY) - DO NOT USE - InitQuery 
		
		/// <summary>
		/// OnLoadDelegate must point here, or rows fetched by the query never reach this
		/// collection. An existing connection on the query is left untouched, which keeps a
		/// read-only or forced choice made on the query.
		/// </summary>
		protected void InitQuery(OrderStatusChangeQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// The library calls this for queries it creates itself, so they get the same wiring as
		/// queries passed to Load.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) {
			this.InitQuery((OrderStatusChangeQuery)query);
		}	
		
		#endregion	

		private OrderStatusChangeQuery query;
	}


	/// <summary>
	/// Base class for OrderStatusChange queries. A new query defaults to the read-only SQL1RO
	/// connection. The methods below switch the connection name, and the last call made before
	/// execution wins.
	/// </summary>
	[Serializable]
	abstract public class esOrderStatusChangeQuery : esDynamicQuery
	{
		/// <summary>
		/// This is 0 during the constructor for the same reason as in the collection. It only
		/// changes through ForceDataBaseGroup, which the connection-switching methods then reuse.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esOrderStatusChangeQuery()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "OrderStatusChange", "Constructor");
		}

		/// <summary>
		/// This uses the group already stored, so calling ForceDataBaseGroup first and then this
		/// keeps that group on the read-write connection.
		/// </summary>
		public void ReadWriteDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderStatusChange", "ReadWriteDb");
		}

		/// <summary>
		/// This selects the SQL1RO_Force connection for the stored group. A later
		/// ForceDataBaseGroup call would switch it back to read-write SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "OrderStatusChange", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Denotes that the long running query will use what ever connection and database triplet is defined in the configuration file which corresponds to the database group passed as parameter to this method.
		/// </summary>
		/// <param name="databaseGroupEnumVal">Enum denoting which entry in the database lookup table in the Web.config file</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            forceDatabaseGroup = (int)databaseGroupEnumVal;
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderStatusChange", "ForceDataBaseGroup");
		}

        /// <summary>
        /// This passes group 0 explicitly, ignoring any stored forceDatabaseGroup, and leaves the
        /// stored value unchanged.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "OrderStatusChange", "ForceSQL1CAREWHENUSED");
        }
		
		#region Intellisense Stub Entries
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return OrderStatusChangeMetadata.Meta();
			}
		}	

		/// <summary>  
		/// Query the count of enitites yielded from the query
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> value yielding the row count</returns>			
		public int GetRecordCount()
		{
			DateTime startTime = System.DateTime.UtcNow;
			this.es.CountAll = true;
			int c = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime endTime = System.DateTime.UtcNow;
			OrderStatusChange.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, c, this.es.LastQuery);
			return c;
		}	

		/// <summary>
		/// Each access builds a new esQueryItem bound to this query. The esSystemType given must
		/// match the column's type, because it types the value compared in Where clauses (for
		/// example Int64 for IdOrder).
		/// </summary>
		public esQueryItem IdOrderStatusChange
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.IdOrderStatusChange, esSystemType.Int64); }
		}
		
		public esQueryItem IdOrder
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.IdOrder, esSystemType.Int64); }
		}
		
		public esQueryItem OrderStatusChangeDate
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeDate, esSystemType.DateTime); }
		}
		
		public esQueryItem OrderLastStatus
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderLastStatus, esSystemType.Int32); }
		}
		
		public esQueryItem OrderCurrentStatus
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderCurrentStatus, esSystemType.Int32); }
		}
		
		public esQueryItem OrderTriggeredByIdUser
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderTriggeredByIdUser, esSystemType.Int64); }
		}
		
		public esQueryItem OrderStatusChangeStatus
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeStatus, esSystemType.Int32); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		
		public esQueryItem OrderStatusReplicateStatus
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusReplicateStatus, esSystemType.Int32); }
		}
		
		public esQueryItem OrderStatusByUsername
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusByUsername, esSystemType.String); }
		}
		
		public esQueryItem OrderStatusChangeNotes
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeNotes, esSystemType.String); }
		}
		
		public esQueryItem OrderStatusInternalImport
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusInternalImport, esSystemType.Boolean); }
		}
		
		public esQueryItem OrderStatusIdImportRule
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusIdImportRule, esSystemType.Int64); }
		}
		
		public esQueryItem OrderStatusApiImportTag
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusApiImportTag, esSystemType.String); }
		}
		
		public esQueryItem OrderStatusChangeDateIdTimeZone
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeDateIdTimeZone, esSystemType.Int64); }
		}
		
		public esQueryItem OrderStatusAgentIdClient
		{
			get { return new esQueryItem(this, OrderStatusChangeMetadata.ColumnNames.OrderStatusAgentIdClient, esSystemType.Int64); }
		}
		#endregion
		
	}
}
