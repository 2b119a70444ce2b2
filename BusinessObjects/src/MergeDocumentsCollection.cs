/*
 * Collection of MergeDocuments rows with key lookup, raw SQL loading and a group-aware Save. When
 * other groups are configured, each row is saved through the entity's own Save, so it is
 * replicated and logged there. Otherwise the collection gathers every row's changes, saves in one
 * batch, and logs performance with its row count.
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
    /// Encapsulates the 'MergeDocuments' table
    /// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("MergeDocumentsCollection")]
	public class MergeDocumentsCollection : esMergeDocumentsCollection, IEnumerable<MergeDocuments>
	{
		public MergeDocumentsCollection()
		{

		}
		#region Find By Primary Key
		
		/// <summary>
		/// Returns null when no row matches; SingleOrDefault throws if two rows share the key.
		/// </summary>
		public MergeDocuments FindByPrimaryKey(System.Int64 idMergeDocuments)
		{
			return this.SingleOrDefault(e => e.IdMergeDocuments == idMergeDocuments);
		}
		
		
		#endregion

		#region [static] LoadFromSql
		/// <summary>
		/// Executes the text as SQL and loads the result into this collection.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		#endregion
			
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "MergeDocuments", "Save");
			var saveToGroups = SessionData.IfCommonSavetoOtherGroupNumbers("MergeDocuments", this.forceDatabaseGroup);

			if (saveToGroups.Count > 0)
			{
				foreach (var item in this)
				{
					// The collection's group is pushed onto each row, so the entity Save uses the
					// same connection and replication targets.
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
			// The count logged is the number of rows in the collection when the log entry is
			// written.
			MergeDocuments.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
