/*
 * Abstract dynamic query over DataChangeFields. It exposes one esQueryItem per column and picks
 * its connection by name through SessionData.GetSqlConnName. Each connection method passes a
 * different final tag. ForceSQL1CAREWHENUSED also passes a different SQL constant and group 0. The
 * name set by whichever of these was called last is the one in effect. GetRecordCount switches
 * CountAll on for one scalar call and logs the timing.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDataChangeFieldsQuery : esDynamicQuery
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup sets it; the collection's Load copies this value.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esDataChangeFieldsQuery()
		{
			// The field initializer runs before the constructor body, so the group here is always
			// 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, this.forceDatabaseGroup, "DataChangeFields", "Constructor");
		}
		
		/// <summary>
		/// ReadWriteDb and ReadOnlyForceDb both keep the current group and differ only in the tag
		/// string passed to GetSqlConnName.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, this.forceDatabaseGroup, "DataChangeFields", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, this.forceDatabaseGroup, "DataChangeFields", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, this.forceDatabaseGroup, "DataChangeFields", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 and SQL1RO_Force without changing forceDatabaseGroup, so the stored
			// group no longer matches the connection name.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "DataChangeFields", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get{ return DataChangeFieldsMetadata.Meta();}
		}

		public int GetRecordCount() 
		{		 
			DateTime beginTime = DateTime.UtcNow;
			
			// CountAll is switched back off afterwards so the same query can still load rows. If
			// ExecuteScalar throws, the reset is skipped and CountAll stays true.
			this.es.CountAll = true;
			int _count = (int) this.ExecuteScalar(); 
			this.es.CountAll = false; 
			
			DateTime endTime = DateTime.UtcNow;
			DataChangeFields.LogDatabasePerformance(beginTime, endTime, QueryTypes.RecordCount, _count, es.LastQuery); 

			return _count; 
		}

		/// <summary>
		/// Each access creates a new item bound to this query. Its name string must match the
		/// column name in DataChangeFieldsMetadata.
		/// </summary>
		public esQueryItem IdDataChangeFields
		{
			get { return new esQueryItem(this, "IdDataChangeFields", esSystemType.Int64); }
		}
		
		public esQueryItem DataChangeHistoryTable
		{
			get { return new esQueryItem(this, "DataChangeHistoryTable", esSystemType.String); }
		}
		
		public esQueryItem DataChangeHistoryFieldName
		{
			get { return new esQueryItem(this, "DataChangeHistoryFieldName", esSystemType.String); }
		}
		
		public esQueryItem DataChangeHistoryDataType
		{
			get { return new esQueryItem(this, "DataChangeHistoryDataType", esSystemType.String); }
		}
		
		public esQueryItem DataChangeFieldDisplayName
		{
			get { return new esQueryItem(this, "DataChangeFieldDisplayName", esSystemType.String); }
		}
		
		public esQueryItem DataChangeFieldEnumName
		{
			get { return new esQueryItem(this, "DataChangeFieldEnumName", esSystemType.String); }
		}
		
		public esQueryItem DataChangeFieldLookupReferenceName
		{
			get { return new esQueryItem(this, "DataChangeFieldLookupReferenceName", esSystemType.String); }
		}
		
		public esQueryItem DataChangeValueLookupForeignReferenceName
		{
			get { return new esQueryItem(this, "DataChangeValueLookupForeignReferenceName", esSystemType.String); }
		}
		
		public esQueryItem DataChangeFieldExtraDisplayInfo
		{
			get { return new esQueryItem(this, "DataChangeFieldExtraDisplayInfo", esSystemType.String); }
		}
		
		public esQueryItem HiddenDataChange
		{
			get { return new esQueryItem(this, "HiddenDataChange", esSystemType.Boolean); }
		}
	}
}
