/*
 * Loads sets of CardfileNotes rows into an EntitySpaces collection, either page by page or in
 * full, optionally filtered by CardfileId and CardfileEntityType, and counts rows with CountAll
 * queries. Query-based loads go through Load(CardfileNotesQuery), which reconciles the
 * collection's forced database group with the query's, times the load, and pushes the resulting
 * group onto each loaded entity. The collection keeps one query object that Query, GetDynamicQuery
 * and HookupQuery all prepare through InitQuery.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of CardfileNotes.
	/// </summary>
	[Serializable]
	abstract public class esCardfileNotesCollection : esEntityCollection<CardfileNotes>
	{
		/// <summary>
		/// Group passed to SessionData for the connection name; Load can overwrite it with the
		/// group of the query it runs.
		/// </summary>
		internal int forceDatabaseGroup;
		public esCardfileNotesCollection()
		{
			// Resolved with the group still at zero, because fields hold their defaults when the
			// constructor runs.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CardfileNotes", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CardfileNotes", "ForceDataBaseGroup");
		}

		#region IMetadata Members

		protected override IMetadata Meta
		{
			get
			{
				return CardfileNotesMetadata.Meta();
			}
		}
		
		#endregion
	
		#region Strongly typed methods

		protected override string GetCollectionName()
		{
			return "CardfileNotesCollection";
		}
		
		#region LoadPageBy...
		
		/// <summary>
		/// Page size and number go onto the query as given; ordering is added only when at least
		/// one item is passed.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CardfileNotesQuery query = new CardfileNotesQuery();			

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0) query.OrderBy(orderByItem);

			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string  columnName, esOrderByDirection direction)
		{
			CardfileNotesQuery query = new CardfileNotesQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name leaves the page unordered.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}

		#endregion
		
		#region GetRecordCount...
		
		public virtual int GetRecordCount()
		{
			System.DateTime querySendTime = System.DateTime.UtcNow;
			var query = new CardfileNotesQuery();
			// This count applies the forced group, as the filtered count does.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes the query return a row count, whose scalar is cast to int; the same
			// count is logged as the row figure.
			query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();
			System.DateTime querySendTimeEnd = System.DateTime.UtcNow;
            CardfileNotes.LogDatabasePerformance(querySendTime, querySendTimeEnd, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}
		
		#endregion
		
		#region LoadPageByCardfileIdCardfileEntityType...
		
		public virtual bool LoadPageByCardfileIdCardfileEntityType(System.Int64 cardfileId, System.Int32 cardfileEntityType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
		{
			CardfileNotesQuery query = new CardfileNotesQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0) query.OrderBy(orderByItem);

			// Both conditions are required, so only rows matching both the card file id and the
			// entity type are returned.
			query.Where(query.CardfileId == cardfileId, query.CardfileEntityType == cardfileEntityType);

			return this.Load( query );
		}

		public virtual int GetRecordCountByCardfileIdCardfileEntityType(System.Int64 cardfileId, System.Int32 cardfileEntityType)
		{
			System.DateTime querySendTime = System.DateTime.UtcNow;
			var query = new CardfileNotesQuery();
			// The group is forced only when one is set.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;

			query.Where(query.CardfileId == cardfileId, query.CardfileEntityType == cardfileEntityType);

			int count = (int)query.ExecuteScalar();
			System.DateTime querySendTimeEnd = System.DateTime.UtcNow;
            CardfileNotes.LogDatabasePerformance(querySendTime, querySendTimeEnd, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}

		public virtual bool LoadPageByCardfileIdCardfileEntityType(System.Int64 cardfileId, System.Int32 cardfileEntityType, int pageSize, int pageNumber, string  columnName, esOrderByDirection direction)
		{
			CardfileNotesQuery query = new CardfileNotesQuery(); ;
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.CardfileId == cardfileId, query.CardfileEntityType == cardfileEntityType);

			return this.Load( query );
		}
		#endregion
		

		
		#region LoadByCardfileIdCardfileEntityType
		
		/// <summary>
		/// Loads a collection of CardfileNotes by CardfileId and CardfileEntityType. 
		/// </summary>
		/// <param name="cardfileId"></param>
		/// <param name="cardfileEntityType"></param>
		/// <returns>bool - true on success, false on failure</returns>
		/// <example>
		/// This sample demonstrates calling the LoadByCardfileIdCardfileEntityType function
		/// <code>
		/// 	CardfileNotesCollection obj = new CardfileNotesCollection();
		/// 	bool success = obj.LoadByCardfileIdCardfileEntityType(cardfileId, cardfileEntityType);
		///		if(success)
		///		{
		///         // Do something
		///		}
		/// </code>
		/// </example>
		public virtual bool LoadByCardfileIdCardfileEntityType(System.Int64 cardfileId, System.Int32 cardfileEntityType)
		{
			// As in the entity, the connection's access type chooses between a dynamic query and
			// the stored procedure.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByCardfileIdCardfileEntityTypeDynamic(cardfileId, cardfileEntityType);
			else
				return LoadByCardfileIdCardfileEntityTypeStoredProcedure(cardfileId, cardfileEntityType);
		}
		
		/// <summary>
		/// Loads a collection of CardfileNotes using a Dynamic Query through the DataAccessLayer.
		/// </summary>
		/// <param name="cardfileId"></param>
		/// <param name="cardfileEntityType"></param>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByCardfileIdCardfileEntityTypeDynamic(System.Int64 cardfileId, System.Int32 cardfileEntityType)
		{
			// No group is set here; Load(CardfileNotesQuery) applies the collection's group before
			// running the query.
			CardfileNotesQuery query = new CardfileNotesQuery();
			query.Where(query.CardfileId == cardfileId, query.CardfileEntityType == cardfileEntityType);
			
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection of CardfileNotes using the stored procedure spLoadByPrimaryKey.
		/// </summary>
		/// <param name="cardfileId"></param>
		/// <param name="cardfileEntityType"></param>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByCardfileIdCardfileEntityTypeStoredProcedure(System.Int64 cardfileId, System.Int32 cardfileEntityType)
		{
		    esParameters parms = new esParameters();
			// The two filter values are passed as the named parameters CardfileId and
			// CardfileEntityType.
			parms.Add("CardfileId", cardfileId);
			parms.Add("CardfileEntityType", cardfileEntityType);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion
		
		#region Query Logic

		[Browsable(false)]
		public CardfileNotesQuery Query
		{
			get
			{
				// Created lazily without copying a connection name; InitQuery then gives it the
				// collection's connection if it has none.
				if (this.query == null)
				{
					this.query = new CardfileNotesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

        /// <summary>
        /// Runs the given query into this collection, timing it and logging this.Count as the row
        /// count.
        /// </summary>
        public bool Load(CardfileNotesQuery query)
		{
            DateTime querySendTime = System.DateTime.UtcNow;
            this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			// For example, a collection on group 2 running a query on group 0 loads on group 2,
			// and a collection on group 0 running a query on group 3 ends up on group 3.
			forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			bool success = Query.Load();
            DateTime querySendTimeEnd = System.DateTime.UtcNow;
            CardfileNotes.LogDatabasePerformance(querySendTime, querySendTimeEnd, QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Each loaded entity gets the same group so that its own connection name, resolved at
            // construction with group zero, matches the one used for the load.
            if (forceDatabaseGroup > 0 )
			{
				foreach (var entity in this)
				{
				  entity.ForceDataBaseGroup(forceDatabaseGroup);
				} 
			}

			return success;		
        }

        /// <summary>
        /// Gives the base class the shared query, creating and hooking it up on first request, as
        /// Query does.
        /// </summary>
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new CardfileNotesQuery();
                this.InitQuery(query);
            }
            return this.query;
        }
		
		protected void InitQuery(CardfileNotesQuery query)
		{
			// Loaded rows flow back into this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Casts to CardfileNotesQuery, so a query of any other type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CardfileNotesQuery) query);
		}
		#endregion
		
		private CardfileNotesQuery query;
	}
}
