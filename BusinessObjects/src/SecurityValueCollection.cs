/*
 * Adds primary key lookup, raw SQL loading and a logged save to the SecurityValue collection. When
 * other database groups share the table, Save forces each entity onto the collection's group and
 * saves it alone, so each goes through SecurityValue.Save's copying and logging. Otherwise it
 * gathers change entries from all entities, runs one base save, then processes the entries and
 * records timing.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("SecurityValueCollection")]
	public class SecurityValueCollection : esSecurityValueCollection, IEnumerable<SecurityValue>
	{
		public SecurityValueCollection(){ }

		/// <summary>
		/// Searches only entities already in the collection; returns null when none matches, and
		/// SingleOrDefault throws if more than one does.
		/// </summary>
		public SecurityValue FindByPrimaryKey(System.Int64 idSecurityValue)
		{
			return this.SingleOrDefault(e => e.IdSecurityValue == idSecurityValue);
		}
		
		/// <summary>
		/// Runs the given text as a raw SQL query through Load.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		
		public override void Save()
		{
			
			#region forceDatabaseGroup section
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "Save");
			#endregion forceDatabaseGroup section
			
			#region lookForOtherTablesToSave
			var tablesToSaveTo = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("SecurityValue", forceDatabaseGroup);
			if(tablesToSaveTo.Count > 0)
			{
				foreach(var securityValueEntity in this)
				{
					securityValueEntity.ForceDataBaseGroup(forceDatabaseGroup);
					securityValueEntity.Save();
				}
				return;
			}
			#endregion lookForOtherTablesToSave

			#region Data Log
			DateTime startSaveEdit = System.DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			foreach(SecurityValue securityValueEntity in this)
			{
				securityValueEntity.LogChanges(changeLogsList);
				securityValueEntity.SetSearchText();
			}
			#endregion Data Log

			base.Save(); // ADO.NET behavior

			#region Data Log
			if(changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);	
			}
			DateTime endSaveEdit = System.DateTime.UtcNow;
			// Timing is recorded with Count as the row count.
			SecurityValue.LogDatabasePerformance(startSaveEdit, endSaveEdit, DataAccess.QueryTypes.Save, Count, this.Query.es.LastQuery);
			#endregion Data Log
		}	
		
	}
}
