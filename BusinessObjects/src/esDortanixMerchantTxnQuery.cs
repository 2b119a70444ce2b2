/*
 * Builds dynamic queries over the DortanixMerchantTxn table and chooses the named connection they
 * run on. The constructor targets the SQL1RO role. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite es2.Connection.Name through
 * SessionData.GetSqlConnName, so the last call before execution decides the connection. The first
 * three pass the stored forceDatabaseGroup, so ForceDataBaseGroup must come before ReadWriteDb or
 * ReadOnlyForceDb for the group to apply. The column properties hand out query items typed to
 * match the metadata that Meta supplies.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Dynamic query over the DortanixMerchantTxn table. By default it targets the SQL1RO
	/// connection, and the methods below re-point it to another connection group before execution.
	/// </summary>
	[Serializable]
	public abstract class esDortanixMerchantTxnQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it, so
		/// the constructor always passes 0.
		/// </summary>
		internal int forceDatabaseGroup;
		
		#region Constructors
		
		public esDortanixMerchantTxnQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DortanixMerchantTxn", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixMerchantTxn", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixMerchantTxn", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and also switches the role to SQL1. For example, ForceDataBaseGroup(2)
		/// followed by ReadOnlyForceDb() ends with GetSqlConnName(SQL1RO_Force, 2, ...), while the
		/// reverse order ends on SQL1 with group 2.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixMerchantTxn", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Passes group 0 directly and leaves forceDatabaseGroup unchanged. A group forced earlier
		/// is therefore skipped for this call but still used by later calls to the other routing
		/// methods.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, 0, "DortanixMerchantTxn", "ForceSQL1CAREWHENUSED");
		}
		#endregion
		
		#region Properties
		
		protected override IMetadata Meta {
			get {return DortanixMerchantTxnMetadata.Meta();}
		}
		
		/// <summary>
		/// CountAll makes ExecuteScalar return a single count, and it is set back to false so that
		/// this query object can load rows afterwards. The (int) cast unboxes that scalar. The
		/// count and es.LastQuery are logged together with the start and stop times.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			this.es.CountAll = true;
			
			int rec = (int)ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime queryStop = DateTime.UtcNow;
			DortanixMerchantTxn.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, rec, es.LastQuery);
			
			return rec;
		}

		#endregion
		
		#region Query Logic
				
		/// <summary>
		/// Each access builds a fresh esQueryItem bound to this query. The column-name strings must
		/// match ColumnNames in DortanixMerchantTxnMetadata.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdDortanixMerchantTxn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDortanixMerchantTxn", EntitySpaces.DynamicQuery.esSystemType.Int64);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixMerchantTxnIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixMerchantTxnIdUser", EntitySpaces.DynamicQuery.esSystemType.Int64);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixMerchantTxnCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixMerchantTxnCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixMerchantStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixMerchantStatus", EntitySpaces.DynamicQuery.esSystemType.Int32);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixMerchantAmount
		{
			// Decimal here matches the amount column, which the metadata maps to the SQL money
			// type.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixMerchantAmount", EntitySpaces.DynamicQuery.esSystemType.Decimal);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdDortanixCard
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDortanixCard", EntitySpaces.DynamicQuery.esSystemType.Int64);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem MelnodexMerchantCurrency
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "MelnodexMerchantCurrency", EntitySpaces.DynamicQuery.esSystemType.Int32);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixMerchantResultTxnId
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixMerchantResultTxnId", EntitySpaces.DynamicQuery.esSystemType.String);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixMerchantPreAuthID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixMerchantPreAuthID", EntitySpaces.DynamicQuery.esSystemType.String);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixMerchantResultNote
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixMerchantResultNote", EntitySpaces.DynamicQuery.esSystemType.String);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixMerchantCommunicationStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixMerchantCommunicationStatus", EntitySpaces.DynamicQuery.esSystemType.Int32);	}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdDortanixInvoice
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDortanixInvoice", EntitySpaces.DynamicQuery.esSystemType.Int64);	}
		}
		#endregion
		
	}
}
