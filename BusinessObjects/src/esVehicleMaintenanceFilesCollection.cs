/*
 * Loads sets of VehicleMaintenanceFiles rows from a caller's query, a paged query or a count, and
 * logs each timing. The collection keeps one cached query and a forced database group. Typed Load
 * adopts the query's group and pushes it onto every loaded entity, so those entities use the same
 * group afterward.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esVehicleMaintenanceFilesCollection : esEntityCollection<VehicleMaintenanceFiles>
	{
		public esVehicleMaintenanceFilesCollection()
		{
	
			// forceDatabaseGroup is still 0 here, since field initializers run first.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"VehicleMaintenanceFiles","Constructor");
	
		}
	
		/// <summary>
		/// Set by ForceDataBaseGroup or copied from the query in Load; a value above 0 goes to new
		/// page queries and to every loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		/// <summary>
		/// Used internally by EntitySpaces. It should not be called in your code
		/// to set a non-default Database group.
		/// For non-default Database group usage, 
		/// use the DynamicQuery API or a Stored Procedure.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
	
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"VehicleMaintenanceFiles","ForceDataBaseGroup");
	
		}
	
	

		#region Protected Members
		
		override protected IMetadata Meta 
		{ 
			get { return VehicleMaintenanceFilesMetadata.Meta(); } 
		}
		
		override protected string GetCollectionName()
		{
			return "VehicleMaintenanceFilesCollection";
		}
		#endregion

		#region LoadPageBy - Same properties sent as params
		
		/// <summary>
		/// These pages use a new query that takes the collection's forced group, if any, so Load
		/// keeps it; without one the query stays on the read-only default connection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			VehicleMaintenanceFilesQuery query = new VehicleMaintenanceFilesQuery();
			// Only a positive group is applied, because ForceDataBaseGroup also moves the query
			// from its constructor's SQL1RO name to the SQL1 name.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
	
			// With no order items, no OrderBy is added.
			if(orderByItem.Length > 0)
			{
				((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
	
			return this.Load(query);
		}
		
		#endregion
		#region LoadPageBy - Same properties in the same order as datasource
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			VehicleMaintenanceFilesQuery query = new VehicleMaintenanceFilesQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;

	
			// An empty column name adds no ordering.
			if(columnName != String.Empty)
			{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			}
	
			return this.Load(query);
		}
		
		#endregion

		#region GetRecordCount()
		public virtual int GetRecordCount()
		{
			DateTime timerStart = DateTime.UtcNow;
			VehicleMaintenanceFilesQuery query = new VehicleMaintenanceFilesQuery();
	
			// Applied even for group 0, so the count runs on the SQL1 name rather than the query's
			// SQL1RO default.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			int count = (int)query.ExecuteScalar();
	
			DateTime timerStop = DateTime.UtcNow;
	
			// The logged query text comes from this.Query, the collection's cached query, not from
			// the count query above.
			VehicleMaintenanceFiles.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		#endregion

		#region Query Logic
		[Browsable(false)]
		public VehicleMaintenanceFilesQuery Query
		{
			get
			{
				// Unlike the entity's Query, no connection name is copied; InitQuery gives the
				// collection's connection only when the query has none.
				if(this.query == null)
				{
					this.query = new VehicleMaintenanceFilesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public new bool Load(VehicleMaintenanceFilesQuery query)
        {
			DateTime timerStart = DateTime.UtcNow;
				
			this.query = query;
			// The group is adopted before the loop below, which pushes it onto each loaded entity.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = Query.Load();
				
			DateTime timerStop = DateTime.UtcNow;
				
			// Count is read after loading, so the log gets the number of rows returned.
			VehicleMaintenanceFiles.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
				
			// Make every loaded entity use the same database group as the query.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (VehicleMaintenanceFiles entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
				
			return success;
        }
				
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as Query, for calls from the base collection.
			if (this.query == null)
			{
				this.query = new VehicleMaintenanceFilesQuery();
				this.InitQuery(this.query);
			}
	
			return this.query;
		}
		
		protected void InitQuery(VehicleMaintenanceFilesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}      
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// A query of any other type throws InvalidCastException here.
			InitQuery((VehicleMaintenanceFilesQuery)query);
		}
		#endregion

		

		VehicleMaintenanceFilesQuery query = null;
	}
}
