/*
 * Defines the abstract collection base that loads sets of VehicleFuelEntry rows through
 * VehicleFuelEntryQuery objects. Paged loads and the record count build their own queries carrying
 * the collection's database group. Load caches the given query, adopts its group, wires it with
 * InitQuery and logs timing and row count. After a load with a positive group, that group is
 * pushed onto each loaded entity so their connection names follow the collection's.
 */
using System;	
using System.Data;
using System.ComponentModel;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleFuelEntryCollection : esEntityCollection<VehicleFuelEntry>
	{
		/// <summary>
		/// Set by ForceDataBaseGroup or copied from the last query passed to Load; 0 means no group
		/// is forced.
		/// </summary>
		internal int forceDatabaseGroup;

		private VehicleFuelEntryQuery query;

		public esVehicleFuelEntryCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleFuelEntry","Constructor");
		}	
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleFuelEntry","ForceDataBaseGroup");
		}	
	
		protected override IMetadata Meta
		{
			get
			{
				return VehicleFuelEntryMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "VehicleFuelEntryCollection";
		}
		
		#region LoadPagedBy - PageLoad
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			VehicleFuelEntryQuery query = new VehicleFuelEntryQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// These page queries are given the collection's group, and Load then copies the
			// query's group back onto the collection.
			query.es.PageSize = pageSize;
			// Page size and number are stored on the query as given; ordering is added only when
			// at least one item is passed.
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			VehicleFuelEntryQuery query = new VehicleFuelEntryQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the empty string skips ordering.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion
		
		virtual public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			var query = new VehicleFuelEntryQuery();
			// The count query gets the group even when it is 0, unlike the paged loads, and the
			// scalar result is cast straight to int.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int rowCount = (int)query.ExecuteScalar(); ;

			DateTime dtStop = DateTime.UtcNow;
			VehicleFuelEntry.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, rowCount, this.Query.es.LastQuery);
			return rowCount;
		}

		#region Dynamic Query

		[BrowsableAttribute( false )]
		public VehicleFuelEntryQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new VehicleFuelEntryQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(VehicleFuelEntryQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's, so a query carrying group 0 clears any
			// group forced earlier on the collection.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool result = this.Query.Load();

			DateTime dtStop = DateTime.UtcNow;
			VehicleFuelEntry.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// AfterCollectionLoad
			if (this.forceDatabaseGroup > 0)
			{
				foreach (VehicleFuelEntry entity in this)
				{
					// Each entity's ForceDataBaseGroup recomputes its connection name from the
					// collection's group.
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return result;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query property, for the base collection when it asks for
			// its query.
			if (this.query == null)
			{
				this.query = new VehicleFuelEntryQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected void InitQuery(VehicleFuelEntryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed.
			this.InitQuery((VehicleFuelEntryQuery) query);
		}
		#endregion
	}
}
