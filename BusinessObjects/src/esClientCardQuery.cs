/*
 * Base dynamic query over the ClientCard table that chooses which connection it runs on and
 * exposes one typed query item per column. The constructor starts on the SQL1RO connection name.
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that
 * name, so the last call before execution wins. esClientCardCollection.Load reads
 * forceDatabaseGroup to spread the group onto loaded entities.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Runtime.CompilerServices;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientCardQuery : esDynamicQuery
	{
		/// <summary>
		/// Changed only by ForceDataBaseGroup; ReadWriteDb and ReadOnlyForceDb reuse it when
		/// resolving names.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// forceDatabaseGroup is still 0 here, so the name is resolved for group 0.
		/// </summary>
		public esClientCardQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ClientCard", "Constructor");
		}

		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCard", "ReadWriteDb");
		}

		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ClientCard", "ReadOnlyForceDb");
		}


		
		/// <summary>
		/// Switches to the SQL1 connection for the given group, even if ReadOnlyForceDb was called
		/// earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCard", "ForceDataBaseGroup");
		}


		
		/// <summary>
		/// Uses group 0 regardless of forceDatabaseGroup and leaves that field unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ClientCard", "ForceSQL1CAREWHENUSED");
		}
		
		protected override IMetadata Meta
		{
			get
			{			
				return ClientCardMetadata.Meta();
			}
		}


		#region Utility Functions

		#region GetRecordCount
		
		/// <summary>
		/// Turns CountAll on so the same filters yield a count, then off again so the query can
		/// still load rows. If ExecuteScalar throws, the reset is skipped and CountAll stays on.
		/// The unboxing cast requires an Int32 result.
		/// </summary>
		public int GetRecordCount()
        {
			DateTime queryStart = DateTime.UtcNow;

			this.es.CountAll = true;
			int recordCount = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime queryStop = DateTime.UtcNow;

			ClientCard.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, recordCount, this.es.LastQuery);

			return recordCount;
        }
		#endregion
		
		#endregion
		
		#region Parameters


		#endregion				

		
		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, with the column name and
		/// system type used in ClientCardMetadata.
		/// </summary>
		public esQueryItem IdClientCard
		{
			get { return new esQueryItem(this, "IdClientCard", esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem ClientCardStatus
		{
			get { return new esQueryItem(this, "ClientCardStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem ClientCardCreatedDate
		{
			get { return new esQueryItem(this, "ClientCardCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem ClientCardCreatedIdUser
		{
			get { return new esQueryItem(this, "ClientCardCreatedIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem ClientExpireDate
		{
			get { return new esQueryItem(this, "ClientExpireDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem ClientCardName
		{
			get { return new esQueryItem(this, "ClientCardName", esSystemType.String); }
		} 
		
		public esQueryItem ClientCardType
		{
			get { return new esQueryItem(this, "ClientCardType", esSystemType.Int32); }
		} 
		
		public esQueryItem ClientCardNumber
		{
			get { return new esQueryItem(this, "ClientCardNumber", esSystemType.String); }
		} 
		
		public esQueryItem ClientCardDisplayNumber
		{
			get { return new esQueryItem(this, "ClientCardDisplayNumber", esSystemType.String); }
		} 
		
		public esQueryItem ClientCardOtherNumber
		{
			get { return new esQueryItem(this, "ClientCardOtherNumber", esSystemType.String); }
		} 
		
		public esQueryItem CustomerIdClient
		{
			get { return new esQueryItem(this, "CustomerIdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem ClientCardMerchantApiLimited
		{
			get { return new esQueryItem(this, "ClientCardMerchantApiLimited", esSystemType.Int32); }
		} 
		
		public esQueryItem ClientCardMerchantApiToken
		{
			get { return new esQueryItem(this, "ClientCardMerchantApiToken", esSystemType.String); }
		} 
		
		public esQueryItem ClientCardMerchantApiOverrideCustomer
		{
			get { return new esQueryItem(this, "ClientCardMerchantApiOverrideCustomer", esSystemType.String); }
		} 
		
		#region Special Properties 
		
		#endregion		
	}
}
