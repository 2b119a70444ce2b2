using System;
using System.Collections.Generic;
using System.Diagnostics;
using DataAccess;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]	
	[XmlType("UserDailySummaryCollection")]
	public class UserDailySummaryCollection : esUserDailySummaryCollection, IEnumerable<UserDailySummary>
	{
		public UserDailySummaryCollection()
		{
		}
		
        /// <summary>
        /// Finds a UserDailySummary by its primary key
        /// </summary>
        /// <param name="idUserDailySummary">PK value for UserDailySummary</param>
        /// <returns>An instance of UserDailySummary or null.</returns>
        public UserDailySummary FindByPrimaryKey(long idUserDailySummary)
        {
            // Throws if more than one loaded entity has this key; returns null when none matches
            // or the collection is empty.
            return this.SingleOrDefault(e => e.IdUserDailySummary == idUserDailySummary);
        }
		
		/// <summary>
		/// Necessary to expose in this class since regular collections use a base class for this function.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		
		#region Save override
		
		public override void Save()
		{
			// The connection name is resolved before anything else so both the direct save and the
			// per-entity fallback start from the same database group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserDailySummary", "Save");
						
			List<LoggingBase> changeLogsList;
			
			//If Common Data is stored in other Tables mark the List to be saved there instead... 
			if(SessionData.IfCommonSavetoOtherGroupNumbers("UserDailySummary", forceDatabaseGroup).Count > 0)
			{
				// When any other database group shares this table, each entity saves itself so its
				// own copy-out logic runs; the collection-level logging below is then skipped.
				foreach (UserDailySummary entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}

				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
						
			changeLogsList = new List<LoggingBase>(); 
			foreach (UserDailySummary entity in this)
			{
				// Change logs are gathered before base.Save(), since after saving the original
				// column values are no longer the ones the row was loaded with.
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}
			
			base.Save();

						
			if(changeLogsList.Count > 0)
			{					
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;						
			// Row count is the whole collection, including unchanged rows.
			UserDailySummary.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);

		}
		
		#endregion
		
	}
}
