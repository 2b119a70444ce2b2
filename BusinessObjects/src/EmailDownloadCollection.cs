/*
 * Holds a set of EmailDownload rows, with a lookup among loaded rows, a raw-SQL load and a Save
 * that has two paths. When IfCommonSavetoOtherGroupNumbers returns any group, each row is saved on
 * its own through its own Save. Otherwise the rows are change-logged, saved in one base.Save and
 * timed, with Count as the row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, XmlType("EmailDownloadCollection"), DebuggerDisplay("Count = {Count}")]
	public class EmailDownloadCollection : esEmailDownloadCollection, IEnumerable<EmailDownload>
	{
		public EmailDownloadCollection()
		{
		}

		/// <summary>
		/// Searches only the rows already loaded, not the database; returns null when no row
		/// matches, and SingleOrDefault throws if two loaded rows share the key.
		/// </summary>
		public EmailDownload FindByPrimaryKey(long idEmailDownload)
		{
			return (from e in this where 
				e.IdEmailDownload == idEmailDownload
 select e).SingleOrDefault();
		}

		public bool LoadFromSql(String sql)
		{
			return Load(esQueryType.Text, sql);
		}

		#region any save overrides
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "Save");

			//If save should be run on another database
			if (SessionData.IfCommonSavetoOtherGroupNumbers("EmailDownload", forceDatabaseGroup).ToList().Count > 0)
			{
				foreach (EmailDownload item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
			}
			else
			{
				DateTime startQuery = DateTime.UtcNow; //Log performance
				var changeLogs = new List<LoggingBase>();
				foreach (EmailDownload item in this)
				{
					item.LogChanges(changeLogs);
					item.SetSearchText();
				}

				base.Save();

				// Nothing is sent to the log when no row reported a change.
				if (changeLogs.Count > 0)
				{
					DataLog.ProcessLog(changeLogs);
				}

				DateTime endQuery = DateTime.UtcNow; //Log performance
				EmailDownload.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((EmailDownloadQuery)this.Query).es.LastQuery);
			}


		}
		#endregion
	}
}
