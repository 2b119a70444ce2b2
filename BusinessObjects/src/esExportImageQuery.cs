/*
 * Builds dynamic queries over the ExportImage columns and chooses the named connection they run
 * on. A new query starts on the SQL1RO connection, and the methods below rename the connection for
 * SQL1, SQL1RO_Force or a forced group. The most recent of these calls decides the connection.
 * Column properties supply the items used in Where and OrderBy, and metadata comes from the shared
 * ExportImageMetadata instance.
 */
using System;
using ms=System.Data;
using mst=System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportImageQuery : esDynamicQuery
	{
		// 2021-04-02 - support for explicitly forcing a database group
		internal int forceDatabaseGroup = 0;

		public esExportImageQuery() : base()
		{
			// The group field is still 0 here, so every new query starts on SQL1RO with no group
			// forced.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ExportImage", "Constructor");
		}

		// 2022-07-20 - helper function to write to the DB
		public void ReadWriteDb()
		{
			// Uses the group already forced. A later ForceDataBaseGroup call switches the
			// connection back to SQL1.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportImage", "ReadWriteDb");
		}
		// 2022-07-20 - helper function to read from the DB
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportImage", "ReadOnlyForceDb");
		}

		// 2020-05-19 - support for explicitly forcing a database group
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query from SQL1RO to SQL1, the connection ReadWriteDb
			// uses. Collections read the stored group when they load this query.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportImage", "ForceDataBaseGroup");
		}

		// 2020-05-19 - forces a read-only connection to database group 0
		public void ForceSQL1CAREWHENUSED()
		{
			// The group field is left unchanged, so a collection with a forced group will call
			// ForceDataBaseGroup on this query in Load and replace this connection.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1RO_Force, 0, "ExportImage", "ForceSQL1CAREWHENUSED");
		}


		override protected IMetadata Meta
		{
			get { return ExportImageMetadata.Meta(); }
		}
		
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			es.CountAll = true;
			int count = (int) this.ExecuteScalar();
			// If ExecuteScalar throws, this reset is skipped and CountAll stays true.
			es.CountAll = false;  // turn back around, just to be safe
			DateTime stop = DateTime.UtcNow;
			ExportImage.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
	
		/// <summary>
		/// Each column property returns a new item bound to this query, named as in
		/// ExportImageMetadata.ColumnNames.
		/// </summary>
		public esQueryItem IdExportImage
		{
			get
			{
				return new esQueryItem(this, "IdExportImage", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdConsignmentImage
		{
			get
			{
				return new esQueryItem(this, "IdConsignmentImage", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdExportRule
		{
			get
			{
				return new esQueryItem(this, "IdExportRule", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ExportImageCompleted
		{
			get
			{
				return new esQueryItem(this, "ExportImageCompleted", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ExportImageCreatedDate
		{
			get
			{
				return new esQueryItem(this, "ExportImageCreatedDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ExportImageSuccessDate
		{
			get
			{
				return new esQueryItem(this, "ExportImageSuccessDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ExportImageCancelledReason
		{
			get
			{
				return new esQueryItem(this, "ExportImageCancelledReason", esSystemType.String);
			}
		} 
		
	}

}
