using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetLoginQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		#region Convenience Methods
		
		public esWidgetLoginQuery()
		{
			// forceDatabaseGroup is still zero here, so the default read-only connection is
			// chosen.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "WidgetLogin", "Constructor");
		}
		/// <summary>
		/// Used to force a query to the R/W database,
		/// IE, a chain like this "testQuery.ReadWriteDb().ReadOnlyForceDb()"
		/// will force the testQuery back to the default ReadOnly db.
		/// </summary>
		public void ReadWriteDb()
		{
			// Uses the current forceDatabaseGroup, so call ForceDataBaseGroup first if both are
			// needed.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetLogin", "ReadWriteDb");
		}
		/// <summary>
		/// Used to force a query back to the ReadOnly Db,
		/// used only if we charge back to the R/W Db.
		/// IE, a chain like this "testQuery.ReadWriteDb().ReadOnlyForceDb()"
		/// will force the testQuery back to the default ReadOnly db.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "WidgetLogin", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Used to force the connection to go to specifics DBs.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Set before renaming the connection, because the name is derived from this value. The
			// name also switches to the read/write group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetLogin", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Used to force the connection to go to SQL1.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group zero, so any group set by ForceDataBaseGroup is ignored for this
			// connection name while forceDatabaseGroup itself is unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WidgetLogin", "ForceSQL1CAREWHENUSED");
		}
		#endregion
		#region Convenience Properties
		public int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
		
			// CountAll is reset afterwards so the same query can still load rows; if ExecuteScalar
			// throws, it stays set.
			this.es.CountAll = true;
			// The cast throws if the scalar comes back as a type other than a boxed int.
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			System.DateTime end = System.DateTime.UtcNow;
			
			WidgetLogin.LogDatabasePerformance(start, end, QueryTypes.RecordCount, val, this.es.LastQuery);
			
			return val;
		}
		#endregion

		
		#region Protected Properties
		protected override IMetadata Meta
		{
			get
			{
				return WidgetLoginMetadata.Meta();
			}
		}
		#endregion
		
		//==================================================================================
		// 						Properties - These map to Columns an/or SqlParameters
		//==================================================================================
		#region Columns Properties
	
		public esQueryItem IdWidgetLogin
		{
			get
			{
				// Each access makes a new query item bound to this query; none are cached.
				return new esQueryItem(this,WidgetLoginMetadata.ColumnNames.IdWidgetLogin, esSystemType.Int64);
			}
		} 
		
		public esQueryItem WidgetRequestDate
		{
			get
			{
				return new esQueryItem(this,WidgetLoginMetadata.ColumnNames.WidgetRequestDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem WidgetRequestIpAddress
		{
			get
			{
				return new esQueryItem(this,WidgetLoginMetadata.ColumnNames.WidgetRequestIpAddress, esSystemType.String);
			}
		} 
		
		public esQueryItem WidgetRequestLoginName
		{
			get
			{
				return new esQueryItem(this,WidgetLoginMetadata.ColumnNames.WidgetRequestLoginName, esSystemType.String);
			}
		} 
		
		public esQueryItem WidgetRequestFailedPassword
		{
			get
			{
				return new esQueryItem(this,WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword, esSystemType.String);
			}
		} 
		
		public esQueryItem WidgetRequestStatus
		{
			get
			{
				return new esQueryItem(this,WidgetLoginMetadata.ColumnNames.WidgetRequestStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem WidgetRequestAuthKey
		{
			get
			{
				return new esQueryItem(this,WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey, esSystemType.String);
			}
		} 
		
		public esQueryItem WidgetRedirectPath
		{
			get
			{
				return new esQueryItem(this,WidgetLoginMetadata.ColumnNames.WidgetRedirectPath, esSystemType.String);
			}
		} 
		
		#endregion
	}
}
