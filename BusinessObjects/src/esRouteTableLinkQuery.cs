/*
 * Abstract EntitySpaces dynamic query for RouteTableLink that starts on the read-only SQL1RO
 * connection. Its methods switch the connection name between SQL1, SQL1RO_Force and SQL1RO, using
 * the stored group. ForceDataBaseGroup itself switches to SQL1, so call it before ReadOnlyForceDb.
 * For example, ForceDataBaseGroup(2) followed by ReadOnlyForceDb ends on SQL1RO_Force with group
 * 2, while the reverse order ends on SQL1. The column properties supply typed items for Where and
 * OrderBy.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
	abstract public class esRouteTableLinkQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Still 0 when the constructor runs, so the initial read-only connection always uses group
		/// 0.
		/// </summary>
		internal int forceDatabaseGroup;

		public esRouteTableLinkQuery() 
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RouteTableLink", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RouteTableLink", "ReadOnlyForceDb" );
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Ignores the stored group and uses 0, without changing forceDatabaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RouteTableLink", "ForceSQL1CAREWHENUSED");
		}
		
		/// <summary>
		/// CountAll is reset after the scalar call so the same query can later load rows; if
		/// ExecuteScalar throws, it stays set.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
		    this.es.CountAll = true;
		    int iRecordCount = (int)this.ExecuteScalar();
		    this.es.CountAll = false;
		    DateTime dtEnd = DateTime.UtcNow;
		    RouteTableLink.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, iRecordCount, this.es.LastQuery);
			return iRecordCount;
		}

		#region Properties
		protected override IMetadata Meta
		{
			get
			{
				return RouteTableLinkMetadata.Meta();
			}
		}

		/// <summary>
		/// Every access creates a new item bound to this query, naming the column and its system
		/// type for building conditions.
		/// </summary>
		public esQueryItem IdRouteTableLink
		{
			get
			{
				return new esQueryItem(this, "IdRouteTableLink", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdRouteTable
		{
			get
			{
				return new esQueryItem(this, "IdRouteTable", esSystemType.Int64);
			}
		} 
		
		public esQueryItem RouteTableLinkPriority
		{
			get
			{
				return new esQueryItem(this, "RouteTableLinkPriority", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableLinkStatus
		{
			get
			{
				return new esQueryItem(this, "RouteTableLinkStatus", esSystemType.Int32);
			}
		} 
		
		public esQueryItem RouteTableLinkCreatedDate
		{
			get
			{
				return new esQueryItem(this, "RouteTableLinkCreatedDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem RouteTableLinkCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "RouteTableLinkCreatedIdUser", esSystemType.Int64);
			}
		} 
		
		public esQueryItem LinkIdRouteTable
		{
			get
			{
				return new esQueryItem(this, "LinkIdRouteTable", esSystemType.Int64);
			}
		} 
		
		#endregion
		
	}
}
