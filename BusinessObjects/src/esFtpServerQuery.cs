/*
 * Builds queries over the FtpServer columns and chooses the named SQL connection each query runs
 * on. A new query starts on the SQL1RO connection; ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED rename it, and each call replaces whatever name was
 * set before. Each column property hands out an esQueryItem for building Where and OrderBy
 * conditions, and GetRecordCount runs the query as a timed COUNT.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpServerQuery : esDynamicQuery
	{
	
		#region Convenience Methods
		/// <summary>
		/// Group passed to every connection-name lookup except ForceSQL1CAREWHENUSED; the
		/// collection copies it during Load.
		/// </summary>
		internal int forceDatabaseGroup=0;

		#region Connection Constructor	
		/// <summary>
		/// Runs with the group still 0, so each new query starts on the SQL1RO connection for no
		/// forced group.
		/// </summary>
		public esFtpServerQuery() 
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO,forceDatabaseGroup,
				"FtpServer", "Constructor");
		}
		#endregion

		#region DB Switching
		/// <summary>
		/// Uses the group stored at call time, so call ForceDataBaseGroup first if the query needs
		/// both a group and this connection type.
		/// </summary>
		public void ReadWriteDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,
				"FtpServer", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup,
				"FtpServer", "ReadOnlyForceDb");
		}
		#endregion

		#region Force Database
		/// <summary>
		/// Besides storing the group, this also moves the query onto a SQL1 connection; to stay on
		/// SQL1RO_Force, call ReadOnlyForceDb afterwards.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"FtpServer", "ForceDataBaseGroup");
		}
		#endregion

		#region ForceSQL1CAREWHENUSED
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0,
			// 0 means nothing forced
				"FtpServer", "ForceSQL1CAREWHENUSED");
		}
		#endregion

		#region esFtpServerMetadata

		protected override IMetadata Meta
		{
			get
			{
				return FtpServerMetadata.Meta();
			}
		}	
		#endregion
		#endregion

		#region Convenience Methods
		/// <summary>
		/// CountAll is cleared again after the scalar runs so the same query can still load rows;
		/// an exception from ExecuteScalar leaves it set.
		/// </summary>
		public int GetRecordCount()
		{
		DateTime dt1 = DateTime.UtcNow;
		es.CountAll = true;
        int count = (int) ExecuteScalar();
		es.CountAll = false;
		DateTime dt2 = DateTime.UtcNow;
		FtpServer.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count, es.LastQuery);
		return count;
		}
		#endregion

		#region IdFtpServer
		
		/// <summary>
		/// Every get returns a new item tied to this query, carrying the column name from the
		/// metadata and the column's type.
		/// </summary>
		public esQueryItem IdFtpServer
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.IdFtpServer, esSystemType.Int64);
			}
		}		
		
		#endregion
		
		#region FtpServerAddress
		
		public esQueryItem FtpServerAddress
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerAddress, esSystemType.String);
			}
		}		
		
		#endregion
		
		#region FtpServerCreated
		
		public esQueryItem FtpServerCreated
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerCreated, esSystemType.DateTime);
			}
		}		
		
		#endregion
		
		#region FtpServerCreatedIdUser
		
		public esQueryItem FtpServerCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerCreatedIdUser, esSystemType.Int64);
			}
		}		
		
		#endregion
		
		#region FtpServerUser
		
		public esQueryItem FtpServerUser
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerUser, esSystemType.String);
			}
		}		
		
		#endregion
		
		#region FtpServerPwd
		
		public esQueryItem FtpServerPwd
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerPwd, esSystemType.String);
			}
		}		
		
		#endregion
		
		#region FtpServerStatus
		
		/// <summary>
		/// Int32 item compared against a status value in the collection's filtered loads and
		/// counts.
		/// </summary>
		public esQueryItem FtpServerStatus
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerStatus, esSystemType.Int32);
			}
		}		
		
		#endregion
		
		#region IdClient
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}		
		
		#endregion
		
		#region FtpServerAction
		
		public esQueryItem FtpServerAction
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerAction, esSystemType.String);
			}
		}		
		
		#endregion
		
		#region FtpServerAccountValue
		
		public esQueryItem FtpServerAccountValue
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerAccountValue, esSystemType.Int64);
			}
		}		
		
		#endregion
		
		#region FtpServerSubPath
		
		public esQueryItem FtpServerSubPath
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpServerSubPath, esSystemType.String);
			}
		}		
		
		#endregion
		
		#region FtpAs2PathInbound
		
		public esQueryItem FtpAs2PathInbound
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpAs2PathInbound, esSystemType.String);
			}
		}		
		
		#endregion
		
		#region FtpIsSftp
		
		public esQueryItem FtpIsSftp
		{
			get
			{
				return new esQueryItem(this, FtpServerMetadata.ColumnNames.FtpIsSftp, esSystemType.Boolean);
			}
		}		
		
		#endregion
		
	}
}
