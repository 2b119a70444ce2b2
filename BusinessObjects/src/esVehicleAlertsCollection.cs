using System;
using System.Data;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleAlertsCollection : esEntityCollection<VehicleAlerts>
	{
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Constructor for when the collection is created.
		/// </summary>
		public esVehicleAlertsCollection()
		{  
			// forceDatabaseGroup is still 0 here, so the collection starts on the default group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlerts", "Constructor");
		}

		/// <summary>
		/// Constructor which forces the collection to load it's connection string from the database group passed in.
		/// </summary>
		/// <param name="databaseGroupEnumVal">DatabaseGroupEnum value used to lookup the connection string.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VehicleAlerts", "ForceDataBaseGroup");
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return VehicleAlertsMetadata.Meta();
			}
		}

		/// <summary>
		/// Returns the collection name of this collection.
		/// </summary>
		/// <returns>Collection Name.</returns>
		/// <remarks>Used in LoadAll.</remarks>
		protected override string GetCollectionName()
		{
			return "VehicleAlertsCollection";
		}	

		/// <summary>
		/// Loads one page of rows.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			VehicleAlertsQuery query = new VehicleAlertsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items, the page is taken in whatever order the database returns.
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		/// <summary>
		/// Loads one page of rows.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			VehicleAlertsQuery query = new VehicleAlertsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name leaves the page unordered.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		/// <summary>
		/// Gets the total number of rows in the database table.
		/// Useful for GridView Controls.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{
			DateTime e = DateTime.UtcNow;
			VehicleAlertsQuery query = new VehicleAlertsQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// CountAll makes the scalar the total row count for the table.
			int count = (int)query.ExecuteScalar();

			DateTime e2 = DateTime.UtcNow;
			VehicleAlerts.LogDatabasePerformance(e, e2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Summary for the Query Property.
		/// </summary>
		[BrowsableAttribute( false )]
		public VehicleAlertsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new VehicleAlertsQuery();
					InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(VehicleAlertsQuery query)
		{
			DateTime e = DateTime.UtcNow;
			this.query = query;
			// A query without a group takes the collection's group; the collection then takes the
			// query's group, so the loaded rows and any later count use the same group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.ForceDataBaseGroup(this.query.forceDatabaseGroup);
			this.InitQuery(this.query);

			bool result = this.Query.Load();
			
			DateTime e2 = DateTime.UtcNow;
			// The row count logged is the number of entities loaded.
			VehicleAlerts.LogDatabasePerformance(e, e2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity is moved onto the forced group so that its own reloads use the
			// same database; with group 0 they keep their default.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (VehicleAlerts entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return result;
		}
		
		/// <summary>
		/// Returns the query used by the collection.
		/// </summary>
		/// <returns></returns>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new VehicleAlertsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Initializes the query member.
		/// </summary>
		/// <param name="query"></param>
		protected void InitQuery(VehicleAlertsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Queries that the framework creates are wired to this collection's connection and load
		/// callback.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			InitQuery((VehicleAlertsQuery)query);
		}
		
		private VehicleAlertsQuery query;
	}
}
