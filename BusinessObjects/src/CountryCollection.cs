/*
 * Holds many Country rows and saves them in one of two ways. When the Country table has other
 * database groups to copy to, it saves them one by one through Country.Save; otherwise it saves
 * them in one batch with change logging and timing. FindByPrimaryKey and LoadFromSql are thin
 * wrappers over LINQ and the base loader.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]			
	[System.Xml.Serialization.XmlType("CountryCollection")]
	public class CountryCollection : esCountryCollection
	{
		public CountryCollection()
		{

		}
#region IEnumerable Members
		public Country FindByPrimaryKey(long idCountry)
		{
            // Searches only rows already in memory; returns null when none match and throws if two
            // rows share the key.
            return this.SingleOrDefault(e => e.IdCountry == idCountry);
		}
		#endregion

		#region LoadFromSql
		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.SQL, sql);
		}

		#endregion

		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Country", "Save");

			// Saving per entity lets Country.Save handle the copying and logging, after each
			// entity is given this collection's database group.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Country", this.forceDatabaseGroup).Count > 0) {
				foreach (Country entity in this) {
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			DateTime startSaveTime = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new System.Collections.Generic.List<DataAccess.LoggingBase>();
			// The batch path logs every entity's changes before base.Save and reports timing with
			// this.Count as the row count.
			foreach (Country entity in this) {
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}
			//add the logging before the save
			base.Save();
			if (changeLogsList.Count > 0) {
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			DateTime endSaveTime = DateTime.UtcNow;
			Country.LogDatabasePerformance(startSaveTime, endSaveTime, DataAccess.QueryTypes.Save, this.Count, ((esDynamicQuerySerializable) this.Query).es.LastQuery );
			

		}
	}
}
