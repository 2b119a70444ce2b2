using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("RateServiceRouteSuburbOverrideCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class RateServiceRouteSuburbOverrideCollection : esRateServiceRouteSuburbOverrideCollection, IEnumerable<RateServiceRouteSuburbOverride>
	{

		public RateServiceRouteSuburbOverrideCollection()
		{
		}

		/// <summary>
		/// Finds a RateServiceRouteSuburbOverride object in this collection
		/// </summary>
		/// <param name="idRateServiceRouteSuburbOverride">Primary Key</param>
		/// <returns>
		/// If found, returns an instance of an existing object from this collection. 
		/// If not found, returns null.
		/// </returns>
		public RateServiceRouteSuburbOverride FindByPrimaryKey(long idRateServiceRouteSuburbOverride)
		{
			// SingleOrDefault throws if two entities in the collection share this key, so
			// duplicates surface as an exception rather than a silent first match.
			return this.SingleOrDefault(e => e.IdRateServiceRouteSuburbOverride == idRateServiceRouteSuburbOverride);
		}

		/// <summary>
		/// Utility function to quickly run and insert contents of query into collection
		/// </summary>
		/// <param name="sql">The sql.</param>
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "RateServiceRouteSuburbOverride", "Save");
			// When the table is also saved to other database groups, each entity is saved on its
			// own with the forced group, skipping the batch logging below.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceRouteSuburbOverride", base.forceDatabaseGroup).Count > 0)
			{
				foreach (RateServiceRouteSuburbOverride tempEntity in this)
				{
					tempEntity.ForceDataBaseGroup(base.forceDatabaseGroup);
					tempEntity.Save();
				}
			}
			else
			{
				DateTime dtStart = DateTime.UtcNow;
				List<LoggingBase> logQueries = new List<LoggingBase>();

				foreach (RateServiceRouteSuburbOverride entity in this)
				{
					// Changes are captured before base.Save, since saving clears the modified
					// state the log compares against.
					entity.LogChanges(logQueries);
					entity.SetSearchText();
				}
				base.Save();

				// The log is written only after a successful save; an exception in base.Save skips
				// both logging and timing.
				if (logQueries.Count > 0)
					DataLog.ProcessLog(logQueries);

				DateTime dtEnd = DateTime.UtcNow;
				// Timing covers change capture, search text, the save and log processing, and
				// records the collection's entity count.
				RateServiceRouteSuburbOverride.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			}
		}
	}
}
