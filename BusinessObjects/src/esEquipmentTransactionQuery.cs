/*
 * Builds dynamic queries over equipment transaction columns and picks which database connection
 * they run on. The constructor starts on the read-only connection; ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite the connection name, so the last one
 * called before execution wins. The database group stored by ForceDataBaseGroup feeds every later
 * selector except ForceSQL1CAREWHENUSED, which always passes group 0. Column properties return
 * fresh query items used to build conditions, and GetRecordCount runs a count and logs its timing.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTransactionQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to every connection lookup except ForceSQL1CAREWHENUSED. It stays
		/// 0 until ForceDataBaseGroup sets it, so it is still 0 when the constructor body runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;


		public esEquipmentTransactionQuery() : base()
		{
			// Starts every new query on the SQL1RO connection for group 0; callers must switch
			// before executing if they need to write.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "EquipmentTransaction", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Uses the SQL1 constant with whatever group is stored, so calling this after
			// ForceDataBaseGroup(3) keeps group 3.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentTransaction", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// Uses SQL1RO_Force with the stored group and replaces any earlier choice, including
			// one made by ForceDataBaseGroup.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "EquipmentTransaction", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the lookup so that this call and later calls to the other
			// selectors all see it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Also moves the query onto SQL1, so a read-only choice made earlier is dropped; call
			// ReadOnlyForceDb afterwards to read from the forced group instead.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentTransaction", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 directly without changing the stored field, so a later ReadWriteDb
			// still uses any group set by ForceDataBaseGroup.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "EquipmentTransaction", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			// The base query reads the column and table metadata for these items from this
			// property.
			get { return EquipmentTransactionMetadata.Meta(); }
		}

		#region Convenience Methods

		public int GetRecordCount()
		{
			// Start and end times are taken in UTC around the database call only, so the logged
			// duration covers execution and not the logging itself.
			DateTime query_start_time = DateTime.UtcNow;
			// CountAll makes ExecuteScalar return the row count rather than column values; it is
			// set only for this call.
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			// Reset so later loads with this query object fetch rows again. If ExecuteScalar
			// throws, this reset and the logging below are skipped.
			this.es.CountAll = false;
			DateTime query_end_time = DateTime.UtcNow;
			// Logs the duration, the count as the result size and the last query for this
			// record-count call.
			EquipmentTransaction.LogDatabasePerformance(query_start_time, query_end_time, DataAccess.QueryTypes.RecordCount, val, this.es.LastQuery);
			return val;
		}
		#endregion
		
		#region Parameters
		#region IdEquipmentTransaction

		/// <summary>
		/// Each column property builds a new query item on every access, bound to this query with
		/// the column name and type. For example, IdEquipmentTransaction always produces an Int64
		/// item named IdEquipmentTransaction.
		/// </summary>
		public esQueryItem IdEquipmentTransaction
		{
			get { return new esQueryItem(this, "IdEquipmentTransaction", esSystemType.Int64); }
		}
		#endregion
		
		#region EquipmentTransactionType

		public esQueryItem EquipmentTransactionType
		{
			get { return new esQueryItem(this, "EquipmentTransactionType", esSystemType.Int32); }
		}
		#endregion
		
		#region IdEquipmentType

		public esQueryItem IdEquipmentType
		{
			get { return new esQueryItem(this, "IdEquipmentType", esSystemType.Int64); }
		}
		#endregion
		
		#region EquipmentTransactionStatus

		public esQueryItem EquipmentTransactionStatus
		{
			get { return new esQueryItem(this, "EquipmentTransactionStatus", esSystemType.Int32); }
		}
		#endregion
		
		#region EquipmentTransactionExportCheckType

		public esQueryItem EquipmentTransactionExportCheckType
		{
			get { return new esQueryItem(this, "EquipmentTransactionExportCheckType", esSystemType.Int32); }
		}
		#endregion
		
		#region EquipmentTransactionAssignmentType

		public esQueryItem EquipmentTransactionAssignmentType
		{
			get { return new esQueryItem(this, "EquipmentTransactionAssignmentType", esSystemType.Int32); }
		}
		#endregion
		
		#region EquipmentTransactionCount

		public esQueryItem EquipmentTransactionCount
		{
			get { return new esQueryItem(this, "EquipmentTransactionCount", esSystemType.Int32); }
		}
		#endregion
		
		#region EquipmentTransactionExchangeDocketNumber

		public esQueryItem EquipmentTransactionExchangeDocketNumber
		{
			// The docket number is typed as a String column, not a number, so its values are
			// compared as strings.
			get { return new esQueryItem(this, "EquipmentTransactionExchangeDocketNumber", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionClosingBalance

		public esQueryItem EquipmentTransactionClosingBalance
		{
			get { return new esQueryItem(this, "EquipmentTransactionClosingBalance", esSystemType.Int32); }
		}
		#endregion
		
		#region EquipmentTransactionCreatedDate

		public esQueryItem EquipmentTransactionCreatedDate
		{
			// DateTime columns such as this one take DateTime values in conditions; no time zone
			// conversion happens here, and the zone id is a separate Int64 column.
			get { return new esQueryItem(this, "EquipmentTransactionCreatedDate", esSystemType.DateTime); }
		}
		#endregion
		
		#region EquipmentTransactionCreatedDateIdTimeZone

		public esQueryItem EquipmentTransactionCreatedDateIdTimeZone
		{
			get { return new esQueryItem(this, "EquipmentTransactionCreatedDateIdTimeZone", esSystemType.Int64); }
		}
		#endregion
		
		#region EquipmentTransactionCreatedBy

		public esQueryItem EquipmentTransactionCreatedBy
		{
			get { return new esQueryItem(this, "EquipmentTransactionCreatedBy", esSystemType.String); }
		}
		#endregion
		
		#region IdUser

		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, "IdUser", esSystemType.Int64); }
		}
		#endregion
		
		#region IdDevice

		public esQueryItem IdDevice
		{
			get { return new esQueryItem(this, "IdDevice", esSystemType.Int64); }
		}
		#endregion
		
		#region EquipmentTransactionLat

		public esQueryItem EquipmentTransactionLat
		{
			// Latitude and longitude are declared as String items, so conditions on them take text
			// values rather than numbers.
			get { return new esQueryItem(this, "EquipmentTransactionLat", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionLong

		public esQueryItem EquipmentTransactionLong
		{
			get { return new esQueryItem(this, "EquipmentTransactionLong", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionLatLongReadTime

		public esQueryItem EquipmentTransactionLatLongReadTime
		{
			get { return new esQueryItem(this, "EquipmentTransactionLatLongReadTime", esSystemType.DateTime); }
		}
		#endregion
		
		#region EquipmentTransactionOrginalQty

		public esQueryItem EquipmentTransactionOrginalQty
		{
			get { return new esQueryItem(this, "EquipmentTransactionOrginalQty", esSystemType.Int32); }
		}
		#endregion
		
		#region EquipmentTransactionDriverComment

		public esQueryItem EquipmentTransactionDriverComment
		{
			get { return new esQueryItem(this, "EquipmentTransactionDriverComment", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionIdAddressPoint

		public esQueryItem EquipmentTransactionIdAddressPoint
		{
			get { return new esQueryItem(this, "EquipmentTransactionIdAddressPoint", esSystemType.Int64); }
		}
		#endregion
		
		#region IdClient

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
		#endregion
		
		#region EquipmentTransactionReceiverName

		public esQueryItem EquipmentTransactionReceiverName
		{
			get { return new esQueryItem(this, "EquipmentTransactionReceiverName", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionRefNumbers

		public esQueryItem EquipmentTransactionRefNumbers
		{
			get { return new esQueryItem(this, "EquipmentTransactionRefNumbers", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionSystemNote

		public esQueryItem EquipmentTransactionSystemNote
		{
			get { return new esQueryItem(this, "EquipmentTransactionSystemNote", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionNumber

		public esQueryItem EquipmentTransactionNumber
		{
			get { return new esQueryItem(this, "EquipmentTransactionNumber", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionOrginalIdAddressPoint

		public esQueryItem EquipmentTransactionOrginalIdAddressPoint
		{
			get { return new esQueryItem(this, "EquipmentTransactionOrginalIdAddressPoint", esSystemType.Int64); }
		}
		#endregion
		
		#region EquipmentTransactionDeliveryGroupTag

		public esQueryItem EquipmentTransactionDeliveryGroupTag
		{
			get { return new esQueryItem(this, "EquipmentTransactionDeliveryGroupTag", esSystemType.String); }
		}
		#endregion
		
		#region EquipmentTransactionSignatureCoords

		public esQueryItem EquipmentTransactionSignatureCoords
		{
			get { return new esQueryItem(this, "EquipmentTransactionSignatureCoords", esSystemType.String); }
		}
		#endregion
		
		#region SignatureIdFileLocation

		public esQueryItem SignatureIdFileLocation
		{
			// The last item is an Int64 column; as with the others, the name must match the column
			// name known to the metadata.
			get { return new esQueryItem(this, "SignatureIdFileLocation", esSystemType.Int64); }
		}
		#endregion
		
		#endregion

	}
}
