/*
 * Base query type for ExportRunsheet rows, built on the EntitySpaces dynamic query. Each instance
 * starts on the SQL1RO connection name from SessionData for database group 0. The public switch
 * methods replace that name with SQL1, SQL1RO_Force or a name for a forced group. Column accessors
 * produce query items for Where and similar clauses. GetRecordCount runs the query as a count and
 * logs its timing through ExportRunsheet.LogDatabasePerformance.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportRunsheetQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to SessionData when a connection name is chosen; it stays 0 until
		/// ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
	/// <summary>
	/// forceDatabaseGroup has no initializer, so it is still 0 when the constructor picks the
	/// initial name.
	/// </summary>
	public esExportRunsheetQuery()
		{
			// This is set so that queries that are for ExportRunsheet will connect to a certain DB based on the database group used for ExportRunsheet
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO,forceDatabaseGroup, "ExportRunsheet", "Constructor");
		}

		public void ReadWriteDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportRunsheet", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group, then switches to the SQL1 name for it. The switch replaces any earlier
		/// choice, so call ReadOnlyForceDb afterwards if a SQL1RO_Force name in this group is
		/// wanted.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Always uses group 0, whatever forceDatabaseGroup holds, and leaves that field unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ExportRunsheet", "ForceSQL1CAREWHENUSED");
		}

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ExportRunsheetMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Turns the query into a count for a single ExecuteScalar call, then restores normal
		/// selection. The unboxing cast requires the scalar to be an Int32. If ExecuteScalar
		/// throws, CountAll is left true on this query.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow; 
			
			es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			es.CountAll = false;
			
			DateTime queryEnd = DateTime.UtcNow;			
			ExportRunsheet.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		 /// <summary>
		 /// Each access returns a new item bound to this query; the name string matches
		 /// ExportRunsheetMetadata.ColumnNames.
		 /// </summary>
		 public esQueryItem IdExportRunsheet
		{
			get
			{
				return new esQueryItem(this, "IdExportRunsheet", esSystemType.Int64);
			}
		} 
		
		 public esQueryItem IdRunsheet
		{
			get
			{
				return new esQueryItem(this, "IdRunsheet", esSystemType.Int64);
			}
		} 
		
		 public esQueryItem IdExportRule
		{
			get
			{
				return new esQueryItem(this, "IdExportRule", esSystemType.Int64);
			}
		} 
		
		 public esQueryItem ExportRunsheetCompleted
		{
			get
			{
				return new esQueryItem(this, "ExportRunsheetCompleted", esSystemType.Boolean);
			}
		} 
		
		 public esQueryItem ExportRunsheetCreatedDate
		{
			get
			{
				return new esQueryItem(this, "ExportRunsheetCreatedDate", esSystemType.DateTime);
			}
		} 
		
		 public esQueryItem ExportRunsheetSuccessDate
		{
			get
			{
				return new esQueryItem(this, "ExportRunsheetSuccessDate", esSystemType.DateTime);
			}
		} 
		
		 public esQueryItem ExportRunsheetCancelledReason
		{
			get
			{
				return new esQueryItem(this, "ExportRunsheetCancelledReason", esSystemType.String);
			}
		} 
		
	}
}
