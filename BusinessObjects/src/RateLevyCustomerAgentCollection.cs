using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("RateLevyCustomerAgentCollection")]
	public class RateLevyCustomerAgentCollection : esRateLevyCustomerAgentCollection, IEnumerable<RateLevyCustomerAgent>
	{	
		#region Constructors

		/// <summary>
		/// Collection of RateLevyCustomerAgent rows that saves through the same group routing and
		/// change logging as a single entity.
		/// </summary>
		public RateLevyCustomerAgentCollection() : base()
		{
		}
		#endregion
		
		#region Find Methods
		#region "IdRateLevyCustomerAgent Method"
		/// <summary>
		/// Finds RateLevyCustomerAgent by primary key.
		/// </summary>
		/// <param name="idRateLevyCustomerAgent">Primary Key: Id, of type long.</param>
		/// <returns>Entity.</returns>
		public RateLevyCustomerAgent FindByPrimaryKey(long idRateLevyCustomerAgent)
		{
			// SingleOrDefault throws if the collection holds more than one row with the same key,
			// and returns null if it holds none.
			return this.SingleOrDefault(e => e.IdRateLevyCustomerAgent == idRateLevyCustomerAgent);
		}
		#endregion
		
		#region "SQL File Methods"	
		
		/// <summary>
		/// Loads an entity collection from SQL text.
		/// </summary>
		/// <param name="sql">The SQL text to execute.</param>
		/// <returns>Succeeded</returns>
		public bool LoadFromSql(string sql)
		{
		    var type = esQueryType.Text;
		    return this.Load(type, sql);
		}			
		#endregion
				
		#endregion
	
		#region Overides
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateLevyCustomerAgent", "Save");
			//find out if this table is a common save to other databases and do a save based on other group numbers
			//there will be a new entity object for each group that it needs to be saved to, so need to deal with foreign keys locally
			if (SessionData.IfCommonSavetoOtherGroupNumbers("RateLevyCustomerAgent", this.forceDatabaseGroup).Count > 0)
			{
				foreach (RateLevyCustomerAgent item in this)
				{
					// Each row is given the collection's group so it goes to the same database the
					// collection would have used.
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				return;
			}
			DateTime dbStartQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (RateLevyCustomerAgent item in this)
			{
				item.LogChanges(changeLogsList);
				item.SetSearchText();
			}

			// The changes are gathered before this batch save, because the original values are no
			// longer available after it.
			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime dbEndQuery = DateTime.UtcNow;
			RateLevyCustomerAgent.LogDatabasePerformance(dbStartQuery, dbEndQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}		
		#endregion
	}
}
