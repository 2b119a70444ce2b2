/*
 * Holds TimeZone rows loaded together and saves them in one of two ways. When the table also lives
 * in other database groups, Save hands each row to its own Save. Otherwise it saves all rows in
 * one batch and then writes change and performance logs.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TimeZoneCollection")]
	public class TimeZoneCollection : esTimeZoneCollection, IEnumerable<TimeZone>
	{
		#region Methods inside Class

		/// <summary>
		/// Searches loaded rows only. It returns null on no match and throws on more than one.
		/// </summary>
		public TimeZone FindByPrimaryKey(long idTimeZone)
		{
			return this.SingleOrDefault(e => e.IdTimeZone.Equals(idTimeZone));
		}

		#endregion

		#region Generate SQL 
        public bool LoadFromSql(string sql)
		{
		

		return this.Load (esQueryType.SQL, sql);
		}
		#endregion

		#region Save Methods Override

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "TimeZone", "Save");

			if (SessionData.IfCommonSavetoOtherGroupNumbers("TimeZone", forceDatabaseGroup).Count > 0)
			{
				foreach (TimeZone entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			#region Save Log
			
			var startSave = DateTime.UtcNow;
			var updateChangeListLog = new List<LoggingBase>();
			
			// Change entries are collected from every row before base.Save, while their original
			// values can still be read.
			foreach (TimeZone entity in this)
			{
				 entity.LogChanges(updateChangeListLog);
				entity.SetSearchText();
			}

			#endregion
			
			base.Save();

			if (updateChangeListLog.Count > 0)
			{
				DataLog.ProcessLog(updateChangeListLog);
			}

			var endSave = DateTime.UtcNow;
			// Logs the whole collection's size as the row count, unchanged rows included.
			TimeZone.LogDatabasePerformance(startSave, endSave, QueryTypes.Save, this.Count, Query.es.LastQuery);

		}

		#endregion

	}
}
