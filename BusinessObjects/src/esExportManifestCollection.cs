using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the ExportManifest collection. The collection's own connection starts on
	/// the read/write name, while each query it builds starts on the read-only one, so loads go to
	/// the read-only database unless the query is switched.
	/// </summary>
	[Serializable]
	abstract public class esExportManifestCollection : esEntityCollection<ExportManifest>
	{
		public esExportManifestCollection()
		{
			// Runs while forceDatabaseGroup still holds its initial 0, so the name is resolved
			// without a pinned group; ForceDataBaseGroup resolves it again once a group is set.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportManifest", "Constructor");
		}
		
		/// <summary>
		/// Forces the connection to a specific database group.
		/// </summary>
		/// <param name="databaseGroupEnumVal">database group to use</param>
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			// Stored before the name lookup below, because the lookup reads this field; swapping
			// the two lines would resolve the old group.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportManifest", "ForceDataBaseGroup");
		}

		/// <summary>
		/// 0 means no pinned group. Load overwrites it from the query it runs, and only values
		/// above 0 are passed on to loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		#region Housekeeping methods
		
		override protected IMetadata Meta
		{
			get
			{
				return ExportManifestMetadata.Meta();
			}
		}	

		override protected string GetCollectionName()
		{
			return "ExportManifestCollection";
		}
		#endregion
			
		#region LoadPageBy - Query Based
					
		/// <summary>
		/// Loads a page, ordered by the params provided as parameters to this method.
		/// </summary>
		/// <param name="pageSize">number of rows per page</param>
		/// <param name="pageNumber">1-based number of the page to load</param>
		/// <param name="orderByItem">variable param list of orderBy items</param>
		virtual public bool LoadPageBy(Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			// The paged query is built fresh and never pinned, so it uses the read-only connection
			// and group 0; Load then copies that 0 into forceDatabaseGroup, dropping any group set
			// on this collection.
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			// An empty params array adds no ORDER BY, so row order across pages is whatever the
			// database returns.
			if (orderByItem.Length > 0)
			{
				((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			return Load(query);
		}

		virtual public bool LoadPageBy(Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			// Only the exact empty string skips ordering; a null columnName is not equal to
			// String.Empty and is passed on to OrderBy.
			if (columnName != String.Empty)
			{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			}
			return Load(query);
		}
		
		/// <summary>
		/// Counts every row. Of the count methods, only this one pins the query to this
		/// collection's group; the filtered counts build an unpinned query.
		/// </summary>
		virtual public Int32 GetRecordCount() 
		{ 
			Int32 databaseResult; 
			DateTime queryStart = DateTime.UtcNow; 
			ExportManifestQuery query = new ExportManifestQuery(); 
			query.ForceDataBaseGroup(forceDatabaseGroup); 
			((esDynamicQuerySerializable)query).es.CountAll = true; 
			// The count is cast straight to Int32; a null or differently typed scalar throws an
			// InvalidCastException here.
			databaseResult = (Int32) query.ExecuteScalar();
			DateTime queryEnd = DateTime.UtcNow; 
			// The logged SQL comes from this.Query, not from the count query that just ran, so the
			// text may belong to an earlier load. If no query was loaded yet, the getter creates
			// an empty one.
			ExportManifest.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, databaseResult, ((esDynamicQuerySerializable)this.Query).es.LastQuery); 
			return databaseResult; 
		}
#endregion

		#region LoadPageByExportManifestCompleted - Query Based
					
		/// <summary>
		/// Loads a page, ordered by the params provided as parameters to this method.
		/// </summary>
		/// <param name="pageSize">number of rows per page</param>
		/// <param name="pageNumber">1-based number of the page to load</param>
		/// <param name="orderByItem">variable param list of orderBy items</param>
		virtual public bool LoadPageByExportManifestCompleted(Boolean exportManifestCompleted, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			// The filter is added after paging and ordering are set; all three are applied
			// together when Load runs the query.
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.ExportManifestCompleted.Equal(exportManifestCompleted));
			return Load(query);
		}

		virtual public bool LoadPageByExportManifestCompleted(Boolean exportManifestCompleted, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			}
			((esDynamicQuerySerializable)query).Where(query.ExportManifestCompleted.Equal(exportManifestCompleted));
			return Load(query);
		}
		
		/// <summary>
		/// Built on an unpinned read-only query, so any group forced on this collection is not used
		/// for this count.
		/// </summary>
		virtual public Int32 GetRecordCountByExportManifestCompleted(Boolean exportManifestCompleted) 
		{ 
			Int32 databaseResult; 
			DateTime queryStart = DateTime.UtcNow; 
			ExportManifestQuery query = new ExportManifestQuery(); 
			((esDynamicQuerySerializable)query).es.CountAll = true; 
			((esDynamicQuerySerializable)query).Where(query.ExportManifestCompleted.Equal(exportManifestCompleted));
			databaseResult = (Int32) query.ExecuteScalar();
			DateTime queryEnd = DateTime.UtcNow; 
			ExportManifest.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, databaseResult, ((esDynamicQuerySerializable)this.Query).es.LastQuery); 
			return databaseResult; 
		}
