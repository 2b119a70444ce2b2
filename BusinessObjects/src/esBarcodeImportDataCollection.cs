/*
 * Loads BarcodeImportData rows into a collection, either as a page, filtered by
 * BarcodeImportStatus, or both, and counts rows the same ways. Each load method builds a
 * BarcodeImportDataQuery, copies the collection's database group onto it when that group is above
 * zero, and hands it to Load. Load stores the query as the current one, wires its load callback
 * and connection through InitQuery, runs it, logs the timing, and copies the group onto every
 * loaded entity. ForceDataBaseGroup sets the group, and each Load overwrites it from the query.
 */
namespace BusinessObjects
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
    using System.Data.Common;
    using System.ComponentModel;

	using DataAccess;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	[System.Serializable]
	abstract public class esBarcodeImportDataCollection : esEntityCollection<BarcodeImportData>
	{
	    /// <summary>
	    /// Group passed to SessionData when choosing a connection name. It is zero until
	    /// ForceDataBaseGroup or Load sets it, and only values above zero are copied to new queries
	    /// and loaded entities.
	    /// </summary>
	    internal int forceDatabaseGroup;
	    /// <summary>
	    /// The current query; Query and GetDynamicQuery create it lazily, and each Load call
	    /// replaces it.
	    /// </summary>
	    private BarcodeImportDataQuery query;

	    public esBarcodeImportDataCollection()
	    {
	        // The group is still 0 at this point, so the first connection name is always chosen
	        // for group 0.
	        base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "BarcodeImportData", "Constructor");
	    }
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            // Renames this collection's connection, and later load methods forward the new group
            // to each query they build.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "BarcodeImportData", "ForceDataBaseGroup");
        }

        #region Metadata
    	
		protected override IMetadata Meta
		{
			get
			{
				return  BarcodeImportDataMetadata.Meta();
			}
		}	
		
		#endregion
		
		override protected string GetCollectionName()
        {
            return "BarcodeImportDataCollection";
        }
		
		#region Query
				
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			BarcodeImportDataQuery query = new BarcodeImportDataQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

			// With no orderByItem arguments, OrderBy is skipped and rows come back in the
			// database's own order.
			if(orderByItem.Length > 0)
				query.OrderBy (orderByItem);

			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			BarcodeImportDataQuery query = new BarcodeImportDataQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering; a null columnName still reaches OrderBy.
			if(columnName != String.Empty)
				query.OrderBy (columnName, direction);
					
			return Load(query);
		}

		public virtual Int32 GetRecordCount()
		{
		    DateTime timeStarted = DateTime.UtcNow;

		    BarcodeImportDataQuery cq = new BarcodeImportDataQuery();
            // Here the group is forwarded even when it is zero, which renames cq's connection to
            // the SQL1 name in place of the SQL1RO name its constructor chose. The filtered count
            // below forwards only a group above zero.
            cq.ForceDataBaseGroup(this.forceDatabaseGroup);
            cq.es.CountAll = true;
		    // The cast unboxes, so the scalar returned for CountAll must be an Int32.
		    Int32 count = (Int32)cq.ExecuteScalar();

			
		    DateTime timeEnded = DateTime.UtcNow;
            BarcodeImportData.LogDatabasePerformance(timeStarted, timeEnded, QueryTypes.RecordCount, count, Query.es.LastQuery);

		    return count;
		}
		
		public virtual bool LoadPageByBarcodeImportStatus(int barcodeImportStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			BarcodeImportDataQuery query = new BarcodeImportDataQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
						
			if(orderByItem.Length > 0)
				query.OrderBy (orderByItem);
  
			query.Where(query.BarcodeImportStatus.Equal(barcodeImportStatus));
						
			return Load(query);
		}

		public virtual Int32 GetRecordCountByBarcodeImportStatus(int barcodeImportStatus)
		{
		    DateTime timeStarted = DateTime.UtcNow;

		    BarcodeImportDataQuery cq = new BarcodeImportDataQuery();

            cq.es.CountAll = true;
			
			if (this.forceDatabaseGroup > 0) cq.ForceDataBaseGroup(this.forceDatabaseGroup);
			cq.Where(cq.BarcodeImportStatus.Equal(barcodeImportStatus));
			
			
		    Int32 count = (Int32)cq.ExecuteScalar();

		    DateTime timeEnded = DateTime.UtcNow;
            BarcodeImportData.LogDatabasePerformance(timeStarted, timeEnded, QueryTypes.RecordCount, count, Query.es.LastQuery);

		    return count;
		}

		public virtual bool LoadPageByBarcodeImportStatus(int barcodeImportStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			BarcodeImportDataQuery query = new BarcodeImportDataQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
			
			if(columnName != String.Empty)
				query.OrderBy (columnName, direction);

			query.Where(query.BarcodeImportStatus.Equal(barcodeImportStatus));
			
			return Load(query);
		}
		
		/// <summary>
		/// The filter is built in code whatever the access type of the connection; no stored
		/// procedure loads by this column.
		/// </summary>
		public virtual bool LoadByBarcodeImportStatus(int barcodeImportStatus)
		{
		    if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByBarcodeImportStatusDynamic(barcodeImportStatus);
			else
				return LoadByBarcodeImportStatusStoredProcedure(barcodeImportStatus);
		}

        private bool LoadByBarcodeImportStatusDynamic(int barcodeImportStatus)
		{
			BarcodeImportDataQuery query = new BarcodeImportDataQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.Where(query.BarcodeImportStatus == barcodeImportStatus);
			return Load(query);
		}

		private bool LoadByBarcodeImportStatusStoredProcedure(int barcodeImportStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByBarcodeImportStatusDynamic(barcodeImportStatus);
		}

		#endregion
		
	    #region Query Logic
	    [BrowsableAttribute( false )]
		public BarcodeImportDataQuery Query
		{
			get
			{
				// Reading Query before any load gives an empty query that is already hooked up
				// through InitQuery.
				if(this.query == null)
				{
					this.query = new BarcodeImportDataQuery();
					this.InitQuery(query);
				}
						
				return this.query;
			}
		}
		
		public bool Load(BarcodeImportDataQuery query)
		{
		    DateTime timeStarted = DateTime.UtcNow;

		    // The passed query becomes the current one, so Query and GetDynamicQuery return it
		    // afterwards.
		    this.query = query;
            // The group comes from the query, so a query built without ForceDataBaseGroup resets
            // the collection's group to 0; the load methods above forward the group to keep it.
            forceDatabaseGroup = this.query.forceDatabaseGroup;
            InitQuery(this.query);
			
		    // Query returns the query just stored, and its OnLoadDelegate, set by InitQuery,
		    // reports the result back to this collection.
		    bool result = Query.Load();
            
		    DateTime timeEnded = DateTime.UtcNow;
            BarcodeImportData.LogDatabasePerformance(timeStarted, timeEnded, QueryTypes.Load, Count, query.es.LastQuery);

		    if (forceDatabaseGroup > 0)
		    {
                // Each loaded entity receives the same group through its own ForceDataBaseGroup.
                foreach (BarcodeImportData obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                }
		    }

			return result;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new BarcodeImportDataQuery();
				this.InitQuery(query);
			}
						
			return this.query;
		}

		protected void InitQuery(BarcodeImportDataQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;

            // A query that already has a connection keeps it; otherwise it takes this collection's
            // connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast requires a BarcodeImportDataQuery; any other esDynamicQuery throws
			// InvalidCastException.
			this.InitQuery((BarcodeImportDataQuery)query);
		}
		#endregion
 	}
}
