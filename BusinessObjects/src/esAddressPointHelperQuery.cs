/*
 * Base dynamic query for the AddressPointHelper table. A new query names its connection for the
 * read-only SQL1RO target. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite that name, so the last one called decides the connection.
 * The column properties produce query items for building Where and OrderBy expressions, and
 * GetRecordCount runs a timed count over the current conditions.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esAddressPointHelperQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used when naming the connection; changed only by ForceDataBaseGroup and read by
		/// the collection's Load.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esAddressPointHelperQuery() : base()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1RO, forceDatabaseGroup, "AddressPointHelper", "Constructor");
		}
		
        /// <summary>
        /// Call this if you are using read/write functions such as Insert, Update or Delete.
        /// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, forceDatabaseGroup, "AddressPointHelper", "ReadWriteDb");			
		}
		
		/// <summary>
		/// Keeps a read-only target, but uses the SQL1RO_Force variant for the current group.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1RO_Force, forceDatabaseGroup, "AddressPointHelper", "ReadOnlyForceDb");		
		}
		
		/// <summary>
		/// Call this if you need to switch to a different database during the session on the fly
		/// </summary>		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Switches to read-write SQL1 as well as setting the group, so call ReadOnlyForceDb
			// afterwards if a read-only connection on that group is wanted.
			forceDatabaseGroup = databaseGroupEnumVal;

			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, forceDatabaseGroup, "AddressPointHelper", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Ignores the stored group and always uses group 0.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1RO_Force, 0, "AddressPointHelper", "ForceSQL1CAREWHENUSED");
		}		
		
		protected override IMetadata Meta
		{
			get { return AddressPointHelperMetadata.Meta(); }
		}
		
		public int GetRecordCount()
		{
			var executeTimeStart = DateTime.UtcNow;
			
			// CountAll is turned off again after the scalar, so the same query can still load
			// rows.
			this.es.CountAll = true;
			int recordCount = (int) ExecuteScalar();
			this.es.CountAll = false;

			var executeTimeEnd = DateTime.UtcNow;
			AddressPointHelper.LogDatabasePerformance(executeTimeStart, executeTimeEnd, QueryTypes.RecordCount, recordCount, this.es.LastQuery);
				
			return recordCount;
		}		
		
		#region Parameters
		
		/// <summary>
		/// Each access makes a new item bound to this query, for example
		/// query.Where(query.IdAddressPointHelper == 5).
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdAddressPointHelper
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, AddressPointHelperMetadata.ColumnNames.IdAddressPointHelper, esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdAddressPoint
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, AddressPointHelperMetadata.ColumnNames.IdAddressPoint, esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem AddressPointStarted
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, AddressPointHelperMetadata.ColumnNames.AddressPointStarted, esSystemType.DateTime); }
		} 
		
		#endregion
	}
	
}
