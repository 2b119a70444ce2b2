using System;
using System.ComponentModel;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esAgentClientMapCollection : esEntityCollection<AgentClientMap>
	{
		/// <summary>
		/// Zero is the default group. Load overwrites it with the group of the query it is given.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private AgentClientMapQuery quer;
		public esAgentClientMapCollection()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AgentClientMap", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AgentClientMap", "ForceDataBaseGroup");
		}

		#region Protected Properties

		override protected IMetadata Meta
		{
			get { return AgentClientMapMetadata.Meta(); }
		}

		override protected string GetCollectionName()
		{
	        return "AgentClientMapCollection";
		}
		#endregion
	
		#region LoadPageBy...

		/// <summary>
		/// Loads a page of BusinessObjects's rows from the database.
		/// </summary>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			// This local shadows the field. Load stores it as the collection's current query.
			AgentClientMapQuery quer = new AgentClientMapQuery();
			quer.es.PageSize = pageSize;
			quer.es.PageNumber = pageNumber;

			// With no order items, the page comes back in whatever order the database returns.
			if (orderByItem.Length != 0)
			{
				quer.OrderBy(orderByItem);
			}
			
			return Load(quer);
		}

		/// <summary>
		/// Loads a page of BusinessObjects's rows from the database. 
		/// </summary>
		/// <remarks>No SQL Injection</remarks>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			AgentClientMapQuery quer = new AgentClientMapQuery();
			quer.es.PageSize = pageSize;
			quer.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				quer.OrderBy(columnName, direction);
			}
			
			return Load(quer);
		}

		#endregion
		
		#region LoadPageBy...
		
		#region For Dynamic SQL

		/// <summary>
		/// Gets the count of all BusinessObjects records in the database without any paging.
		/// </summary>
		public virtual int GetRecordCount()
		{
 			DateTime started = DateTime.UtcNow;
			
 			AgentClientMapQuery quer = new AgentClientMapQuery();
			quer.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the row count. The cast to int expects the
			// scalar to be a boxed int.
			quer.es.CountAll = true;

			int recordCount = (int)quer.ExecuteScalar();

			DateTime completed = DateTime.UtcNow;
			AgentClientMap.LogDatabasePerformance(started, completed, QueryTypes.RecordCount, recordCount, ((esDynamicQuerySerializable)Query).es.LastQuery);
			return recordCount;
		}
		
		/// <summary>
		/// Loads a page of AgentClientMap's rows from the database.
		/// </summary>
		/// <param name="idClient">Requires an exact match, this value must be populated.</param>
		/// <param name="status">Requires an exact match, this value must be populated.</param>
		/// <param name="orderByItem"></param>
		/// <remarks>No SQL Injection</remarks>
		public virtual bool LoadPageByIdClientStatus(System.Int64 idClient, System.Int32 status, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			AgentClientMapQuery quer = new AgentClientMapQuery();            
			quer.es.PageSize = pageSize;
			quer.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				quer.OrderBy(orderByItem);
			}

			// Both conditions must hold, so rows are matched on client and status together.
			quer.Where(quer.IdClient == idClient, quer.Status == status);

            return Load(quer);
		}

		/// <summary>
		/// Gets the count of all AgentClientMap records in the database without any paging.
		/// </summary>
		/// <param name="idClient">Requires an exact match, this value must be populated.</param>
		/// <param name="status">Requires an exact match, this value must be populated.</param>
		public virtual int GetRecordCountByIdClientStatus(System.Int64 idClient, System.Int32 status)
		{
 			DateTime started = DateTime.UtcNow;

			AgentClientMapQuery tmp = new AgentClientMapQuery();
			if (this.forceDatabaseGroup > 0) tmp.ForceDataBaseGroup(this.forceDatabaseGroup);
			tmp.es.CountAll = true;			
			tmp.Where(tmp.IdClient == idClient, tmp.Status == status);

			int recordCount = (int)tmp.ExecuteScalar();

			DateTime completed = DateTime.UtcNow;
			AgentClientMap.LogDatabasePerformance(started, completed, QueryTypes.RecordCount, recordCount, ((esDynamicQuerySerializable)Query).es.LastQuery);
			return recordCount;
		}
		/// <summary>
		/// Loads a page of AgentClientMap's rows from the database.
		/// </summary>
		/// <param name="idClient">Requires an exact match, this value must be populated.</param>
		/// <param name="status">Requires an exact match, this value must be populated.</param>
		public virtual bool LoadPageByIdClientStatus(System.Int64 idClient, System.Int32 status, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			AgentClientMapQuery quer = new AgentClientMapQuery();
			quer.es.PageSize = pageSize;
			quer.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				quer.OrderBy(columnName, direction);
			}
			quer.Where(quer.IdClient == idClient, quer.Status == status);

            return Load(quer);
		}


		#endregion
		
		#region For Stored Procedure

		/// <summary>
		/// Loads the rows matching the given client and status.
		/// </summary>
		/// <param name="idClient">Requires an exact match, this value must be populated.</param>
		/// <param name="status">Requires an exact match, this value must be populated.</param>
		public virtual bool LoadByIdClientStatus(System.Int64 idClient, System.Int32 status)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientStatusDynamic(idClient, status);
			else
				return LoadByIdClientStatusStoredProcedure(idClient, status);
		}

		private bool LoadByIdClientStatusDynamic(System.Int64 idClient, System.Int32 status)
		{
			AgentClientMapQuery query = new AgentClientMapQuery();
			// This query gets no group of its own, so Load resets the collection's group from the
			// query.
			query.Where(query.IdClient == idClient, query.Status == status);
			
			return Load(query);
		}
		
		private bool LoadByIdClientStatusStoredProcedure(System.Int64 idClient, System.Int32 status)
		{
			// The primary-key procedure takes neither parameter, so the rows are loaded through the
			// dynamic query.
			return LoadByIdClientStatusDynamic(idClient, status);
		}

		#endregion
		
		#endregion
		
		#region Query Logic

		[System.ComponentModel.Browsable(false)]
		public AgentClientMapQuery Query
		{
			get
			{
				if (quer == null)
				{
					quer = new AgentClientMapQuery();
					InitQuery(quer);
				}

				return quer;
			}
		}

		public bool Load(AgentClientMapQuery query)
		{
			DateTime started = DateTime.UtcNow;
			quer = query;
            // The collection adopts the query's group, so a later default Query or count uses the
            // same group.
            forceDatabaseGroup = quer.forceDatabaseGroup;
			InitQuery(quer);
			bool retVal = Query.Load();
			DateTime completed = DateTime.UtcNow;
			AgentClientMap.LogDatabasePerformance(started, completed, QueryTypes.Load, this.Count,
				((esDynamicQuerySerializable)Query).es.LastQuery);
            
            // Every loaded entity gets the same group, so later loads or saves on an item hit the
            // database the collection came from.
            if (forceDatabaseGroup > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }   
			return retVal;
		}
		
		/// <summary>
		/// The framework asks for the query here. It is created lazily, like in the Query property.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (quer == null)
			{
				quer = new AgentClientMapQuery();
				InitQuery(quer);
			}
			return quer;
		}
		
		protected void InitQuery(AgentClientMapQuery query)
		{
            query.OnLoadDelegate = base.OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;
            }
		}			
		
		/// <summary>
		/// Queries attached by the framework get the same load delegate and connection as ones
		/// built here.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((AgentClientMapQuery)query);
		}		
		#endregion
			
	}
}
