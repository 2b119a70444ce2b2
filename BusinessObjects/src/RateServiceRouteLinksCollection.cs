using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of route link rows with the same group fan-out and change logging as the single
	/// entity.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("RateServiceRouteLinksCollection")]
	public class RateServiceRouteLinksCollection : esRateServiceRouteLinksCollection, IEnumerable<RateServiceRouteLinks>
	{
		#region Constructors & Destructors
		public RateServiceRouteLinksCollection()
		{
		}
		#endregion

		public RateServiceRouteLinks FindByPrimaryKey(long idRateServiceRouteLinks)
		{
			// SingleOrDefault throws if more than one loaded row has this key, and returns null
			// when none do.
			return this.SingleOrDefault(e => e.IdRateServiceRouteLinks == idRateServiceRouteLinks);
		}

		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}

		#region Save and Audit
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRouteLinks", "Save");


			// if the collcction has been loaded from a database that needs to be save to another database for a session with multiple up group numbers
			var dbGroupsToSave = SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceRouteLinks", this.forceDatabaseGroup);
			// When other groups share this table, each row is saved alone so it copies itself.
			// Rows log their own changes, so the collection skips its own logging and timing.
			if (dbGroupsToSave.Count > 0)
			{
				foreach (RateServiceRouteLinks o in this)
				{
					// Keeps every row on the collection's group, so row saves use the same
					// database as the collection.
					o.ForceDataBaseGroup(this.forceDatabaseGroup); // just to make sure
					o.Save();
				}
				return;
			}

			DateTime beforeLog = System.DateTime.UtcNow;

			// We need to save any changes to the entity object. Get a list of columns that have changed. 
			var changeLogsList = new List<LoggingBase>();

			// Changes are read from every row before the single batch save, while the original
			// values are still there.
			foreach (RateServiceRouteLinks o in this)
			{
				o.LogChanges(changeLogsList);
				o.SetSearchText();
			}

			// Then save the changes after
			base.Save();


			// Log any changes
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime afterLog = System.DateTime.UtcNow;
			// The row count in the timing log is the whole collection, not only the rows that
			// changed.
			RateServiceRouteLinks.LogDatabasePerformance(beforeLog, afterLog, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
		#endregion
	}
}
