/*
 * Holds a loaded set of FlagOverrideField rows and saves them with change logging and timing. Save
 * sets the connection name for the current group and asks SessionData about other groups for
 * FlagOverrideField. If that lookup returns any entries, each row is forced to this collection's
 * group and saved one at a time, so FlagOverrideField.Save makes its copies for the other groups.
 * Otherwise all rows' changes are gathered, the batch goes through the base save, the logs are
 * written, and one performance entry covers the whole batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Core;
using DataAccess;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")] // Collection
	[XmlType("FlagOverrideFieldCollection")]
	public partial class FlagOverrideFieldCollection : esFlagOverrideFieldCollection, IEnumerable<FlagOverrideField>
	{
		public FlagOverrideFieldCollection()
		{
				
		}

		public FlagOverrideField FindByPrimaryKey(long idFlagOverrideField)
		{
			// SingleOrDefault returns null when no loaded row has the key and throws when more
			// than one does.
			return this.SingleOrDefault(e => e.IdFlagOverrideField == idFlagOverrideField);
		}

		#region LoadFromSql

		/// <summary>
		/// Loads the collection from the given SQL text.
		/// </summary>
		/// <param name="sql">The SQL text to run.</param>	
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}	

		#endregion

		#region Save
		/// <summary>
		/// Save all the rows currently loaded within the collection
		/// </summary>
		public override  void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FlagOverrideField", "Save");
			var s = SessionData.IfCommonSavetoOtherGroupNumbers("FlagOverrideField", forceDatabaseGroup);			
			if (s.Count > 0)
			{
				foreach (var b in this)				
				{
					b.ForceDataBaseGroup(forceDatabaseGroup);
					b.Save();						
				}
				// Returning here skips the collection-level log and timing, since each row's own
				// Save already wrote them.
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
			var allLists = new List<DataAccess.LoggingBase>();

			// Changes are gathered before base.Save, while rows still carry their original values.
			foreach (FlagOverrideField flagOverrideField in this)
			{
				flagOverrideField.LogChanges(allLists);
				flagOverrideField.SetSearchText();
			}
			base.Save();
			if (allLists.Count > 0)
			{

				DataAccess.DataLog.ProcessLog(allLists);

			}
			DateTime endQuery = DateTime.UtcNow;
			// Logged with the collection's row count, so saving five rows records 5 in one entry.
			FlagOverrideField.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, base.Count, base.Query.es.LastQuery);
		}

		#endregion
	}
}
