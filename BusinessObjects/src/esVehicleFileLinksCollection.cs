using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection of VehicleFileLinks rows. It uses the same connection routing as the single
	/// entity.
	/// </summary>
	[Serializable]
	abstract public class esVehicleFileLinksCollection : esEntityCollection<VehicleFileLinks>
	{
		internal int forceDatabaseGroup = 0;

		public esVehicleFileLinksCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, "VehicleFileLinks", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, "VehicleFileLinks", "ForceDataBaseGroup");
		}

		// ############ EXTRA ############
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return VehicleFileLinksMetadata.Meta();
			}
		}
		// ############ EXTRA ############

		protected override string GetCollectionName()
		{
			return "VehicleFileLinksCollection";
		}

		#region Load Methods
		#region LoadPageBy - Load from 1 to many items according to the page count and number
		/// <summary>
		/// Loads the data in the collection paging.  If you pass in 0 for pageNumber it will load all rows.
		/// </summary>
		/// <param name="pageSize">The number of rows per page</param>
		/// <param name="pageNumber">The page to load</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query is moved to the database group this collection was forced to.
			VehicleFileLinksQuery query = new VehicleFileLinksQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.PageSize = pageSize;
			// Page number 0 loads every row.
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		/// <summary>
		/// Loads the data in the collection paging.  If you pass in String.Empty for the columnName no ordering is applied.
		/// </summary>
		/// <param name="pageSize">The number of rows per page</param>
		/// <param name="pageNumber">The page to load</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			VehicleFileLinksQuery query = new VehicleFileLinksQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			// Only an exact empty string skips ordering. A null columnName is passed to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy( columnName, direction); 
			}

			return this.Load(query);
		}
		#endregion

		#region GetRecordCount Method

		/// <summary>
		/// Returns an integer respresenting the number of rows in the recordset.  This is 
		/// an integer value because the collection object is used to hold small to moderate
		/// amounts of data.		
		/// </summary>
		/// <returns></returns>	
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			VehicleFileLinksQuery query = new VehicleFileLinksQuery();
			// Counts every row in the table for the forced group. Filters on this collection's
			// Query are not used.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			// The cast to int fails on counts above int.MaxValue.
			int count = (int)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;
			// The logged SQL comes from this.Query, not from the count query that ran, and
			// building Query can create one.
			VehicleFileLinks.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion
		#endregion

		#region Query Logic
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new VehicleFileLinksQuery();
				this.InitQuery(query);
			}
			return query;
		}
		protected void InitQuery(VehicleFileLinksQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VehicleFileLinksQuery)query);
		}
		private VehicleFileLinksQuery query;		
		#endregion
			
		#region Public Query Methods
		[BrowsableAttribute( false )]
		public VehicleFileLinksQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new VehicleFileLinksQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(VehicleFileLinksQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			// The collection takes the group from the query, so a group forced on the collection
			// earlier is overwritten.
			forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime end = DateTime.UtcNow;

			VehicleFileLinks.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Loaded entities start on group 0. They are moved to the query's group so that saves
			// go to the same database group. Group 0 needs no change.
			if (forceDatabaseGroup > 0)
			{
				foreach (VehicleFileLinks entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return success;
		}
		#endregion
	}
}
