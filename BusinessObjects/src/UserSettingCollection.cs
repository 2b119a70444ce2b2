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
	[XmlType("UserSettingCollection")]
	public class UserSettingCollection : esUserSettingCollection, IEnumerable<UserSetting>
	{
		public UserSettingCollection()
		{
		}
		
        /// <summary>
        /// Finds a UserSetting by its primary key
        /// </summary>
        /// <param name="idUserSetting">PK value for UserSetting</param>
        /// <returns>An instance of UserSetting or null.</returns>
        public UserSetting FindByPrimaryKey(long idUserSetting)
        {
            return this.SingleOrDefault(e => e.IdUserSetting == idUserSetting);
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
			// The connection name is resolved first so both the direct save and the per-entity
			// fallback use the same database group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserSetting", "Save");
						
			List<LoggingBase> changeLogsList;
			
			//If Common Data is stored in other Tables mark the List to be saved there instead... 
			if(SessionData.IfCommonSavetoOtherGroupNumbers("UserSetting", forceDatabaseGroup).Count > 0)
			{
				// If any other database group shares this table, each entity saves itself so its
				// copy-out logic runs, and the collection-level logging below is skipped.
				foreach (UserSetting entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}

				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
						
			changeLogsList = new List<LoggingBase>(); 
			foreach (UserSetting entity in this)
			{
				// Change logs are gathered before base.Save(), while the original column values
				// are still available.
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
			UserSetting.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);

		}
		
		#endregion
		
	}
}
