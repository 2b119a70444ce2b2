/*
 * Loads sets of ScheduleEventTriggerData rows, whole or paged, optionally filtered by client,
 * table number and foreign id, and counts matching rows. Each load builds a
 * ScheduleEventTriggerDataQuery and hands it to Load, which makes it the collection's current
 * query, wires it through InitQuery, runs it and logs the timing. Counts run the query's
 * ExecuteScalar with CountAll set. The forced database group is shared state: ForceDataBaseGroup
 * sets it along with the connection name, and Load copies it from the query and pushes it onto
 * every loaded entity.
 */
using System;
using System.Data;
#region

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;
#endregion

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScheduleEventTriggerDataCollection : esEntityCollection<ScheduleEventTriggerData>
	{
		/// <summary>
		/// 0 means no group is forced; the constructor resolves the SQL1 connection name with this
		/// value.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ScheduleEventTriggerDataQuery query;
		
		public esScheduleEventTriggerDataCollection() 
		{
			this.es.Connection.Name =
				((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1, forceDatabaseGroup, 
				    "ScheduleEventTriggerData", "Constructor"));
		}

		/// <summary>
		/// Changes the connection name immediately. Note that Load later replaces the stored group
		/// with the group of the query it is given.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name =
				((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1, 
				    forceDatabaseGroup, "ScheduleEventTriggerData", "ForceDataBaseGroup"));
		}

		protected override IMetadata Meta
		{
			get
			{
				return ScheduleEventTriggerDataMetadata.Meta();
			}
		}
	
		protected override string GetCollectionName()
		{
			return "ScheduleEventTriggerDataCollection";
		}

		/// <summary>
		/// pageSize and pageNumber go straight into the query's paging settings; order items are
		/// applied only when at least one is given.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScheduleEventTriggerDataQuery querySerializable = new ScheduleEventTriggerDataQuery();
			querySerializable.es.PageSize =pageSize;
			querySerializable.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				querySerializable.OrderBy(orderByItem);
			}
			
			return Load(querySerializable);
		}
		
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScheduleEventTriggerDataQuery querySerializable = new ScheduleEventTriggerDataQuery();
			querySerializable.es.PageSize =pageSize;
			querySerializable.es.PageNumber = pageNumber;
			
			// Ordering is skipped only for an empty string, so callers pass string.Empty to leave
			// the rows unsorted.
			if(columnName != string.Empty)
			{
				querySerializable.OrderBy(columnName, direction);				
			}
			
			return Load(querySerializable);
		}
		
		
		public virtual Int32 GetRecordCount()
		{
			var logNow = DateTime.UtcNow;
			ScheduleEventTriggerDataQuery querySerializable = new ScheduleEventTriggerDataQuery();
			// This is called even with group 0, so the count resolves its connection through SQL1
			// rather than the SQL1RO name chosen by the query constructor.
			querySerializable.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the number of rows, which is cast here to Int32.
			querySerializable.es.CountAll =true;
			Int32 val = (Int32)querySerializable.ExecuteScalar();
			var logNow2 = DateTime.UtcNow;
			// Passes the start and end times, the count and the last query text of the
			// collection's Query to the performance log.
			ScheduleEventTriggerData.LogDatabasePerformance(logNow, logNow2, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			return val;
		}
		
		public virtual bool LoadPageByIdClientScheduleEventTableScheduleEventFkId(long idClient, int scheduleEventTable, long scheduleEventFkId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScheduleEventTriggerDataQuery querySerializable = new ScheduleEventTriggerDataQuery();
			querySerializable.es.PageSize =pageSize;
			querySerializable.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				querySerializable.OrderBy(orderByItem);
			}
			
			// All three equality conditions go into one Where call, so a row must match the
			// client, the table number and the foreign id at once.
			querySerializable.Where(
					querySerializable.IdClient.Equal(idClient),
					querySerializable.ScheduleEventTable.Equal(scheduleEventTable),
					querySerializable.ScheduleEventFkId.Equal(scheduleEventFkId));
			
			return Load(querySerializable);
		}
		
		public virtual Int32 GetRecordCountByIdClientScheduleEventTableScheduleEventFkId(long idClient, int scheduleEventTable, long scheduleEventFkId)
		{
			var logNow = DateTime.UtcNow;
			ScheduleEventTriggerDataQuery querySerializable = new ScheduleEventTriggerDataQuery();
			// A group forced on the collection is forced on the count too, so it counts in the
			// same database as the loads.
			if (forceDatabaseGroup > 0) querySerializable.ForceDataBaseGroup(forceDatabaseGroup);
			querySerializable.es.CountAll =  true;
			querySerializable.Where(
					querySerializable.IdClient.Equal(idClient),
					querySerializable.ScheduleEventTable.Equal(scheduleEventTable),
					querySerializable.ScheduleEventFkId.Equal(scheduleEventFkId));
			// Without a forced group, the count keeps the SQL1RO connection name set by the query
			// constructor.
			Int32 val = (Int32)querySerializable.ExecuteScalar();
			
			var logNow2 = DateTime.UtcNow;
			ScheduleEventTriggerData.LogDatabasePerformance(logNow, logNow2, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}
		
		public virtual bool LoadPageByIdClientScheduleEventTableScheduleEventFkId(long idClient, int scheduleEventTable, long scheduleEventFkId, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScheduleEventTriggerDataQuery querySerializable = new ScheduleEventTriggerDataQuery();
			querySerializable.es.PageSize =pageSize;
			querySerializable.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				querySerializable.OrderBy(columnName, direction);				
			}
			
			querySerializable.Where(
					querySerializable.IdClient.Equal(idClient),
					querySerializable.ScheduleEventTable.Equal(scheduleEventTable),
					querySerializable.ScheduleEventFkId.Equal(scheduleEventFkId));
			
			return Load(querySerializable);
		}
		

		
		public virtual bool LoadByIdClientScheduleEventTableScheduleEventFkId(long idClient, int scheduleEventTable, long scheduleEventFkId)
		{
			// The connection's access type decides between a generated query and the stored
			// procedure named in the metadata.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByIdClientScheduleEventTableScheduleEventFkIdDynamic(idClient, scheduleEventTable, scheduleEventFkId);
			}
			else
			{
				return LoadByIdClientScheduleEventTableScheduleEventFkIdStoredProcedure(idClient, scheduleEventTable, scheduleEventFkId);
			}
		}

		private bool LoadByIdClientScheduleEventTableScheduleEventFkIdDynamic(long idClient, int scheduleEventTable, long scheduleEventFkId)
		{
			ScheduleEventTriggerDataQuery querySerializable = new ScheduleEventTriggerDataQuery();

			// The == overloads on esQueryItem build the same comparisons as Equal does in the
			// paged loads.
			querySerializable.Where(querySerializable.IdClient == idClient, querySerializable.ScheduleEventTable == scheduleEventTable, querySerializable.ScheduleEventFkId == scheduleEventFkId);
			return Load(querySerializable);
		}
		
		private bool LoadByIdClientScheduleEventTableScheduleEventFkIdStoredProcedure(long idClient, int scheduleEventTable, long scheduleEventFkId)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("ScheduleEventTable",scheduleEventTable);
			parms.Add("ScheduleEventFkId",scheduleEventFkId);
			// These parameter names must match those of the procedure named by
			// es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		

		
		#region Properties    
			
		[System.ComponentModel.Browsable(false)]
		public ScheduleEventTriggerDataQuery Query
		{
            get
            {
                // Created lazily and wired through InitQuery, so conditions added to Query load
                // into this collection.
                if(this.query == null)
                {
                    this.query = new ScheduleEventTriggerDataQuery();
					InitQuery(this.query);
                }
                return this.query;
            }
		}
			
		public bool Load(ScheduleEventTriggerDataQuery query)
		{
		
			var logNow = DateTime.UtcNow;
			// The given query becomes the collection's current query, so Query and the logged
			// LastQuery refer to it afterwards.
			this.query = query;
			// The collection adopts the query's group; a query that never had ForceDataBaseGroup
			// called brings 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool val = Query.Load();
			var logNow2 = DateTime.UtcNow;
			ScheduleEventTriggerData.LogDatabasePerformance(logNow, logNow2, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Only a positive group is pushed onto the loaded entities.
			if(this.forceDatabaseGroup > 0)
			{
				foreach(ScheduleEventTriggerData xScheduleEventTriggerData in this)
				{
					xScheduleEventTriggerData.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return val;
		}
		
		#endregion
		

		
		/// <summary>
		/// The base class obtains the query through this method; it uses the same lazy creation and
		/// wiring as Query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
            if(this.query == null)
            {
            	this.query = new ScheduleEventTriggerDataQuery();
				InitQuery(this.query);
            }
            return this.query;
		}
		
		protected void InitQuery(ScheduleEventTriggerDataQuery query)
		{
			// OnQueryLoaded receives the query results so that they fill this collection.
			query.OnLoadDelegate = OnQueryLoaded;	
			// A query that already has a connection keeps it; otherwise it shares the collection's
			// connection object.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = base.es.Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast assumes only ScheduleEventTriggerDataQuery instances are hooked up here;
			// any other query type throws InvalidCastException.
			this.InitQuery((ScheduleEventTriggerDataQuery)query);
		}
	}
}
