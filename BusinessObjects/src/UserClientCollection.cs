using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using DataAccess;
	
namespace BusinessObjects
{
	/// <summary>
	/// Collection of UserClient rows whose Save either saves the whole set in one batch or saves
	/// row by row when other database groups must also get copies.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("UserClientCollection")]
	public class UserClientCollection : esUserClientCollection, System.Collections.Generic.IEnumerable<UserClient>
	{
		public UserClientCollection()
		{
		}

		public UserClient FindByPrimaryKey(Int64 idUserClient)
		{
			// SingleOrDefault throws if two loaded rows share the key, and returns null when none
			// match.
			return this.SingleOrDefault(e => e.IdUserClient == idUserClient);
		}
		
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		
		public override void Save ()
		{	
			// IMPORTANT: Avoid deadlocks on highly concurrent systems by theading the BaseClass and Composite database calls in the same order. (Base first)
			
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClient", "Save");	
			// When other groups are configured, each row must run its own Save, because that is
			// where copies to the other groups are handled.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("UserClient", this.forceDatabaseGroup).Count < 1) //no need to look for save to other group numbers for collections
			{								
				//start base log time				
				DateTime queryStart = DateTime.UtcNow;													
				var list = new List<LoggingBase>();												
				// Changes are logged before base.Save, since saving accepts the changes and the
				// original values are lost.
				foreach(var row in this) // log property changes
				{
					row.LogChanges(list);
					row.SetSearchText();
				}				
				base.Save(); // base save
				//log the queries
				if(list.Count > 0)
				{
					DataLog.ProcessLog(list);
				}
				//stop base log time, push to collection
				DateTime queryStop = DateTime.UtcNow;
				// The row count logged is the collection's Count, which includes rows with nothing
				// pending.
				UserClient.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
			else //need to look for save to other group numbers for collections
			{				
			    foreach(var row in this)
			    {
			        // Each row gets the collection's forced group so that its own Save resolves
			        // the same connection.
			        row.ForceDataBaseGroup(this.forceDatabaseGroup);
			        row.Save();
			    }
			}
		}
	}
}
