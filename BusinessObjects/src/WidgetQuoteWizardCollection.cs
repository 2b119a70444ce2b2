/*
 * Collection of WidgetQuoteWizard entities that follows the same save pattern as the
 * additional-service collection. If other database groups share the table, each item's Save is
 * called after forcing the collection's group. Otherwise every item's changes are logged before
 * one batch save, then the change list is processed and the save is timed with the item count.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("WidgetQuoteWizardCollection")]
	public class WidgetQuoteWizardCollection : esWidgetQuoteWizardCollection, IEnumerable<WidgetQuoteWizard>
	{
        public WidgetQuoteWizardCollection()
		{
		}

		new public WidgetQuoteWizard FindByPrimaryKey(long idWidgetQuoteWizard)
		{
			// Returns null when no quote wizard has the key and throws if more than one does.
			return ((IEnumerable<WidgetQuoteWizard>)this).SingleOrDefault(e => e.IdWidgetQuoteWizard == idWidgetQuoteWizard);
		}

		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.SQL, sql);
		}

		#region Save Related

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("WidgetQuoteWizard", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				return;
			}
			#region Log Changes
			// Timing starts before change logging, so it covers logging, search text and the batch
			// save.
			var startQuery = System.DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			foreach (var item in this)
			{
				item.LogChanges(changeLogsList);
				item.SetSearchText();
			}

			#endregion

			base.Save();


			#region Log Database Performance

			#region Log Changes
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);
			#endregion


			var endQuery = System.DateTime.UtcNow;
			WidgetQuoteWizard.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);



			#endregion


		}
		#endregion

	}
}
