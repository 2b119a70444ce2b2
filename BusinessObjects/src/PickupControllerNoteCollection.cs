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
	[XmlType("PickupControllerNoteCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public partial class PickupControllerNoteCollection : esPickupControllerNoteCollection, IEnumerable<PickupControllerNote>
	{
		public PickupControllerNoteCollection()
		{

		}
		
		public PickupControllerNote FindByPrimaryKey(System.Int64 idPickupControllerNote)
		{
			return this.SingleOrDefault(e => e.IdPickupControllerNote == idPickupControllerNote);
		}
		
		public bool LoadFromSql(string sql)
		{
			return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}		
		
		public override void Save()
		{			
			// Refresh the connection name at the last minute.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PickupControllerNote", "Save");

			//it is much faster to run items in groups, so C-Class uses this to change the forced database
			//group. if there are any commonly save issues, don't do this - its faster, but you may have 
			//missed certain items data during a save to other tables
			var needsFixing = SessionData.IfCommonSavetoOtherGroupNumbers("PickupControllerNote", forceDatabaseGroup);
			if (needsFixing.Count > 0)
			{
				foreach (PickupControllerNote note in this)
				{
					note.ForceDataBaseGroup(forceDatabaseGroup);
					note.Save();
				}
				return;
			}

			DateTime newInsertStartTimeUtc = DateTime.UtcNow;
			
			// Logging
			List<LoggingBase> databaseChangeLoggers = new List<LoggingBase>();
			foreach (PickupControllerNote note in this)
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
			PickupControllerNote.LogDatabasePerformance(newInsertStartTimeUtc, newInsertEndTimeUtc, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);						
		}

	}
}
