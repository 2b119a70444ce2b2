/*
 * Builds typed dynamic queries over the ConsignmentPod columns and chooses the named SQL
 * connection they run on. The constructor sets the read-only connection name. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite the name left by
 * earlier calls, so the last one called before execution decides the connection. The
 * forceDatabaseGroup field is the state they share: ForceDataBaseGroup stores it, and ReadWriteDb
 * and ReadOnlyForceDb pass it on to SessionData. GetRecordCount runs a count through this same
 * query and logs its timing. The entity parameters supply the column items used to build filters
 * and selections.
 */
using System; 
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentPodQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to SessionData when it resolves a connection name. In the
		/// constructor it is still 0 because nothing has set it yet, so the default read-only name
		/// is always resolved for group 0; only ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup;
		public esConsignmentPodQuery()
		{
            // Set Database/ConnectionString Based on User Settings
			// Set Default ReadOnly
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ConsignmentPod", "Constructor");
		}
		
		// Make Query use ReadWrite Connection in dotnet
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "ReadWriteDb");
		}
		
		// Make Query use ReadOnlyForce Connection in dotnet
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ConsignmentPod", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group and also switches to the read-write SQL1 connection, dropping any
		/// read-only choice made earlier. For example, ReadOnlyForceDb() followed by
		/// ForceDataBaseGroup(2) ends on SQL1 for group 2. To keep forced read-only on group 2,
		/// call ForceDataBaseGroup(2) first and then ReadOnlyForceDb().
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Passes group 0 rather than forceDatabaseGroup, so any group set earlier is ignored for
		/// this connection. The stored field is not reset, so a later ReadWriteDb or
		/// ReadOnlyForceDb uses the stored group again.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentPod", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// Supplies the ConsignmentPod column metadata that the base dynamic query uses to build
		/// and map its SQL.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ConsignmentPodMetadata.Meta();
			}
		}

		/// <summary>
		/// Returns the row count for the current query conditions instead of loading rows, and
		/// records how long the database call took.
		/// </summary>
		public int GetRecordCount()
		{		
			// Capture starting time.
			DateTime startTimeDb = DateTime.UtcNow;
			
			// CountAll makes ExecuteScalar return a count rather than a column value. Resetting it
			// afterwards lets the same query object load rows later. If ExecuteScalar throws, the
			// flag stays set and nothing is logged.
			base.es.CountAll = true;
			
			// The scalar is unboxed directly to int, so it must come back as an Int32.
			int recordCountResult = (int)ExecuteScalar();
			
			base.es.CountAll = false;

			// Capture End DB Time.
			DateTime endTimeDb = DateTime.UtcNow;
			// Logs the UTC start and end times, the count, and the SQL text from LastQuery.
			ConsignmentPod.LogDatabasePerformance(startTimeDb, endTimeDb, QueryTypes.RecordCount, recordCountResult, base.es.LastQuery);
			return recordCountResult;
		}

		#region Entity Parameters
		
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, with the column name and its
		/// type. The type decides how values compared against the column are typed as parameters.
		/// </summary>
		public esQueryItem IdConsignmentPod
		{
			get
			{
				return new esQueryItem(this, "IdConsignmentPod", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdConsignment
		{
			get
			{
				return new esQueryItem(this, "IdConsignment", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdConsignmentImage
		{
			get
			{
				return new esQueryItem(this, "IdConsignmentImage", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ConsignmentPodMergedImageIdFileLocation
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodMergedImageIdFileLocation", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ConsignmentPodDate
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPodDriver
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodDriver", esSystemType.String);
			}
		} 
		
		public esQueryItem IdUser
		{
			get
			{
				return new esQueryItem(this, "IdUser", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ConsignmentPodReceivedByFirst
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodReceivedByFirst", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodReceivedByLast
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodReceivedByLast", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodRejectedNotes
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodRejectedNotes", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodDriverNotes
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodDriverNotes", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodType
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodType", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodStatus
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodStatus", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodReplicateStatus
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodReplicateStatus", esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentPodPickupRelated
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodPickupRelated", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentPodQtySignedFor
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodQtySignedFor", esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentPodSignatureCoords
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodSignatureCoords", esSystemType.String);
			}
		} 
		
		public esQueryItem IdDevice
		{
			get
			{
				return new esQueryItem(this, "IdDevice", esSystemType.Int64);
			}
		} 
		
		/// <summary>
		/// Latitude and longitude are declared as String here, so values passed for them are
		/// strings, not numbers.
		/// </summary>
		public esQueryItem ConsignmentPodLat
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodLat", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodLong
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodLong", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodLatLongReadTime
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodLatLongReadTime", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPodDeliveryGroupTag
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodDeliveryGroupTag", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodDateIdTimeZone
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodDateIdTimeZone", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ConsignmentPodInternalImport
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodInternalImport", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentPodArrivalTime
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodArrivalTime", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPodIdImportRule
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodIdImportRule", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ConsignmentPodApiImportTag
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodApiImportTag", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodAgentIdClient
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodAgentIdClient", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdVehicle
		{
			get
			{
				return new esQueryItem(this, "IdVehicle", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ConsignmentPodMinutesOnSite
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodMinutesOnSite", esSystemType.Double);
			}
		} 
		
		public esQueryItem ConsignmentPodTag
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodTag", esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPodIdFormCompleted
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodIdFormCompleted", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ConsignmentPodApproxDistFromKnownLocation
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodApproxDistFromKnownLocation", esSystemType.Double);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		} 
		
		/// <summary>
		/// Declared as Double, like ConsignmentPodMinutesOnSite, so fractional minutes can be
		/// compared.
		/// </summary>
		public esQueryItem ConsignmentPodMinutesOnSiteGeofence
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodMinutesOnSiteGeofence", esSystemType.Double);
			}
		} 
		
		#endregion
		
	}
}
