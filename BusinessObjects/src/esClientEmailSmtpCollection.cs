/*
 * Base collection for ClientEmailSmtp entities that picks a named SQL connection through
 * SessionData and loads rows through a ClientEmailSmtpQuery. The forceDatabaseGroup field feeds
 * the connection name. Load copies that field from the query it receives and pushes it to each
 * loaded entity when above zero. The paged loads funnel into Load, which stores the query, wires
 * it via InitQuery, runs it and logs timing through ClientEmailSmtp.LogDatabasePerformance. Query
 * and GetDynamicQuery create and wire a query lazily when none is held.
 */
using System;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientEmailSmtpCollection : EntitySpaces.Core.esEntityCollection<ClientEmailSmtp>
	{
		/// <summary>
		/// Zero until ForceDataBaseGroup or Load sets it; field initializers run before the
		/// constructor body, so the constructor always passes 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ClientEmailSmtpQuery query;

		#region Constructor
		public esClientEmailSmtpCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientEmailSmtp", "Constructor");
		}
		#endregion

		#region Force DatabaseGroup

		/// <summary>
		/// DALVERIX SYSTEM - Force's the select/load to the passed EntityDatabase
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			// Recomputes the connection name with the new group; a later Load replaces the group
			// with the one held by its query.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientEmailSmtp", "ForceDataBaseGroup");
		}
		#endregion

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ClientEmailSmtpMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "ClientEmailSmtpCollection";
		}

		#region LoadPagedQuery

		/// <summary>
		/// DALVERIX SERVER SIDE PAGED OPERATION.
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// A fresh query, so paging and ordering are independent of any held query; an empty
			// orderByItem array adds no OrderBy.
			ClientEmailSmtpQuery query = new ClientEmailSmtpQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}

		/// <summary>
		/// DALVERIX SERVER SIDE PAGED OPERATION.
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			ClientEmailSmtpQuery query = new ClientEmailSmtpQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exact empty string skips ordering; a null columnName is passed on to
			// OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return Load(query);
		}
		#endregion

		#region GetRecordCount

		/// <summary>
		///	DALVERIX SYSTEM - GetRecordCount
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{
			DateTime logTimerStart = System.DateTime.UtcNow;

			ClientEmailSmtpQuery query = new ClientEmailSmtpQuery();
			// Carries the collection's group into the count query.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// Unboxing to int throws InvalidCastException if the scalar is not a boxed int, e.g. a
			// long or DBNull.
			int count = (int)query.ExecuteScalar();

			DateTime logTimerEnd = System.DateTime.UtcNow;
			// The logged query text comes from the collection's Query property, which creates a
			// query if none is held, rather than from the count query above.
			ClientEmailSmtp.LogDatabasePerformance(logTimerStart, logTimerEnd,
				QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		#endregion

		#region Query Logic

		/// <summary>
		/// DALVERIX SYSTEM - Querying Logic.  
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ClientEmailSmtpQuery Query
		{
			get
			{

				if (this.query == null)
				{
					this.query = new ClientEmailSmtpQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// DALVERIX SYSTEM - Querying Logic.  
		/// </summary>
		public bool Load(ClientEmailSmtpQuery query)
		{
			DateTime logTimerStart = System.DateTime.UtcNow;

			// The passed query replaces any held one, so Query and GetDynamicQuery return it
			// afterwards.
			this.query = query;
			// The query's group overwrites the collection's; for example, a collection forced to
			// group 2 that loads a query with group 0 ends with 0 and skips the per-entity step
			// below.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			InitQuery(this.query);
			// Query returns the query just stored, since the field is no longer null.
			bool retVal = Query.Load();

			DateTime logTimerEnd = System.DateTime.UtcNow;
			ClientEmailSmtp.LogDatabasePerformance(logTimerStart, logTimerEnd,
				QueryTypes.Load, this.Count, query.es.LastQuery);

			// Each loaded entity is forced to the same group only when the group is positive; zero
			// or negative leaves entities untouched.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ClientEmailSmtp entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return retVal;
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ClientEmailSmtpQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		// Here we just centralize our Query initialization stuff
		protected void InitQuery(ClientEmailSmtpQuery query)
		{
			// Rewired on every call, so loaded results go to this collection's OnQueryLoaded for
			// whichever query ran last.
			query.OnLoadDelegate = OnQueryLoaded;

			// A query that already has a connection keeps it; otherwise it shares the collection's
			// connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)(this)).Connection;
			}
		}

		// This implements the abstract  method of esEntityCollectionBase
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a
			// ClientEmailSmtpQuery.
			InitQuery((ClientEmailSmtpQuery)query);
		}
		#endregion
	}
}
