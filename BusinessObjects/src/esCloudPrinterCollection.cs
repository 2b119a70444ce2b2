using System;
using System.Data;

using BusinessObjects;
using EntitySpaces.Core;
using System.Data.SqlClient;
using System.Data.Common;
using Interfaces=EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CloudPrinter' table
	/// </summary>

	[Serializable]
	public abstract class esCloudPrinterCollection : esEntityCollection<CloudPrinter>
	{
		#region Constructors
		
		public esCloudPrinterCollection()
		{
			// The collection defaults to the read-write SQL1 name, while a new query defaults to
			// SQL1RO; forceDatabaseGroup is still 0 here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrinter", "Constructor");
		}
		#endregion

		#region ForceDataBaseGroup / ForceSQL1CAREWHENUSED / etc

		/// <summary>
		/// This allows to overwrite the SqlConnection object that is used for this collection,
		/// which allows for arbitrary targetting of databases (or other sources)
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrinter", "ForceDataBaseGroup");
		}
		internal int forceDatabaseGroup = 0;
		#endregion

		#region Protected Properties
		
		protected override Interfaces.IMetadata Meta
		{
			get
			{
				return BusinessObjects.CloudPrinterMetadata.Meta();
			}
		}
		#endregion

		#region GetCollectionName
		
		protected override string GetCollectionName()
		{
			return "CloudPrinterCollection";
		}
		#endregion

		
		#region LoadPageBy

			
		/// <summary>
		/// Loads a page of data by using orderByItemList
		/// </summary>
		/// <param name="pageSize">The page size.</param>
		/// <param name="pageNumber">The page number</param>
		/// <param name="orderByItem">The multi-part orderByItem / direction object list.</param>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			var query = new BusinessObjects.CloudPrinterQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Without order items the page is requested unordered.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);


			return this.Load(query);
		}

		/// <summary>
		/// Loads a page of data by using orderByItemList
		/// </summary>
		/// <param name="pageSize">The page size.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="columnName">The column name.</param>
		/// <param name="direction">The direction.</param>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			var query = new BusinessObjects.CloudPrinterQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering; a null name is not equal to string.Empty and is
			// passed on to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);


			return this.Load(query);
		}

		#endregion
		
		#region GetRecordCount

		/// <summary>
		/// The gets row count in the database. This query is executed via an direct query that is performed as fast as possible, typically in just a few milliseconds
		/// </summary>
		/// <returns>int</returns>  
		virtual public int GetRecordCount()
		{

            DateTime start = DateTime.UtcNow;
            
			var query = new BusinessObjects.CloudPrinterQuery();
			// A fresh query starts on the read-only SQL1RO connection; passing the collection's
			// group keeps the count on the same database group, though on the SQL1 name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
			// CountAll turns the select into a count, so the scalar is cast straight to int; a
			// count above Int32 range would not fit.
			int count = (int)query.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;
            // Logs this.Query's last statement, not the count query built above, so the logged SQL
            // can belong to an earlier load or be empty while the count is correct.
            CloudPrinter.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);


			return count; 
        }
		#endregion
		
		#region Query Logic
		
		protected void InitQuery(CloudPrinterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already chose its own connection, for example through ReadOnlyForceDb,
			// keeps it; only an unset query borrows the collection's connection.
			if( !query.es2.HasConnection )
			{
				query.es2.Connection = ((IEntityCollection)this).Connection; 
			}
		}
		
		protected override void HookupQuery(Interfaces.esDynamicQuery query)
		{
			this.InitQuery((CloudPrinterQuery)query);
		}
		#endregion


		#region Properties

		private BusinessObjects.CloudPrinterQuery query;
        [System.ComponentModel.Browsable(false)]
        public BusinessObjects.CloudPrinterQuery Query 
		{
			get
			{
				// Created lazily and shared with GetDynamicQuery, so criteria added through Query
				// are the ones used when loading.
				if (this.query == null)
				{
					this.query = new BusinessObjects.CloudPrinterQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		#endregion


        /// <summary>
		/// Loads a collection of CloudPrinter objects from the database and populates this collection with it.
		/// This method matches the results returned from the query supplied via the query paramater.
		/// </summary>
        public bool Load(BusinessObjects.CloudPrinterQuery query)
        {
            DateTime start = DateTime.UtcNow;

            this.query = query;
			// The loaded query's database group becomes the collection's, so the entities
			// retargeted below follow the query rather than any earlier ForceDataBaseGroup call on
			// this collection.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(query);

            // Goes through the Query property, which now returns the query just assigned, so the
            // load runs on the caller's query with this collection's load delegate attached.
            bool result = this.Query.Load();

            DateTime stop = DateTime.UtcNow;

            CloudPrinter.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Zero means no forced group, so entities keep their default connection; only a
			// positive group is pushed onto every loaded entity so later saves hit the same
			// database.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (CloudPrinter entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}


			return result;
		}
		
		/// <summary>
			/// Get the DynamicQuery which contains critieria and was used for Load()
			/// </summary>
			/// <returns></returns>
			protected override Interfaces.esDynamicQuery GetDynamicQuery()
			{
				if (query == null)
				{
					query = new BusinessObjects.CloudPrinterQuery();
					this.InitQuery(query);
				}

				return query;
			}
	}
}
