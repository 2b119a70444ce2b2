using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ConsignmentImageCollection")]
	public class ConsignmentImageCollection : esConsignmentImageCollection, IEnumerable<ConsignmentImage>
	{
		public ConsignmentImageCollection()
		{
		}
		
		#region FindByPrimaryKey

		/// <summary>
		/// 	Finds an entity in the collection by its primary key or return null if not found
		/// </summary>
		/// <returns>ConsignmentImage</returns>
		public ConsignmentImage FindByPrimaryKey(long idConsignmentImage)
		{
			return this.SingleOrDefault(e => e.IdConsignmentImage == idConsignmentImage);
		}
		#endregion
		
		#region LoadFromSql
		/// <summary> 
		/// 	Allows you to populate this collection with your own SQL statement
		/// </summary>
		/// <param name="sql">A valid SQL select statement</param>
		/// <returns>bool - True if successful, false if it failed</returns>
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		} 
		#endregion		
		
		/// <summary>
		/// Persists the entire collection to the database
		/// </summary>
		public override void Save()
		{
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentImage", "Save");

			// When any other database group is configured for this table, each item saves itself
			// so its own copy-to-other-groups logic runs; the batch path below would write only
			// the main database.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentImage", forceDatabaseGroup).Count > 0)
			{
				foreach (ConsignmentImage c in this)
				{
					// Passes the collection's group down so every item resolves the same main
					// connection as the collection.
					c.ForceDataBaseGroup(forceDatabaseGroup);
					c.Save();
				}
			}
			else
			{
				DateTime dbQueryStart = DateTime.UtcNow;
				List<LoggingBase> changeLogList = new List<LoggingBase>();
				foreach (ConsignmentImage c in this)
				{
					c.LogChanges(changeLogList);
					c.SetSearchText();
				}

				// Change logs are gathered before the save because afterwards the row states are
				// no longer Modified and the original values are gone.
				base.Save(); 
				if (changeLogList.Count > 0)
				{
					DataLog.ProcessLog(changeLogList);
				}
				DateTime dbQueryEnd = DateTime.UtcNow;
				// The row count here is the number of items in the collection, not the number of
				// rows the save actually changed.
				ConsignmentImage.LogDatabasePerformance(dbQueryStart, dbQueryEnd, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			}
		}
	}
}
