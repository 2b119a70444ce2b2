/*
 * Builds dynamic queries on DortanixTimeCard data. Each instance resolves its connection name from
 * a connection kind and a database group through SessionData, exposes one query item per column
 * for Where and OrderBy clauses, and can count matching rows. A new query starts on the read-only
 * kind SQL1RO with group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each re-resolve the name, so the last of them called decides the
 * connection. The collection's Load copies forceDatabaseGroup from the query, so a group set here
 * also reaches the loaded entities.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for dynamic queries on DortanixTimeCard. The connection is picked by
	/// connection kind and database group through SessionData.
	/// </summary>
	[Serializable]
	abstract public class esDortanixTimeCardQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by the collection's Load; it stays 0 unless ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esDortanixTimeCardQuery()
		{
			// Resolved with group 0, because the field initializer runs before this body, and with
			// the read-only kind, whereas the collection starts on SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DortanixTimeCard", "Constructor");		
		}
		
		// Force connection to the read/write database
		public void ReadWriteDb()
		{
			// Keeps the current group and switches only the kind, to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTimeCard", "ReadWriteDb");
		}
	
		// Force connection to the readOnly database.
		public void ReadOnlyForceDb()
		{
			// Keeps the current group, so call this after ForceDataBaseGroup, since that method
			// switches the kind back to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixTimeCard", "ReadOnlyForceDb");
		}
		
       	public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stores the group for the collection's Load and re-resolves the name with the SQL1
			// kind, dropping any read-only choice made earlier. Example: ReadOnlyForceDb()
			// followed by ForceDataBaseGroup(3) leaves an SQL1 name for group 3.
			forceDatabaseGroup = databaseGroupEnumVal;

			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTimeCard", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds and leaves that field unchanged, so
			// a collection loading this query still hands the stored group to its entities.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DortanixTimeCard", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return DortanixTimeCardMetadata.Meta();
			}
		}

		#region GetRecordCount()
		public int GetRecordCount()
		{
			System.DateTime timerStart = System.DateTime.UtcNow;
			// With CountAll set, ExecuteScalar returns the row count for the current where clause
			// instead of rows.
			this.es.CountAll = true;
			
			int count = (int)ExecuteScalar();
			// Resetting CountAll lets the same query load rows afterwards; if ExecuteScalar
			// throws, this line is skipped and the flag stays set.
			this.es.CountAll = false;

			System.DateTime timerStop = System.DateTime.UtcNow;
			DortanixTimeCard.LogDatabasePerformance( timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery );

			return count;
		}
		#endregion
		
		#region QueryItem Members
		
		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, carrying the column name and
		/// its esSystemType. The items are used as in query.DortanixTimeCardRemoteId.Equal(id)
		/// inside Where, or passed to OrderBy.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdDortanixTimeCard
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDortanixTimeCard", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdUser", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardStart
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardStart", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardEnd
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardEnd", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardDescription
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardDescription", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardAdditionalTags
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardAdditionalTags", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardStatus", EntitySpaces.DynamicQuery.esSystemType.Int16);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardHourDuration
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardHourDuration", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardBillableRequested
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardBillableRequested", EntitySpaces.DynamicQuery.esSystemType.Boolean);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardProject
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardProject", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardWorkspace
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardWorkspace", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardApprovedByIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardApprovedByIdUser", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardUnitRate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardUnitRate", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdDortanixInvoiceDetail
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDortanixInvoiceDetail", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdDortanixInvoice
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDortanixInvoice", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardRemoteId
		{
			get
			{
				// String item that the collection's remote id loaders and counter filter on.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardRemoteId", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardInvoiceDescription
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardInvoiceDescription", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCardRateType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCardRateType", EntitySpaces.DynamicQuery.esSystemType.Int16);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DortanixTimeCartInvoiceQty
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DortanixTimeCartInvoiceQty", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
		}		
		#endregion
	}
}
