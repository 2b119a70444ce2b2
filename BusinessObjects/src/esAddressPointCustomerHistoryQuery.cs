/*
 * Builds EntitySpaces query columns for address point customer history rows and chooses which
 * named connection a query runs on. The constructor starts on the SQL1RO name with group 0, and
 * each of the four connection methods renames the connection, so the last one called decides it.
 * ForceDataBaseGroup also stores the group, which ReadWriteDb, ReadOnlyForceDb and the
 * collection's Load then reuse. Each column property returns a new esQueryItem for building Where
 * and OrderBy conditions.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAddressPointCustomerHistoryQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by the collection's Load to decide whether the query or the collection supplies the
		/// group.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esAddressPointCustomerHistoryQuery() : base()
		{
			// The field initializer runs first, so group 0 is always used here.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "AddressPointCustomerHistory", "Constructor");
		}
 
		#region ReadWriteDb / ReadOnlyForceDb / ForceDataBaseGroup / ForceSQL1CAREWHENUSED Methods
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointCustomerHistory", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "AddressPointCustomerHistory", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// This also moves the query onto the SQL1 name, replacing any earlier ReadOnlyForceDb
			// choice.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointCustomerHistory", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever group is stored, and leaves forceDatabaseGroup unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AddressPointCustomerHistory", "ForceSQL1CAREWHENUSED");
		}
		#endregion
		
		override protected IMetadata Meta
		{
			get
			{
				return AddressPointCustomerHistoryMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// CountAll is reset after the scalar so the same query can still load rows later.
			this.es.CountAll = false;
			System.DateTime end = System.DateTime.UtcNow;
			AddressPointCustomerHistory.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		public esQueryItem IdAddressPointCustomerHistory
		{
			get
			{
				// Each read builds a new item bound to this query; the string names the column and
				// esSystemType gives its type.
				return new esQueryItem(this, "IdAddressPointCustomerHistory", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdAddressPoint
		{
			get
			{
				return new esQueryItem(this, "IdAddressPoint", esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerIdClient
		{
			get
			{
				return new esQueryItem(this, "CustomerIdClient", esSystemType.Int64);
			}
		} 
		
		public esQueryItem AddressPointStatus
		{
			get
			{
				return new esQueryItem(this, "AddressPointStatus", esSystemType.Int32);
			}
		} 
		
		public esQueryItem AddressPointCustomerHistoryLastUsed
		{
			get
			{
				return new esQueryItem(this, "AddressPointCustomerHistoryLastUsed", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem AddressPointCustomerUsedCount
		{
			get
			{
				return new esQueryItem(this, "AddressPointCustomerUsedCount", esSystemType.Int32);
			}
		} 
		
		public esQueryItem AddressPointLookupCodeCustomer
		{
			get
			{
				return new esQueryItem(this, "AddressPointLookupCodeCustomer", esSystemType.String);
			}
		} 
		
		public esQueryItem AddressPointLastSpecialInstructionsDeliveryCustomer
		{
			get
			{
				return new esQueryItem(this, "AddressPointLastSpecialInstructionsDeliveryCustomer", esSystemType.String);
			}
		} 
		
		public esQueryItem AddressPointLastSpecialInstructionsPickupCustomer
		{
			get
			{
				return new esQueryItem(this, "AddressPointLastSpecialInstructionsPickupCustomer", esSystemType.String);
			}
		} 
		
		public esQueryItem AddressPointLastContactEmailCustomer
		{
			get
			{
				return new esQueryItem(this, "AddressPointLastContactEmailCustomer", esSystemType.String);
			}
		} 
		
		public esQueryItem AddressPointLastContactNameCustomer
		{
			get
			{
				return new esQueryItem(this, "AddressPointLastContactNameCustomer", esSystemType.String);
			}
		} 
		
		public esQueryItem AddressPointLastContactPhoneCustomer
		{
			get
			{
				return new esQueryItem(this, "AddressPointLastContactPhoneCustomer", esSystemType.String);
			}
		} 
		
	}
}
