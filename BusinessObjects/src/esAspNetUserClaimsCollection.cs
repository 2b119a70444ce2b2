using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[ Serializable ]
	abstract public class esAspNetUserClaimsCollection : esEntityCollection<AspNetUserClaims>
	{
		#region Constructor

		/// <summary>
		/// Zero until ForceDataBaseGroup or Load sets it; a value above zero is copied to every
		/// loaded entity after Load.
		/// </summary>
		internal int forceDatabaseGroup;

        public esAspNetUserClaimsCollection() 
		{
			// Runs with forceDatabaseGroup still zero, so a new collection always starts on the
			// SQL1 read-write connection name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserClaims", "Constructor");
		}

		/// <summary>
		/// DEPRECIATED USE: .str().ConnectionName
		/// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            // Re-resolves the connection name right after storing the group, so the group takes
            // effect for later loads.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserClaims", "ForceDataBaseGroup");
		}

		#endregion
		
		#region Meta Data Accessor
		
		protected override IMetadata Meta
		{
			get { return AspNetUserClaimsMetadata.Meta(); }
		}

		#endregion

		#region Query Logic

		protected override string GetCollectionName()
		{
			return "AspNetUserClaimsCollection";
		}

		/// <summary>
		/// Loads one page of all rows; the sort is applied only when at least one order item is
		/// passed.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{			
			BusinessObjects.AspNetUserClaimsQuery query = new BusinessObjects.AspNetUserClaimsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
            return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			BusinessObjects.AspNetUserClaimsQuery query = new BusinessObjects.AspNetUserClaimsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name means no sort. A null name is not equal to String.Empty, so it
			// still reaches OrderBy.
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);

            return this.Load(query);
		}

		/// <summary>
		/// Gets the number of records in the database, the query ignores any pagesize and
		/// page number.
		/// </summary>
		/// <returns>int</RETURNS>
		public virtual int GetRecordCount()
		{
           // Only the elapsed time between these two UtcNow readings is logged, together with the
           // row count.
           System.DateTime startTime = System.DateTime.UtcNow;

			AspNetUserClaimsQuery query = new AspNetUserClaimsQuery();
			// The count query takes the collection's database group; the other count and page
			// methods here leave it at zero.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll ignores any page size or page number, so the scalar result is the full row
			// count.
			query.es.CountAll = true;
			int count = (Int32)query.ExecuteScalar();

			System.DateTime endTime = System.DateTime.UtcNow;
            // The logged statement text comes from this.Query, the collection's own query, not
            // from the count query that ran.
            AspNetUserClaims.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count,
                this.Query.es.LastQuery);

			return count;
		}

		///<summary>
		///	Loads the members from the database that are related to a parent entity in a one-to-many
		///	relationship. It loads the entities based on the FK_AspNetUserClaims_AspNetUsers foreign 
		/// key in AspNetUserClaims table.
		/// Also, the collection is set up to contain the Pages.
		/// </summary>
		/// <param name="userId">key for one to many relationship</param>
		/// <param name="pageSize">how many rows to a page</param>
		/// <param name="pageNumber">which page number to get. It's 1 based</param>
		/// <param name="orderByItem">sort order for the list, passed as string to BusinessObjects.esQueryItem constructor</param>
		public virtual bool LoadPageByUser_Id(System.String userId, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// Paging, sort and the user filter all go on one new query, so the server does the
			// filtering before the page is cut.
			BusinessObjects.AspNetUserClaimsQuery query = new BusinessObjects.AspNetUserClaimsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			query.Where( query.UserId == userId);
            return this.Load(query);
		}

        ///<summary>
		///	Gets the number of records by the foreign FK_AspNetUserClaims_AspNetUsers foreign key.
		/// </summary>
		/// <param name="userId">key for one to many relationship</param>
        /// <returns>int</RETURNS>
        public virtual int GetRecordCountByUser_Id(System.String userId)
        {
            System.DateTime startTime = System.DateTime.UtcNow;

            BusinessObjects.AspNetUserClaimsQuery query = new BusinessObjects.AspNetUserClaimsQuery();
            // Counts only the rows that match the user, with no database group forced on the
            // query.
            query.es.CountAll = true;
            query.Where(query.UserId == userId);
            int count = (Int32)query.ExecuteScalar();

            System.DateTime endTime = System.DateTime.UtcNow;
            AspNetUserClaims.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count,
                this.Query.es.LastQuery);

            return count;
        }

		///<summary>
		///	Loads the members from the database that are related to a parent entity in a one-to-many
		///	relationship. It loads the entities based on the FK_AspNetUserClaims_AspNetUsers foreign 
		/// key in AspNetUserClaims table.
		/// Also, the collection is set up to contain the Pages.
		/// </summary>
		/// <param name="userId">key for one to many relationship</param>
		/// <param name="pageSize">how many rows to a page</param>
		/// <param name="pageNumber">which page number to get. It's 1 based</param>
		/// <param name="columnName">a database column name without the table name</param>
		/// <param name="direction">either esOrderByDirection.Ascending or esOrderByDirection.Descending</param>
		public virtual bool LoadPageByUser_Id(System.String userId, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			BusinessObjects.AspNetUserClaimsQuery query = new BusinessObjects.AspNetUserClaimsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);
			query.Where( query.UserId == userId);
            return this.Load(query);
		}


		
		/// <summary>
		/// Branches on the access type of the collection's connection: dynamic SQL builds a
		/// filtered query, anything else calls a stored procedure.
		/// </summary>
		public virtual bool LoadByUser_Id(System.String userId)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
 				return this.LoadByUser_IdDynamic(userId);
            else
				return this.LoadByUser_IdStoredProcedure(userId);
        }

        private bool LoadByUser_IdDynamic(System.String userId)
        {
            BusinessObjects.AspNetUserClaimsQuery query = new BusinessObjects.AspNetUserClaimsQuery();
            query.Where(query.UserId == userId);
            return this.Load(query);
        }

		private bool LoadByUser_IdStoredProcedure(System.String userId)
		{
			esParameters parms = new esParameters();
			parms.Add("UserId",userId);
			// The call uses the stored procedure named by spLoadByPrimaryKey, with only a UserId
			// parameter.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#endregion
		
		#region Properties

		private AspNetUserClaimsQuery query;

		/// <value>
		/// Provides strong typed access to the query logic.
		/// </value>
		[BrowsableAttribute( false )]
		public AspNetUserClaimsQuery Query
		{
			// Built on first use and wired to this collection's load callback and connection, then
			// reused on later calls.
			get
			{
				if(this.query == null)
				{
					this.query = new AspNetUserClaimsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// 	Used internally for retrieving AutoIncrementing keys
		/// 	during hierarchical PreSave.
		/// </summary>
		public bool Load(AspNetUserClaimsQuery query)
		{
            // Timing covers only the load; propagating the database group afterwards is not part
            // of the logged time.
            System.DateTime startTime = System.DateTime.UtcNow;

			// The passed query replaces any cached query, and its database group replaces the
			// collection's own.
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query now returns the query stored above, so this runs the caller's query.
			bool success = Query.Load();

			System.DateTime endTime = System.DateTime.UtcNow;
            // The logged row count is the number of entities loaded into the collection.
            AspNetUserClaims.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count,
                this.Query.es.LastQuery);


            // Propogate the ForceDataBaseGroup property
            if (this.forceDatabaseGroup > 0)
			{
				// Each entity gets the group so its own later loads and saves use the same
				// connection routing.
				foreach(AspNetUserClaims obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return success;
		}

		#endregion
		
		#region Dynamic Query Work
		
		/// <summary>
		/// Same lazy creation as the Query property, so the framework and callers share one query
		/// instance.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new AspNetUserClaimsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected void InitQuery(AspNetUserClaimsQuery query)
		{
            // The delegate routes loaded rows back into this collection.
            query.OnLoadDelegate = this.OnQueryLoaded;
            // A connection already set on the query, such as one chosen by ReadWriteDb, is kept.
            // Only a query without one gets the collection's connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
		}		
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((BusinessObjects.AspNetUserClaimsQuery)query);
		}

		#endregion
	}
}
