/*
 * Holds a set of QuoteFileLink entities and saves them either one by one or as one batch. When the
 * session data lists other database groups for the table, each entity is forced to the
 * collection's group and saved on its own, so replication, logging and timing happen per row.
 * Otherwise the collection gathers every entity's changes, saves in one batch and records a single
 * timing entry for the whole count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects;

[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
[System.Serializable]
[System.Xml.Serialization.XmlType("QuoteFileLinkCollection")]
public class QuoteFileLinkCollection : esQuoteFileLinkCollection, System.Collections.Generic.IEnumerable<QuoteFileLink>
{
	public QuoteFileLinkCollection()
	{
	}

    public QuoteFileLink FindByPrimaryKey(long idQuoteFileLink)
    {
        // Searches only the entities already in the collection. Returns null when none match and
        // throws if more than one has the key.
        return this.SingleOrDefault(e => e.IdQuoteFileLink == idQuoteFileLink);
    }

	public bool LoadFromSql(string sql)
	{
		// Passes the text to the base Load as raw SQL.
		return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql); ;
	}
	#region Save

	public override void Save()
	{
		es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteFileLink", "Save");

		if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("QuoteFileLink", forceDatabaseGroup).Count > 0)
		{
			foreach (var objQuoteFileLink in this)
			{
				objQuoteFileLink.ForceDataBaseGroup(forceDatabaseGroup);
				objQuoteFileLink.Save();
			}
			return;
		}

		var startQuery = DateTime.UtcNow;
		List<DataAccess.LoggingBase> changesLogList = new List<DataAccess.LoggingBase>();
		// All change entries are gathered before the batch write and processed together only after
		// it succeeds.
		foreach (var objQuoteFileLink in this)
		{
			objQuoteFileLink.LogChanges(changesLogList);
			objQuoteFileLink.SetSearchText();
		}
		base.Save();
		if (changesLogList.Count > 0)
		{
			DataAccess.DataLog.ProcessLog(changesLogList);
		}
		var endQuery = DateTime.UtcNow;
		QuoteFileLink.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
	}
	#endregion
	#region Delete
	#endregion
}
