/*
 * Collection of route-stop entities with key lookup, loading from SQL text and a save that picks
 * between two paths. If any extra database group is returned for this table, each entity is saved
 * on its own so its copying runs. Otherwise it logs changes, saves everything in one batch and
 * logs the timing once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using BusinessObjects;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")] 
	[System.Xml.Serialization.XmlType("LinehaulRouteStopCollection")]
	public class LinehaulRouteStopCollection : esLinehaulRouteStopCollection, IEnumerable<LinehaulRouteStop>
	{
		public LinehaulRouteStopCollection()
		{
	
		}
	
		public LinehaulRouteStop FindByPrimaryKey(Int64 idLinehaulRouteStop)
		{
			// SingleOrDefault returns null when no entity has the key and throws when more than
			// one does.
			return this.SingleOrDefault(e => e.IdLinehaulRouteStop == idLinehaulRouteStop);
		}
		
		/// <summary>
		/// Runs the given SQL as text and returns Load's result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "LinehaulRouteStop", "Save");
			
			// With any extra group, batch saving is skipped, because only the entity Save writes
			// the copies.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("LinehaulRouteStop", this.forceDatabaseGroup).Count > 0)
			{
				foreach (LinehaulRouteStop obj in this)
				{
					// Each entity gets the collection's group, so its own Save connects to the
					// same database.
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
					obj.Save();
				}
				return;
			}

			DateTime startTime = DateTime.UtcNow;
			
			List<LoggingBase> ChangeLogsList = new List<LoggingBase>();
			
			// Changes must be collected before base.Save, while the rows are still marked
			// Modified.
			foreach (LinehaulRouteStop obj in this)
			{
				obj.LogChanges(ChangeLogsList);
				obj.SetSearchText();
			}
			
			base.Save();
			
			if (ChangeLogsList.Count > 0)
			{
				DataLog.ProcessLog(ChangeLogsList);
			}
			
			DateTime endTime = DateTime.UtcNow;
			// One timing entry covers the whole batch, with the collection's count as the row
			// count.
			LinehaulRouteStop.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
