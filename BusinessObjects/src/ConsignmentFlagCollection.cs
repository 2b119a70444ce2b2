/*
 * Adds key lookup, raw-SQL loading and a grouped save to the generated consignment-flag
 * collection. When the session names other database groups that share the table, each entity is
 * forced to the collection's group and saved alone, so ConsignmentFlag.Save mirrors it into those
 * groups. Otherwise change logs and search text are gathered from every entity, one batch save
 * runs, and the logs and the timing for Count rows are recorded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ConsignmentFlagCollection")]
	public class ConsignmentFlagCollection : esConsignmentFlagCollection, IEnumerable<ConsignmentFlag>
	{
		public ConsignmentFlagCollection()
		{
		}
		
		
		/// <summary>
		/// Returns null when no loaded entity has the key and throws when more than one does.
		/// </summary>
		public ConsignmentFlag FindByPrimaryKey(long idConsignmentFlag)
		{
			return this.SingleOrDefault(e => e.IdConsignmentFlag == idConsignmentFlag);
		}

		public bool LoadFromSql(string sql)
		{ 
			return base.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentFlag", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentFlag", forceDatabaseGroup).Count > 0)
			{
				foreach(ConsignmentFlag entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();            
				}
			}
			else
			{
				DateTime startQuery = DateTime.UtcNow;
				List<LoggingBase> changeLogsCollection = new List<LoggingBase>();
				foreach(ConsignmentFlag entity in this)
				{
					entity.LogChanges(changeLogsCollection);
					entity.SetSearchText();
				}
				
				base.Save();

				if (changeLogsCollection.Count > 0)
				{
					DataLog.ProcessLog(changeLogsCollection);
				}
				
				DateTime endQuery = DateTime.UtcNow;
				ConsignmentFlag.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)(this.Query)).es.LastQuery);
			}
		}    
	}
}
