/*
 * Loads sets of DeviceLog rows into a typed EntitySpaces collection. Like the entity, the
 * collection resolves its connection through SessionData and can be given a forced database group.
 * Every load passes through Load(DeviceLogQuery). That method adopts the query's group, wires the
 * query back to the collection, and times and logs the call. It then pushes a group above zero
 * onto each loaded entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esDeviceLogCollection : esEntityCollection<DeviceLog>
	{
		public esDeviceLogCollection()
		{	
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "Constructor");
			
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "ForceDataBaseGroup");
		}
		internal int forceDatabaseGroup = -1;
		
		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.DeviceLogMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "DeviceLogCollection";
		}

		#region  LoadPageBy Methods and Query property

		/// <summary>
		/// Builds an unfiltered page query, and an empty order list leaves ordering to the
		/// database. Because the new query has group -1, Load resets this collection's forced group
		/// to -1.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            DeviceLogQuery query = new DeviceLogQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
            return this.Load(query);
		}

        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DeviceLogQuery query = new DeviceLogQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			// An empty column name skips ordering, but a null name is not equal to String.Empty
			// and is passed to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}

		/// <summary>
		/// Counts all rows with a fresh query in this collection's group and casts the scalar to
		/// int. The logged SQL text is read from the collection's own Query property, which is
		/// created here if it does not exist yet.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			DeviceLogQuery temp = new DeviceLogQuery();
			temp.ForceDataBaseGroup(this.forceDatabaseGroup);
            temp.es.CountAll = true;
			int count = (int)temp.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			DeviceLog.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		[BrowsableAttribute( false )]
		public DeviceLogQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DeviceLogQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public bool Load(DeviceLogQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's, including -1 when the query was never
			// forced.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			DeviceLog.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Only groups above zero are pushed down, so entities from an unforced load keep the
			// connection chosen in their constructors.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (DeviceLog entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return retVal;
		}

		#endregion
		
		#region esDynamicQuery Methods

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DeviceLogQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}

		protected void InitQuery(DeviceLogQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The framework passes its query here, and anything other than a DeviceLogQuery makes the
		/// cast throw InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DeviceLogQuery)query);
		}
		#endregion

		DeviceLogQuery query;
		
	}
}
