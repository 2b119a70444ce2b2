/*
 * Collection of additional-service entities with key lookup, raw SQL loading, and a Save that
 * either delegates to each item or saves in one batch with logging. When other database groups
 * share this table, each item's own Save runs under the collection's forced group, so fan-out and
 * logging happen per item. Otherwise changes from all items are gathered before one base save,
 * then processed and timed using the item count.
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
	[XmlType("WidgetQuoteWizardAdditionalServiceCollection")]
	public class WidgetQuoteWizardAdditionalServiceCollection : esWidgetQuoteWizardAdditionalServiceCollection, IEnumerable<WidgetQuoteWizardAdditionalService>
	{
        public WidgetQuoteWizardAdditionalServiceCollection()
		{
		}

		new public WidgetQuoteWizardAdditionalService FindByPrimaryKey(long idWidgetQuoteWizardAdditionalService)
		{
			// SingleOrDefault returns null when no item has the key and throws if more than one
			// does.
			return ((IEnumerable<WidgetQuoteWizardAdditionalService>)this).SingleOrDefault(e => e.IdWidgetQuoteWizardAdditionalService == idWidgetQuoteWizardAdditionalService);
		}

		public bool LoadFromSql(string sql)
		{
			// Loads from the given raw SQL text rather than from a dynamic query.
			return base.Load(esQueryType.SQL, sql);
		}

		#region Save Related

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("WidgetQuoteWizardAdditionalService", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				return;
			}
			#region Log Changes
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
			WidgetQuoteWizardAdditionalService.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);



			#endregion


		}
		#endregion

	}
}
