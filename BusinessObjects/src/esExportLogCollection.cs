/*
 * Loads sets of ExportLog rows through ExportLogQuery, on SQL2 connections chosen by a database
 * group. Load stores the query, copies its group into the collection, attaches the load callback,
 * runs the query and logs the timing and row count. It then pushes a nonzero group onto every
 * loaded entity. Query and GetDynamicQuery create a default query on demand, while LoadPageBy and
 * GetRecordCount build their own.
 */
using System;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportLogCollection : esEntityCollection<ExportLog>
	{
		/// <summary>
		/// Group used for connection names; Load overwrites it with the loaded query's group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ExportLogQuery query;
		public esExportLogCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExportLog", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExportLog", "ForceDataBaseGroup");
		}
		protected override IMetadata Meta
		{
			get
			{
				return ExportLogMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "ExportLogCollection";
		}

	    #region Query Logic

	    public virtual bool LoadPageBy(
			Int32 pageSize, 
			Int32 pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			ExportLogQuery query = new ExportLogQuery();

			// The query handles the paging. No database group is forced here, so Load resets the
			// collection's group to 0.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

		    if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}		

	    /// <summary>
	    /// Load records with paging based on provided parameters
	    /// </summary>				
		/// <returns>True we load at least one row</returns>	
	    public virtual bool LoadPageBy(
			Int32 pageSize, 
			Int32 pageNumber,
			string columnName, 
			esOrderByDirection direction)
	    {
            ExportLogQuery query = new ExportLogQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // An empty name skips ordering; any other value, null included, is passed to OrderBy.
            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            return this.Load(query);
	    }

        // Returns Total Record count based on the query fields
        public virtual int GetRecordCount()
        {
            DateTime execStart = System.DateTime.UtcNow;
            ExportLogQuery query = new ExportLogQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            // Counts every row in the table, since no filter is added. The group was forced above,
            // so the count runs on that group's SQL2 connection.
            query.es.CountAll = true;
            int cnt = (int)query.ExecuteScalar();
            DateTime execEnd = System.DateTime.UtcNow;
            // The logged SQL comes from the collection's own Query, which is created here if
            // needed, not from the counting query.
            ExportLog.LogDatabasePerformance(execStart, execEnd, QueryTypes.RecordCount, cnt, this.Query.es.LastQuery);
            return cnt;
        }

		#endregion

		#region Query Logic

		[System.ComponentModel.Browsable(false)]
		public ExportLogQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ExportLogQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(ExportLogQuery query)
		{
			DateTime execStart = System.DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime execEnd = System.DateTime.UtcNow;
			ExportLog.LogDatabasePerformance(execStart, execEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// With group 0, entities keep the connection their constructor chose.
			if (forceDatabaseGroup > 0)
			{
				foreach (ExportLog ex in this)
				{
					ex.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retVal;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new ExportLogQuery();
				InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(ExportLogQuery query)
		{
			// Routes loaded data back to this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}	
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// Throws InvalidCastException if given any query type other than ExportLogQuery.
			this.InitQuery((ExportLogQuery)query);
		}

		#endregion

	}
}
