/*
 * Holds a list of DistanceMatrix entities and saves them in one of two ways. When SessionData
 * reports extra database groups for this table, each entity is saved on its own through
 * DistanceMatrix.Save, which copies it to those groups. Otherwise all change logs are gathered
 * first, the whole list is saved in one framework call, and the logs and a single timing record
 * follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Collections;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DistanceMatrixCollection")]
	public class DistanceMatrixCollection : esDistanceMatrixCollection, IEnumerable<DistanceMatrix>
	{
		public DistanceMatrixCollection()
		{

		}

		/// <summary>
		/// Searches only entities already in memory. Returns null when none has the key, and throws
		/// if more than one has it.
		/// </summary>
		public DistanceMatrix FindByPrimaryKey(Int64 idDistanceMatrix)
		{
			return this.SingleOrDefault(e => e.IdDistanceMatrix == idDistanceMatrix);
		}

		/// <summary>
		/// Passes the SQL text unchanged to the framework as a raw query and returns the
		/// framework's load result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}
		
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DistanceMatrix", "Save");
			
			// Each entity gets the collection's group forced on it, so its own Save uses the same
			// connection and target groups. The return skips the bulk save.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("DistanceMatrix", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var t in this)
				{
					t.ForceDataBaseGroup(this.forceDatabaseGroup);
					t.Save();
				}
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
			
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Logs are built before base.Save, while row states and original values still describe
			// the pending changes.
			foreach (var t in this)
			{
				t.LogChanges(changeLogsList);
				t.SetSearchText();
			}
			
			base.Save();
			
			if (changeLogsList.Count > 0) 
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			// Row count is the number of entities in the collection, including any that were
			// unchanged.
			DistanceMatrix.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
