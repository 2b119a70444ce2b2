/*
 * Loads pages, counts and key-matched sets of ReportConsignmentSummaryData rows through
 * EntitySpaces queries, and times each database call through
 * ReportConsignmentSummaryData.LogDatabasePerformance. Every query-based load builds a
 * ReportConsignmentSummaryDataQuery and hands it to Load. Load caches it as the collection's
 * current query, adopts its database group, wires it to the collection with InitQuery and runs it.
 * The forceDatabaseGroup value is shared state: ForceDataBaseGroup sets it and recomputes the
 * connection name, Load overwrites it from the query, and a positive value is pushed to every
 * loaded entity.
 */
using System;
using BusinessObjects;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esReportConsignmentSummaryDataCollection : esEntityCollection<BusinessObjects.ReportConsignmentSummaryData>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName when the connection name is chosen; 0 until
		/// ForceDataBaseGroup or Load changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Current query, created lazily by Query or GetDynamicQuery, or replaced by the one given
		/// to Load.
		/// </summary>
		private ReportConsignmentSummaryDataQuery query;
		
		/// <summary>
		/// Field initialisers run before this body, so the connection name here is always chosen
		/// with group 0 and the SQL2 setting.
		/// </summary>
		public esReportConsignmentSummaryDataCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryData", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and recomputes this collection's connection name from it.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryData", "ForceDataBaseGroup");
		}
	
		override protected IMetadata Meta
		{
			get
			{
				return ReportConsignmentSummaryDataMetadata.Meta();
			}
		}	
		
		override protected string GetCollectionName() 
		{
			return "ReportConsignmentSummaryDataCollection";
		}

		#region Convenience Methods
			
		#region LoadPageBy
		
		/// <summary>
		/// Loads a collection of <see cref="BusinessObjects.ReportConsignmentSummaryData"/> object
		/// using paging and accepts a number of parameters. 
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query keeps group 0, and Load copies that group into this collection, so a
			// group set earlier with ForceDataBaseGroup is replaced by 0 for this load.
			ReportConsignmentSummaryDataQuery query = new ReportConsignmentSummaryDataQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
        /// <summary>
		/// Loads a collection of <see cref="BusinessObjects.ReportConsignmentSummaryData"/> object
		/// using paging and accepts a number of parameters. 
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string  columnName, esOrderByDirection direction)
		{
			ReportConsignmentSummaryDataQuery query = new ReportConsignmentSummaryDataQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

            // Only the exact empty string skips ordering; a null columnName still reaches OrderBy.
            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

			return this.Load(query);
		}
		
		#endregion
		
        #region GetRecordCount

        /// <summary>
        /// Gets the number of records of the entity.
        /// </summary>
        virtual public int GetRecordCount()
        {
            // These UTC times bracket only the count call and are passed, with the count, to
            // LogDatabasePerformance.
            DateTime connectionOpened = System.DateTime.UtcNow;

            // Unlike the paging loads, the count query is given this collection's group, and
            // through ForceDataBaseGroup its connection name moves to the SQL2 setting.
            ReportConsignmentSummaryDataQuery query = new ReportConsignmentSummaryDataQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();

            DateTime connectionClosed = System.DateTime.UtcNow;
			// The logged query text comes from this collection's Query property, not from the
			// counting query; if no query is cached yet, reading it creates and initialises one.
			ReportConsignmentSummaryData.LogDatabasePerformance(connectionOpened, connectionClosed, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }
        #endregion
		
		#region LoadPageByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKey
		
		/// <summary>
		/// Loads a collection of <see cref="BusinessObjects.ReportConsignmentSummaryData"/> object
		/// using paging and accepts a number of parameters. 
		/// </summary>
		virtual public bool LoadPageByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKey(System.Int64 idClient, System.Int32 reportSummaryPeriodType, System.DateTime reportSummaryDate, System.Int32 reportSummaryDataType, String reportSummaryKey, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ReportConsignmentSummaryDataQuery query = new ReportConsignmentSummaryDataQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if(orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			
			// The five key conditions go into one Where call, so only rows whose five key columns
			// all equal the arguments are paged.
			query.Where(query.IdClient.Equal(idClient), query.ReportSummaryPeriodType.Equal(reportSummaryPeriodType), query.ReportSummaryDate.Equal(reportSummaryDate), query.ReportSummaryDataType.Equal(reportSummaryDataType), query.ReportSummaryKey.Equal(reportSummaryKey));
			return this.Load(query);
		}
		
        /// <summary>
        /// Gets the record count.
        /// </summary>
        virtual public int GetRecordCountByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKey(System.Int64 idClient, System.Int32 reportSummaryPeriodType, System.DateTime reportSummaryDate, System.Int32 reportSummaryDataType, String reportSummaryKey)
        {
          DateTime connectionOpened = System.DateTime.UtcNow;

          // There is no ForceDataBaseGroup call here, so the count runs on the connection name the
          // query constructor picked (SQL2RO, group 0), whatever group this collection holds.
          ReportConsignmentSummaryDataQuery query = new ReportConsignmentSummaryDataQuery();
          query.es.CountAll = true;
          query.Where(query.IdClient.Equal(idClient), query.ReportSummaryPeriodType.Equal(reportSummaryPeriodType), query.ReportSummaryDate.Equal(reportSummaryDate), query.ReportSummaryDataType.Equal(reportSummaryDataType), query.ReportSummaryKey.Equal(reportSummaryKey));
          int count = (int)query.ExecuteScalar();
          
          DateTime connectionClosed = System.DateTime.UtcNow;
          ReportConsignmentSummaryData.LogDatabasePerformance(connectionOpened, connectionClosed, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

          return count;
        }
        
        #endregion
        
		#region LoadPageByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKey
		
		/// <summary>
		/// Loads a collection of <see cref="BusinessObjects.ReportConsignmentSummaryData"/> object
		/// using paging and accepts a number of parameters. 
		/// </summary>
		virtual public bool LoadPageByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKey(System.Int64 idClient, System.Int32 reportSummaryPeriodType, System.DateTime reportSummaryDate, System.Int32 reportSummaryDataType, String reportSummaryKey, int pageSize, int pageNumber, string  columnName, esOrderByDirection direction)
		{
			ReportConsignmentSummaryDataQuery query = new ReportConsignmentSummaryDataQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

			query.Where(query.IdClient.Equal(idClient), query.ReportSummaryPeriodType.Equal(reportSummaryPeriodType), query.ReportSummaryDate.Equal(reportSummaryDate), query.ReportSummaryDataType.Equal(reportSummaryDataType), query.ReportSummaryKey.Equal(reportSummaryKey));
			return this.Load(query);
		}
		
		#endregion
		
		#region LoadByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKey - PK - CreateByConvention
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType: DynamicSQL builds a WHERE
		/// query, and any other setting calls the primary-key stored procedure with the same five
		/// values.
		/// </summary>
		virtual public bool LoadByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKey(System.Int64 idClient, System.Int32 reportSummaryPeriodType, System.DateTime reportSummaryDate, System.Int32 reportSummaryDataType, System.String reportSummaryKey)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKeyDynamic(idClient, reportSummaryPeriodType, reportSummaryDate, reportSummaryDataType, reportSummaryKey);
			else
				return LoadByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKeyStoredProcedure(idClient, reportSummaryPeriodType, reportSummaryDate, reportSummaryDataType, reportSummaryKey);
		}
		
		/// <summary>
		/// Loads a collection of ReportConsignmentSummaryData object. 
		/// </summary>
		private bool LoadByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKeyDynamic(System.Int64 idClient, System.Int32 reportSummaryPeriodType, System.DateTime reportSummaryDate, System.Int32 reportSummaryDataType, System.String reportSummaryKey)
		{
			ReportConsignmentSummaryDataQuery query = new ReportConsignmentSummaryDataQuery();
			
			// The == operators on query items build comparison conditions for the query instead of
			// comparing values in C#.
			query.Where(query.IdClient == idClient, query.ReportSummaryPeriodType == reportSummaryPeriodType, query.ReportSummaryDate == reportSummaryDate, query.ReportSummaryDataType == reportSummaryDataType, query.ReportSummaryKey == reportSummaryKey);
				
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ReportConsignmentSummaryData object. 
		/// </summary>
		private bool LoadByIdClientReportSummaryPeriodTypeReportSummaryDateReportSummaryDataTypeReportSummaryKeyStoredProcedure(System.Int64 idClient, System.Int32 reportSummaryPeriodType, System.DateTime reportSummaryDate, System.Int32 reportSummaryDataType, System.String reportSummaryKey)
		{
			// The parameter names here are the names handed to the stored procedure, added in
			// key-column order.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ReportSummaryPeriodType", reportSummaryPeriodType);
			parms.Add("ReportSummaryDate", reportSummaryDate);
			parms.Add("ReportSummaryDataType", reportSummaryDataType);
			parms.Add("ReportSummaryKey", reportSummaryKey);
				
			// This base Load overload bypasses Load(ReportConsignmentSummaryDataQuery), so this
			// path does no performance logging and no group propagation to entities.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion

		#region Query Logic
		/// <summary>
		/// Hidden from designer property grids; the getter creates and initialises a query on first
		/// access, so callers can build conditions on it at any time.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ReportConsignmentSummaryDataQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ReportConsignmentSummaryDataQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(ReportConsignmentSummaryDataQuery query)
		{
			DateTime connectionOpened = System.DateTime.UtcNow;

			// Caching the passed query means Query, GetDynamicQuery and the later log call all see
			// this query.
			this.query = query;
			
			// The collection adopts whatever group the query carries, including 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			// InitQuery has to run before the load so results reach OnQueryLoaded and the query
			// has a connection.
			this.InitQuery(query);
			// this.Query now returns the query just stored, so this runs the caller's query.
			bool success = this.Query.Load();

			DateTime connectionClosed = System.DateTime.UtcNow;
			// The row count logged is this.Count after the load.
			ReportConsignmentSummaryData.LogDatabasePerformance(connectionOpened, connectionClosed, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a positive group is copied, so each loaded entity then carries the same group
			// as the collection.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ReportConsignmentSummaryData entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}

		/// <summary>
		/// Same lazy creation as the Query property, returned to the base class as an
		/// esDynamicQuery.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ReportConsignmentSummaryDataQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(ReportConsignmentSummaryDataQuery query)
		{
			// Rows the query loads are delivered to this collection's OnQueryLoaded handler.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection the query already has is kept; only a query without one shares the
			// collection's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// A query of any other type makes this cast throw InvalidCastException.
			this.InitQuery((ReportConsignmentSummaryDataQuery)query);
		}
		#endregion
	}
}
