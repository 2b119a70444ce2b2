/*
 * Builds dynamic queries over the ConsignmentManifest table. The connection name is picked through
 * SessionData.Instance.GetSqlConnName from three inputs: a connection kind (read-only, read-write
 * or forced read-only), the database group, and a caller label. The constructor selects read-only.
 * The public methods then switch the connection name, exposes one typed query item per table
 * column, and counts matching rows with timing logged.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentManifestQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is still 0 when the constructor runs, so the
		/// default connection always uses group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esConsignmentManifestQuery() : base()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ConsignmentManifest", "Constructor");
		}

		/// <summary>
		/// Uses the stored group, so call ForceDataBaseGroup before this for the group to apply.
		/// </summary>
		public void ReadWriteDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ConsignmentManifest", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and also switches to read-write; a later ReadOnlyForceDb call keeps the
		/// group but moves back to the forced read-only connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0 directly, ignoring any group set earlier by ForceDataBaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ConsignmentManifest", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get 
			{
				return ConsignmentManifestMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Switches the query into count mode for one ExecuteScalar call and then resets it, so
		/// later loads return rows again. The cast unboxes the result, so the scalar must be a
		/// boxed Int32. The UTC start and stop times, the count and the last SQL text go to
		/// ConsignmentManifest.LogDatabasePerformance.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime ssStopwatchStart_ = DateTime.UtcNow;
			base.es.CountAll = true;

			int recordCount = (int)base.ExecuteScalar();
			base.es.CountAll = false;
			DateTime ssStopwatchStop_ = DateTime.UtcNow;
			ConsignmentManifest.LogDatabasePerformance(ssStopwatchStart_, ssStopwatchStop_, QueryTypes.RecordCount, recordCount, base.es.LastQuery);
			return recordCount;
		}
		
		/// <summary>
		/// Every access creates a new esQueryItem bound to this query; each name and type matches
		/// the column metadata.
		/// </summary>
		public esQueryItem IdConsignmentManifest
		{
			get
			{
				return new esQueryItem(this, "IdConsignmentManifest", esSystemType.Int64);
			}
		}
		
		public esQueryItem ConsignmentManifestNumber
		{
			get
			{
				return new esQueryItem(this, "ConsignmentManifestNumber", esSystemType.String);
			}
		}
		
		public esQueryItem ConsignmentManifestType
		{
			get
			{
				return new esQueryItem(this, "ConsignmentManifestType", esSystemType.Int32);
			}
		}
		
		public esQueryItem ConsignmentManifestCreatedDate
		{
			get
			{
				return new esQueryItem(this, "ConsignmentManifestCreatedDate", esSystemType.DateTime);
			}
		}
		
		public esQueryItem ConsignmentManifestNumberAlternate
		{
			get
			{
				return new esQueryItem(this, "ConsignmentManifestNumberAlternate", esSystemType.String);
			}
		}
		
		public esQueryItem ConsignmentManifestDate
		{
			get
			{
				return new esQueryItem(this, "ConsignmentManifestDate", esSystemType.DateTime);
			}
		}
		
		public esQueryItem ConsignmentBatchIdentifier
		{
			get
			{
				return new esQueryItem(this, "ConsignmentBatchIdentifier", esSystemType.String);
			}
		}
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}
		
		public esQueryItem ConsignmentManifestStatus
		{
			get
			{
				return new esQueryItem(this, "ConsignmentManifestStatus", esSystemType.Int32);
			}
		}
		
		public esQueryItem ConsignmentCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "ConsignmentCreatedIdUser", esSystemType.Int64);
			}
		}
		
	}
}
