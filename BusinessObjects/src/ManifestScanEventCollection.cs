/*
 * Collection of ManifestScanEvent rows with key lookup, raw SQL loading and a Save that depends on
 * group replication. When other groups are configured, each row is saved on its own through the
 * entity's Save, which copies and logs it. Otherwise the whole collection is saved in one batch,
 * after every row's changes are gathered, and performance is logged with the row count.
 */
namespace BusinessObjects
{
    using System;
	using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Linq;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
	using DataAccess;

    /// <summary>
    /// Encapsulates the 'ManifestScanEvent' table
    /// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ManifestScanEventCollection")]
	public class ManifestScanEventCollection : esManifestScanEventCollection, IEnumerable<ManifestScanEvent>
	{
		public ManifestScanEventCollection()
		{

		}
		#region Find By Primary Key
		
		/// <summary>
		/// SingleOrDefault returns null when no row has the key and throws when more than one row
		/// does.
		/// </summary>
		public ManifestScanEvent FindByPrimaryKey(System.Int64 idManifestScanEvent)
		{
			return this.SingleOrDefault(e => e.IdManifestScanEvent == idManifestScanEvent);
		}
		
		
		#endregion

		#region [static] LoadFromSql
		/// <summary>
		/// Runs the given text as a SQL statement and fills the collection from its result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		#endregion
			
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestScanEvent", "Save");
			var saveToGroups = SessionData.IfCommonSavetoOtherGroupNumbers("ManifestScanEvent", this.forceDatabaseGroup);

			if (saveToGroups.Count > 0)
			{
				// Each row takes the collection's group, so its own Save picks the same connection
				// and replication targets.
				foreach (var item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}

				return;
			}


			var startQuery = DateTime.UtcNow;
			var changeLogs = new List<LoggingBase>();

			foreach (var item in this)
			{
				item.LogChanges(changeLogs);
				item.SetSearchText();
			}
			
			base.Save();

			if (changeLogs.Count > 0)
			{
				DataLog.ProcessLog(changeLogs);
			}

			var endQuery = DateTime.UtcNow;
			// The row count logged is the collection's Count at the time of logging.
			ManifestScanEvent.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
