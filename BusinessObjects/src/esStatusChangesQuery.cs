/*
 * Typed query for StatusChanges rows: each column property yields a new esQueryItem tagged with
 * its column name and type, so comparisons such as query.StatusChangePK == 5 build filter
 * conditions. The constructor points the query at the read-only SQL2RO connection for group 0.
 * Every connection method overwrites Connection.Name, so whichever was called last decides where
 * the query runs. GetRecordCount runs the same query as a count and logs it through
 * StatusChanges.LogDatabasePerformance.
 */
using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esStatusChangesQuery : esDynamicQuery
	{
		/// <summary>
		/// Passed to every connection lookup except ForceSQL1CAREWHENUSED; 0 until
		/// ForceDataBaseGroup sets it, and the collection's Load reads it.
		/// </summary>
		internal int forceDatabaseGroup;
		public esStatusChangesQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, this.forceDatabaseGroup, "StatusChanges", "Constructor");
		}
		public void ReadWriteDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "StatusChanges", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup, "StatusChanges", "ReadOnlyForceDb");
        }
		/// <summary>
		/// Setting a group also switches to the read-write SQL2 connection; call ReadOnlyForceDb
		/// afterwards to keep the group on the read-only side.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "StatusChanges", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Always resolves with group 0, whatever group was forced.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "StatusChanges", "ForceSQL1CAREWHENUSED");
        }
		
		#region Properties	
		
		protected override IMetadata Meta
		{
			get
			{
				return StatusChangesMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// CountAll is set only for this call and cleared afterwards, so the query can still load
		/// rows; if ExecuteScalar throws, the flag stays set.
		/// </summary>
		public int GetRecordCount()
		{
			var start = DateTime.UtcNow;
            this.es.CountAll = true;
			int count = (int)this.ExecuteScalar ();
            this.es.CountAll = false;
			var end = DateTime.UtcNow;
			StatusChanges.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }
		
		public esQueryItem IdStatusChanges
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.IdStatusChanges, esSystemType.Int64);
			}
		} 
		
		public esQueryItem StatusChangePK
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.StatusChangePK, esSystemType.Int64);
			}
		} 
		
		public esQueryItem StatusChangeTable
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.StatusChangeTable, esSystemType.String);
			}
		} 
		
		public esQueryItem StatusChangeDateTime
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.StatusChangeDateTime, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem StatusChangeFieldName
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.StatusChangeFieldName, esSystemType.String);
			}
		} 
		
		public esQueryItem StatusChangeOldValue
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.StatusChangeOldValue, esSystemType.String);
			}
		} 
		
		public esQueryItem StatusChangeNewValue
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.StatusChangeNewValue, esSystemType.String);
			}
		} 
		
		public esQueryItem StatusChangeCreatedByIdUser
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.StatusChangeCreatedByIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem StatusChangeCreateIdClient
		{
			get
			{
				return new esQueryItem(this, StatusChangesMetadata.ColumnNames.StatusChangeCreateIdClient, esSystemType.Int64);
			}
		} 
		
		#endregion
		
	}
}
