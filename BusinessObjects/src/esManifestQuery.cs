/*
 * Exposes typed, filterable columns of the manifest table on top of the EntitySpaces dynamic query
 * base, and chooses which named SQL connection the query runs against. The constructor starts
 * every instance on a read-only connection name. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup
 * and ForceSQL1CAREWHENUSED each overwrite es2.Connection.Name, so the last of them called before
 * execution decides the connection. The forceDatabaseGroup field is the shared state fed into
 * those lookups. GetRecordCount runs the built query as a count and logs how long it took.
 */
using System;
using System.Data.SqlClient;
using BusinessObjects;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so queries are built through a subclass; the Meta override below supplies the
	/// column metadata behind the column names used by every property here.
	/// </summary>
	[Serializable]
	abstract public class esManifestQuery : esDynamicQuery
	{


    /// <summary>
    /// Database group passed to every connection-name lookup except ForceSQL1CAREWHENUSED; within
    /// this class only ForceDataBaseGroup assigns it, and it stays 0 until then.
    /// </summary>
    internal int forceDatabaseGroup;

		public esManifestQuery()
		{
            // No initializer sets forceDatabaseGroup before this body runs, so the initial
            // read-only lookup always passes group 0; the last two arguments give the lookup an
            // entity name and the calling method's name.
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "Manifest", "Constructor");
		}

        /// <summary>
        /// Switches to the SQL1 connection name while keeping whatever group was forced earlier,
        /// replacing any name set by the constructor or a previous call.
        /// </summary>
        public void ReadWriteDb()
        {
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Manifest", "ReadWriteDb");
        }

        /// <summary>
        /// Same as ReadWriteDb but looks up SQL1RO_Force, again keeping the current forced group.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "Manifest", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The field is assigned before the lookup so the lookup already sees the new group;
            // the group also sticks for later calls, e.g. ForceDataBaseGroup(3) then
            // ReadOnlyForceDb() resolves SQL1RO_Force with group 3.
            forceDatabaseGroup = databaseGroupEnumVal;
            // Note this also switches the query to SQL1, not a read-only name; call
            // ReadOnlyForceDb afterwards to keep the group on a read-only connection.
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Manifest", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes a literal 0 instead of forceDatabaseGroup, so any forced group is ignored
            // here; the field itself is not reset, so a later ReadWriteDb call uses the earlier
            // group again.
            es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "Manifest", "ForceSQL1CAREWHENUSED");
        }

		/// <summary>
		/// Column metadata for the base query, taken from ManifestMetadata on every access.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ManifestMetadata.Meta();
			}
		}	
	
		/// <summary>
		/// Count the matching records via DynamicQuery class and log the query timing
		/// </summary>
		/// <returns>RecordCount</returns>
    public int GetRecordCount()
    {
        // UTC timestamps keep the logged duration unaffected by local clock shifts such as
        // daylight-saving changes.
        DateTime startTime = DateTime.UtcNow;

        // CountAll makes the base query run as a count of matching rows rather than returning
        // them; it is set back to false afterwards so later loads with this same query object
        // return rows again.
        es.CountAll = true;
        // The cast unboxes, so the scalar must come back as a boxed Int32; any other type, or
        // null, throws, in which case the reset below is not reached and CountAll remains true.
        int intRecordCount = (int)ExecuteScalar();
        es.CountAll = false;

        DateTime endTime = DateTime.UtcNow;
        // es.LastQuery is read after execution, so the log records the count statement actually
        // sent, along with the start and end times and the count.
        Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, intRecordCount, es.LastQuery);

        return intRecordCount;
    }

		#region Parameters
		public esQueryItem IdManifest
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdManifest, esSystemType.Int32);
			}
		}
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdClient, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestCreatedDate
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestCreatedDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ManifestCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestCreatedIdUser, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestNumber
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestNumber, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestDate
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem IdVehicle
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdVehicle, esSystemType.Int32);
			}
		}
		
		public esQueryItem VehicleName
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.VehicleName, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Int16 columns such as this one take comparison values within -32768 to 32767.
		/// </summary>
		public esQueryItem ManifestType
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestType, esSystemType.Int16);
			}
		}
		
		public esQueryItem ManifestTitle
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestTitle, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestScanType
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestScanType, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestScanLocation
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestScanLocation, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestScanLocation2
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestScanLocation2, esSystemType.String);
			}
		}
		
		public esQueryItem IdRunsheet
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdRunsheet, esSystemType.Int32);
			}
		}
		
		public esQueryItem IdDevice
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdDevice, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestBookingDate
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestBookingDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ManifestBookingReference
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestBookingReference, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestStatus
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestStatus, esSystemType.Int16);
			}
		}
		
		public esQueryItem ManifestDepartureTime
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestDepartureTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ManifestArrivalTime
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestArrivalTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem CustomerIdClient
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.CustomerIdClient, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestOverrideScanType
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestOverrideScanType, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestScanEventTag
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestScanEventTag, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestCreatedDateIdTimeZone
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestCreatedDateIdTimeZone, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestBookingDateIdTimeZone
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestBookingDateIdTimeZone, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestIdConsignmentLink
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestIdConsignmentLink, esSystemType.Int32);
			}
		}
		
		public esQueryItem AgentIdClient
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.AgentIdClient, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestPickupCloseTime
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestPickupCloseTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ManifestReferenceNumber
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestReferenceNumber, esSystemType.String);
			}
		}
		
		public esQueryItem IdVehicle2
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdVehicle2, esSystemType.Int32);
			}
		}
		
		public esQueryItem IdVehicle3
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdVehicle3, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestTotalWeight
		{
			get
			{
				// Decimal type keeps weight comparisons exact rather than floating-point.
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestTotalWeight, esSystemType.Decimal);
			}
		}
		
		/// <summary>
		/// The spelling ManifesetTotalCubic matches the metadata column-name constant, so renaming
		/// one requires renaming the other.
		/// </summary>
		public esQueryItem ManifesetTotalCubic
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifesetTotalCubic, esSystemType.Decimal);
			}
		}
		
		public esQueryItem ManifestTotalQty
		{
			get
			{
				// Quantity and count totals from here through ManifestTotalConCount are Int16, so
				// a total above 32767 cannot be expressed as a filter value.
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestTotalQty, esSystemType.Int16);
			}
		}
		
		public esQueryItem ManifestTotalPallets
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestTotalPallets, esSystemType.Int16);
			}
		}
		
		public esQueryItem ManifestTotalSkids
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestTotalSkids, esSystemType.Int16);
			}
		}
		
		public esQueryItem ManifestTotalNonPalletSkids
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestTotalNonPalletSkids, esSystemType.Int16);
			}
		}
		
		public esQueryItem ManifestTotalConCount
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestTotalConCount, esSystemType.Int16);
			}
		}
		
		public esQueryItem ManifestMemo
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestMemo, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestLinehaulDriverName
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestLinehaulDriverName, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Boolean columns compare against true or false values.
		/// </summary>
		public esQueryItem ManifestCreatedViaLinehaulController
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestCreatedViaLinehaulController, esSystemType.Boolean);
			}
		}
		
		public esQueryItem ManifestRunsheetReportableCost
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestRunsheetReportableCost, esSystemType.Decimal);
			}
		}
		
		public esQueryItem ManifestCalculateReportableCost
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestCalculateReportableCost, esSystemType.Boolean);
			}
		}
		
		public esQueryItem IdVehicle4
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdVehicle4, esSystemType.Int32);
			}
		}
		
		public esQueryItem IdVehicle5
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.IdVehicle5, esSystemType.Int32);
			}
		}
		
		public esQueryItem ManifestBiCrc
		{
			get
			{
				// Treated as a plain string column; any comparison is a string comparison.
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestBiCrc, esSystemType.String);
			}
		}
		
		public esQueryItem ManifestClosedTime
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestClosedTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ManifestPickupReadyTime
		{
			get
			{
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestPickupReadyTime, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ManifestSystemNotes
		{
			get
			{
				// Last column in the region; adding a column means adding both a ManifestMetadata
				// column-name constant and a property here with the matching system type.
				return new esQueryItem(this, ManifestMetadata.ColumnNames.ManifestSystemNotes, esSystemType.String);
			}
		}
		#endregion
		
	}
}
