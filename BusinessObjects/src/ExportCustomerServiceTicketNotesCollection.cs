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
	/// Collection of ticket-note export rows; Save either lets each row save and copy itself to
	/// other groups, or saves the batch with audit and timing logs.
	/// </summary>
	[Serializable]
	[XmlType("ExportCustomerServiceTicketNotesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ExportCustomerServiceTicketNotesCollection : esExportCustomerServiceTicketNotesCollection, IEnumerable<ExportCustomerServiceTicketNotes>
	{
		public ExportCustomerServiceTicketNotesCollection()
		{
		}

		public ExportCustomerServiceTicketNotes FindByPrimaryKey(long idExportCustomerServiceTicketNotes)
		{
			// SingleOrDefault throws if two loaded rows share the key, and returns null when none
			// match.
			return this.SingleOrDefault(e => e.IdExportCustomerServiceTicketNotes == idExportCustomerServiceTicketNotes);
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
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "Save");
			
			// Check if there are rows that are to be saved to the other CommonDatabaseGroupIds
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportCustomerServiceTicketNotes", forceDatabaseGroup).Count > 0)
			{
				// With other groups configured, rows save themselves one by one and no
				// collection-level timing entry is written.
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
			foreach (ExportCustomerServiceTicketNotes obj in this)
			{
				// Changes are collected before base.Save, while the original values are still
				// held.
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
			// LastQuery is read after base.Save; the count covers every row in the collection.
			ExportCustomerServiceTicketNotes.LogDatabasePerformance(startQueryTimeStamp, endQueryTimeStamp, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			
		}
	}
}
