/*
 * Abstract EntitySpaces collection base for DeviceClientSettings rows. It names its SQL connection
 * through SessionData and loads rows through a DeviceClientSettingsQuery. Load adopts the given
 * query as the collection's own query and takes over its database group. It then attaches the
 * query, runs it, logs the timing, and pushes any forced group down to each loaded entity. The
 * paging overloads and GetRecordCount build fresh queries that carry forceDatabaseGroup, while
 * Query and GetDynamicQuery create and initialize a query lazily on first use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.Design;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDeviceClientSettingsCollection : esEntityCollection<DeviceClientSettings>
	{
		public esDeviceClientSettingsCollection()
		{
			// Field initializers have already run, so forceDatabaseGroup is 0 here and the name is
			// resolved for SQL1 with the default group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DeviceClientSettings", "Constructor");
		}
		internal int forceDatabaseGroup = 0;
		private DeviceClientSettingsQuery query;
		/// <summary>
		/// Renames the collection's own connection. A later Load overwrites forceDatabaseGroup with
		/// the loaded query's group, so the query's group wins.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DeviceClientSettings", "ForceDataBaseGroup");
		}
		protected override IMetadata Meta
		{
			get { return DeviceClientSettingsMetadata.Meta(); }
		}

		

		protected override String GetCollectionName()
		{
			return "DeviceClientSettingsCollection";
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DeviceClientSettingsQuery query = new DeviceClientSettingsQuery();
			// A group of 0 is not forwarded, so the query keeps the read-only SQL1RO name set by
			// its constructor.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;

			// With no order items the page is taken in whatever order the query produces.
			if (orderByItem.Length != 0) ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DeviceClientSettingsQuery query = new DeviceClientSettingsQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			((esDynamicQuerySerializable)query).es.PageSize = pageSize;
			((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;

			// An empty column name skips ordering, as in the other overload.
			if (columnName != String.Empty)  ((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			
            DeviceClientSettingsQuery query = new DeviceClientSettingsQuery();
            // Unlike the paging methods, this forwards the group even when it is 0. The query's
            // ForceDataBaseGroup switches it to SQL1, so the count runs on the read-write name,
            // not SQL1RO.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            ((esDynamicQuerySerializable)query).es.CountAll = true;
            // With CountAll set the scalar is the row count, unboxed as Int32.
            int retVal = (Int32)query.ExecuteScalar();

			DateTime queryEnd = DateTime.UtcNow;
            DeviceClientSettings.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, retVal, ((esDynamicQuerySerializable)this.Query).es.LastQuery );
			
			return retVal;
		}

		[BrowsableAttribute( false )]
		public DeviceClientSettingsQuery Query
		{
			get
			{
				// Lazily creates the query and attaches it via InitQuery, shared with
				// GetDynamicQuery, so both hand back the same instance.
				if(this.query == null)
				{
					this.query = new DeviceClientSettingsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(DeviceClientSettingsQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;
			// The query is stored first so that the Query property used below returns this
			// instance rather than creating a new one.
			this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            // InitQuery must run before Load so the load delegate and a connection are attached.
            InitQuery(this.query);
            bool retVal = Query.Load();
			
			DateTime queryEnd = DateTime.UtcNow;
            DeviceClientSettings.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery );

            // Entities get the group only when it is positive; with 0 they keep their own
            // connection naming.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (DeviceClientSettings entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

			return retVal;
		}

		

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new DeviceClientSettingsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(DeviceClientSettingsQuery query)
		{
			// Routes loaded rows back into this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; otherwise it borrows the
			// collection's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Framework hook for queries handed to the collection; the cast throws if the query is not
		/// a DeviceClientSettingsQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DeviceClientSettingsQuery)query);
		}
	}
}
