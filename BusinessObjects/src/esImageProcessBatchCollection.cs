using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the batch collection; every load goes through Load(ImageProcessBatchQuery)
	/// so timing is logged and any forced database group reaches each loaded entity.
	/// </summary>
	[Serializable]
	abstract public class esImageProcessBatchCollection : esEntityCollection<ImageProcessBatch>
	{
		#region Internal Values
		
		/// <summary>
		/// Used internally.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		#endregion Internal Values
		
		#region Constructor

		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// default group's read-write connection is chosen.
		/// </summary>
		public esImageProcessBatchCollection()
		{
			// Set the default connection on the collection
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatch", "Constructor");
		}
		#endregion Constructor
		
		#region ForceDataBaseGroup
		
		/// <summary>
		/// Only the collection's own connection changes; queries built later by LoadPageBy and the
		/// filtered loaders do not copy this value and keep their read-only default, while
		/// GetRecordCount does pass it on.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Set the default connection on the collection
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is re-derived from SQL1 with the new group, replacing the name
			// set in the constructor.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatch", "ForceDataBaseGroup");
		}
		#endregion ForceDataBaseGroup
		
		#region Meta
		
		protected override IMetadata Meta
		{
			get { return ImageProcessBatchMetadata.Meta(); }
		}

		protected override String GetCollectionName()
		{
    		return "ImageProcessBatchCollection";
		}	

		#endregion Meta
		
		#region PageLoad
		
		/// <summary>
		/// Builds a fresh query for one page; with no order items the page order is left to the
		/// database.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty params array means no ordering, so OrderBy is not called.
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Same as the order-item overload, but sorts by a single named column.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only the empty string skips sorting; a null column name still reaches OrderBy.
			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		
		#endregion PageLoad
	
		#region RecordCount
		
		/// <summary>
		/// Counts every row in the table with no filter, on the collection's forced database group,
		/// and logs the elapsed time.
		/// </summary>
		virtual public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.CountAll = true;
			// The cast assumes ExecuteScalar returns a boxed int; a different scalar type throws
			// InvalidCastException.
			int count = (int)query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			ImageProcessBatch.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			
			return count;
		}
		#endregion RecordCount

		#region LoadPageByIdClientImageProcessStatus - Order By Items
		
		/// <summary>
		/// 'Load' the results of a Paged Dymanic Query Load
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="imageProcessStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		virtual public bool LoadPageByIdClientImageProcessStatus(System.Int64 idClient, System.Int32 imageProcessStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Both filters are passed to one Where call, so a row must match the client and the
			// status.
			query.Where(query.IdClient.Equal(idClient), query.ImageProcessStatus.Equal(imageProcessStatus));
			
			return this.Load(query);
		}
		
		#endregion
		
		#region 2-PropRecordCount - (By IdClient, ImageProcessStatus)
		
		/// <summary>
		/// Used to get the records returned by a dynamic query for paging operations.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="imageProcessStatus"></param>
		/// <returns>An integer value of the total number of records in a dynamic query search.</returns>
		virtual public int GetRecordCountByIdClientImageProcessStatus(System.Int64 idClient, System.Int32 imageProcessStatus)
		{			
			// Unlike GetRecordCount, this count does not pass forceDatabaseGroup to the query, so
			// it runs on the query's default read-only connection.
			DateTime start = DateTime.UtcNow;
						
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.ImageProcessStatus.Equal(imageProcessStatus));
			int count = (int)query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			ImageProcessBatch.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			
			return count;
		}

		#endregion


		#region LoadPageByIdClientImageProcessStatus - Order By Column

		/// <summary>
		/// 'Load' the results of a Paged Dymanic Query Load
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="imageProcessStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		virtual public bool LoadPageByIdClientImageProcessStatus(System.Int64 idClient, System.Int32 imageProcessStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.ImageProcessStatus.Equal(imageProcessStatus));
			
			return this.Load(query);
		}
		
		#endregion


		#region LoadBy - IdClient, ImageProcessStatus
		
		/// <summary>
		/// Loads a collection from the database by IdClient and ImageProcessStatus.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="imageProcessStatus"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		virtual public bool LoadByIdClientImageProcessStatus(System.Int64 idClient, System.Int32 imageProcessStatus)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// these columns.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientImageProcessStatusDynamic(idClient, imageProcessStatus);
			else
				return LoadByIdClientImageProcessStatusStoredProcedure(idClient, imageProcessStatus);
		}
		
		private bool LoadByIdClientImageProcessStatusDynamic(System.Int64 idClient, System.Int32 imageProcessStatus)
		{
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.Where(query.IdClient == idClient, query.ImageProcessStatus == imageProcessStatus);

			return this.Load(query);
		}
		
		private bool LoadByIdClientImageProcessStatusStoredProcedure(System.Int64 idClient, System.Int32 imageProcessStatus)
		{
			// No stored procedure exists for this filter, so the filtered dynamic query is used.
			return LoadByIdClientImageProcessStatusDynamic(idClient, imageProcessStatus);
		}
	
		#endregion



		#region LoadPageByIdClientImageProcessCreatedIdUserImageProcessStatus - Order By Items
		
		/// <summary>
		/// 'Load' the results of a Paged Dymanic Query Load
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="imageProcessCreatedIdUser"></param>
		/// <param name="imageProcessStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		virtual public bool LoadPageByIdClientImageProcessCreatedIdUserImageProcessStatus(System.Int64 idClient, System.Int64 imageProcessCreatedIdUser, System.Int32 imageProcessStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.ImageProcessCreatedIdUser.Equal(imageProcessCreatedIdUser), query.ImageProcessStatus.Equal(imageProcessStatus));
			
			return this.Load(query);
		}
		
		#endregion
		
		#region 3-PropRecordCount - (By IdClient, ImageProcessCreatedIdUser, ImageProcessStatus)
		
		/// <summary>
		/// Used to get the records returned by a dynamic query for paging operations.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="imageProcessCreatedIdUser"></param>
		/// <param name="imageProcessStatus"></param>
		/// <returns>An integer value of the total number of records in a dynamic query search.</returns>
		virtual public int GetRecordCountByIdClientImageProcessCreatedIdUserImageProcessStatus(System.Int64 idClient, System.Int64 imageProcessCreatedIdUser, System.Int32 imageProcessStatus)
		{			
			DateTime start = DateTime.UtcNow;
						
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.es.CountAll = true;
			// All three conditions must hold: client, creating user and status.
			query.Where(query.IdClient.Equal(idClient), query.ImageProcessCreatedIdUser.Equal(imageProcessCreatedIdUser), query.ImageProcessStatus.Equal(imageProcessStatus));
			int count = (int)query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			ImageProcessBatch.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			
			return count;
		}

		#endregion


		#region LoadPageByIdClientImageProcessCreatedIdUserImageProcessStatus - Order By Column

		/// <summary>
		/// 'Load' the results of a Paged Dymanic Query Load
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="imageProcessCreatedIdUser"></param>
		/// <param name="imageProcessStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		virtual public bool LoadPageByIdClientImageProcessCreatedIdUserImageProcessStatus(System.Int64 idClient, System.Int64 imageProcessCreatedIdUser, System.Int32 imageProcessStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.ImageProcessCreatedIdUser.Equal(imageProcessCreatedIdUser), query.ImageProcessStatus.Equal(imageProcessStatus));
			
			return this.Load(query);
		}
		
		#endregion


		#region LoadBy - IdClient, ImageProcessCreatedIdUser, ImageProcessStatus
		
		/// <summary>
		/// Loads a collection from the database by IdClient, ImageProcessCreatedIdUser and ImageProcessStatus.
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="imageProcessCreatedIdUser"></param>
		/// <param name="imageProcessStatus"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		virtual public bool LoadByIdClientImageProcessCreatedIdUserImageProcessStatus(System.Int64 idClient, System.Int64 imageProcessCreatedIdUser, System.Int32 imageProcessStatus)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdClientImageProcessCreatedIdUserImageProcessStatusDynamic(idClient, imageProcessCreatedIdUser, imageProcessStatus);
			else
				return LoadByIdClientImageProcessCreatedIdUserImageProcessStatusStoredProcedure(idClient, imageProcessCreatedIdUser, imageProcessStatus);
		}
		
		private bool LoadByIdClientImageProcessCreatedIdUserImageProcessStatusDynamic(System.Int64 idClient, System.Int64 imageProcessCreatedIdUser, System.Int32 imageProcessStatus)
		{
			ImageProcessBatchQuery query = new ImageProcessBatchQuery();
			query.Where(query.IdClient == idClient, query.ImageProcessCreatedIdUser == imageProcessCreatedIdUser, query.ImageProcessStatus == imageProcessStatus);

			return this.Load(query);
		}
		
		private bool LoadByIdClientImageProcessCreatedIdUserImageProcessStatusStoredProcedure(System.Int64 idClient, System.Int64 imageProcessCreatedIdUser, System.Int32 imageProcessStatus)
		{
			// No stored procedure exists for this filter, so the filtered dynamic query is used.
			return LoadByIdClientImageProcessCreatedIdUserImageProcessStatusDynamic(idClient, imageProcessCreatedIdUser, imageProcessStatus);
		}
	
		#endregion

		#region Dynamic Query

		#region Query Logic
		/// <summary>
		/// Routes loaded rows to OnQueryLoaded and gives the query the collection's connection only
		/// when it has none, so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(ImageProcessBatchQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion
		
		/// <summary>
		/// Created lazily; after Load it returns the last query that was loaded, not a fresh one.
		/// </summary>
		[BrowsableAttribute( false )]
		public ImageProcessBatchQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new ImageProcessBatchQuery();
					InitQuery(query);
				}
				return query;
			}
		}
				
		/// <summary>
		/// 'Load' the results of a Dymanic Query Load
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public bool Load(ImageProcessBatchQuery query)
		{
			DateTime start = DateTime.UtcNow;

			// Stores the query so that Query and GetDynamicQuery return this one from now on.
			this.query = query;
			// A group set on the query wins; otherwise a group forced on the collection is passed
			// on to the query.
			if (query.forceDatabaseGroup > 0)
				this.forceDatabaseGroup = query.forceDatabaseGroup;
			else if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			InitQuery(this.query);
			bool success = Query.Load();
			
			DateTime end = DateTime.UtcNow;
			// Elapsed time is measured across the whole load and logged with the number of rows
			// now in the collection.
			ImageProcessBatch.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			
			// Only a positive group is passed on to each entity; 0 leaves the entities on their
			// own defaults.
			if (forceDatabaseGroup > 0)
			{
				foreach (ImageProcessBatch obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return success;
		}
		
		/// <summary>
		/// Same lazy creation as the Query property, for callers in the framework.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(null == query)
			{
				query = new ImageProcessBatchQuery();
				InitQuery(query);
			}
			return query;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((ImageProcessBatchQuery)query);
		}
		
		#endregion

		private ImageProcessBatchQuery query;
	}
}
