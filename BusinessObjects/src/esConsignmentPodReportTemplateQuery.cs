/*
 * Builds dynamic queries for the ConsignmentPodReportTemplate table as an abstract EntitySpaces
 * query. A new query names its connection with the read-only SQL1RO key; ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each rename it with another
 * SessionData key or group, and the last call made wins. The column properties return esQueryItem
 * objects typed like the entity's properties for Where and OrderBy clauses, and GetRecordCount
 * runs the query as a count.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;




namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentPodReportTemplateQuery : esDynamicQuery
	{
		/// <summary>
		/// Set only by ForceDataBaseGroup and read by ReadWriteDb, ReadOnlyForceDb and the entity
		/// and collection classes, so set it before switching databases.
		/// </summary>
		internal Int32 forceDatabaseGroup;
		public esConsignmentPodReportTemplateQuery()
		{
			
			// The group is still 0 here, so every new query starts on the group-0 read-only
			// connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ConsignmentPodReportTemplate", "Constructor");
			
		}
		
		public void ReadWriteDb()
		{
			// Uses the group stored so far; calling ForceDataBaseGroup afterwards would rename the
			// connection again.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPodReportTemplate", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ConsignmentPodReportTemplate", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Specify which database group in SessionData to use for the connection.
		/// </summary>
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
		    this.forceDatabaseGroup = databaseGroupEnumVal;
			// Also switches to the SQL1 key, dropping any read-only name set earlier; call
			// ReadOnlyForceDb afterwards to get read-only with this group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPodReportTemplate", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 rather than forceDatabaseGroup, so any forced group is ignored for
			// this connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentPodReportTemplate", "ForceSQL1CAREWHENUSED");
		}
		#region Query Logic
		protected override IMetadata Meta
		{
			get{ return ConsignmentPodReportTemplateMetadata.Meta(); }
		}
		
		
	
		public int GetRecordCount()
		{
			var startTime = DateTime.UtcNow; 
			
			// CountAll is switched off again so the same query can load rows later; if
			// ExecuteScalar throws, it stays on.
			base.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			base.es.CountAll = false;

			var now = DateTime.UtcNow;
			ConsignmentPodReportTemplate.LogDatabasePerformance(startTime, now, QueryTypes.RecordCount, count, base.es.LastQuery);
			return count;
		}
		
		#endregion

	 	#region QueryItem




		#region IdConsignmentPodReportTemplate
		
		public esQueryItem IdConsignmentPodReportTemplate
		{
			get
			{
				// Each access builds a new item that names the entity property and its Int64 type;
				// the other column items follow the same pattern with their own types.
				return new esQueryItem(this, "IdConsignmentPodReportTemplate", esSystemType.Int64);
			}			
		}



		#endregion
		
		#region IdReportTemplate
		
		public esQueryItem IdReportTemplate
		{
			get
			{
				return new esQueryItem(this, "IdReportTemplate", esSystemType.Int64);
			}			
		}



		#endregion
		
		#region ConsignmentPodReportTemplateCreatedIdUser
		
		public esQueryItem ConsignmentPodReportTemplateCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodReportTemplateCreatedIdUser", esSystemType.Int64);
			}			
		}



		#endregion
		
		#region ConsignmentPodReportTemplateCreatedDate
		
		public esQueryItem ConsignmentPodReportTemplateCreatedDate
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodReportTemplateCreatedDate", esSystemType.DateTime);
			}			
		}



		#endregion
		
		#region ConsignmentPodReportTemplateName
		
		public esQueryItem ConsignmentPodReportTemplateName
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodReportTemplateName", esSystemType.String);
			}			
		}



		#endregion
		
		#region IdClient
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}			
		}



		#endregion
		
		#region ConsignmentPodReportTemplateStatus
		
		public esQueryItem ConsignmentPodReportTemplateStatus
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodReportTemplateStatus", esSystemType.Int32);
			}			
		}



		#endregion
		
		#region ConsignmentPodReportLogic
		
		public esQueryItem ConsignmentPodReportLogic
		{
			get
			{
				return new esQueryItem(this, "ConsignmentPodReportLogic", esSystemType.String);
			}			
		}



		#endregion
		
		#endregion
		
	}
}
