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
	/// Collection of ExportConsignment rows; Save either hands each row to its own Save for copying
	/// to other database groups, or saves them all in one batch with audit and timing logs.
	/// </summary>
	[Serializable]
	[XmlType("ExportConsignmentCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ExportConsignmentCollection : esExportConsignmentCollection, IEnumerable<ExportConsignment>
	{
		public ExportConsignmentCollection()
		{
		}

		public ExportConsignment FindByPrimaryKey(long idExportConsignment)
		{
			// SingleOrDefault throws if two loaded rows share the key, and returns null when none
			// match.
			return this.SingleOrDefault(e => e.IdExportConsignment == idExportConsignment);
		}
		
		public bool LoadFromSql(string sql)
		{
			// Use the stored result that was sent down and load the collection from that
			// No other query is executed to produce this
			return Load(esQueryType.SQL, sql);
		}

		/// <summary>
		/// When other database groups take copies, each row saves itself and the batch path below
		/// never runs, so no collection-level performance entry is written.
		/// </summary>
		public override void Save()
		{
			// Setting the connection string incase there has been a change of database/CommonDatabaseGroupId
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportConsignment", "Save");
			
			// Check if there are rows that are to be saved to the other CommonDatabaseGroupIds
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportConsignment", forceDatabaseGroup).Count > 0)
			{
				foreach (var record in this)
				{
					// Each row is pointed at the collection's database group before saving, so the
					// row's own Save resolves the same connection.
					record.ForceDataBaseGroup(forceDatabaseGroup);
					record.Save();			
				}
				return;
			}

			// Logging - Set up the datetime when the query has been called	
			DateTime startQueryTimeStamp = DateTime.UtcNow;
			
			// Logging - All the Changes to the objects are checked and a List is made to be entered into the trail
			var changeLogsList = new List<LoggingBase>(); 
			foreach (ExportConsignment obj in this)
			{
				// Change logs must be gathered before base.Save, because after the save the
				// original column values match the current ones.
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
			// LastQuery is read after base.Save so it holds the statement that save ran; the row
			// count is the whole collection, changed or not.
			ExportConsignment.LogDatabasePerformance(startQueryTimeStamp, endQueryTimeStamp, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			
		}
	}
}
