using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection of categories; the group forced on a loaded query is passed on to every
	/// entity it returns.
	/// </summary>
	[Serializable]
	abstract public class esVehicleMaintenancePartsCategoryCollection : EntitySpaces.Core.esEntityCollection<VehicleMaintenancePartsCategory>
	{
		internal int forceDatabaseGroup;
		
		public esVehicleMaintenancePartsCategoryCollection()
		{
			// forceDatabaseGroup is still zero here, so a new collection starts on the default
			// SQL1 connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, @"VehicleMaintenancePartsCategory", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, @"VehicleMaintenancePartsCategory", "ForceDataBaseGroup");
		}
		

        protected override IMetadata Meta
        {
            get
            {
                return VehicleMaintenancePartsCategoryMetadata.Meta();
            }
        }
		
		protected override string GetCollectionName()
        {
            return "VehicleMaintenancePartsCategoryCollection";
        }
			
		#region LoadPageBy - Loads w/ Dynamic Sql
		/// <summary>
		/// Loads a Page by page number (zero-indexed).
		/// </summary>
		/// <param name="pageNumber">The page number to load (zero-index based)</param>
		/// <remarks>Auto-generated on: 25/05/2020 00:26:36 PM </remarks>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query starts on the read-only connection with no forced group, whatever this
			// collection was set to.
			VehicleMaintenancePartsCategoryQuery query = new VehicleMaintenancePartsCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items, the order of the page is left to the database.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		/// <summary>
		/// Loads a Page by page number (zero-indexed).
		/// </summary>
		/// <param name="pageNumber">The page number to load (zero-index based)</param>
		/// <remarks>Auto-generated on: 25/05/2020 00:26:36 PM </remarks>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			VehicleMaintenancePartsCategoryQuery query = new VehicleMaintenancePartsCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering; a null column name still reaches OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}	
		#endregion

			
		#region GetRecordCount
		/// <summary>
		/// Gets the total records that would be returned from the .LoadAll() method.
		/// </summary>
		/// <remarks>This will hit the database, so call it only when needed. Auto-generated on: 25/05/2020 00:26:36 PM </remarks>
		/// <returns>An Int32 value</returns>
		public virtual int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			// The count runs on the read-only connection for the forced group and counts the whole
			// table, with no filter applied.
			VehicleMaintenancePartsCategoryQuery query = new VehicleMaintenancePartsCategoryQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes ExecuteScalar returns a boxed int; a result of any other type
			// throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
			DateTime finishTime = DateTime.UtcNow;
			VehicleMaintenancePartsCategory.LogDatabasePerformance(startTime, finishTime, QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;
		}
		#endregion
		
		#region Dynamic Query
		///<summary>
		/// Provides direct access to the query object used for loading this collection
		///</summary>
		[System.ComponentModel.Browsable(false)]
		public VehicleMaintenancePartsCategoryQuery Query
		{
			get
			{
 				if(query == null)
				{
					query = new VehicleMaintenancePartsCategoryQuery();
					InitQuery(query);
				}

				return this.query;
			}
		}

		///<summary>
		/// Loads a collection using a dynamic query.
		///</summary>
		/// <remarks>Auto-generated on: 25/05/2020 00:26:36 PM </remarks>
		public bool Load(VehicleMaintenancePartsCategoryQuery query)
		{
			DateTime startTime = DateTime.UtcNow;

			this.query = query;
			// The collection takes on the query's group, so a later GetRecordCount counts in the
			// same database.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool result = Query.Load();
			DateTime finishTime = DateTime.UtcNow;
			// The logged row count is taken after the load, so it is the number of rows that came
			// back.
			VehicleMaintenancePartsCategory.LogDatabasePerformance(startTime, finishTime, QueryTypes.Load, this.Count, query.es.LastQuery);
			
			
			// Zero means no group was forced and entities keep their default connection; any other
			// value is pushed to each entity so that later saves go to the same group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(VehicleMaintenancePartsCategory entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return result;
		}
		#endregion

		/// <summary>
		/// The framework calls this when it needs a query that was never set; one is created and
		/// wired in as needed.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new VehicleMaintenancePartsCategoryQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		#region Members that Hook up to the Query

	
		protected void InitQuery(VehicleMaintenancePartsCategoryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
						
			// A connection already on the query is kept; the collection's connection only fills
			// the gap.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast assumes the framework only passes queries of this entity's type.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((VehicleMaintenancePartsCategoryQuery)query);
		}
		#endregion
		
		private VehicleMaintenancePartsCategoryQuery query = null;
	}
}
