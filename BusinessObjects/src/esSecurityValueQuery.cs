/*
 * Builds queries against the SecurityValue table: each column property returns a new query item
 * bound to this query, and Meta supplies the shared column metadata. The connection name comes
 * from DataAccess.SessionData; the constructor picks the read-only one, and each switch method
 * called later replaces it, so the last call wins.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSecurityValueQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup sets it, so
		/// set the group before calling ReadWriteDb or ReadOnlyForceDb.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esSecurityValueQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "SecurityValue", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "SecurityValue", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and always switches to the read-write connection, replacing any earlier
		/// choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever ForceDataBaseGroup stored, and leaves the stored field
			// unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "SecurityValue", "ForceSQL1CAREWHENUSED");
		}


		override protected IMetadata Meta
		{
			get
			{
				return SecurityValueMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Turns on CountAll so that ExecuteScalar returns a count, turns it off again for later
		/// runs of this query, and then logs the timing, the count and the last query text.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;
			
			this.es.CountAll = true;
			int count =(int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime timeEnd = DateTime.UtcNow;
			BusinessObjects.SecurityValue.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		public esQueryItem IdSecurityValue
		{
			get
			{
				return new esQueryItem(this, SecurityValueMetadata.ColumnNames.IdSecurityValue, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdSecurityControl
		{
			get
			{
				return new esQueryItem(this, SecurityValueMetadata.ColumnNames.IdSecurityControl, esSystemType.Int64);
			}
		} 
		
		public esQueryItem SecurityValue
		{
			get
			{
				return new esQueryItem(this, SecurityValueMetadata.ColumnNames.SecurityValue, esSystemType.Int32);
			}
		} 
		
		public esQueryItem IdUserClient
		{
			get
			{
				return new esQueryItem(this, SecurityValueMetadata.ColumnNames.IdUserClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdSecurityRole
		{
			get
			{
				return new esQueryItem(this, SecurityValueMetadata.ColumnNames.IdSecurityRole, esSystemType.Int64);
			}
		} 
		
		public esQueryItem SecurityValueEnabled
		{
			get
			{
				return new esQueryItem(this, SecurityValueMetadata.ColumnNames.SecurityValueEnabled, esSystemType.Boolean);
			}
		} 		
	} 
}
