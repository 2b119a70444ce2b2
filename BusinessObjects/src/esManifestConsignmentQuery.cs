/*
 * Query builder for the ManifestConsignment table. Each instance picks a named connection from
 * SessionData, starting with SQL1RO. The other public methods switch that name to SQL1 or
 * SQL1RO_Force, with or without a database group. Column properties supply typed items for
 * building Where and OrderBy clauses, and GetRecordCount runs the query as a count and logs its
 * timing.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esManifestConsignmentQuery : esDynamicQuery
	{
		/// <summary>
		/// Still 0 when the constructor body runs, because field initializers execute first. The
		/// constructor therefore always resolves with group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esManifestConsignmentQuery()
		{
			
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ManifestConsignment", "Constructor");
			
		}

		/// <summary>
		/// Uses whatever group is stored. Call it after ForceDataBaseGroup to keep the forced group
		/// on the read-write connection.
		/// </summary>
		public void ReadWriteDb()
		{
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestConsignment", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ManifestConsignment", "ReadOnlyForceDb");
		}
		
		/// <summary>When you want to force Database usage</summary>
		/// <param name="databaseGroupEnumVal">database group enum value</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Also switches the connection to SQL1, so a forced query no longer uses the SQL1RO
			// name set by the constructor.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestConsignment", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
            // Passes group 0 and ignores any group stored by ForceDataBaseGroup.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ManifestConsignment", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get { return ManifestConsignmentMetadata.Meta(); }
		}
		
		public int GetRecordCount()
		{
			DateTime requestDate = DateTime.UtcNow;
			// With CountAll on, ExecuteScalar returns the row count; the cast unboxes it, so it
			// must come back as an Int32. CountAll is reset afterwards so later loads on this
			// query return rows again.
			this.es.CountAll = true;
			int val = (int) this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime responseDate = DateTime.UtcNow;
			// The count is logged as the row figure, together with the SQL last sent.
			ManifestConsignment.LogDatabasePerformance(requestDate, responseDate, QueryTypes.RecordCount, val, this.es.LastQuery);
			return val;
		}

		/// <summary>
		/// Each getter returns a new item whose type matches the column in
		/// ManifestConsignmentMetadata.
		/// </summary>
		public esQueryItem IdManifestConsignment
		{
			get { return new esQueryItem(this, "IdManifestConsignment", esSystemType.Int64); }
		} 
		
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, "IdConsignment", esSystemType.Int64); }
		} 
		
		public esQueryItem IdManifest
		{
			get { return new esQueryItem(this, "IdManifest", esSystemType.Int64); }
		} 
		
		public esQueryItem ManifestConsignmentStatus
		{
			get { return new esQueryItem(this, "ManifestConsignmentStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem ManifestConsignmentRowSort
		{
			get { return new esQueryItem(this, "ManifestConsignmentRowSort", esSystemType.Int32); }
		} 
		
		public esQueryItem ManifestConsignmentIsPickup
		{
			get { return new esQueryItem(this, "ManifestConsignmentIsPickup", esSystemType.Boolean); }
		} 
		
		public esQueryItem ManifestRowComment
		{
			get { return new esQueryItem(this, "ManifestRowComment", esSystemType.String); }
		} 
		
	}
}
