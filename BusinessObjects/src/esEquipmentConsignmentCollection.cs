/*
 * Loads and counts EquipmentConsignment rows through the EntitySpaces collection base, either by
 * page or by filters on consignment, consignment item, or type, status and consignment together.
 * Every load path except the stored-procedure ones builds a fresh EquipmentConsignmentQuery and
 * hands it to Load. Load makes that query the collection's current one, reconciles the forced
 * database group between collection and query, runs it, logs the timing, and passes the group to
 * each loaded entity. Count methods run a separate CountAll query through ExecuteScalar and log it
 * as RecordCount. Call ForceDataBaseGroup before loading or counting so the group reaches those
 * queries.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentConsignmentCollection : esEntityCollection<EquipmentConsignment>
	{
		public esEquipmentConsignmentCollection()
		{

		// Field initializers run before this body, so forceDatabaseGroup is always 0 here and the
		// SQL1 name is chosen without a forced group; ForceDataBaseGroup recomputes it later.
		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentConsignment", "Constructor");
		}

		/// <summary>
		/// Stores the group and recomputes the collection's connection name with it. Loads and
		/// counts made afterwards pass the group to their queries; entities already loaded keep the
		/// group they had.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentConsignment", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Zero means no forced group. Load treats only values above zero as forced, and then
		/// overwrites this field with the group of whichever query it runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;


		protected override IMetadata Meta
		{
			get { return EquipmentConsignmentMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "EquipmentConsignmentCollection";
		}		

		/// <summary>
		/// Loads one page of all rows. An OrderBy is added only when at least one order item is
		/// passed; with none, the query gets no ordering from this method.
		/// </summary>
		public virtual bool LoadPageBy(
			int pageSize,
			int pageNumber,
            params esOrderByItem[] orderByItem)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if(orderByItem.Length>0)
			    query.OrderBy(orderByItem);
 			// Load replaces this.query. The query's forceDatabaseGroup is 0 here, so Load forces it
 			// to the group set earlier on this collection.
 			return this.Load(query);
		}

		/// <summary>
		/// Single-column variant: an empty columnName skips ordering, so LoadPageBy(25, 2, "", dir)
		/// sets page size 25 and page number 2 with no OrderBy call.
		/// </summary>
		public virtual bool LoadPageBy(
			int pageSize,
			int pageNumber,
			string columnName,
			esOrderByDirection direction)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}

        /// <summary>
        /// Every count, including the filtered counts below, forwards this collection's forced
        /// group to the query.
        /// </summary>
        public virtual int GetRecordCount()
        {
            // Times the count from before the query is built until ExecuteScalar returns. CountAll
            // makes the query yield one scalar, which the (int) cast unboxes.
            DateTime queryStart = DateTime.UtcNow;
            EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
            // Unlike the filtered counts, this forwards the group even when it is 0, and
            // forwarding always moves the query's connection name from SQL1RO to SQL1.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            EquipmentConsignment.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

		/// <summary>
		/// Uses the same paging and ordering as LoadPageBy, plus a single equality filter on
		/// EquipmentIdConsignment.
		/// </summary>
		public virtual bool LoadPageByEquipmentIdConsignment(long equipmentIdConsignment, 			
			int pageSize,
			int pageNumber,
            params esOrderByItem[] orderByItem)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if(orderByItem.Length>0)
			    query.OrderBy(orderByItem);
			
			query.Where(query.EquipmentIdConsignment.Equal(equipmentIdConsignment));
			
 			return this.Load(query);
		}

		/// <summary>
		/// Single-column ordering variant; an empty columnName leaves the filtered page without an
		/// OrderBy from this method.
		/// </summary>
		public virtual bool LoadPageByEquipmentIdConsignment(long equipmentIdConsignment, 		
			int pageSize,
			int pageNumber,
			string columnName,
			esOrderByDirection direction)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.EquipmentIdConsignment.Equal(equipmentIdConsignment));

			return this.Load(query);
		}

        /// <summary>
        /// Counts rows for one consignment. The count query is given this collection's forced
        /// group, if any.
        /// </summary>
        public virtual int GetRecordCountByEquipmentIdConsignment(long equipmentIdConsignment)
        {
            DateTime queryStart = DateTime.UtcNow;
            EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
            // Only a group above zero is forwarded. With 0, the count query keeps the SQL1RO name
            // its constructor chose, whereas the unfiltered GetRecordCount switches to SQL1 in
            // every case.
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;

            query.Where(query.EquipmentIdConsignment.Equal(equipmentIdConsignment));

            int count = (int)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            EquipmentConsignment.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

		/// <summary>
		/// Picks the path from the collection's connection. DynamicSQL builds a query; any other
		/// access type calls the procedure named by es.spLoadByPrimaryKey with the same value as a
		/// parameter.
		/// </summary>
		public virtual bool LoadByEquipmentIdConsignment(long equipmentIdConsignment)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByEquipmentIdConsignmentDynamic(equipmentIdConsignment);
			else
				return this.LoadByEquipmentIdConsignmentStoredProcedure(equipmentIdConsignment);
		}
		
		/// <summary>
		/// No paging or ordering is set, so every matching row is loaded. Going through Load still
		/// applies the forced group, the logging and the per-entity group.
		/// </summary>
		private bool LoadByEquipmentIdConsignmentDynamic(long equipmentIdConsignment)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();

			query.Where(query.EquipmentIdConsignment == equipmentIdConsignment);
			
			return this.Load(query);
		}

		/// <summary>
		/// Calls the base Load overload directly, so this path skips the group reconciliation,
		/// timing log and per-entity group done by Load(EquipmentConsignmentQuery). The parameter
		/// name must match the procedure's parameter.
		/// </summary>
		private bool LoadByEquipmentIdConsignmentStoredProcedure(long equipmentIdConsignment)
		{
			esParameters parms = new esParameters();
			parms.Add("EquipmentIdConsignment",equipmentIdConsignment);

			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Same paging pattern as the consignment variant, filtered on EquipmentIdConsignmentItem
		/// instead.
		/// </summary>
		public virtual bool LoadPageByEquipmentIdConsignmentItem(long equipmentIdConsignmentItem, 			
			int pageSize,
			int pageNumber,
            params esOrderByItem[] orderByItem)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if(orderByItem.Length>0)
			    query.OrderBy(orderByItem);
			
			query.Where(query.EquipmentIdConsignmentItem.Equal(equipmentIdConsignmentItem));
			
 			return this.Load(query);
		}

		/// <summary>
		/// Single-column ordering variant of the item filter; an empty columnName skips ordering.
		/// </summary>
		public virtual bool LoadPageByEquipmentIdConsignmentItem(long equipmentIdConsignmentItem, 		
			int pageSize,
			int pageNumber,
			string columnName,
			esOrderByDirection direction)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.EquipmentIdConsignmentItem.Equal(equipmentIdConsignmentItem));

			return this.Load(query);
		}

        /// <summary>
        /// Counts rows for one consignment item. As with the consignment count, a group of 0 is not
        /// forwarded.
        /// </summary>
        public virtual int GetRecordCountByEquipmentIdConsignmentItem(long equipmentIdConsignmentItem)
        {
            DateTime queryStart = DateTime.UtcNow;
            EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;

            query.Where(query.EquipmentIdConsignmentItem.Equal(equipmentIdConsignmentItem));

            int count = (int)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            EquipmentConsignment.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

		/// <summary>
		/// Dispatches on SqlAccessType the same way as LoadByEquipmentIdConsignment, using the item
		/// id.
		/// </summary>
		public virtual bool LoadByEquipmentIdConsignmentItem(long equipmentIdConsignmentItem)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByEquipmentIdConsignmentItemDynamic(equipmentIdConsignmentItem);
			else
				return this.LoadByEquipmentIdConsignmentItemStoredProcedure(equipmentIdConsignmentItem);
		}
		
		private bool LoadByEquipmentIdConsignmentItemDynamic(long equipmentIdConsignmentItem)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();

			query.Where(query.EquipmentIdConsignmentItem == equipmentIdConsignmentItem);
			
			return this.Load(query);
		}

		/// <summary>
		/// Stored-procedure path with a parameter named EquipmentIdConsignmentItem. It bypasses the
		/// group handling in Load(EquipmentConsignmentQuery).
		/// </summary>
		private bool LoadByEquipmentIdConsignmentItemStoredProcedure(long equipmentIdConsignmentItem)
		{
			esParameters parms = new esParameters();
			parms.Add("EquipmentIdConsignmentItem",equipmentIdConsignmentItem);

			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Several conditions passed to one Where are combined, so a row must match type, status
		/// and consignment all at once.
		/// </summary>
		public virtual bool LoadPageByIdEquipmentTypeEquipmentConsignmentStatusEquipmentIdConsignment(long idEquipmentType,int equipmentConsignmentStatus,long equipmentIdConsignment, 			
			int pageSize,
			int pageNumber,
            params esOrderByItem[] orderByItem)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if(orderByItem.Length>0)
			    query.OrderBy(orderByItem);
			
			query.Where(
                         query.IdEquipmentType.Equal(idEquipmentType),
                         query.EquipmentConsignmentStatus.Equal(equipmentConsignmentStatus),
                         query.EquipmentIdConsignment.Equal(equipmentIdConsignment)
                        );
			
 			return this.Load(query);
		}

		public virtual bool LoadPageByIdEquipmentTypeEquipmentConsignmentStatusEquipmentIdConsignment(long idEquipmentType,int equipmentConsignmentStatus,long equipmentIdConsignment, 		
			int pageSize,
			int pageNumber,
			string columnName,
			esOrderByDirection direction)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(
                        query.IdEquipmentType.Equal(idEquipmentType),
                        query.EquipmentConsignmentStatus.Equal(equipmentConsignmentStatus),
                        query.EquipmentIdConsignment.Equal(equipmentIdConsignment)
                       );

			return this.Load(query);
		}

        /// <summary>
        /// Counts rows matching all three values, with the same rule for forwarding the group as
        /// the other filtered counts.
        /// </summary>
        public virtual int GetRecordCountByIdEquipmentTypeEquipmentConsignmentStatusEquipmentIdConsignment(long idEquipmentType,int equipmentConsignmentStatus,long equipmentIdConsignment)
        {
            DateTime queryStart = DateTime.UtcNow;
            EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;

            query.Where(
                         query.IdEquipmentType.Equal(idEquipmentType),
                         query.EquipmentConsignmentStatus.Equal(equipmentConsignmentStatus),
                         query.EquipmentIdConsignment.Equal(equipmentIdConsignment)
                        );

            int count = (int)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            EquipmentConsignment.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }

		/// <summary>
		/// Dispatches on SqlAccessType, passing the three values on unchanged to the chosen path.
		/// </summary>
		public virtual bool LoadByIdEquipmentTypeEquipmentConsignmentStatusEquipmentIdConsignment(long idEquipmentType,int equipmentConsignmentStatus,long equipmentIdConsignment)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdEquipmentTypeEquipmentConsignmentStatusEquipmentIdConsignmentDynamic(idEquipmentType,equipmentConsignmentStatus,equipmentIdConsignment);
			else
				return this.LoadByIdEquipmentTypeEquipmentConsignmentStatusEquipmentIdConsignmentStoredProcedure(idEquipmentType,equipmentConsignmentStatus,equipmentIdConsignment);
		}
		
		private bool LoadByIdEquipmentTypeEquipmentConsignmentStatusEquipmentIdConsignmentDynamic(long idEquipmentType,int equipmentConsignmentStatus,long equipmentIdConsignment)
		{
			EquipmentConsignmentQuery query = new EquipmentConsignmentQuery();

			query.Where(query.IdEquipmentType == idEquipmentType, query.EquipmentConsignmentStatus == equipmentConsignmentStatus, query.EquipmentIdConsignment == equipmentIdConsignment);
			
			return this.Load(query);
		}

		/// <summary>
		/// Adds three parameters named after the columns, in type, status, consignment order, for
		/// the spLoadByPrimaryKey procedure.
		/// </summary>
		private bool LoadByIdEquipmentTypeEquipmentConsignmentStatusEquipmentIdConsignmentStoredProcedure(long idEquipmentType,int equipmentConsignmentStatus,long equipmentIdConsignment)
		{
			esParameters parms = new esParameters();
			parms.Add("IdEquipmentType",idEquipmentType);			parms.Add("EquipmentConsignmentStatus",equipmentConsignmentStatus);			parms.Add("EquipmentIdConsignment",equipmentIdConsignment);

			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Created and wired through InitQuery on first access. Load replaces it with the query it
		/// runs, so after a load this returns that query with its filters and paging.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public EquipmentConsignmentQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new EquipmentConsignmentQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}			

		/// <summary>
		/// Stores the given query as the collection's current one before running it, so Query,
		/// GetDynamicQuery and the logged LastQuery refer to it afterwards.
		/// </summary>
		public bool Load(EquipmentConsignmentQuery query)
		{
            DateTime queryStart = DateTime.UtcNow;
			this.query = query;

			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && query.forceDatabaseGroup == 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// With collection group 3 and query group 0, the query is forced to 3 and the
			// collection stays at 3. With collection 3 and query 5, the collection becomes 5. Only
			// this field changes; es.Connection.Name is not recomputed.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			// Points the query's load delegate at this collection so the loaded rows fill it.
			InitQuery(this.query);
			bool retVal = Query.Load();

            DateTime queryEnd = DateTime.UtcNow;
            // Logs the number of rows now in the collection, read after the load.
            EquipmentConsignment.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
            
			// Each loaded entity is passed the group; with 0 the entities are not touched.
			if(this.forceDatabaseGroup > 0)
			{
				foreach (EquipmentConsignment entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Backing field for Query; null until first access or the first Load.
		/// </summary>
		EquipmentConsignmentQuery query = null;

		/// <summary>
		/// Override the base collection uses to get its query. It creates and wires one on demand
		/// exactly as Query does.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new EquipmentConsignmentQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		/// <summary>
		/// Setting OnLoadDelegate to OnQueryLoaded is how query results reach this collection. The
		/// collection's connection is given only to a query that has none of its own.
		/// </summary>
		protected void InitQuery(EquipmentConsignmentQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Wires queries supplied by the base the same way. The explicit cast throws for any other
		/// query type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((EquipmentConsignmentQuery)query);
		}
	}
}
