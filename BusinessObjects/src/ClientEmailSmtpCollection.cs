/*
 * Collection of ClientEmailSmtp rows with key lookup, raw SQL loading, and a Save that either
 * saves each entity in turn when other database groups exist or saves in one batch with change and
 * performance logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects
{

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ClientEmailSmtpCollection")]
	public class ClientEmailSmtpCollection : esClientEmailSmtpCollection, IEnumerable<ClientEmailSmtp>
	{
		public ClientEmailSmtpCollection()
		{

		}
		public ClientEmailSmtp FindByPrimaryKey(long idClientEmailSmtp)
		{
			// SingleOrDefault gives null when no loaded row matches and throws if more than one
			// does.
			return this.SingleOrDefault(e => e.IdClientEmailSmtp == idClientEmailSmtp);
		}

		public bool LoadFromSql(string sql)
		{
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		#region Overrides

		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtp", "Save");

			// With other groups configured, each entity's own Save handles copying and logging,
			// and the batch path below is skipped.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientEmailSmtp", this.forceDatabaseGroup).Count > 0)
			{
				foreach (ClientEmailSmtp client in this)
				{

					client.ForceDataBaseGroup(this.forceDatabaseGroup);
					client.Save();
				}
				return;
			}
			DateTime startQuery = DateTime.UtcNow;
			
			// Collect the change log of every entity before saving, so do not remove...

			List<DataAccess.LoggingBase> loggingList = new List<DataAccess.LoggingBase>();
			foreach (ClientEmailSmtp client in this)
			{
				client.LogChanges(loggingList);
				
				client.SetSearchText();
				
			}

			base.Save();
			if (loggingList.Count > 0)
			        DataAccess.DataLog.ProcessLog(loggingList);

			DateTime endQuery = DateTime.UtcNow;
			// The row count logged is the number of entities in the collection.
			ClientEmailSmtp.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		#endregion
		
		
	}
}
