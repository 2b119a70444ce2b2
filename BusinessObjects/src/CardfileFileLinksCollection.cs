/*
 * Collection of CardfileFileLinks entities. When other database groups are configured for this
 * table, its Save hands each entity to that entity's own Save; otherwise it saves the whole set in
 * one base save, with change logging and timing.
 */
namespace BusinessObjects {
    using System;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using System.Xml.Serialization;

	[Serializable]
	[XmlType("CardfileFileLinksCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class CardfileFileLinksCollection : esCardfileFileLinksCollection, IEnumerable<CardfileFileLinks>
	{
		public CardfileFileLinksCollection()
		{
		}
		
		/// <summary>
		/// SingleOrDefault returns null when no entity has the key and throws when more than one
		/// does.
		/// </summary>
		public CardfileFileLinks FindByPrimaryKey(System.Int64 idCardfileFileLinks)
		{
			return this.SingleOrDefault(e => e.IdCardfileFileLinks == idCardfileFileLinks);
		}
		
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}

		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CardfileFileLinks", "Save");

			// Saving one by one lets each entity copy itself to the other groups; each entity is
			// first given this collection's forced group.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CardfileFileLinks", forceDatabaseGroup).Count > 0)
			{
				foreach (CardfileFileLinks c in this)
				{
					c.ForceDataBaseGroup(forceDatabaseGroup);
					c.Save();
				}
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			// Every entity logs its changes before the single base save, while its pre-save state
			// is still in place.
			foreach (CardfileFileLinks c in this)
			{
				c.LogChanges(changeLogsList);
				c.SetSearchText();
			}
			base.Save();
			//if update process all active log changes.
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

			DateTime endQuery = DateTime.UtcNow;
			// Reports the collection's count as the row count.
			CardfileFileLinks.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, Query.es.LastQuery);
		}
	}

}
