/*
 * Holds a set of card-transaction rows and saves them in one of two ways. If the table is shared
 * with other database groups, each row gets the collection's group and runs its own Save, which
 * builds copies and logs separately. Otherwise change logs are gathered from every row, one base
 * save writes them all, and the logs and timing are sent afterwards.
 */
namespace BusinessObjects
{
	using System;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using System.Linq;
	using EntitySpaces.Interfaces;
	using DataAccess;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
		
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]	
	[XmlType("ClientCardTxnCollection")]
	public class ClientCardTxnCollection : esClientCardTxnCollection, IEnumerable<ClientCardTxn>
	{
		public ClientCardTxnCollection()
		{
		}

		public ClientCardTxn FindByPrimaryKey(Int64 idClientCardTxn)
		{
			// Returns null when no row has the key, and throws if more than one does.
			return this.SingleOrDefault(e => e.IdClientCardTxn == idClientCardTxn);
		}
		
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}		
		
		/// <summary>
		/// The ClientCardTxnCollection saves changes collection.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardTxn", "Save");
		
			// Only whether the list is empty matters here; the per-row Save looks up the groups
			// again.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ClientCardTxn", forceDatabaseGroup).Count > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}			

			DateTime queryStart = DateTime.UtcNow; // Start.

			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (var entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime queryEnd = DateTime.UtcNow; // End.	

			// The row count logged is the collection's Count, which includes unchanged rows.
			ClientCardTxn.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}		

	}
}
