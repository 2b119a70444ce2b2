/*
 * Collection of ExtraChargeItemTypeList rows. When other database groups must receive copies, its
 * Save hands each row to the entity's own Save; otherwise it saves all rows in one batch,
 * gathering every row's change entries first and writing one timing entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ExtraChargeItemTypeListCollection")]
	public class ExtraChargeItemTypeListCollection : esExtraChargeItemTypeListCollection, System.Collections.Generic.IEnumerable<ExtraChargeItemTypeList>
	{
		public ExtraChargeItemTypeListCollection()
		{
		}

		public ExtraChargeItemTypeList FindByPrimaryKey(System.Int64 idExtraChargeItemTypeList)
		{
			// Returns null when no row has the key; SingleOrDefault throws if more than one row
			// does.
			return this.SingleOrDefault(e => e.IdExtraChargeItemTypeList == idExtraChargeItemTypeList);
		}

		public bool LoadFromSql(string sql)
		{
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "ExtraChargeItemTypeList", "Save");
			// When any other group is listed, each row is saved on its own so it can build its own
			// copies and change log, and this path writes no collection-level timing entry.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExtraChargeItemTypeList", base.forceDatabaseGroup).Count > 0)
			{
				foreach (ExtraChargeItemTypeList item in this)
				{
					item.ForceDataBaseGroup(base.forceDatabaseGroup);
					item.Save();
				}
				return;
			}

			System.DateTime StartQuery = System.DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			foreach (ExtraChargeItemTypeList item in this)
			{
				item.LogChanges(changeLogsList);
				item.SetSearchText();
			}

			base.Save();
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

			System.DateTime EndQuery = System.DateTime.UtcNow;
			// The row count logged is the number of items in the collection.
			ExtraChargeItemTypeList.LogDatabasePerformance(StartQuery, EndQuery, DataAccess.QueryTypes.Save, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
		}

	}
}
