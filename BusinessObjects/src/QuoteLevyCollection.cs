/*
 * Holds a set of QuoteLevy entities and saves them either one by one or as one batch. If the
 * session data lists other database groups for the table, each entity is forced to the
 * collection's group and saved through its own Save, which handles replication and logging per
 * row. Otherwise every entity's changes are gathered, the batch is written once and one timing
 * entry covers the whole count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects;

[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
[System.Serializable]
[System.Xml.Serialization.XmlType("QuoteLevyCollection")]
public class QuoteLevyCollection : esQuoteLevyCollection, System.Collections.Generic.IEnumerable<QuoteLevy>
{
	public QuoteLevyCollection()
	{
	}

    public QuoteLevy FindByPrimaryKey(long idQuoteLevy)
    {
        // Searches only the entities already in the collection. Returns null when none match and
        // throws if more than one has the key.
        return this.SingleOrDefault(e => e.IdQuoteLevy == idQuoteLevy);
    }

	public bool LoadFromSql(string sql)
	{
		// Passes the text to the base Load as raw SQL.
		return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql); ;
	}
	#region Save

	public override void Save()
	{
		es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "Save");

		if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("QuoteLevy", forceDatabaseGroup).Count > 0)
		{
			foreach (var objQuoteLevy in this)
			{
				objQuoteLevy.ForceDataBaseGroup(forceDatabaseGroup);
				objQuoteLevy.Save();
			}
			return;
		}

		var startQuery = DateTime.UtcNow;
		List<DataAccess.LoggingBase> changesLogList = new List<DataAccess.LoggingBase>();
		// Changes are gathered for every entity before the single batch write and processed only
		// after it succeeds.
		foreach (var objQuoteLevy in this)
		{
			objQuoteLevy.LogChanges(changesLogList);
			objQuoteLevy.SetSearchText();
		}
		base.Save();
		if (changesLogList.Count > 0)
		{
			DataAccess.DataLog.ProcessLog(changesLogList);
		}
		var endQuery = DateTime.UtcNow;
		QuoteLevy.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
	}
	#endregion
	#region Delete
	#endregion
}
