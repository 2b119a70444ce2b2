using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of status updates; Save either hands each row to its own Save for copying to
	/// other groups, or saves the batch with audit and timing logs.
	/// </summary>
	[Serializable]
	[XmlType("ExportConsignmentStatusUpdateCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ExportConsignmentStatusUpdateCollection : esExportConsignmentStatusUpdateCollection, IEnumerable<ExportConsignmentStatusUpdate>
	{
		public ExportConsignmentStatusUpdateCollection()
		{
		}

		public ExportConsignmentStatusUpdate FindByPrimaryKey(long idExportConsignmentStatusUpdates)
		{
			// SingleOrDefault throws if two loaded rows share the key, and returns null when none
			// match.
			return this.SingleOrDefault(e => e.IdExportConsignmentStatusUpdates == idExportConsignmentStatusUpdates);
		}
		
		public bool LoadFromSql(string sql)
		{
			// Use the stored result that was sent down and load the collection from that
			// No other query is executed to produce this
			return Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			// Setting the connection string incase there has been a change of database/CommonDatabaseGroupId
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportConsignmentStatusUpdate", "Save");
			
			// Check if there are rows that are to be saved to the other CommonDatabaseGroupIds
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportConsignmentStatusUpdate", forceDatabaseGroup).Count > 0)
			{
				// When other groups take copies, each row saves itself and copies itself; the
				// batch path and its collection-level timing log are skipped.
				foreach (var record in this)
				{
					record.ForceDataBaseGroup(forceDatabaseGroup);
					record.Save();			
				}
				return;
			}

			// Logging - Set up the datetime when the query has been called	
			DateTime startQueryTimeStamp = DateTime.UtcNow;
			
			// Logging - All the Changes to the objects are checked and a List is made to be entered into the trail
			var changeLogsList = new List<LoggingBase>(); 
			foreach (ExportConsignmentStatusUpdate obj in this)
			{
				// Changes must be read before base.Save, when the original values still differ
				// from the current ones.
				obj.LogChanges(changeLogsList);
				obj.SetSearchText();
			}
				
			// Save the records
			base.Save();
			
			// Logging - Enter the changed records to the trail
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			// Logging - Write the time taken to save to the database
			DateTime endQueryTimeStamp = DateTime.UtcNow;			
			// LastQuery is read after base.Save; the row count is the whole collection.
			ExportConsignmentStatusUpdate.LogDatabasePerformance(startQueryTimeStamp, endQueryTimeStamp, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			
		}
	}
}
