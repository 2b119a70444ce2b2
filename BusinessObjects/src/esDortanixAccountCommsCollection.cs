/*
 * Holds the abstract base collection and query for DortanixAccountComms rows, each of which picks
 * a named connection from SessionData. Collections start on the read-write connection and queries
 * on the read-only one. A forced database group changes that connection name, passes from a loaded
 * query into the collection, and from there to each loaded entity. Loads and record counts are
 * timed and logged along with the generated SQL.
 */
using System;
using System.Linq;
using EntitySpaces.Core;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for DortanixAccountComms rows; connection names come from SessionData,
	/// read-write by default, and any forced database group set here is passed on to queries and
	/// loaded entities.
	/// </summary>
	[Serializable]
	abstract public class esDortanixAccountCommsCollection : esEntityCollection<DortanixAccountComms>
	{
		#region Constructor

		/// <summary>
		/// Forced database group, where 0 means none. Load overwrites it with the loaded query's
		/// value.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private DortanixAccountCommsQuery query;

		public esDortanixAccountCommsCollection()
		{
			// forceDatabaseGroup is still 0 here, so construction always asks for the ungrouped
			// SQL1 connection.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixAccountComms", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixAccountComms", "ForceDataBaseGroup");
		}

		#endregion

		override protected IMetadata Meta
		{
			get { return DortanixAccountCommsMetadata.Meta(); }
		}

		#region Query Logic

		protected override string GetCollectionName() 
		{
			return "DortanixAccountCommsCollection";
		}

		/// <summary>
		/// The query is new, so its group is 0 and Load resets this collection's group to 0. With
		/// no order items, no ordering is added.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixAccountCommsQuery query = new DortanixAccountCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0) //custom order by item(s) sent by user
			{
			   query.OrderBy(orderByItem);
			}

			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixAccountCommsQuery query = new DortanixAccountCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name leaves the query unordered.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			DortanixAccountCommsQuery query = new DortanixAccountCommsQuery();
			// Forcing the group also moves this query to the read-write connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime finish = DateTime.UtcNow;
			// Logs the elapsed UTC time, the count and the generated SQL.
			DortanixAccountComms.LogDatabasePerformance(start,finish,QueryTypes.RecordCount,count,query.es.LastQuery);
			return count;
		}

		[System.ComponentModel.Browsable(false)]
		public DortanixAccountCommsQuery Query
		{
			get
			{
				// Created on first use and wired through InitQuery to this collection's connection
				// and load callback.
				if (query == null)
				{
					query = new DortanixAccountCommsQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Replaces the collection's current query with the one passed in and adopts its group
		/// before loading. The logged row count is Count after loading, and a positive group is
		/// pushed to each loaded entity.
		/// </summary>
		public bool Load(DortanixAccountCommsQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);

			bool ret = Query.Load();

			DateTime finish = DateTime.UtcNow;
			DortanixAccountComms.LogDatabasePerformance(start,finish,QueryTypes.Load, this.Count, Query.es.LastQuery);

			if (forceDatabaseGroup > 0)
			{
				foreach (DortanixAccountComms entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return ret;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new DortanixAccountCommsQuery();
				InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(DortanixAccountCommsQuery query)
		{
			// Hooks the collection's OnQueryLoaded as the query's load callback. The collection's
			// connection is copied only when the query has none, so a connection already set on
			// the query is kept.
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast requires a DortanixAccountCommsQuery, and any other query type throws
			// InvalidCastException.
			InitQuery((DortanixAccountCommsQuery)query);
		}
		
		#endregion
	}
	
	[Serializable]
	abstract public class esDortanixAccountCommsQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esDortanixAccountCommsQuery()
		{
			// Queries start read-only, and the methods below replace the connection name
			// afterwards.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "DortanixAccountComms", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixAccountComms", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixAccountComms", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Setting a group always switches to the read-write connection and drops any earlier
			// read-only choice.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixAccountComms", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Uses group 0 whatever forceDatabaseGroup holds, and leaves the field unchanged.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "DortanixAccountComms", "ForceSQL1CAREWHENUSED");
		}
	
		override protected IMetadata Meta
		{
			get { return DortanixAccountCommsMetadata.Meta(); }
		}

		public int GetRecordCount() 
		{
			DateTime start = DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Clearing CountAll lets the same query load rows later; if ExecuteScalar throws, this
			// reset is skipped.
			this.es.CountAll = false;
			DateTime finish = DateTime.UtcNow;
			DortanixAccountComms.LogDatabasePerformance(start,finish,QueryTypes.RecordCount,count,this.es.LastQuery);
			return count;
		}

		public esQueryItem IdDortanixAccountComms
		{
			// Each column property returns a new esQueryItem bound to this query, with the column
			// name and type that match the metadata.
			get { return new esQueryItem(this, DortanixAccountCommsMetadata.ColumnNames.IdDortanixAccountComms, esSystemType.Int64); }
		}

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, DortanixAccountCommsMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}

		public esQueryItem DortanixAccountCommsDate
		{
			get { return new esQueryItem(this, DortanixAccountCommsMetadata.ColumnNames.DortanixAccountCommsDate, esSystemType.DateTime); }
		}

		public esQueryItem DortanixAccountCommsType
		{
			get { return new esQueryItem(this, DortanixAccountCommsMetadata.ColumnNames.DortanixAccountCommsType, esSystemType.Int32); }
		}

		public esQueryItem MiscId
		{
			get { return new esQueryItem(this, DortanixAccountCommsMetadata.ColumnNames.MiscId, esSystemType.Int64); }
		}

	}

}