#endregion

		#region LoadByExportManifestCompleted - Full Parameter List For Direct Stored Procedure Access
		/// <summary>
		/// Loads the collection filtered by completion state, through a dynamic query
		/// whatever the connection's SqlAccessType.
		/// </summary>
		virtual public bool LoadByExportManifestCompleted(Boolean exportManifestCompleted)
		{
			// Either access type ends in the same dynamic query.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByExportManifestCompletedDynamic(exportManifestCompleted);
			else
				return this.LoadByExportManifestCompletedStoredProcedure(exportManifestCompleted);
		}
		
		/// <summary>
		/// Loads the collection for access types other than DynamicSQL.
		/// </summary>
		private bool LoadByExportManifestCompletedStoredProcedure(Boolean exportManifestCompleted)
		{
			// spLoadByPrimaryKey filters on the key only, so the completion flag is applied
			// through the dynamic query.
			return this.LoadByExportManifestCompletedDynamic(exportManifestCompleted);
		}

		/// <summary>
		/// Loads the collection through a dynamic query.
		/// </summary>
		private bool LoadByExportManifestCompletedDynamic(Boolean exportManifestCompleted)
		{
			// The == operator on the query item builds the same equality condition that Equal
			// builds in the paged methods.
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).Where(query.ExportManifestCompleted == exportManifestCompleted);
			
			return Load(query);
		}
		#endregion

		#region LoadPageByIdManifest - Query Based
					
		/// <summary>
		/// Loads a page, ordered by the params provided as parameters to this method.
		/// </summary>
		/// <param name="pageSize">number of rows per page</param>
		/// <param name="pageNumber">1-based number of the page to load</param>
		/// <param name="orderByItem">variable param list of orderBy items</param>
		virtual public bool LoadPageByIdManifest(System.Int64 idManifest, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			// An IdManifest filter may return many rows; this is not the table's primary key (that
			// is IdExportManifest).
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.IdManifest.Equal(idManifest));
			return Load(query);
		}

		virtual public bool LoadPageByIdManifest(System.Int64 idManifest, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			}
			((esDynamicQuerySerializable)query).Where(query.IdManifest.Equal(idManifest));
			return Load(query);
		}
		
		/// <summary>
		/// Built on an unpinned read-only query, so any group forced on this collection is not used
		/// for this count.
		/// </summary>
		virtual public Int32 GetRecordCountByIdManifest(System.Int64 idManifest) 
		{ 
			Int32 databaseResult; 
			DateTime queryStart = DateTime.UtcNow; 
			ExportManifestQuery query = new ExportManifestQuery(); 
			((esDynamicQuerySerializable)query).es.CountAll = true; 
			((esDynamicQuerySerializable)query).Where(query.IdManifest.Equal(idManifest));
			databaseResult = (Int32) query.ExecuteScalar();
			DateTime queryEnd = DateTime.UtcNow; 
			ExportManifest.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, databaseResult, ((esDynamicQuerySerializable)this.Query).es.LastQuery); 
			return databaseResult; 
		}
#endregion

		#region LoadByIdManifest - Full Parameter List For Direct Stored Procedure Access
		/// <summary>
		/// Loads the collection filtered by manifest id, through a dynamic query
		/// whatever the connection's SqlAccessType.
		/// </summary>
		virtual public bool LoadByIdManifest(System.Int64 idManifest)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdManifestDynamic(idManifest);
			else
				return this.LoadByIdManifestStoredProcedure(idManifest);
		}
		
		/// <summary>
		/// Loads the collection for access types other than DynamicSQL.
		/// </summary>
		private bool LoadByIdManifestStoredProcedure(System.Int64 idManifest)
		{
			// spLoadByPrimaryKey filters on the key only, so the manifest id is applied
			// through the dynamic query.
			return this.LoadByIdManifestDynamic(idManifest);
		}

		/// <summary>
		/// Loads the collection through a dynamic query.
		/// </summary>
		private bool LoadByIdManifestDynamic(System.Int64 idManifest)
		{
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).Where(query.IdManifest == idManifest);
			
			return Load(query);
		}
		#endregion

		#region LoadPageByExportManifestCompletedExportManifestSuccessDate - Query Based
					
		/// <summary>
		/// Loads a page, ordered by the params provided as parameters to this method.
		/// </summary>
		/// <param name="pageSize">number of rows per page</param>
		/// <param name="pageNumber">1-based number of the page to load</param>
		/// <param name="orderByItem">variable param list of orderBy items</param>
		virtual public bool LoadPageByExportManifestCompletedExportManifestSuccessDate(Boolean exportManifestCompleted, System.DateTime exportManifestSuccessDate, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			((esDynamicQuerySerializable)query).Where(query.ExportManifestCompleted.Equal(exportManifestCompleted), query.ExportManifestSuccessDate.Equal(exportManifestSuccessDate));
			return Load(query);
		}

		virtual public bool LoadPageByExportManifestCompletedExportManifestSuccessDate(Boolean exportManifestCompleted, System.DateTime exportManifestSuccessDate, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			}
			((esDynamicQuerySerializable)query).Where(query.ExportManifestCompleted.Equal(exportManifestCompleted), query.ExportManifestSuccessDate.Equal(exportManifestSuccessDate));
			return Load(query);
		}
		
		virtual public Int32 GetRecordCountByExportManifestCompletedExportManifestSuccessDate(Boolean exportManifestCompleted, System.DateTime exportManifestSuccessDate) 
		{ 
			Int32 databaseResult; 
			DateTime queryStart = DateTime.UtcNow; 
			ExportManifestQuery query = new ExportManifestQuery(); 
			((esDynamicQuerySerializable)query).es.CountAll = true; 
			((esDynamicQuerySerializable)query).Where(query.ExportManifestCompleted.Equal(exportManifestCompleted), query.ExportManifestSuccessDate.Equal(exportManifestSuccessDate));
			databaseResult = (Int32) query.ExecuteScalar();
			DateTime queryEnd = DateTime.UtcNow; 
			ExportManifest.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, databaseResult, ((esDynamicQuerySerializable)this.Query).es.LastQuery); 
			return databaseResult; 
		}
