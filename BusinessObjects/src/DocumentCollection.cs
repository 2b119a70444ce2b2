/*
 * Holds a list of Document entities and saves them in one of two ways. When extra database groups
 * are configured for this table, each entity is saved individually through Document.Save, which
 * copies it to those groups. Otherwise change logs for all entities are gathered first, the list
 * is saved in one framework call, and the logs and one timing record follow.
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
	[XmlType("DocumentCollection")]
	public class DocumentCollection : esDocumentCollection, IEnumerable<Document>
	{
		public DocumentCollection()
		{

		}

		/// <summary>
		/// Searches only entities already loaded. Returns null when none has the key, and throws
		/// when more than one does.
		/// </summary>
		public Document FindByPrimaryKey(Int64 idDocument)
		{
			return this.SingleOrDefault(e => e.IdDocument == idDocument);
		}

		/// <summary>
		/// Hands the SQL text unchanged to the framework as a raw query and returns its load
		/// result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}
		
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Document", "Save");
			
			// Each entity is given the collection's group so its own Save uses the same connection
			// and target groups. The return skips the bulk save.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("Document", this.forceDatabaseGroup).Count > 0)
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
			// Logs are built before base.Save, while row states and original values still hold the
			// pending changes.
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
			// Row count is the collection's size, including unchanged entities.
			Document.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
