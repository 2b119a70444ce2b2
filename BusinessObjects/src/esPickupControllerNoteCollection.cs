/*
 * Base collection of PickupControllerNote entities that loads rows through
 * PickupControllerNoteQuery and takes its connection name from DataAccess.SessionData. The paged
 * and filtered loaders build a fresh query and hand it to Load. Load adopts that query as the
 * collection's own, copies its forceDatabaseGroup, wires its load callback and connection through
 * InitQuery, runs it and logs the timing. It then pushes a positive group onto every loaded
 * entity. Count methods run a CountAll scalar query and log it the same way, and the Query
 * property and GetDynamicQuery share one lazily created query field.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPickupControllerNoteCollection : esEntityCollection<BusinessObjects.PickupControllerNote>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 until ForceDataBaseGroup or Load sets
		/// it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load, and replaced whenever Load is given a query.
		/// </summary>
		private PickupControllerNoteQuery query;

		public esPickupControllerNoteCollection()
		{			
			// The constructor body runs after field initializers, so forceDatabaseGroup is still 0
			// here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PickupControllerNote", "Constructor");
		}
		
		
		/// <summary>
		/// Re-resolves the connection name because the constructor used group 0. Load replaces this
		/// value with the group of the query it is given, so the loaders that build a fresh query
		/// set it back to 0.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{ 
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PickupControllerNote", "ForceDataBaseGroup");
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return PickupControllerNoteMetadata.Meta();
			}
		}

		override protected string GetCollectionName()
		{
			return "PickupControllerNoteCollection";
		}		
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PickupControllerNoteQuery query = new PickupControllerNoteQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Ordering is added only when at least one item is given; an empty params array adds
			// no ORDER BY here.
			if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);                
            }
			
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PickupControllerNoteQuery query = new PickupControllerNoteQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering.
			if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);                
            }
			
			return this.Load(query);
		}
		
		public virtual int GetRecordCount()
		{
			var timeStart = DateTime.UtcNow;
            PickupControllerNoteQuery query = new PickupControllerNoteQuery();
			// The count query gets this collection's group, which moves it to the SQL1 connection
			// name for that group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the row count. The cast unboxes, so a boxed
			// value of another type throws InvalidCastException.
			query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
			var timeStop = DateTime.UtcNow;
            PickupControllerNote.LogDatabasePerformance(
                timeStart, timeStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
		}
	
		public virtual bool LoadPageByIdClientPickupControllerNoteStartDatePickupControllerNoteEndDate(System.Int64 idClient, System.DateTime pickupControllerNoteStartDate, System.DateTime pickupControllerNoteEndDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PickupControllerNoteQuery query = new PickupControllerNoteQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

		    if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);                
            }
			
			// All three values must match exactly, including the time part of both dates.
			query.Where(query.IdClient.Equal(idClient), query.PickupControllerNoteStartDate.Equal(pickupControllerNoteStartDate), query.PickupControllerNoteEndDate.Equal(pickupControllerNoteEndDate));

			return this.Load(query);
		}

		public virtual int GetRecordCountByIdClientPickupControllerNoteStartDatePickupControllerNoteEndDate(System.Int64 idClient, System.DateTime pickupControllerNoteStartDate, System.DateTime pickupControllerNoteEndDate)
		{
			var timeStart = DateTime.UtcNow;
            // Unlike GetRecordCount, this query keeps the connection its constructor chose: SQL1RO
            // with group 0.
            PickupControllerNoteQuery query = new PickupControllerNoteQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.PickupControllerNoteStartDate.Equal(pickupControllerNoteStartDate), query.PickupControllerNoteEndDate.Equal(pickupControllerNoteEndDate));
            int count = (int)query.ExecuteScalar();
			var timeStop = DateTime.UtcNow;
            PickupControllerNote.LogDatabasePerformance(
                timeStart, timeStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
		}

		public virtual bool LoadPageByIdClientPickupControllerNoteStartDatePickupControllerNoteEndDate(System.Int64 idClient, System.DateTime pickupControllerNoteStartDate, System.DateTime pickupControllerNoteEndDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PickupControllerNoteQuery query = new PickupControllerNoteQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);                
            }
			
			query.Where(query.IdClient.Equal(idClient), query.PickupControllerNoteStartDate.Equal(pickupControllerNoteStartDate), query.PickupControllerNoteEndDate.Equal(pickupControllerNoteEndDate));

			return this.Load(query);
		}

		public virtual bool LoadByIdClientPickupControllerNoteStartDatePickupControllerNoteEndDate(System.Int64 idClient, System.DateTime pickupControllerNoteStartDate, System.DateTime pickupControllerNoteEndDate)
		{
            // Dispatches on the connection's SqlAccessType: DynamicSQL builds a WHERE query, and
            // any other value calls the stored procedure.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientPickupControllerNoteStartDatePickupControllerNoteEndDateDynamic(idClient, pickupControllerNoteStartDate, pickupControllerNoteEndDate);
            else
                return this.LoadByIdClientPickupControllerNoteStartDatePickupControllerNoteEndDateStoredProcedure(idClient, pickupControllerNoteStartDate, pickupControllerNoteEndDate);
		}

	    private bool LoadByIdClientPickupControllerNoteStartDatePickupControllerNoteEndDateDynamic(System.Int64 idClient, System.DateTime pickupControllerNoteStartDate, System.DateTime pickupControllerNoteEndDate)
		{
			PickupControllerNoteQuery query = new PickupControllerNoteQuery();
            // The == operators on query items build comparison conditions, the same filter the
            // paged loaders build with Equal.
            query.Where(query.IdClient == idClient, query.PickupControllerNoteStartDate == pickupControllerNoteStartDate, query.PickupControllerNoteEndDate == pickupControllerNoteEndDate);
			return this.Load(query);
		}
        private bool LoadByIdClientPickupControllerNoteStartDatePickupControllerNoteEndDateStoredProcedure(System.Int64 idClient, System.DateTime pickupControllerNoteStartDate, System.DateTime pickupControllerNoteEndDate)
		{
		    esParameters parms = new esParameters();
			
			    parms.Add("IdClient",idClient);
						
			    parms.Add("PickupControllerNoteStartDate",pickupControllerNoteStartDate);
						
			    parms.Add("PickupControllerNoteEndDate",pickupControllerNoteEndDate);
						
		    // The three values go as named parameters to the procedure named by
		    // es.spLoadByPrimaryKey.
		    return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new PickupControllerNoteQuery();
			    InitQuery(query);
			}

			return query;
		}

        protected void InitQuery(PickupControllerNoteQuery query)
	    {
	        // Routes the query's load results back to this collection through OnQueryLoaded.
	        query.OnLoadDelegate = OnQueryLoaded;
	        // A connection already on the query is kept, so the group or database chosen on the
	        // query takes precedence over the collection's.
	        if (!query.es2.HasConnection)
	        {
	            query.es2.Connection = ((IEntityCollection)this).Connection;
	        }
	    }

        protected override void HookupQuery(esDynamicQuery query)
        {
            InitQuery((PickupControllerNoteQuery)query);
        }
		
		[BrowsableAttribute( false )]
		public PickupControllerNoteQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new PickupControllerNoteQuery();
					InitQuery(query);
				}

				return query;
			}
		}

		public bool Load(PickupControllerNoteQuery query)
		{			
			var timeStart = DateTime.UtcNow;

            // The given query becomes the collection's own, so Query and GetDynamicQuery return it
            // afterwards.
            this.query = (PickupControllerNoteQuery)query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;		
			InitQuery(this.query);

			// Query now returns the adopted field, so this runs the query that was passed in.
			bool retVal = Query.Load();			
			var timeStop = DateTime.UtcNow;
            PickupControllerNote.LogDatabasePerformance(
                timeStart, timeStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

		    // Entities receive the group only when it is positive; with 0 they keep whatever their
		    // own construction set.
		    if (this.forceDatabaseGroup > 0)
			{
				foreach (PickupControllerNote obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;	
		}
		
	}
}
