/*
 * Holds a set of EmailSent rows, with a lookup among loaded rows, a raw-SQL load and a Save that
 * has two paths. When any other database group is configured for EmailSent, each row is saved
 * separately through EmailSent.Save, which makes its own copies and logs. Otherwise every row is
 * change-logged, the set is saved in one base.Save, and the time is logged with Count as the row
 * count.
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
	[Serializable, XmlType("EmailSentCollection"), DebuggerDisplay("Count = {Count}")]
	public class EmailSentCollection : esEmailSentCollection, IEnumerable<EmailSent>
	{
		public EmailSentCollection()
		{
		}

		/// <summary>
		/// Looks only at rows already in the collection; returns null when the key is absent, and
		/// SingleOrDefault throws if two rows share the key.
		/// </summary>
		public EmailSent FindByPrimaryKey(long idEmailSent)
		{
			return (from e in this where 
				e.IdEmailSent == idEmailSent
 select e).SingleOrDefault();
		}

		public bool LoadFromSql(String sql)
		{
			return Load(esQueryType.Text, sql);
		}

		#region any save overrides
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "Save");

			//If save should be run on another database
			if (SessionData.IfCommonSavetoOtherGroupNumbers("EmailSent", forceDatabaseGroup).ToList().Count > 0)
			{
				foreach (EmailSent item in this)
				{
					// Each row takes the collection's group before saving, so its own Save picks
					// the same connection and the same extra groups.
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
			}
			else
			{
				DateTime startQuery = DateTime.UtcNow; //Log performance
				var changeLogs = new List<LoggingBase>();
				// Changes are gathered from every row before base.Save because LogChanges reads
				// only rows that are still marked Modified.
				foreach (EmailSent item in this)
				{
					item.LogChanges(changeLogs);
					item.SetSearchText();
				}

				base.Save();

				if (changeLogs.Count > 0)
				{
					DataLog.ProcessLog(changeLogs);
				}

				DateTime endQuery = DateTime.UtcNow; //Log performance
				EmailSent.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((EmailSentQuery)this.Query).es.LastQuery);
			}


		}
		#endregion
	}
}
