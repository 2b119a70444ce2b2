using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base for generated SmsSent queries; unlike the collection, a query starts on the read-only
	/// SQL1RO connection.
	/// </summary>
	[Serializable]
	abstract public class esSmsSentQuery : esDynamicQuery
	{
		/// <summary>
		/// Internal use only
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esSmsSentQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "SmsSent", "Constructor");
		}
		#region Connection Helper Functions

		/// <summary>
		/// Used when you have Read Only rights to the designating SQLServer and need Read Write rights
		/// because the query is one of the rare ones that need to hit the database directly
		/// </summary>
		public void ReadWriteDb()
		{
			// Moves the query to SQL1 and keeps the current forced group, so it can read rows just
			// written.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SmsSent", "ReadWriteDb");
		}
		
		/// <summary>
		/// Used when you have ReadWrite or Read Only rights to the db on other servers
		/// but want the query to run on a SQLServer that you have set as SQLAzureRO
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Keeps the current forced group, unlike ForceSQL1CAREWHENUSED, which always passes
			// group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "SmsSent", "ReadOnlyForceDb");
		}		


		/// <summary>
		/// Used when you have Read Write rights to the db on other servers
		/// but want the query to run on a SQLServer that you have set as LightSpeedRO
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Setting a group always moves the query to SQL1, replacing any earlier read-only
			// choice.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SmsSent", "ForceDataBaseGroup");
		}


		/// <summary>
		/// /*
		/// Used for occasions where reading back from the DB just after record was
		/// added to the DB and db is \"behind\", the default DataAccess ROUTING method sends
		/// UPDATEs and INSERTs to locations you set as RW and read from [ROW] locations
		/// but "behind" the db could result in a "I sent a record to the db, then read back
		/// from the db and my data wasn't there".  Just starting a sentence in the SProc name with
		/// ForceSQL1CAREWHENUSED will always force read/write server which can help in rare migration situations
		/// *
		/// *
		/// USE only in rare circumstances where a write happens on another server closely followed by read. For 
		/// example saving data in business tier and immediately shipping that entity to other tiers which will do
		/// a read on that data immediately OR only used in migration 'windows' when server switch-overs are being made.
		/// Also good for special queries that NEED active db\'s NOT in maintance mode during SERVER SWITCHES - hence ForceSQL1CAREWHENUSED
		/// 
		/// NOTE: This property is best used only on ... Reads ... ie Select queries
		/// It will return a ROW db connection not SQLDB if you set it
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Group 0 is passed on purpose, so any forced group is ignored; forceDatabaseGroup
			// itself is left unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "SmsSent", "ForceSQL1CAREWHENUSED");
		}			

		#endregion
			
		#region MetadataStuff
		
		protected override IMetadata Meta
		{
			get
			{
				return SmsSentMetadata.Meta();
			}
		}
		#endregion
		
		
		public int GetRecordCount()
		{
			DateTime _utcStamp = System.DateTime.UtcNow;

			// CountAll is turned back off so this query object can still load rows afterwards; an
			// exception from ExecuteScalar would leave it on.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime _utcStampEnd = System.DateTime.UtcNow;
			SmsSent.LogDatabasePerformance(_utcStamp, _utcStampEnd,
				QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		
		#region Parameters
    
		/// <summary>
		/// Each access returns a new item bound to this query; the string must match the column
		/// name, and the type sets how parameters are passed.
		/// </summary>
		public esQueryItem IdSmsSent
		{
			get { return new esQueryItem(this, "IdSmsSent", esSystemType.Int64); }
		}
    
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
    
		public esQueryItem SmsSentStatus
		{
			get { return new esQueryItem(this, "SmsSentStatus", esSystemType.Int32); }
		}
    
		public esQueryItem SmsSentCreatedDate
		{
			get { return new esQueryItem(this, "SmsSentCreatedDate", esSystemType.DateTime); }
		}
    
		public esQueryItem SmsSentCreatedIdUser
		{
			get { return new esQueryItem(this, "SmsSentCreatedIdUser", esSystemType.Int64); }
		}
    
		public esQueryItem SmsSentBody
		{
			get { return new esQueryItem(this, "SmsSentBody", esSystemType.String); }
		}
    
		public esQueryItem SmsSentPhone
		{
			get { return new esQueryItem(this, "SmsSentPhone", esSystemType.String); }
		}
    
		public esQueryItem SmsProvider
		{
			get { return new esQueryItem(this, "SmsProvider", esSystemType.Int32); }
		}
    
		public esQueryItem SmsProviderCost
		{
			get { return new esQueryItem(this, "SmsProviderCost", esSystemType.Double); }
		}
    
		public esQueryItem SmsClientCharged
		{
			get { return new esQueryItem(this, "SmsClientCharged", esSystemType.Double); }
		}
    
		public esQueryItem SmsTableLinkType
		{
			get { return new esQueryItem(this, "SmsTableLinkType", esSystemType.Int32); }
		}
    
		public esQueryItem SmsTableLinkFkId
		{
			get { return new esQueryItem(this, "SmsTableLinkFkId", esSystemType.Int64); }
		}
    
		public esQueryItem SmsProviderId
		{
			get { return new esQueryItem(this, "SmsProviderId", esSystemType.String); }
		}
    
		public esQueryItem SmsUnitsCharged
		{
			get { return new esQueryItem(this, "SmsUnitsCharged", esSystemType.Double); }
		}
    
		public esQueryItem SmsSentTime
		{
			get { return new esQueryItem(this, "SmsSentTime", esSystemType.DateTime); }
		}
    
		public esQueryItem SmsAckTime
		{
			get { return new esQueryItem(this, "SmsAckTime", esSystemType.DateTime); }
		}
    
		public esQueryItem SmsLinkViewCount
		{
			get { return new esQueryItem(this, "SmsLinkViewCount", esSystemType.Int32); }
		}
    
		public esQueryItem SmsSentBodyCrc
		{
			get { return new esQueryItem(this, "SmsSentBodyCrc", esSystemType.String); }
		}
    
		public esQueryItem SmsNoCharge
		{
			get { return new esQueryItem(this, "SmsNoCharge", esSystemType.Boolean); }
		}
    		
		#endregion
		
	}
}
