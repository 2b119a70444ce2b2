/*
 * Loads ConsignmentServiceType rows into a collection: a page with optional ordering, rows
 * filtered by client id and service type name, or a row count. Each load method builds a
 * ConsignmentServiceTypeQuery and passes it to Load(query), which keeps it as the collection's
 * query, settles the database group between collection and query, runs it, logs its timing and
 * passes the group on to every loaded entity. The forceDatabaseGroup field is the shared state:
 * ForceDataBaseGroup sets it and renames the connection, and Load and the count methods read it.
 */
using System;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentServiceTypeCollection : esEntityCollection<ConsignmentServiceType>
	{
		internal int forceDatabaseGroup;
		private ConsignmentServiceTypeQuery query;

		public esConsignmentServiceTypeCollection()
		{
			// The field is still 0 here, so the connection name is resolved for SQL1 with group 0
			// until ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
				forceDatabaseGroup, "ConsignmentServiceType", "Constructor");
		}

		/// <summary>
		/// Sets the instance to use an alternative database group when setting up SqlConnections
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		/// A value from the DatabaseGroup enum
		/// </param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is resolved again so that it reflects the new group straight
			// away.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
				forceDatabaseGroup, "ConsignmentServiceType", "ForceDataBaseGroup");
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return ConsignmentServiceTypeMetadata.Meta();  }
		}
		protected override string GetCollectionName()
		{
			return "ConsignmentServiceTypeCollection";
		}

		#region LoadPageBy

		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array leaves the query unordered; paging still applies.
			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			return Load(query);
		}
		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering, and the page is loaded unordered.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			return Load(query);
		}
		public virtual Int32 GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
			// This runs even when the group is 0, which names the query's connection with SQL1
			// instead of the SQL1RO name its constructor chose.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// With CountAll set the query returns a single count, which is unboxed as Int32.
			Int32 count = (Int32)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;

			// The elapsed time, the count and the generated SQL text are logged as a RecordCount
			// query.
			BusinessObjects.ConsignmentServiceType.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadPageByIdClientConsignmentServiceTypeName

		public virtual bool LoadPageByIdClientConsignmentServiceTypeName(Int64 idClient, String consignmentServiceTypeName, Int32 pageSize, Int32 pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			// Both conditions are joined with &, so a row must match the client and the exact
			// name.
			query.Where
			(
				query.IdClient.Equal(idClient) &
				query.ConsignmentServiceTypeName.Equal(consignmentServiceTypeName)
			);
			return Load(query);
		}

		public virtual Int32 GetRecordCountByIdClientConsignmentServiceTypeName(Int64 idClient, String consignmentServiceTypeName)
		{
			DateTime start = DateTime.UtcNow;

			ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
			// Like GetRecordCount, this count takes the collection's forced group.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where
			(
				query.IdClient.Equal(idClient) &
				query.ConsignmentServiceTypeName.Equal(consignmentServiceTypeName)
			);
			Int32 count = (Int32)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;

			BusinessObjects.ConsignmentServiceType.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;

		}

		public virtual bool LoadPageByIdClientConsignmentServiceTypeName(Int64 idClient, String consignmentServiceTypeName, Int32 pageSize, Int32 pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			query.Where
			(
				query.IdClient.Equal(idClient) &
				query.ConsignmentServiceTypeName.Equal(consignmentServiceTypeName)
			);
			return Load(query);
		}

		#endregion

		#region LoadByIdClientConsignmentServiceTypeName

		public virtual bool LoadByIdClientConsignmentServiceTypeName(Int64 idClient, String consignmentServiceTypeName)
		{
			// The connection's access type picks the path: dynamic SQL builds a query, and any
			// other type calls a stored procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientConsignmentServiceTypeNameDynamic(idClient, consignmentServiceTypeName);
			else
				return LoadByIdClientConsignmentServiceTypeNameStoredProcedure(idClient, consignmentServiceTypeName);
		}

		private bool LoadByIdClientConsignmentServiceTypeNameDynamic(Int64 idClient, String consignmentServiceTypeName)
		{
			ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
			// Passing two conditions to Where joins them as an AND filter.
			query.Where(query.IdClient == idClient, query.ConsignmentServiceTypeName == consignmentServiceTypeName);
			return Load(query);
		}

		private bool LoadByIdClientConsignmentServiceTypeNameStoredProcedure(Int64 idClient, String consignmentServiceTypeName)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ConsignmentServiceTypeName", consignmentServiceTypeName);
			// The stored procedure is the one this collection names spLoadByPrimaryKey, given the
			// client id and name as named parameters.
			return Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		[System.ComponentModel.Browsable(false)]
		public ConsignmentServiceTypeQuery Query
		{
			get
			{
				// The query is created on first use and wired by InitQuery, matching
				// GetDynamicQuery.
				if (this.query == null)
				{
					this.query = new ConsignmentServiceTypeQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}

		public bool Load(ConsignmentServiceTypeQuery query)
		{
			DateTime start = DateTime.UtcNow;
			// The passed query replaces any earlier one, so the Query property used below returns
			// it.
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group, so a later GetRecordCount uses the same group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Example: collection group 3 and query group 0 give query 3 and collection 3;
			// collection 0 and query 2 leave the collection at 2.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Wiring happens before the load so that OnQueryLoaded receives the rows and the query
			// has a connection.
			InitQuery(this.query);
			bool value = Query.Load();

			DateTime end = DateTime.UtcNow;

			// Count is read after the load, so the log records how many rows came back.
			BusinessObjects.ConsignmentServiceType.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			if (this.forceDatabaseGroup > 0)
			{
				// Each loaded entity gets the same group, so its later operations use the database
				// the rows came from.
				foreach (ConsignmentServiceType es1 in this)
				{
					es1.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return value;
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ConsignmentServiceTypeQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(ConsignmentServiceTypeQuery query)
		{
			// OnQueryLoaded is the callback through which a loaded query fills this collection.
			query.OnLoadDelegate = OnQueryLoaded;

			// A connection already set on the query, for example by ForceDataBaseGroup, is kept;
			// otherwise the collection's connection is used.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The base passes a general esDynamicQuery; the cast throws if it is not a
			// ConsignmentServiceTypeQuery.
			this.InitQuery((ConsignmentServiceTypeQuery)query);
		}
	}
}
