using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using DataAccess;
	
namespace BusinessObjects
{
	/// <summary>
	/// Collection of requests, saved in one batch unless other database groups need copies.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("UserClientMapRequestCollection")]
	public class UserClientMapRequestCollection : esUserClientMapRequestCollection, System.Collections.Generic.IEnumerable<UserClientMapRequest>
	{
		public UserClientMapRequestCollection()
		{
		}

		public UserClientMapRequest FindByPrimaryKey(Int64 idUserClientMapRequests)
		{
			return this.SingleOrDefault(e => e.IdUserClientMapRequests == idUserClientMapRequests);
		}
		
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		
		public override void Save ()
		{	
			// IMPORTANT: Avoid deadlocks on highly concurrent systems by theading the BaseClass and Composite database calls in the same order. (Base first)
			
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientMapRequest", "Save");	
			// When copies to other groups exist, each row's own Save handles the cloning, so
			// nothing is batched.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("UserClientMapRequest", this.forceDatabaseGroup).Count < 1) //no need to look for save to other group numbers for collections
			{								
				//start base log time				
				DateTime queryStart = DateTime.UtcNow;													
				var list = new List<LoggingBase>();												
				// Changes are captured before base.Save accepts them.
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
				// The count logged is every row in the collection, not only the changed ones.
				UserClientMapRequest.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
			else //need to look for save to other group numbers for collections
			{				
			    foreach(var row in this)
			    {
			        // Each row inherits the collection's forced group before it saves.
			        row.ForceDataBaseGroup(this.forceDatabaseGroup);
			        row.Save();
			    }
			}
		}
	}
}
