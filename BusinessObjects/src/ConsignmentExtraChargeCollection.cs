/*
 * Adds key lookup, raw-SQL loading and a grouped save to the generated extra-charge collection.
 * Save first points the connection at the collection's database group. When the session lists
 * other groups that share this table, each entity is forced to that group and runs its own Save.
 * Otherwise change logs and search text are gathered from every entity, one batch save runs, and
 * the logs are processed and the timing recorded.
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
	[XmlType("ConsignmentExtraChargeCollection")]
	public class ConsignmentExtraChargeCollection : esConsignmentExtraChargeCollection, IEnumerable<ConsignmentExtraCharge>
	{
		public ConsignmentExtraChargeCollection()
		{
		}
		
		
		/// <summary>
		/// SingleOrDefault returns null when no loaded entity has the key and throws if two
		/// entities share it.
		/// </summary>
		public ConsignmentExtraCharge FindByPrimaryKey(long idConsignmentExtraCharge)
		{
			return this.SingleOrDefault(e => e.IdConsignmentExtraCharge == idConsignmentExtraCharge);
		}

		public bool LoadFromSql(string sql)
		{ 
			return base.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentExtraCharge", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentExtraCharge", forceDatabaseGroup).Count > 0)
			{
				foreach(ConsignmentExtraCharge entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();            
				}
			}
			else
			{
				DateTime startQuery = DateTime.UtcNow;
				List<LoggingBase> changeLogsCollection = new List<LoggingBase>();
				foreach(ConsignmentExtraCharge entity in this)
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
				ConsignmentExtraCharge.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)(this.Query)).es.LastQuery);
			}
		}    
	}
}
