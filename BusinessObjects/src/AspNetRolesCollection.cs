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
	/// Collection of roles. Its Save switches to per-entity saves whenever other groups are set up.
	/// </summary>
	[Serializable, DebuggerDisplay("Count = {Count}")]
	[XmlType("AspNetRolesCollection")]
	public class AspNetRolesCollection : esAspNetRolesCollection
	{

		public AspNetRoles FindByPrimaryKey(string id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

			public bool LoadFromSql(string sql)
			{	
				return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
			}

        #region Save and Change Logs

		/// <summary>
		/// Save for the AspNetRoles entity
		///</summary>
		public override void Save()
		{

		// Load the correct connection using the SessionData helper class and if needed the ForceDataBaseGroup
		base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetRoles", "Save");


	    //Process the common save needed for other database groups
		if (SessionData.IfCommonSavetoOtherGroupNumbers("AspNetRoles",forceDatabaseGroup).Count > 0)
		{
			// Each entity saves on its own so it can copy to the other groups. The collection's
			// own timing and logs are skipped, and the batch is not atomic.
			foreach (AspNetRoles entity in this)
			{
				//Loads again based on this connection name.  May or may not match Default DataGroupBase connection name
				//based on business logic.
				entity.ForceDataBaseGroup(forceDatabaseGroup);

				entity.Save();
			}
			return;
		}

			// Database Performance Start
			DateTime startQuery= DateTime.UtcNow;


			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			
			foreach(AspNetRoles entity in this)
			{
				
			entity.LogChanges(changeLogsList);

				entity.SetSearchText();

			}

			// One batch save when no other groups are involved. Its time is logged for all rows
			// together.
			base.Save();
						// If we have some change logs, process them now
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);			
			}	


			DateTime endQuery = DateTime.UtcNow;
			AspNetRoles.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		#endregion	

		#region Collection Loader Methods

		public bool ManyToManyAspNetUsersCollection(string Id)
		{
			EntitySpaces.Interfaces.esParameters myParms = new EntitySpaces.Interfaces.esParameters();
			myParms.Add("Id", Id);
			// The spec string names the join table and columns,
			// AspNetRoles,AspNetUserRoles|Id,RoleId|UserId, and is read by the stored procedure
			// loader.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, "AspNetRoles,AspNetUserRoles|Id,RoleId|UserId", myParms);
		}
		#endregion
		
	}
}
