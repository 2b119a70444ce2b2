/*
 * Holds ticket notes with lookup by key, raw SQL loading and a save that takes one of two paths.
 * When other groups share the table, each note is saved on its own so that its fan-out runs,
 * followed by a batch save; otherwise every note's changes are logged, the batch is saved once,
 * and one timing record carries the row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("CustomerServiceTicketNotesCollection")]

	public class CustomerServiceTicketNotesCollection : esCustomerServiceTicketNotesCollection, IEnumerable<CustomerServiceTicketNotes>
	{
		public CustomerServiceTicketNotesCollection()
		{
		}

		/// <summary>
		/// SingleOrDefault returns null when no note matches and throws if two loaded notes share
		/// the key.
		/// </summary>
		public CustomerServiceTicketNotes FindByPrimaryKey(System.Int64 idCustomerServiceTicketNotes)
		{
			return this.SingleOrDefault(e => e.IdCustomerServiceTicketNotes == idCustomerServiceTicketNotes);
		}

		#region IEnumerable Members

		#region LoadFromSql
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		#endregion
		
		#endregion
		#region Save
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketNotes", "Save");
			// The group list is only tested for being non-empty here.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicketNotes",  this.forceDatabaseGroup).Count > 0)
			{
				foreach (CustomerServiceTicketNotes entity in this)
				{
					// Each note takes the collection's group before its own save, so its copies
					// are built for the same group.
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				// Notes marked as deleted are not enumerated above; the batch save writes them.
				base.Save();
			}
			else
			{
				DateTime originalStart = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (CustomerServiceTicketNotes entity in this)
				{
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();
				}
				base.Save();
				if (changeLogsList.Count > 0)
					DataLog.ProcessLog(changeLogsList);
				DateTime originalEnd = DateTime.UtcNow;
                // The row count passed is the collection's count after the save.
                CustomerServiceTicketNotes.LogDatabasePerformance(originalStart, originalEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}
		#endregion
	}
}
