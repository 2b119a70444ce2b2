/*
 * Builds dynamic queries over the AddressPointContactHistory columns and picks the named
 * connection they run on. A new query gets the SQL1RO name for group 0; ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that name, so the
 * last call wins. The column properties supply typed items for Where and OrderBy, and
 * GetRecordCount counts the matching rows.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAddressPointContactHistoryQuery : esDynamicQuery
	{
		public esAddressPointContactHistoryQuery() : base()
		{
  			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "AddressPointContactHistory", "Constructor");
		}
		
		/// <summary>
		/// Group used by ReadWriteDb and ReadOnlyForceDb; only ForceDataBaseGroup changes it, and a
		/// collection's Load copies it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public void ReadWriteDb()
		{
  			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointContactHistory", "ReadWriteDb");
		}
	

		public void ReadOnlyForceDb()
		{
  			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "AddressPointContactHistory", "ReadOnlyForceDb");
		}
	
			
		/// <summary>
		/// Also switches to the SQL1 name, so to use SQL1RO_Force in a given group, call this first
		/// and ReadOnlyForceDb after it.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
  			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointContactHistory", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Passes group 0 whatever forceDatabaseGroup holds and leaves that field as is, so a later
		/// ReadWriteDb or ReadOnlyForceDb returns to the stored group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
  			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AddressPointContactHistory", "ForceSQL1CAREWHENUSED");
		}

		
		override protected IMetadata Meta
		{
			get
			{
				return AddressPointContactHistoryMetadata.Meta();
			}	
		}


		public int GetRecordCount()
		{
			System.DateTime startTime = DateTime.UtcNow;
			// CountAll is switched off again after the scalar so the same query can still load
			// rows afterwards.
			es.CountAll = true;
			int count = (int)ExecuteScalar();
			es.CountAll = false;
			System.DateTime endTime = DateTime.UtcNow;
			AddressPointContactHistory.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);
			return count;		
		}
		
		#region Parameters
		/// <summary>
		/// Each access returns a new item bound to this query, the column name and its type;
		/// LoadByPrimaryKeyDynamic passes one to Where through Equal.
		/// </summary>
		public esQueryItem IdAddressPointContactHistory
		{
			get
			{
				return new esQueryItem(this, AddressPointContactHistoryMetadata.ColumnNames.IdAddressPointContactHistory, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdAddressPoint
		{
			get
			{
				return new esQueryItem(this, AddressPointContactHistoryMetadata.ColumnNames.IdAddressPoint, esSystemType.Int64);
			}
		}
		
		public esQueryItem AddressPointContactHistoryName
		{
			get
			{
				return new esQueryItem(this, AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryName, esSystemType.String);
			}
		}
		
		public esQueryItem AddressPointContactHistoryPhone
		{
			get
			{
				return new esQueryItem(this, AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryPhone, esSystemType.String);
			}
		}
		
		public esQueryItem AddressPointContactHistoryEmail
		{
			get
			{
				return new esQueryItem(this, AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryEmail, esSystemType.String);
			}
		}
		
		public esQueryItem AddressPointContactTrackingToSendDto
		{
			get
			{
				return new esQueryItem(this, AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto, esSystemType.String);
			}
		}
		
		public esQueryItem AddressPointContactHistoryStatus
		{
			get
			{
				return new esQueryItem(this, AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryStatus, esSystemType.Int32);
			}
		}
		
		public esQueryItem AddressPointContactCustomerIdClient
		{
			get
			{
				return new esQueryItem(this, AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactCustomerIdClient, esSystemType.Int64);
			}
		}
		#endregion
		
	}
}
