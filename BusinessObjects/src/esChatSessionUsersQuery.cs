/*
 * Builds filtered queries over ChatSessionUsers and picks which database connection they run on.
 * The constructor starts on the read-only connection, and each routing method overwrites the
 * connection name, so the last call before execution wins. ForceDataBaseGroup also stores the
 * group that ReadWriteDb and ReadOnlyForceDb then pass along.
 */
using System;
using BusinessObjects;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esChatSessionUsersQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 until ForceDataBaseGroup sets it, so
		/// the constructor passes 0.
		/// </summary>
		internal int forceDatabaseGroup;
		
		///<summary>
		/// Default constructor, sets the initial read-only connection name
		/// </summary>
		public esChatSessionUsersQuery() : base()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ChatSessionUsers", "Constructor");
		}

		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ChatSessionUsers", "ReadWriteDb");

		}

		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ChatSessionUsers", "ReadOnlyForceDb");

		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Setting a group also switches to the read-write connection, so call ReadOnlyForceDb
			// afterwards to read from that group.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ChatSessionUsers", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 instead of the stored group.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ChatSessionUsers", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get { return BusinessObjects.ChatSessionUsersMetadata.Meta(); }
		}

			
		/// <summary>
		/// CountAll makes ExecuteScalar return the row count; it is cleared afterwards so later
		/// loads of this query fetch rows again, and the elapsed time is logged with the last SQL
		/// text.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			this.es.CountAll = true;

			int count = (int)this.ExecuteScalar();

			this.es.CountAll = false;

			DateTime stop = DateTime.UtcNow;
			BusinessObjects.ChatSessionUsers.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}		

		#region esQueryItems

		/// <summary>
		/// Each getter returns a new item naming the column and its type; the names must match the
		/// metadata columns.
		/// </summary>
		public esQueryItem IdChatSessionUsers
		{
			get { return new esQueryItem(this, "IdChatSessionUsers", esSystemType.Int64); }
		}
		
		public esQueryItem IdChatSession
		{
			get { return new esQueryItem(this, "IdChatSession", esSystemType.Int64); }
		}
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, "IdUser", esSystemType.Int64); }
		}
		
		public esQueryItem ChatSessionUserStatus
		{
			get { return new esQueryItem(this, "ChatSessionUserStatus", esSystemType.Int32); }
		}
		
		public esQueryItem ChatSessionUserEnterDate
		{
			get { return new esQueryItem(this, "ChatSessionUserEnterDate", esSystemType.DateTime); }
		}
		
		public esQueryItem ChatSessionUserInviteTime
		{
			get { return new esQueryItem(this, "ChatSessionUserInviteTime", esSystemType.DateTime); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
		
		public esQueryItem ChatSessionUserLastOpenedTicks
		{
			get { return new esQueryItem(this, "ChatSessionUserLastOpenedTicks", esSystemType.Int64); }
		}
		
		#endregion

	}
}