#endregion

		#region LoadByExportManifestCompletedExportManifestSuccessDate - Full Parameter List For Direct Stored Procedure Access
		/// <summary>
		/// Loads the collection filtered by completion state and success date, through a dynamic query
		/// whatever the connection's SqlAccessType.
		/// </summary>
		virtual public bool LoadByExportManifestCompletedExportManifestSuccessDate(Boolean exportManifestCompleted, System.DateTime exportManifestSuccessDate)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByExportManifestCompletedExportManifestSuccessDateDynamic(exportManifestCompleted, exportManifestSuccessDate);
			else
				return this.LoadByExportManifestCompletedExportManifestSuccessDateStoredProcedure(exportManifestCompleted, exportManifestSuccessDate);
		}
		
		/// <summary>
		/// Loads the collection for access types other than DynamicSQL.
		/// </summary>
		private bool LoadByExportManifestCompletedExportManifestSuccessDateStoredProcedure(Boolean exportManifestCompleted, System.DateTime exportManifestSuccessDate)
		{
			// spLoadByPrimaryKey filters on the key only, so both filters are applied
			// through the dynamic query.
			return this.LoadByExportManifestCompletedExportManifestSuccessDateDynamic(exportManifestCompleted, exportManifestSuccessDate);
		}

		/// <summary>
		/// Loads the collection through a dynamic query.
		/// </summary>
		private bool LoadByExportManifestCompletedExportManifestSuccessDateDynamic(Boolean exportManifestCompleted, System.DateTime exportManifestSuccessDate)
		{
			ExportManifestQuery query = new ExportManifestQuery();
			((esDynamicQuerySerializable)query).Where(query.ExportManifestCompleted == exportManifestCompleted, query.ExportManifestSuccessDate == exportManifestSuccessDate);
			
			return Load(query);
		}
		#endregion

		/// <summary>
		/// Created lazily and hooked to this collection on first use; hidden from designer property
		/// grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public ExportManifestQuery Query
		{
			get
			{
				// Load and GetDynamicQuery assign the same field, so this returns whichever query
				// ran last.
				if (null == query)
				{
					query = new ExportManifestQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		private ExportManifestQuery query = null;
		
		/// <summary>
		/// Replaces the stored query, copies its group onto this collection, runs it, logs timing
		/// and row count, then pins every loaded entity to that group.
		/// </summary>
		public bool Load(ExportManifestQuery query)
		{
			DateTime queryStart = DateTime.UtcNow; 
			this.query = query;
			// infer forceDatatabaseGroup on collection from the query
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Must run before Load so the results are delivered to OnQueryLoaded and the query has
			// a connection.
			InitQuery(this.query);
			bool retVal = Query.Load();
			DateTime queryEnd = DateTime.UtcNow; 
			// Logs this.Count, the number of rows now held after the load.
			ExportManifest.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery); 
			// forward forceDatatabaseGroup to ExportManifests
			if (forceDatabaseGroup > 0)
			{
				// Runs after the load, so only entities just loaded are pinned; with group 0 they
				// keep their default connection.
				foreach (ExportManifest entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retVal;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			// Same lazy setup as the Query getter, so both hand back one shared instance.
			if (null == this.query)
			{
				query = new ExportManifestQuery();
				InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(ExportManifestQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection, such as one switched with ReadWriteDb, keeps
			// it; only a query without one takes the collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Called by the EntitySpaces base to wire up a query it hands over; the cast throws if the
		/// query is not an ExportManifestQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportManifestQuery)query);
		}

	}
}
