/*
 * Base collection for ExportExtraCharge rows. It chooses a SQL connection name through SessionData
 * and builds ExportExtraChargeQuery objects for paging, for filtering on the completion flag and
 * success date, and for counting. Query-based loads pass through Load(query), which adopts the
 * query and its database group, times and logs the load, and pushes a positive group onto each
 * loaded entity. Counting methods run a CountAll scalar bracketed by two timestamps for
 * LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportExtraChargeCollection : esEntityCollection<ExportExtraCharge>
	{
		/// <summary>
		/// Only values above 0 are pushed to loaded entities; the group stays 0 until
		/// ForceDataBaseGroup or Load sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ExportExtraChargeQuery query;
		public esExportExtraChargeCollection()
		{
			// The field initializer has already run, so this name is computed for group 0 on SQL1.
			this.es.Connection.Name= DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportExtraCharge", "Constructor");
			
		}

		///<summary>
		///Use for SqlConnection to force collection load to a specific database
		///databaseGroupEnumVal is your enum value
		///</summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		
			// The group is stored first so the connection name below uses it, but a later Load
			// replaces it with the loaded query's group.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name= DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportExtraCharge", "ForceDataBaseGroup");

		}
		
		protected override IMetadata Meta
		{
			get { return ExportExtraChargeMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "ExportExtraChargeCollection";
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query has forceDatabaseGroup 0, so Load resets the collection's group to 0
			// here and in the other paging loads.
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();

			iQ.es.PageSize = pageSize;
			iQ.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				iQ.OrderBy(orderByItem);
			}

			return this.Load(iQ);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			iQ.es.PageSize = pageSize;
			iQ.es.PageNumber = pageNumber;

			// Only an exact empty string skips ordering; null is not equal to string.Empty and is
			// passed on to OrderBy.
			if(columnName != string.Empty)
			{
				iQ.OrderBy(columnName, direction);
			}
			return this.Load(iQ);
		}
		
		
		public virtual int GetRecordCount()
		{
			DateTime d = System.DateTime.UtcNow;
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			// Counting uses the collection's group, and CountAll makes ExecuteScalar return the
			// row count, which is cast to int.
			iQ.ForceDataBaseGroup(this.forceDatabaseGroup); iQ.es.CountAll = true;

			int count = (int)iQ.ExecuteScalar();

			DateTime d2 = System.DateTime.UtcNow;

			ExportExtraCharge.LogDatabasePerformance(d, d2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		public virtual bool LoadPageByExportExtraChargeComplete(bool exportExtraChargeComplete, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			
			iQ.es.PageSize = pageSize;
			iQ.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				iQ.OrderBy(orderByItem);
			}
			iQ.Where(iQ.ExportExtraChargeComplete.Equal(exportExtraChargeComplete));
			return this.Load(iQ);
		}
		
		public virtual int GetRecordCountByExportExtraChargeComplete(bool exportExtraChargeComplete)
		{
			DateTime d = System.DateTime.UtcNow;

			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			// Unlike GetRecordCount, no group is forced here, so the query keeps the read-only
			// connection its constructor chose.
			iQ.es.CountAll = true;
			iQ.Where(iQ.ExportExtraChargeComplete.Equal(exportExtraChargeComplete));
			int count =  (int)iQ.ExecuteScalar();

			DateTime d2 = System.DateTime.UtcNow;

			ExportExtraCharge.LogDatabasePerformance(d, d2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByExportExtraChargeComplete(bool exportExtraChargeComplete, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			iQ.es.PageSize = pageSize;
			iQ.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				iQ.OrderBy(columnName, direction);
			}
			iQ.Where(iQ.ExportExtraChargeComplete.Equal(exportExtraChargeComplete));
			return this.Load(iQ);
		}
		
		public virtual bool LoadByExportExtraChargeComplete(bool exportExtraChargeComplete)
		{
			// DynamicSQL builds the filter as a query, and every other access type takes the
			// stored procedure path.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByExportExtraChargeCompleteDynamic(exportExtraChargeComplete);
			else
				return this.LoadByExportExtraChargeCompleteStoredProcedure(exportExtraChargeComplete);
		}
		
		
		private bool LoadByExportExtraChargeCompleteDynamic(bool exportExtraChargeComplete)
		{
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			iQ.Where(iQ.ExportExtraChargeComplete == exportExtraChargeComplete);
			return this.Load(iQ);
		}
		
		private bool LoadByExportExtraChargeCompleteStoredProcedure(bool exportExtraChargeComplete)
		{
			esParameters parms = new esParameters();
			parms.Add("ExportExtraChargeComplete", exportExtraChargeComplete);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		public virtual bool LoadPageByExportExtraChargeCompleteExportExtraChargeSuccessDate(bool exportExtraChargeComplete, System.DateTime exportExtraChargeSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			
			iQ.es.PageSize = pageSize;
			iQ.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				iQ.OrderBy(orderByItem);
			}
			// The date is compared with Equal, so the time of day must match exactly; 10:00:00
			// does not match a row stored at 10:00:01.
			iQ.Where(iQ.ExportExtraChargeComplete.Equal(exportExtraChargeComplete), iQ.ExportExtraChargeSuccessDate.Equal(exportExtraChargeSuccessDate));
			return this.Load(iQ);
		}
		
		public virtual int GetRecordCountByExportExtraChargeCompleteExportExtraChargeSuccessDate(bool exportExtraChargeComplete, System.DateTime exportExtraChargeSuccessDate)
		{
			DateTime d = System.DateTime.UtcNow;

			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			iQ.es.CountAll = true;
			iQ.Where(iQ.ExportExtraChargeComplete.Equal(exportExtraChargeComplete), iQ.ExportExtraChargeSuccessDate.Equal(exportExtraChargeSuccessDate));
			int count =  (int)iQ.ExecuteScalar();

			DateTime d2 = System.DateTime.UtcNow;

			ExportExtraCharge.LogDatabasePerformance(d, d2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByExportExtraChargeCompleteExportExtraChargeSuccessDate(bool exportExtraChargeComplete, System.DateTime exportExtraChargeSuccessDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			iQ.es.PageSize = pageSize;
			iQ.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				iQ.OrderBy(columnName, direction);
			}
			iQ.Where(iQ.ExportExtraChargeComplete.Equal(exportExtraChargeComplete), iQ.ExportExtraChargeSuccessDate.Equal(exportExtraChargeSuccessDate));
			return this.Load(iQ);
		}
		
		public virtual bool LoadByExportExtraChargeCompleteExportExtraChargeSuccessDate(bool exportExtraChargeComplete, System.DateTime exportExtraChargeSuccessDate)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByExportExtraChargeCompleteExportExtraChargeSuccessDateDynamic(exportExtraChargeComplete, exportExtraChargeSuccessDate);
			else
				return this.LoadByExportExtraChargeCompleteExportExtraChargeSuccessDateStoredProcedure(exportExtraChargeComplete, exportExtraChargeSuccessDate);
		}
		
		
		private bool LoadByExportExtraChargeCompleteExportExtraChargeSuccessDateDynamic(bool exportExtraChargeComplete, System.DateTime exportExtraChargeSuccessDate)
		{
			ExportExtraChargeQuery iQ = new ExportExtraChargeQuery();
			iQ.Where(iQ.ExportExtraChargeComplete == exportExtraChargeComplete, iQ.ExportExtraChargeSuccessDate == exportExtraChargeSuccessDate);
			return this.Load(iQ);
		}
		
		private bool LoadByExportExtraChargeCompleteExportExtraChargeSuccessDateStoredProcedure(bool exportExtraChargeComplete, System.DateTime exportExtraChargeSuccessDate)
		{
			esParameters parms = new esParameters();
			parms.Add("ExportExtraChargeComplete", exportExtraChargeComplete);
			parms.Add("ExportExtraChargeSuccessDate", exportExtraChargeSuccessDate);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Dynamic Query Get / Set Related Methods

		[BrowsableAttribute( false )]
		public ExportExtraChargeQuery Query
		{
			get
			{
				// The query is created lazily and wired through InitQuery, so it is always hooked
				// to this collection's load callback.
				if(this.query == null)
				{
					this.query = new ExportExtraChargeQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}

		///<summary>
		///Loads the collection with the given query and takes over
		///the query's database group.
		///</summary>
		public bool Load(ExportExtraChargeQuery query)
		{
			DateTime d = System.DateTime.UtcNow;

			// The passed query becomes the collection's query, so this.Query below and later loads
			// use it.
			this.query = query;
			// The collection adopts the query's group; a query forced to group 3 gives this
			// collection group 3.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(query);

			// Results come back through the OnQueryLoaded delegate that InitQuery set.
			bool success = this.Query.Load();

			DateTime d2 = System.DateTime.UtcNow;

			ExportExtraCharge.LogDatabasePerformance(d, d2, QueryTypes.Load,this.Count, this.Query.es.LastQuery);


			// With group 3, each loaded entity gets ForceDataBaseGroup(3); with group 0, the
			// entities are left untouched.
			if(this.forceDatabaseGroup > 0)
			{
				foreach(ExportExtraCharge e in this)
				{
					e.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}
		
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExportExtraChargeQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(ExportExtraChargeQuery query)
		{			
			// Routes the query's results into base.OnQueryLoaded so they fill this collection.
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(base.OnQueryLoaded);
			// A connection already on the query is kept; only a query without one inherits the
			// collection's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed.
			this.InitQuery((ExportExtraChargeQuery)query);
		}
		#endregion
    }
}
