/*
 * Loads pages, counts and lookups of EquipmentTransaction rows through EntitySpaces queries, for
 * the EquipmentTransaction entity. Each public loader builds a fresh EquipmentTransactionQuery,
 * adds paging, ordering and equality filters, and hands it to Load, which stores it as the
 * collection's current query, wires it up in InitQuery, runs it and logs how long it took. The
 * database group number is state shared by the constructor, ForceDataBaseGroup, the count methods
 * and Load, and Load pushes a positive group down to every loaded entity. Lookup methods pick
 * dynamic SQL or the spLoadByPrimaryKey stored procedure from the connection's access type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so it is used through a derived collection type; it is marked serializable so
	/// instances can be serialized along with their loaded entities.
	/// </summary>
	[Serializable]
	abstract public class esEquipmentTransactionCollection : esEntityCollection<EquipmentTransaction>
	{
		/// <summary>
		/// Database group number; zero is the unforced state, since the count methods and Load only
		/// apply it when it is greater than zero.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Current query of the collection, created lazily by Query or GetDynamicQuery and replaced
		/// by every call to Load.
		/// </summary>
		private EquipmentTransactionQuery query;

		/// <summary>
		/// Field initializers run before this body, so the connection name is resolved while
		/// forceDatabaseGroup is still 0.
		/// </summary>
		public esEquipmentTransactionCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransaction", "Constructor");
		}

		/// <summary>
		/// Call this before loading or counting to move the collection to another database group;
		/// the connection name is resolved again with the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransaction", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Supplies the column metadata that EntitySpaces uses to map EquipmentTransaction rows.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return EquipmentTransactionMetadata.Meta();
			}
		}

		/// <summary>
		/// Fixed name that EntitySpaces reports for this collection type.
		/// </summary>
		override protected string GetCollectionName()
		{
			return "EquipmentTransactionCollection";
		}

		#region Convenience Methods

		#region LoadPageBy - Dynamic to ESDataSource
		/// <summary>
		/// Loads one page of all rows, with no filter; pageSize and pageNumber go straight to the
		/// query's paging settings.
		/// </summary>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem [] orderByItem)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty order list leaves the query unordered, so the order of rows across pages is
			// not fixed by this method.
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);

			// The new query has no group set here, so Load adopts whatever group the query carries
			// rather than one set earlier on the collection.
			return this.Load(query);
		}

		/// <summary>
		/// Same as the order-item overload, but orders by a single column given by name.
		/// </summary>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Passing String.Empty skips ordering.
			if (columnName != String.Empty) query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		#endregion

		#region GetRecordCount
		/// <summary>
		/// Counts all rows in the table, ignoring any filter on the collection's current query.
		/// </summary>
		public virtual Int32 GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;

			EquipmentTransactionQuery query = new EquipmentTransactionQuery();
			// Unlike the filtered counts, this passes the group on even when it is 0.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes the query select a row count, so ExecuteScalar returns one value
			// instead of rows.
			query.es.CountAll = true;

			// The scalar is cast straight to int.
			Int32 count = (int)query.ExecuteScalar();

			DateTime queryFinish = DateTime.UtcNow;

			// The SQL text given to the log comes from the collection's Query property, which is
			// created on demand if no query has been loaded yet, not from the count query built
			// above.
			EquipmentTransaction.LogDatabasePerformance(queryStart, queryFinish, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion

		#region LoadPageByEquipmentTransactionAssignmentTypeEquipmentTransactionCount - Dynamic to ESDataSource
		/// <summary>
		/// Loads a page of rows whose assignment type and count both equal the given values.
		/// </summary>
		public virtual bool LoadPageByEquipmentTransactionAssignmentTypeEquipmentTransactionCount(System.Int32 equipmentTransactionAssignmentType, System.Int32 equipmentTransactionCount, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem [] orderByItem)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0) query.OrderBy(orderByItem);

			// Conditions passed to one Where call are combined with AND, so a row must match both
			// values.
			query.Where(query.EquipmentTransactionAssignmentType.Equal(equipmentTransactionAssignmentType),query.EquipmentTransactionCount.Equal(equipmentTransactionCount));

			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCountByEquipmentTransactionAssignmentTypeEquipmentTransactionCount
		/// <summary>
		/// Counts rows matching both the assignment type and the count, following the same timing
		/// and logging steps as GetRecordCount.
		/// </summary>
		public virtual Int32 GetRecordCountByEquipmentTransactionAssignmentTypeEquipmentTransactionCount(System.Int32 equipmentTransactionAssignmentType, System.Int32 equipmentTransactionCount)
		{
			DateTime queryStart = DateTime.UtcNow;

			var query = new EquipmentTransactionQuery();
			// A group of 0 is not passed on, leaving the query's own connection setup in place.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			// Same filter as the paged loaders, so this count gives the total number of rows those
			// pages are cut from.
			query.Where(query.EquipmentTransactionAssignmentType.Equal(equipmentTransactionAssignmentType), query.EquipmentTransactionCount.Equal(equipmentTransactionCount));

			Int32 count = (int)query.ExecuteScalar();

			DateTime queryFinish = DateTime.UtcNow;

			// Logged as a RecordCount query, with the count as the row figure.
			EquipmentTransaction.LogDatabasePerformance(queryStart, queryFinish, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion

		#region LoadPageByEquipmentTransactionAssignmentTypeEquipmentTransactionCount - Dynamic to DataTable
		/// <summary>
		/// Variant ordered by a column name; an empty name gives unordered pages.
		/// </summary>
		public virtual bool LoadPageByEquipmentTransactionAssignmentTypeEquipmentTransactionCount(System.Int32 equipmentTransactionAssignmentType, System.Int32 equipmentTransactionCount, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty) query.OrderBy(columnName, direction);

			query.Where(query.EquipmentTransactionAssignmentType.Equal(equipmentTransactionAssignmentType), query.EquipmentTransactionCount.Equal(equipmentTransactionCount));

			return this.Load(query);
		}
		#endregion

		#region LoadByEquipmentTransactionAssignmentTypeEquipmentTransactionCount - FetchByPrimaryKey
		/// <summary>
		/// Loads every row matching both values, without paging, using the access type of the
		/// collection's own connection to pick the path.
		/// </summary>
		public virtual bool LoadByEquipmentTransactionAssignmentTypeEquipmentTransactionCount(System.Int32 equipmentTransactionAssignmentType, System.Int32 equipmentTransactionCount)
		{
			// Any access type other than DynamicSQL falls through to the stored procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByEquipmentTransactionAssignmentTypeEquipmentTransactionCountDynamic(equipmentTransactionAssignmentType, equipmentTransactionCount);
			else
			    return LoadByEquipmentTransactionAssignmentTypeEquipmentTransactionCountStoredProcedure(equipmentTransactionAssignmentType, equipmentTransactionCount);
		}

		/// <summary>
		/// The == operators on query columns build equality conditions rather than comparing values
		/// in C#.
		/// </summary>
		private bool LoadByEquipmentTransactionAssignmentTypeEquipmentTransactionCountDynamic(System.Int32 equipmentTransactionAssignmentType, System.Int32 equipmentTransactionCount)
		{
			var query = new EquipmentTransactionQuery();
			query.Where(query.EquipmentTransactionAssignmentType == equipmentTransactionAssignmentType, query.EquipmentTransactionCount == equipmentTransactionCount);
			return this.Load(query);
		}

		/// <summary>
		/// Parameter names must match those of the stored procedure that this.es.spLoadByPrimaryKey
		/// names.
		/// </summary>
		private bool LoadByEquipmentTransactionAssignmentTypeEquipmentTransactionCountStoredProcedure(System.Int32 equipmentTransactionAssignmentType, System.Int32 equipmentTransactionCount)
		{
		    esParameters parms = new esParameters();
			parms.Add("EquipmentTransactionAssignmentType",equipmentTransactionAssignmentType);
			parms.Add("EquipmentTransactionCount",equipmentTransactionCount);
			// Every lookup in this class calls the same spLoadByPrimaryKey procedure, only with
			// different parameter names.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByEquipmentTransactionIdAddressPointIdClient - Dynamic to ESDataSource
		/// <summary>
		/// Loads a page of rows for one address point and client; both ids are 64-bit.
		/// </summary>
		public virtual bool LoadPageByEquipmentTransactionIdAddressPointIdClient(System.Int64 equipmentTransactionIdAddressPoint, System.Int64 idClient, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem [] orderByItem)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0) query.OrderBy(orderByItem);

			query.Where(query.EquipmentTransactionIdAddressPoint.Equal(equipmentTransactionIdAddressPoint),query.IdClient.Equal(idClient));

			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCountByEquipmentTransactionIdAddressPointIdClient
		/// <summary>
		/// Counts rows for one address point and client, as the filter used by the matching paged
		/// loaders.
		/// </summary>
		public virtual Int32 GetRecordCountByEquipmentTransactionIdAddressPointIdClient(System.Int64 equipmentTransactionIdAddressPoint, System.Int64 idClient)
		{
			DateTime queryStart = DateTime.UtcNow;

			var query = new EquipmentTransactionQuery();
			// As in the other filtered counts, a forced group is only passed on when it is
			// positive.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			query.Where(query.EquipmentTransactionIdAddressPoint.Equal(equipmentTransactionIdAddressPoint), query.IdClient.Equal(idClient));

			Int32 count = (int)query.ExecuteScalar();

			DateTime queryFinish = DateTime.UtcNow;

			EquipmentTransaction.LogDatabasePerformance(queryStart, queryFinish, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion

		#region LoadPageByEquipmentTransactionIdAddressPointIdClient - Dynamic to DataTable
		/// <summary>
		/// Column-name variant of the address point and client page load.
		/// </summary>
		public virtual bool LoadPageByEquipmentTransactionIdAddressPointIdClient(System.Int64 equipmentTransactionIdAddressPoint, System.Int64 idClient, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty) query.OrderBy(columnName, direction);

			query.Where(query.EquipmentTransactionIdAddressPoint.Equal(equipmentTransactionIdAddressPoint), query.IdClient.Equal(idClient));

			return this.Load(query);
		}
		#endregion

		#region LoadByEquipmentTransactionIdAddressPointIdClient - FetchByPrimaryKey
		/// <summary>
		/// Unpaged lookup by address point and client, dynamic or stored procedure as chosen by the
		/// connection.
		/// </summary>
		public virtual bool LoadByEquipmentTransactionIdAddressPointIdClient(System.Int64 equipmentTransactionIdAddressPoint, System.Int64 idClient)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByEquipmentTransactionIdAddressPointIdClientDynamic(equipmentTransactionIdAddressPoint, idClient);
			else
			    return LoadByEquipmentTransactionIdAddressPointIdClientStoredProcedure(equipmentTransactionIdAddressPoint, idClient);
		}

		private bool LoadByEquipmentTransactionIdAddressPointIdClientDynamic(System.Int64 equipmentTransactionIdAddressPoint, System.Int64 idClient)
		{
			var query = new EquipmentTransactionQuery();
			query.Where(query.EquipmentTransactionIdAddressPoint == equipmentTransactionIdAddressPoint, query.IdClient == idClient);
			return this.Load(query);
		}

		private bool LoadByEquipmentTransactionIdAddressPointIdClientStoredProcedure(System.Int64 equipmentTransactionIdAddressPoint, System.Int64 idClient)
		{
		    esParameters parms = new esParameters();
			parms.Add("EquipmentTransactionIdAddressPoint",equipmentTransactionIdAddressPoint);
			parms.Add("IdClient",idClient);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByIdClientIdEquipmentTypeEquipmentTransactionStatus - Dynamic to ESDataSource
		/// <summary>
		/// Loads a page of rows matching client, equipment type and status, all three combined with
		/// AND.
		/// </summary>
		public virtual bool LoadPageByIdClientIdEquipmentTypeEquipmentTransactionStatus(System.Int64 idClient, System.Int64 idEquipmentType, System.Int32 equipmentTransactionStatus, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem [] orderByItem)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0) query.OrderBy(orderByItem);

			query.Where(query.IdClient.Equal(idClient),query.IdEquipmentType.Equal(idEquipmentType),query.EquipmentTransactionStatus.Equal(equipmentTransactionStatus));

			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCountByIdClientIdEquipmentTypeEquipmentTransactionStatus
		/// <summary>
		/// Counts rows matching client, equipment type and status; the paged loaders use the same
		/// three conditions.
		/// </summary>
		public virtual Int32 GetRecordCountByIdClientIdEquipmentTypeEquipmentTransactionStatus(System.Int64 idClient, System.Int64 idEquipmentType, System.Int32 equipmentTransactionStatus)
		{
			DateTime queryStart = DateTime.UtcNow;

			var query = new EquipmentTransactionQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			query.Where(query.IdClient.Equal(idClient), query.IdEquipmentType.Equal(idEquipmentType), query.EquipmentTransactionStatus.Equal(equipmentTransactionStatus));

			Int32 count = (int)query.ExecuteScalar();

			DateTime queryFinish = DateTime.UtcNow;

			EquipmentTransaction.LogDatabasePerformance(queryStart, queryFinish, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion

		#region LoadPageByIdClientIdEquipmentTypeEquipmentTransactionStatus - Dynamic to DataTable
		/// <summary>
		/// Column-name variant of the client, equipment type and status page load.
		/// </summary>
		public virtual bool LoadPageByIdClientIdEquipmentTypeEquipmentTransactionStatus(System.Int64 idClient, System.Int64 idEquipmentType, System.Int32 equipmentTransactionStatus, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty) query.OrderBy(columnName, direction);

			query.Where(query.IdClient.Equal(idClient), query.IdEquipmentType.Equal(idEquipmentType), query.EquipmentTransactionStatus.Equal(equipmentTransactionStatus));

			return this.Load(query);
		}
		#endregion

		#region LoadByIdClientIdEquipmentTypeEquipmentTransactionStatus - FetchByPrimaryKey
		/// <summary>
		/// Unpaged lookup on the three values; the stored procedure path sends them as IdClient,
		/// IdEquipmentType and EquipmentTransactionStatus.
		/// </summary>
		public virtual bool LoadByIdClientIdEquipmentTypeEquipmentTransactionStatus(System.Int64 idClient, System.Int64 idEquipmentType, System.Int32 equipmentTransactionStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByIdClientIdEquipmentTypeEquipmentTransactionStatusDynamic(idClient, idEquipmentType, equipmentTransactionStatus);
			else
			    return LoadByIdClientIdEquipmentTypeEquipmentTransactionStatusStoredProcedure(idClient, idEquipmentType, equipmentTransactionStatus);
		}

		private bool LoadByIdClientIdEquipmentTypeEquipmentTransactionStatusDynamic(System.Int64 idClient, System.Int64 idEquipmentType, System.Int32 equipmentTransactionStatus)
		{
			var query = new EquipmentTransactionQuery();
			query.Where(query.IdClient == idClient, query.IdEquipmentType == idEquipmentType, query.EquipmentTransactionStatus == equipmentTransactionStatus);
			return this.Load(query);
		}

		private bool LoadByIdClientIdEquipmentTypeEquipmentTransactionStatusStoredProcedure(System.Int64 idClient, System.Int64 idEquipmentType, System.Int32 equipmentTransactionStatus)
		{
		    esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("IdEquipmentType",idEquipmentType);
			parms.Add("EquipmentTransactionStatus",equipmentTransactionStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region LoadPageByEquipmentTransactionDeliveryGroupTag - Dynamic to ESDataSource
		/// <summary>
		/// Loads a page of rows whose delivery group tag equals the given string.
		/// </summary>
		public virtual bool LoadPageByEquipmentTransactionDeliveryGroupTag(System.String equipmentTransactionDeliveryGroupTag, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem [] orderByItem)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0) query.OrderBy(orderByItem);

			query.Where(query.EquipmentTransactionDeliveryGroupTag.Equal(equipmentTransactionDeliveryGroupTag));

			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCountByEquipmentTransactionDeliveryGroupTag
		/// <summary>
		/// Counts rows with the given delivery group tag.
		/// </summary>
		public virtual Int32 GetRecordCountByEquipmentTransactionDeliveryGroupTag(System.String equipmentTransactionDeliveryGroupTag)
		{
			DateTime queryStart = DateTime.UtcNow;

			var query = new EquipmentTransactionQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			query.Where(query.EquipmentTransactionDeliveryGroupTag.Equal(equipmentTransactionDeliveryGroupTag));

			Int32 count = (int)query.ExecuteScalar();

			DateTime queryFinish = DateTime.UtcNow;

			EquipmentTransaction.LogDatabasePerformance(queryStart, queryFinish, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion

		#region LoadPageByEquipmentTransactionDeliveryGroupTag - Dynamic to DataTable
		/// <summary>
		/// Column-name variant of the delivery group tag page load.
		/// </summary>
		public virtual bool LoadPageByEquipmentTransactionDeliveryGroupTag(System.String equipmentTransactionDeliveryGroupTag, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			var query = new EquipmentTransactionQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty) query.OrderBy(columnName, direction);

			query.Where(query.EquipmentTransactionDeliveryGroupTag.Equal(equipmentTransactionDeliveryGroupTag));

			return this.Load(query);
		}
		#endregion

		#region LoadByEquipmentTransactionDeliveryGroupTag - FetchByPrimaryKey
		/// <summary>
		/// Unpaged lookup by delivery group tag, choosing the path from the connection's access
		/// type.
		/// </summary>
		public virtual bool LoadByEquipmentTransactionDeliveryGroupTag(System.String equipmentTransactionDeliveryGroupTag)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByEquipmentTransactionDeliveryGroupTagDynamic(equipmentTransactionDeliveryGroupTag);
			else
			    return LoadByEquipmentTransactionDeliveryGroupTagStoredProcedure(equipmentTransactionDeliveryGroupTag);
		}

		/// <summary>
		/// One equality condition on the tag column.
		/// </summary>
		private bool LoadByEquipmentTransactionDeliveryGroupTagDynamic(System.String equipmentTransactionDeliveryGroupTag)
		{
			var query = new EquipmentTransactionQuery();
			query.Where(query.EquipmentTransactionDeliveryGroupTag == equipmentTransactionDeliveryGroupTag);
			return this.Load(query);
		}

		/// <summary>
		/// Sends the tag as the single stored procedure parameter.
		/// </summary>
		private bool LoadByEquipmentTransactionDeliveryGroupTagStoredProcedure(System.String equipmentTransactionDeliveryGroupTag)
		{
		    esParameters parms = new esParameters();
			parms.Add("EquipmentTransactionDeliveryGroupTag",equipmentTransactionDeliveryGroupTag);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion 
		
		#region Query Logic
		/// <summary>
		/// Hidden from designers by Browsable(false); reading it never returns null.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public EquipmentTransactionQuery Query
		{
			get
			{
				// The first read creates and wires up a query, so later reads return the same
				// instance until Load replaces it.
				if (this.query == null)
				{
					this.query = new EquipmentTransactionQuery();
					InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Central load path: every loader in this class ends here.
		/// </summary>
		public bool Load(EquipmentTransactionQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;
            
            // The passed query becomes the collection's current query, so Query and
            // GetDynamicQuery return it afterwards.
            this.query = query;
			// The collection adopts the query's group and drops any group set earlier; for
			// example, a query carrying group 2 sets the collection to 2, and one carrying 0 sets
			// it back to 0.
			this.forceDatabaseGroup = query.forceDatabaseGroup;

			// Wiring must happen before Load so the load delegate and a connection are in place
			// when the query runs.
			InitQuery(this.query);

			// Query now returns the instance stored above, so this runs the caller's query.
			bool result = Query.Load();

			DateTime queryFinish = DateTime.UtcNow;

			// Logged after the load, so this.Count is the number of entities now in the
			// collection.
			EquipmentTransaction.LogDatabasePerformance(queryStart, queryFinish, QueryTypes.Load,this.Count, Query.es.LastQuery);

			// Runs after loading because the entities exist only then; with group 2 each loaded
			// entity gets ForceDataBaseGroup(2), with 0 none are touched.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(EquipmentTransaction obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return result; 
		}

		/// <summary>
		/// Same lazy creation as the Query property, so both share one query instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new EquipmentTransactionQuery();
				InitQuery(query);
			}
			
			return this.query;
		}

		/// <summary>
		/// Called on every query before it runs, whether created lazily, passed to Load or supplied
		/// through HookupQuery.
		/// </summary>
		protected void InitQuery(EquipmentTransactionQuery query)
		{
			// hook up generated delegate method to second query level
			query.OnLoadDelegate = OnQueryLoaded;

			// if the user didn't set up an sql connection then give it the collection connection
			if(!query.es2.HasConnection)
			    query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The cast throws InvalidCastException if EntitySpaces passes a query that is not an
		/// EquipmentTransactionQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((EquipmentTransactionQuery)query);
		}
		#endregion

	}
}
