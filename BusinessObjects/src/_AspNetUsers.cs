/*
 * Defines the abstract EntitySpaces collection and query bases for the AspNetUsers table. Both
 * resolve their connection name through SessionData.GetSqlConnName, from a connection setting
 * (SQL1, SQL1RO or SQL1RO_Force) and a database group number that starts at 0 and can be forced.
 * The collection loads through a query: Load adopts the query's group and wires the query back to
 * the collection. It then times the call and logs it through AspNetUsers.LogDatabasePerformance,
 * and pushes a forced group onto each loaded entity. The query exposes one esQueryItem per column
 * and a record count that toggles CountAll around a scalar call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAspNetUsersCollection : esEntityCollection<AspNetUsers>
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup or Load sets it; a value above 0 is copied to every
		/// entity that Load returns.
		/// </summary>
		internal int forceDatabaseGroup;
		private AspNetUsersQuery query;

		#region Constructor
		public esAspNetUsersCollection()
		{
			// Runs while forceDatabaseGroup is still 0, so the SQL1 connection for group 0 is
			// chosen.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUsers", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Re-resolves the connection for the new group; queries created later do not get this
			// group unless it is passed to them, as GetRecordCount does.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUsers", "ForceDataBaseGroup");
		}
		#endregion

		#region Protected Overrides
		protected override IMetadata Meta
		{
			get { return AspNetUsersMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "AspNetUsersCollection";
		}
		#endregion

		#region Convenience Paging Methods
		#region LoadPageBy - Dynamic
		/// <summary>
		/// Loads a collection using the PageNumber/PageSize paging mechanism.
		/// </summary> 
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query keeps group 0, and Load copies that group into the collection, so
			// paging resets any forced group. An empty orderByItem array leaves the query without
			// OrderBy.
			AspNetUsersQuery query = new AspNetUsersQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection using the PageNumber/PageSize paging mechanism.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AspNetUsersQuery query = new AspNetUsersQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exact empty string skips ordering; for example, LoadPageBy(20, 3, "",
			// direction) asks for page number 3 with page size 20 and no OrderBy.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion
		#endregion

		#region ICloneable Members
		public virtual int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;

			AspNetUsersQuery query = new AspNetUsersQuery();
			// The count query is forced onto the collection's group, which also switches it to the
			// SQL1 connection setting.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			object obj = query.ExecuteScalar();
			// The cast needs the scalar to be a boxed int; any other type throws
			// InvalidCastException.
			int count = (int)obj;

			DateTime endTime = DateTime.UtcNow;

			AspNetUsers.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return (int)count;
		}
		#endregion

		#region IEnumerable<AspNetUsers> Members
		[BrowsableAttribute(false)]
		public AspNetUsersQuery Query
		{
			get
			{
				// Creates and wires the query the first time it is read; GetDynamicQuery shares
				// this same field.
				if(this.query == null)
				{
					this.query = new AspNetUsersQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(AspNetUsersQuery query)
		{
			DateTime startTime = DateTime.UtcNow;

			// The passed query replaces any stored one, and its group overrides the collection's.
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Wiring happens before Load, so the OnQueryLoaded callback is set before the query
			// runs.
			this.InitQuery(this.query);
			bool result = this.query.Load();

			DateTime endTime = DateTime.UtcNow;

			AspNetUsers.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Forcing each entity keeps later operations on them in the same database group; at
			// group 0 the entities keep their own defaults.
			if(this.forceDatabaseGroup > 0)
			{
				foreach(AspNetUsers entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return result;
		}
		#endregion

		#region Protected Overridables		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new AspNetUsersQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		protected void InitQuery(AspNetUsersQuery query)
		{
			// Routes loaded data back to this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already on the query is kept; only a query without one takes the
			// collection's.
			if(query.es2.HasConnection == false)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not an AspNetUsersQuery.
			this.InitQuery((AspNetUsersQuery)query);
		}
		#endregion
	}

	[Serializable]
	abstract public class esAspNetUsersQuery : esDynamicQuery
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup sets it; the other connection methods reuse it.
		/// </summary>
		internal int forceDatabaseGroup;

		#region Constructor
		/// <summary>
		/// New queries start on the SQL1RO setting for group 0, unlike the collection, which starts
		/// on SQL1.
		/// </summary>
		public esAspNetUsersQuery()
		{
			// assign the default connection
				es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "AspNetUsers", "Constructor");

		}

		/// <summary>
		/// ReadWriteDb and ReadOnlyForceDb change the setting but keep the current group. Call
		/// ForceDataBaseGroup first, because it resets the setting to SQL1 and would undo
		/// ReadOnlyForceDb.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUsers", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "AspNetUsers", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUsers", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Uses group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged, so
			// a later ReadWriteDb returns to the forced group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "AspNetUsers", "ForceSQL1CAREWHENUSED");
		}
		#endregion

		#region Protected Overrides
		protected override IMetadata Meta
		{
			get { return AspNetUsersMetadata.Meta(); }
		}
		#endregion

		#region ICloneable Members
		public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;

			// CountAll is switched off again afterwards so the same query can still load rows; if
			// ExecuteScalar throws, it stays on.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime endTime = DateTime.UtcNow;

			AspNetUsers.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return (int)count;
		}
		#endregion

		#region Dynamic Result HelperMethods
		#region Properties

		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query and the column's constant
		/// name, for use in where and order clauses.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, AspNetUsersMetadata.ColumnNames.Id, esSystemType.String);
			}
		}
		public esQueryItem UserName
		{
			get
			{
				return new esQueryItem(this, AspNetUsersMetadata.ColumnNames.UserName, esSystemType.String);
			}
		}
		public esQueryItem PasswordHash
		{
			get
			{
				return new esQueryItem(this, AspNetUsersMetadata.ColumnNames.PasswordHash, esSystemType.String);
			}
		}
		public esQueryItem SecurityStamp
		{
			get
			{
				return new esQueryItem(this, AspNetUsersMetadata.ColumnNames.SecurityStamp, esSystemType.String);
			}
		}
		public esQueryItem Discriminator
		{
			get
			{
				return new esQueryItem(this, AspNetUsersMetadata.ColumnNames.Discriminator, esSystemType.String);
			}
		}
		#endregion

		#endregion

	}
}
