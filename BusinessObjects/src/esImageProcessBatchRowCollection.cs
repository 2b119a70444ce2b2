/*
 * Loads rows of the ImageProcessBatchRow table into a collection of ImageProcessBatchRow entities,
 * either a page at a time, as row counts, or filtered by system process status, by batch id and
 * row status together, or by file location id. Each public loader builds a fresh query, sets
 * paging, ordering and filter on it, and hands it to Load. Load makes that query the collection's
 * current query, wires it through InitQuery, runs it, logs how long it took, and passes any
 * positive forced database group on to each loaded row. The connection name is resolved through
 * SessionData when the collection is built and again when ForceDataBaseGroup is called. Each
 * LoadBy method checks the connection's access type, but both branches run the same dynamic query.
 */
#region Using directives

using System;
using System.Data;

using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;
using BusinessObjects;

#endregion

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'ImageProcessBatchRow' table
	/// </summary>

	[Serializable]
	public abstract class esImageProcessBatchRowCollection : esEntityCollection<ImageProcessBatchRow>
	{	
		#region Convenience Methods

		/// <summary>
		/// Database group number handed to SessionData when resolving connection names. It stays 0
		/// unless ForceDataBaseGroup sets it or Load copies a value from its query. When it is
		/// above 0, Load pushes it onto every loaded row.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esImageProcessBatchRowCollection()
		{
			// At construction the group still has its default of 0, so the name is resolved from
			// SQL1 without a forced group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatchRow", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The name is resolved again because the constructor built it with group 0. Load later
			// overwrites the group with the one held by the query it receives, and the paging and
			// LoadBy methods build queries whose group is 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatchRow", "ForceDataBaseGroup");
		}
		#endregion
		
		#region Housekeeping methods
		
		override protected IMetadata Meta
		{
			get { return ImageProcessBatchRowMetadata.Meta(); }
		}

		override protected string GetCollectionName()
		{
		    return "ImageProcessBatchRowCollection";
		} 
		
		/// <summary>
		/// Loads one page of unfiltered rows. Ordering is added only when at least one order item
		/// is given, so an empty params array loads the page with no explicit ordering.
		/// </summary>
		virtual public bool LoadPageBy(
			Int32 pageSize, 
			Int32 pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            return Load(query);
		}

		/// <summary>
		/// Same as the order-item overload, but ordered by one named column. An empty column name
		/// skips ordering.
		/// </summary>
		virtual public bool LoadPageBy(
			Int32 pageSize, 
			Int32 pageNumber, 
			string columnName,
			esOrderByDirection direction)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
            {
				query.OrderBy(columnName, direction);
            }

            return Load(query);
		}

        /// <summary>
        /// Counts every row in the table. Unlike the filtered counts, it first forwards this
        /// collection's group to the query, which also moves the query from its default SQL1RO name
        /// to the SQL1 name.
        /// </summary>
        virtual public int GetRecordCount()
        {
		  DateTime start = DateTime.UtcNow;
		  ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
          query.ForceDataBaseGroup(this.forceDatabaseGroup);
		  query.es.CountAll = true;
		  // The scalar result is unboxed directly to int before the elapsed time and count are
		  // logged as a RecordCount operation.
		  int count = (int)query.ExecuteScalar();
		  DateTime end = DateTime.UtcNow;
          // The logged query text is read from the collection's Query property, not from the local
          // count query.
          ImageProcessBatchRow.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		  return count;
        }
	
		/// <summary>
		/// Loads a page of rows whose ImageProcessBatchSystemProcessStatus equals the given value,
		/// with the same ordering rules as LoadPageBy.
		/// </summary>
		virtual public bool LoadPageByImageProcessBatchSystemProcessStatus(
			System.Int32 imageProcessBatchSystemProcessStatus,
			Int32 pageSize, 
			Int32 pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.ImageProcessBatchSystemProcessStatus.Equal(imageProcessBatchSystemProcessStatus));

            return Load(query);
		}

		virtual public bool LoadPageByImageProcessBatchSystemProcessStatus(
			System.Int32 imageProcessBatchSystemProcessStatus,
			Int32 pageSize, 
			Int32 pageNumber, 
			string columnName,
			esOrderByDirection direction)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
            {
				query.OrderBy(columnName, direction);
			}

			query.Where(query.ImageProcessBatchSystemProcessStatus.Equal(imageProcessBatchSystemProcessStatus));

            return Load(query);
		}

		/// <summary>
		/// Counts the rows with the given status. No group is forwarded here, so the query keeps
		/// the SQL1RO name it was built with.
		/// </summary>
		virtual public int GetRecordCountByImageProcessBatchSystemProcessStatus(System.Int32 imageProcessBatchSystemProcessStatus)
    {
		  DateTime start = DateTime.UtcNow;
		  ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
		  query.es.CountAll = true;
		  query.Where(query.ImageProcessBatchSystemProcessStatus.Equal(imageProcessBatchSystemProcessStatus));
		  int count = (int)query.ExecuteScalar();
		  DateTime end = DateTime.UtcNow;
			ImageProcessBatchRow.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		  return count;
    }
		
		/// <summary>
		/// Either access type ends in the same dynamic query filtered on the status, as no stored
		/// procedure loads by that column.
		/// </summary>
		virtual public bool LoadByImageProcessBatchSystemProcessStatus(System.Int32 imageProcessBatchSystemProcessStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByImageProcessBatchSystemProcessStatusDynamic(imageProcessBatchSystemProcessStatus); 
			else
				return LoadByImageProcessBatchSystemProcessStatusStoredProcedure(imageProcessBatchSystemProcessStatus);
		}
		
		private bool LoadByImageProcessBatchSystemProcessStatusDynamic(System.Int32 imageProcessBatchSystemProcessStatus)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();

			// The == operator on the query item builds the same equality condition that Equal
			// builds in the paging methods.
			query.Where(query.ImageProcessBatchSystemProcessStatus == imageProcessBatchSystemProcessStatus);

			// Going through Load makes this the collection's current query and resets the
			// collection's group to this query's 0.
			return this.Load(query);
		}

		/// <summary>
		/// The primary-key procedure does not filter on this column, so the load runs the dynamic
		/// query with the same filter.
		/// </summary>
		private bool LoadByImageProcessBatchSystemProcessStatusStoredProcedure(System.Int32 imageProcessBatchSystemProcessStatus)
		{
			return this.LoadByImageProcessBatchSystemProcessStatusDynamic(imageProcessBatchSystemProcessStatus);
		}

		virtual public bool LoadPageByIdImageProcessBatchImageProcessBatchRowStatus(
			System.Int64 idImageProcessBatch,
			System.Int32 imageProcessBatchRowStatus,
			Int32 pageSize, 
			Int32 pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// Both conditions go into one Where call, so a row must match the batch id and the row
			// status together.
			query.Where(query.IdImageProcessBatch.Equal(idImageProcessBatch),
	query.ImageProcessBatchRowStatus.Equal(imageProcessBatchRowStatus));

            return Load(query);
		}

		virtual public bool LoadPageByIdImageProcessBatchImageProcessBatchRowStatus(
			System.Int64 idImageProcessBatch,
			System.Int32 imageProcessBatchRowStatus,
			Int32 pageSize, 
			Int32 pageNumber, 
			string columnName,
			esOrderByDirection direction)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
            {
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdImageProcessBatch.Equal(idImageProcessBatch),
	query.ImageProcessBatchRowStatus.Equal(imageProcessBatchRowStatus));

            return Load(query);
		}

		/// <summary>
		/// Counts rows that match both the batch id and the row status, without forwarding the
		/// collection's group.
		/// </summary>
		virtual public int GetRecordCountByIdImageProcessBatchImageProcessBatchRowStatus(System.Int64 idImageProcessBatch,System.Int32 imageProcessBatchRowStatus)
    {
		  DateTime start = DateTime.UtcNow;
		  ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
		  query.es.CountAll = true;
		  query.Where(query.IdImageProcessBatch.Equal(idImageProcessBatch), query.ImageProcessBatchRowStatus.Equal(imageProcessBatchRowStatus));
		  int count = (int)query.ExecuteScalar();
		  DateTime end = DateTime.UtcNow;
			ImageProcessBatchRow.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		  return count;
    }
		
		/// <summary>
		/// Routed like the single-column LoadBy methods. Both branches filter on the batch id and
		/// the row status together.
		/// </summary>
		virtual public bool LoadByIdImageProcessBatchImageProcessBatchRowStatus(System.Int64 idImageProcessBatch,System.Int32 imageProcessBatchRowStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdImageProcessBatchImageProcessBatchRowStatusDynamic(idImageProcessBatch, imageProcessBatchRowStatus); 
			else
				return LoadByIdImageProcessBatchImageProcessBatchRowStatusStoredProcedure(idImageProcessBatch, imageProcessBatchRowStatus);
		}
		
		private bool LoadByIdImageProcessBatchImageProcessBatchRowStatusDynamic(System.Int64 idImageProcessBatch, System.Int32 imageProcessBatchRowStatus)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();

			query.Where(query.IdImageProcessBatch == idImageProcessBatch, query.ImageProcessBatchRowStatus == imageProcessBatchRowStatus);

			return this.Load(query);
		}

		/// <summary>
		/// The primary-key procedure does not filter on these columns, so the dynamic query is used.
		/// </summary>
		private bool LoadByIdImageProcessBatchImageProcessBatchRowStatusStoredProcedure(System.Int64 idImageProcessBatch, System.Int32 imageProcessBatchRowStatus)
		{
			return this.LoadByIdImageProcessBatchImageProcessBatchRowStatusDynamic(idImageProcessBatch, imageProcessBatchRowStatus);
		}

		/// <summary>
		/// Loads a page of rows stored under one file location id, with the same ordering rules as
		/// LoadPageBy.
		/// </summary>
		virtual public bool LoadPageByIdFileLocation(
			System.Int64 idFileLocation,
			Int32 pageSize, 
			Int32 pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdFileLocation.Equal(idFileLocation));

            return Load(query);
		}

		virtual public bool LoadPageByIdFileLocation(
			System.Int64 idFileLocation,
			Int32 pageSize, 
			Int32 pageNumber, 
			string columnName,
			esOrderByDirection direction)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
            {
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdFileLocation.Equal(idFileLocation));

            return Load(query);
		}

		/// <summary>
		/// Counts rows for one file location id on the query's default connection name.
		/// </summary>
		virtual public int GetRecordCountByIdFileLocation(System.Int64 idFileLocation)
    {
		  DateTime start = DateTime.UtcNow;
		  ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
		  query.es.CountAll = true;
		  query.Where(query.IdFileLocation.Equal(idFileLocation));
		  int count = (int)query.ExecuteScalar();
		  DateTime end = DateTime.UtcNow;
			ImageProcessBatchRow.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
		  return count;
    }
		
		/// <summary>
		/// Same routing as the other LoadBy methods: either access type ends in the same dynamic
		/// query.
		/// </summary>
		virtual public bool LoadByIdFileLocation(System.Int64 idFileLocation)
		{
			// Both access types end in LoadByIdFileLocationDynamic.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdFileLocationDynamic(idFileLocation); 
			else
				return LoadByIdFileLocationStoredProcedure(idFileLocation);
		}
		
		private bool LoadByIdFileLocationDynamic(System.Int64 idFileLocation)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();

			query.Where(query.IdFileLocation == idFileLocation);

			return this.Load(query);
		}

		/// <summary>
		/// Stored-procedure access also runs the dynamic query with the file location filter.
		/// </summary>
		private bool LoadByIdFileLocationStoredProcedure(System.Int64 idFileLocation)
		{
			return this.LoadByIdFileLocationDynamic(idFileLocation);
		}

		#endregion

		#region Query Logic
		
        /// <summary>
        /// Created and wired through InitQuery the first time it is read. Load replaces it with
        /// each query it runs, so later reads return the last loaded query.
        /// </summary>
        [BrowsableAttribute( false )]
        public ImageProcessBatchRowQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ImageProcessBatchRowQuery();
					this.InitQuery(query);
                }
    
				return this.query;
			}
		}

		/// <summary>
		/// Runs a query built by the caller and fills this collection from it. The paging and
		/// LoadBy methods also end here.
		/// </summary>
		public bool Load(ImageProcessBatchRowQuery query)
		{
			DateTime start = DateTime.UtcNow;
			// The field is assigned before this.Query is read, so the getter returns the given
			// query instead of creating a new empty one.
			this.query = query;
			// The collection takes the query's group. For example, if group 3 was set on the
			// collection and the new query carries 0, the collection ends up at 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool returnValue = this.Query.Load();
			DateTime end = DateTime.UtcNow;
            // Count is the number of rows now in the collection, logged with the time the load
            // took.
            ImageProcessBatchRow.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Only a positive group is pushed to the rows, so rows loaded with group 0 are left
			// untouched.
			if(this.forceDatabaseGroup > 0)
				foreach(ImageProcessBatchRow obj in this)
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);

			return returnValue;
		}
		
		/// <summary>
		/// Uses the same lazy creation as the Query property, for the base collection class.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ImageProcessBatchRowQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(ImageProcessBatchRowQuery query)
		{
			// Points the query's load callback at this collection's OnQueryLoaded, so the rows the
			// query returns arrive here.
			query.OnLoadDelegate	= this.OnQueryLoaded;

			// A connection the query already has is kept. Only a query without one borrows the
			// collection's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;		
		}
		
		/// <summary>
		/// The cast throws if the base class passes in a query of another type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ImageProcessBatchRowQuery)query);
		}

		#endregion
		/// <summary>
		/// Current query shared by Query, GetDynamicQuery and Load. It is null until one of them
		/// creates or assigns it.
		/// </summary>
		private ImageProcessBatchRowQuery query;
	}
}
