/*
 * A typed collection of ConsignmentOnDevice rows with a primary-key lookup, loading from a raw SQL
 * string, and a Save that works in one of two ways. When the forced group also saves to other
 * groups, each row is saved on its own, so the copying in ConsignmentOnDevice.Save runs for every
 * row. Otherwise the whole collection is saved as one batch with change logs and a single timing
 * entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Linq;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ConsignmentOnDeviceCollection")]
	public class ConsignmentOnDeviceCollection : esConsignmentOnDeviceCollection, IEnumerable<ConsignmentOnDevice>
	{
		public ConsignmentOnDeviceCollection()
		{
			
		}
		public ConsignmentOnDevice FindByPrimaryKey(System.Int64 idConsignmentOnDevice)
		{
            // Searches only the rows already loaded in memory. It returns null when no row
            // matches, and SingleOrDefault throws if two rows share the key.
            return this.SingleOrDefault(e => e.IdConsignmentOnDevice == idConsignmentOnDevice);
		}
		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.SQL, sql);
		}
		
		override public void Save()
		{
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "Save");
			// Each row is given the collection's forced group and saved one by one, so the batch
			// save, the collection's change logging and the collection's timing entry are all
			// skipped.
			if ( SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentOnDevice", forceDatabaseGroup).Count > 0)
			{
				foreach (var consignmentOnDevice in this)
				{
					consignmentOnDevice.ForceDataBaseGroup(forceDatabaseGroup);
					consignmentOnDevice.Save();
				}
				return;
			}
			var startSave = DateTime.UtcNow;
			var changeLogs = new List<LoggingBase>();
			foreach (var consignmentOnDevice in this)
			{
				// Changes are logged for every row before the batch save, while each row still
				// holds its original values.
				consignmentOnDevice.LogChanges(changeLogs);
				consignmentOnDevice.SetSearchText();
			}
			base.Save();
			if (changeLogs.Count > 0)
			{
				DataLog.ProcessLog(changeLogs);
			}
			var endSave = DateTime.UtcNow;
			// The timing entry reports the collection's row count.
			ConsignmentOnDevice.LogDatabasePerformance(startSave, endSave, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

	}
}
