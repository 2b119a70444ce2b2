/*
 * Builds dynamic queries against the FormCompleted table. Each query picks a named SQL connection
 * through SessionData, takes its metadata from the shared FormCompletedMetadata singleton, and
 * exposes one esQueryItem per column for building conditions. A new query starts on the SQL1RO
 * connection. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * overwrite the connection name, so the last one called before execution wins. GetRecordCount runs
 * a count for the current query and logs its timing through FormCompleted.LogDatabasePerformance.
 */
using System;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
	
namespace BusinessObjects
{
	[Serializable]
abstract public class esFormCompletedQuery : esDynamicQuery
	{
		#region Convenience Methods
		
		#region Database Group Methods
		
		/// <summary>
		/// Database group passed to every connection-name lookup except ForceSQL1CAREWHENUSED,
		/// which passes 0; only ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup=0;
		/// <summary>
		/// The field initializer runs before this body, so the constructor always looks up SQL1RO
		/// with group 0. The last two arguments pass the table name and the calling method's name.
		/// </summary>
		public esFormCompletedQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO,forceDatabaseGroup,"FormCompleted","Constructor");
		}
		/// <summary>
		/// Uses whatever group an earlier ForceDataBaseGroup call stored.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"FormCompleted","ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,forceDatabaseGroup,"FormCompleted","ReadOnlyForceDb");
		}
		/// <summary>
		/// This also switches to the SQL1 connection; to use the forced group read-only, call
		/// ReadOnlyForceDb afterwards. For example, ForceDataBaseGroup(2) followed by
		/// ReadOnlyForceDb() looks up SQL1RO_Force with group 2.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"FormCompleted","ForceDataBaseGroup");
		}
		/// <summary>
		/// Passes group 0 directly and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb
		/// or ReadOnlyForceDb goes back to the stored group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,0,"FormCompleted","ForceSQL1CAREWHENUSED");
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Returning the singleton means the metadata's static registration has already run before
		/// the runtime asks it for columns or provider maps.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return FormCompletedMetadata.Meta(); }
		}
		#endregion

	
		/// <summary>
		/// Sets CountAll so ExecuteScalar counts rows for this query's conditions, then clears it
		/// before any later execution of the same object. If ExecuteScalar throws, CountAll stays
		/// set and nothing is logged.
		/// </summary>
		public int GetRecordCount()
		{
			
			// The UTC timestamps taken around the call give the elapsed time that is logged below.
			DateTime AppQueryStartDate = DateTime.UtcNow;
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime AppQueryEndDate = DateTime.UtcNow;
			// Logs the start time, end time, query kind, the count and the SQL text taken from
			// es.LastQuery.
			FormCompleted.LogDatabasePerformance(AppQueryStartDate, AppQueryEndDate,DataAccess.QueryTypes.RecordCount,val,es.LastQuery);
			return val;
		}
		#endregion
		
		#region Query Items
		/// <summary>
		/// Each getter creates a new esQueryItem on every access. It binds this query to a column
		/// name from FormCompletedMetadata.ColumnNames and to the esSystemType the metadata
		/// constructor declares for that column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdFormCompleted
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.IdFormCompleted, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdForm
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.IdForm, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedDate
		{
			get
			{
				// DateTime item; FormCompletedDate is one of the three columns the metadata leaves
				// without IsNullable set.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedByIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedByIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedStatus, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedByIdVehicle
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedByIdVehicle, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedScanValueType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedScanValueType, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedBasedOnType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedBasedOnType, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedAlertEmailAddress
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedTitle
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedTitle, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedLat
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedLat, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedLong
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedLong, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedLatLongReadTime
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedLatLongReadTime, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedMedium
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedMedium, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedEventType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedEventType, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedFlagWithAlerts
		{
			get
			{
				// Boolean item, matching the bit column in the esDefault type map.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedFlagWithAlerts, EntitySpaces.DynamicQuery.esSystemType.Boolean);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedFlagClearedByIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedByIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedFlagClearedDateTime
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedDateTime, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedAdminNotes
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedAlertSmsPhone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedHeadport
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedHeadport, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedFormToCustomerServiceTicket
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedFormToCustomerServiceTicket, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedIdFileLocation
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedIdFileLocation, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem FormCompletedCrc
		{
			get
			{
				// The last of the 25 items, one per column in ordinal order.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedMetadata.ColumnNames.FormCompletedCrc, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		#endregion
	}
}
