/*
 * Loads sets of Alert rows through AlertQuery objects: whole-table and filtered page loads, record
 * counts, and loads filtered by status and client or by type and creation time. Each loader builds
 * a fresh query and passes it to Load. Load makes that query the collection's current one, takes
 * its database group, wires it to the collection and runs it, timing the call for
 * Alert.LogDatabasePerformance. Count methods run a separate CountAll query through ExecuteScalar.
 * The connection name comes from SessionData and is recomputed whenever ForceDataBaseGroup changes
 * the group.
 */
using System;
using System.Linq;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAlertCollection : esEntityCollection<Alert>
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup or Load sets it. Load copies it from the query it runs,
		/// and a value above 0 is passed on to each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private AlertQuery query;
		
		/// <summary>
		/// Field initializers run before this body, so the name is resolved with SQL1 and group 0.
		/// </summary>
		public esAlertCollection() 
		{ 			
			// Verify the Connection Name
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Alert", "Constructor");			
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
		    forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Alert", "ForceDataBaseGroup");
        }		
		
		#region Protected Methods
        protected override IMetadata Meta
        {
            get { return BusinessObjects.AlertMetadata.Meta(); }
        }

		protected override string GetCollectionName()
        {
			return "AlertCollection";
        }		
		#endregion
		
		#region LoadPageBy methods
		
		/// <summary>
		/// Ordering is added only when at least one item is passed. Load then takes the group from
		/// this new query, not from the collection.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AlertQuery qry = new AlertQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}
			
			return this.Load(qry);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AlertQuery qry = new AlertQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			// An empty column name loads the page unordered.
			if (columnName != string.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
			
			return this.Load(qry);
		}
		
        /// <summary>
        /// The new count query is given the collection's group, and its scalar result is cast to
        /// int.
        /// </summary>
        virtual public int GetRecordCount()
        {
			DateTime start = DateTime.UtcNow;

            AlertQuery query = new AlertQuery();
						query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			Alert.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Same paging as LoadPageBy, with rows limited to the given status and client.
		/// </summary>
		virtual public bool LoadPageByAlertStatusIdClient(int alertStatus, long idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AlertQuery qry = new AlertQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}
			
			qry.Where
			(
				qry.AlertStatus.Equal(alertStatus),
				qry.IdClient.Equal(idClient)
			);
			
			return this.Load(qry);
		}

		virtual public int GetRecordCountByAlertStatusIdClient(int alertStatus, long idClient)
		{
			DateTime start = DateTime.UtcNow;

            AlertQuery query = new AlertQuery();
            query.es.CountAll = true;
			
			query.Where
			(
				query.AlertStatus.Equal(alertStatus),
				query.IdClient.Equal(idClient)
			);
			
			int count = (int)query.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;
            Alert.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}

		virtual public bool LoadPageByAlertStatusIdClient(int alertStatus, long idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AlertQuery qry = new AlertQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
			
			qry.Where
			(
				qry.AlertStatus.Equal(alertStatus),
				qry.IdClient.Equal(idClient)
			);
			
			return this.Load(qry);
		}
		
		/// <summary>
		/// Either access type ends in the same dynamic query, as no stored procedure loads by
		/// these columns.
		/// </summary>
		virtual public bool LoadByAlertStatusIdClient(int alertStatus, long idClient)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByAlertStatusIdClientDynamic(alertStatus, idClient);
			}
			else
			{
				return LoadByAlertStatusIdClientStoredProcedure(alertStatus, idClient);
			}
		}
		
		private bool LoadByAlertStatusIdClientDynamic(int alertStatus, long idClient)
		{
			AlertQuery qry = new AlertQuery();
			
			// The == operators on query items build the same equality conditions as Equal in the
			// paged loaders.
			qry.Where
			(
				qry.AlertStatus == alertStatus,
				qry.IdClient == idClient
			);
			
			return this.Load(qry);
		}
		
		/// <summary>
		/// The primary-key procedure takes neither parameter, so the rows are loaded through the
		/// dynamic query.
		/// </summary>
		private bool LoadByAlertStatusIdClientStoredProcedure(int alertStatus, long idClient)
		{
			return LoadByAlertStatusIdClientDynamic(alertStatus, idClient);
	

		}
		
		/// <summary>
		/// The creation time is compared for equality, not as a range.
		/// </summary>
		virtual public bool LoadPageByAlertTypeAlertCreatedDateTime(int alertType, DateTime alertCreatedDateTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AlertQuery qry = new AlertQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}
			
			qry.Where
			(
				qry.AlertType.Equal(alertType),
				qry.AlertCreatedDateTime.Equal(alertCreatedDateTime)
			);
			
			return this.Load(qry);
		}

		virtual public int GetRecordCountByAlertTypeAlertCreatedDateTime(int alertType, DateTime alertCreatedDateTime)
		{
			DateTime start = DateTime.UtcNow;

            AlertQuery query = new AlertQuery();
            query.es.CountAll = true;
			
			query.Where
			(
				query.AlertType.Equal(alertType),
				query.AlertCreatedDateTime.Equal(alertCreatedDateTime)
			);
			
			int count = (int)query.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;
            Alert.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}

		virtual public bool LoadPageByAlertTypeAlertCreatedDateTime(int alertType, DateTime alertCreatedDateTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AlertQuery qry = new AlertQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
			
			qry.Where
			(
				qry.AlertType.Equal(alertType),
				qry.AlertCreatedDateTime.Equal(alertCreatedDateTime)
			);
			
			return this.Load(qry);
		}
		
		virtual public bool LoadByAlertTypeAlertCreatedDateTime(int alertType, DateTime alertCreatedDateTime)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByAlertTypeAlertCreatedDateTimeDynamic(alertType, alertCreatedDateTime);
			}
			else
			{
				return LoadByAlertTypeAlertCreatedDateTimeStoredProcedure(alertType, alertCreatedDateTime);
			}
		}
		
		private bool LoadByAlertTypeAlertCreatedDateTimeDynamic(int alertType, DateTime alertCreatedDateTime)
		{
			AlertQuery qry = new AlertQuery();
			
			qry.Where
			(
				qry.AlertType == alertType,
				qry.AlertCreatedDateTime == alertCreatedDateTime
			);
			
			return this.Load(qry);
		}
		
		private bool LoadByAlertTypeAlertCreatedDateTimeStoredProcedure(int alertType, DateTime alertCreatedDateTime)
		{
			return LoadByAlertTypeAlertCreatedDateTimeDynamic(alertType, alertCreatedDateTime);
	

		}
		#endregion

		/// <summary>
		/// 	Used internally by the entity's DynamicQuery mechanism.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public AlertQuery Query
		{
			// Created and wired through InitQuery on first access. Load replaces it with the query
			// it runs, and the log calls read LastQuery from it.
			get
			{
				if (this.query == null)
				{
					this.query = new AlertQuery();
					this.InitQuery(query);
				}		
			
				return this.query; 
			}
		}			
		
		/// <summary>
		/// This method is the main mechanism used within the system to load records into this collection.
		/// </summary>
		/// <param name="query">Contains dynamic query object used to load data.</param>
		/// <returns>Returns false if no records are found.</returns>
		public bool Load(AlertQuery query) 
		{
			DateTime start = DateTime.UtcNow;

			this.query = query;
			// The group comes from the query, so it replaces any group set earlier on the
			// collection.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Attaches the collection's load handler before the query runs, and also the
			// collection's connection if the query has none.
			this.InitQuery(this.query);

			// Query now returns the query just stored, so this runs the caller's query.
			bool result = this.Query.Load();

			DateTime stop = DateTime.UtcNow;
			Alert.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

			if(forceDatabaseGroup > 0)
			{
				foreach(Alert entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return result;
		}
		
		#region DynamicQuery Query Hookup
		
		/// <summary>
		/// Gives the framework the same query as the Query property, creating one on demand.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery() 
		{ 
			if (this.query == null)
			{
				this.query = new AlertQuery();
				this.InitQuery(this.query);
			}

			return query; 
		} 
		
		protected void InitQuery(AlertQuery query)
		{
			// Routes the query's loaded results to the collection's OnQueryLoaded handler.
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(base.OnQueryLoaded);
			// A query that already has a connection keeps it, so a connection chosen on the query
			// outranks the collection's.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}				
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query) 
		{ 
			// The cast throws InvalidCastException if a query of another type is passed.
			this.InitQuery((AlertQuery)query);
		} 
		#endregion 
				
		

		
	}
}
