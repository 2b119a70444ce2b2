using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;





using System.Linq;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("PopupAlertRulesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public partial class PopupAlertRulesCollection : esPopupAlertRulesCollection, IEnumerable<PopupAlertRules>
	{
		public PopupAlertRulesCollection()
		{
		}
		
		public PopupAlertRules FindByPrimaryKey(System.Int64 idPopupAlertRules)
		{
			return this.SingleOrDefault(e => e.IdPopupAlertRules == idPopupAlertRules);
		}
		
		public bool LoadFromSql(string sql)
		{
			return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}		
		
		public override void Save()
		{			
			// Refresh the connection name at the last minute.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PopupAlertRules", "Save");

			//it is much faster to run items in groups, so C-Class uses this to change the forced database
			//group. if there are any commonly save issues, don't do this - its faster, but you may have 
			//missed certain items data during a save to other tables
			var needsFixing = SessionData.IfCommonSavetoOtherGroupNumbers("PopupAlertRules", forceDatabaseGroup);
			if (needsFixing.Count > 0)
			{
				foreach (PopupAlertRules note in this)
				{
					note.ForceDataBaseGroup(forceDatabaseGroup);
					note.Save();
				}
				return;
			}

			DateTime newInsertStartTimeUtc = DateTime.UtcNow;
			
			// Logging
			List<LoggingBase> databaseChangeLoggers = new List<LoggingBase>();
			foreach (PopupAlertRules note in this)
			{
				note.LogChanges(databaseChangeLoggers);
				note.SetSearchText();
			}
			
			base.Save();
			
			// Logging
			if (databaseChangeLoggers.Count > 0)
			{
				DataLog.ProcessLog(databaseChangeLoggers);
			}						

			DateTime newInsertEndTimeUtc = DateTime.UtcNow;
			PopupAlertRules.LogDatabasePerformance(newInsertStartTimeUtc, newInsertEndTimeUtc, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);						
		}

	}
}
