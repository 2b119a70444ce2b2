using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Abstract query base for RunsheetRow. Reads default to the read-only SQL1RO connection.
	/// </summary>
	[Serializable]
	abstract public class esRunsheetRowQuery : esDynamicQuery
	{		
		public esRunsheetRowQuery() 
		{
			// forceDatabaseGroup is 0 here, so the default group's read-only name is used.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, @"RunsheetRow",@"Constructor");
		}
		
		/// <summary>
		/// For this query, which is using the default provider, this member turns 
		/// it into a 'read/write enabled' query in cases when all default databases are defined
		/// with SQL user roles of 'ReadOnly'.  Normally all 'SELECT' operations are run against 
		/// the SQL1RO Database connection. This flips it on it's head.
		/// Hence, the default database assuming all are ReadOnly is actually updatable!!
		/// Use with caution!
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, @"RunsheetRow",@"ReadWriteDb");
		}

		/// <summary>
		/// For this query, which is using the default provider, this member forces 'reads'
		/// from the ReadOnly/Write database.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, @"RunsheetRow",@"ReadOnlyForceDb");
		}

		/// <summary>
		/// Sets the group and also switches to the read-write SQL1 connection, replacing any
		/// earlier ReadWriteDb or ReadOnlyForceDb choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, @"RunsheetRow",@"ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always resolves for group 0 and ignores forceDatabaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, @"RunsheetRow",@"ForceSQL1CAREWHENUSED");
		}
		
		internal int forceDatabaseGroup;
		
		
		protected override IMetadata Meta
		{
			get { return RunsheetRowMetadata.Meta(); }
		}
		
		
		public int GetRecordCount()
		{
			DateTime starttime = DateTime.UtcNow;
			// CountAll is reset to false afterwards so the same query can still load rows. If
			// ExecuteScalar throws, it stays true.
			base.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			base.es.CountAll = false;
			DateTime endtime = DateTime.UtcNow;
			RunsheetRow.LogDatabasePerformance(starttime, endtime, QueryTypes.RecordCount, count, base.es.LastQuery);
			return count;
		}
		
		public esQueryItem IdRunsheetRow
		{
			// Each property read returns a new item bound to this query and column.
			get { return new esQueryItem(this, "IdRunsheetRow", esSystemType.Int64); }
		} 
		
		public esQueryItem IdRunsheet
		{
			get { return new esQueryItem(this, "IdRunsheet", esSystemType.Int64); }
		} 
		
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, "IdConsignment", esSystemType.Int64); }
		} 
		
		public esQueryItem RunsheetRowCreatedDate
		{
			get { return new esQueryItem(this, "RunsheetRowCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem RunsheetRowEnabled
		{
			get { return new esQueryItem(this, "RunsheetRowEnabled", esSystemType.Boolean); }
		} 
		
		public esQueryItem RunsheetRowSort
		{
			get { return new esQueryItem(this, "RunsheetRowSort", esSystemType.Int32); }
		} 
		
		public esQueryItem RunsheetRowGeneralNote
		{
			get { return new esQueryItem(this, "RunsheetRowGeneralNote", esSystemType.String); }
		} 
	}
}
