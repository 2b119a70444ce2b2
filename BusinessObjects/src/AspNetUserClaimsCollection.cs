using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{

	/// <summary>
	/// Collection of claims. With other groups set up, each claim saves on its own through the
	/// group-copy path.
	/// </summary>
	[Serializable, DebuggerDisplay("Count = {Count}")]
	[XmlType("AspNetUserClaimsCollection")]
	public class AspNetUserClaimsCollection : esAspNetUserClaimsCollection
	{

		public AspNetUserClaims FindByPrimaryKey(int id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

			public bool LoadFromSql(string sql)
			{	
				return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
			}

        #region Save and Change Logs

		/// <summary>
		/// Save for the AspNetUserClaims entity
		///</summary>
		public override void Save()
		{

		// Load the correct connection using the SessionData helper class and if needed the ForceDataBaseGroup
		base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserClaims", "Save");


	    //Process the common save needed for other database groups
		if (SessionData.IfCommonSavetoOtherGroupNumbers("AspNetUserClaims",forceDatabaseGroup).Count > 0)
		{
			// Every claim copies itself on its own save. The batch is not atomic and gets no
			// collection-level timing.
			foreach (AspNetUserClaims entity in this)
			{
				//Loads again based on this connection name.  May or may not match Default DataGroupBase connection name
				//based on business logic.
				entity.ForceDataBaseGroup(forceDatabaseGroup);

				entity.Save();
			}
			// Rows marked as deleted are not enumerated above; write them through the collection.
			base.Save();
			return;
		}

			// Database Performance Start
			DateTime startQuery= DateTime.UtcNow;


			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			
			foreach(AspNetUserClaims entity in this)
			{
				
			entity.LogChanges(changeLogsList);

				entity.SetSearchText();

			}

			// Single batch save when no groups need copies. The time is logged with rowCount set
			// to this.Count.
			base.Save();
						// If we have some change logs, process them now
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);			
			}	


			DateTime endQuery = DateTime.UtcNow;
			AspNetUserClaims.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		#endregion	

	}
}
