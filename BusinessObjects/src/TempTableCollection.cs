/*
 * Wraps a collection of TempTable rows with key lookup, raw SQL loading and a save. When the table
 * is also saved to other database groups, the save hands each row to its own Save. Otherwise it
 * saves the whole batch at once and then writes change and performance logs.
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
	[XmlType("TempTableCollection")]
	public class TempTableCollection : esTempTableCollection, IEnumerable<TempTable>
	{
		#region Methods inside Class

		/// <summary>
		/// Searches only the rows already loaded. It returns null when none matches and throws if
		/// more than one row carries the key.
		/// </summary>
		public TempTable FindByPrimaryKey(long idTempTable)
		{
			return this.SingleOrDefault(e => e.IdTempTable.Equals(idTempTable));
		}

		#endregion

		#region Generate SQL 
        public bool LoadFromSql(string sql)
		{
		

		return this.Load (esQueryType.SQL, sql);
		}
		#endregion

		#region Save Methods Override

		/// <summary>
		/// When other groups exist, each row is forced into this collection's group and saved
		/// alone, so its own Save handles the copies. Otherwise changes are gathered before
		/// base.Save, while the rows still hold their original values.
		/// </summary>
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "TempTable", "Save");

			if (SessionData.IfCommonSavetoOtherGroupNumbers("TempTable", forceDatabaseGroup).Count > 0)
			{
				foreach (TempTable entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			#region Save Log
			
			var startSave = DateTime.UtcNow;
			var updateChangeListLog = new List<LoggingBase>();
			
			foreach (TempTable entity in this)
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
			// The row count passed is the collection size, so unchanged rows are counted too.
			TempTable.LogDatabasePerformance(startSave, endSave, QueryTypes.Save, this.Count, Query.es.LastQuery);

		}

		#endregion

	}
}
