/*
 * Builds dynamic queries over one table and chooses which named SQL connection they run on. The
 * constructor starts on the read-only connection. Each switch method overwrites the connection
 * name, so the last call before execution decides the connection. The group stored by
 * ForceDataBaseGroup feeds later switches, except ForceSQL1CAREWHENUSED, which always passes group
 * 0.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixCardCommunication' table
	/// </summary>

	[Serializable]
	public abstract class esDortanixCardCommunicationQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esDortanixCardCommunicationQuery()
        {
		   // forceDatabaseGroup is still 0 here, because field initializers run before the
		   // constructor body.
		   this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup
						,"DortanixCardCommunication"	
						,"Constructor");
		}		
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup
						,"DortanixCardCommunication"	
						,"ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup
						,"DortanixCardCommunication"	
						,"ReadOnlyForceDb");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Besides storing the group, this switches to the read-write connection, which
			// replaces any read-only choice made earlier.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup
						,"DortanixCardCommunication"	
						,"ForceDataBaseGroup");
		}
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0
						,"DortanixCardCommunication"	
						,"ForceSQL1CAREWHENUSED");
		}
		protected override IMetadata Meta
		{
			get
			{
				return DortanixCardCommunicationMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// CountAll stays on only for this one scalar call. If ExecuteScalar throws, the reset
			// and the performance log are skipped.
			this.es.CountAll = true;
			int result = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime end = DateTime.UtcNow;			
			DortanixCardCommunication.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, result, this.es.LastQuery);
			
			return result;
		}
		
		public esQueryItem IdDortanixCardCommunication
		{
			get
			{
				// Each access returns a new item, and the column name string must match a column
				// name in the metadata.
				return new esQueryItem(this, "IdDortanixCardCommunication", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdDortanixCard
		{
			get
			{
				return new esQueryItem(this, "IdDortanixCard", esSystemType.Int64);
			}
		} 
		
		public esQueryItem DortanixCardCommnsDate
		{
			get
			{
				return new esQueryItem(this, "DortanixCardCommnsDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem DortanixCardCommsType
		{
			get
			{
				return new esQueryItem(this, "DortanixCardCommsType", esSystemType.Int32);
			}
		} 
		
	}
}
