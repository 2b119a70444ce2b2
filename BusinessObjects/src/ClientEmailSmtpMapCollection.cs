/*
 * Holds and saves a set of client e-mail SMTP mapping rows. When other database groups are
 * configured for this table, each row is saved through its own Save, which handles copying and
 * logging. Otherwise the collection records every row's changes, saves all rows in one base save,
 * then writes the change log and one timing entry for the whole batch.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Count = {Count}")]
	[XmlType("ClientEmailSmtpMapCollection")]
	public class ClientEmailSmtpMapCollection : esClientEmailSmtpMapCollection, IEnumerable<ClientEmailSmtpMap>
	{
		public ClientEmailSmtpMapCollection()
		{

		}
		
		#region FindByPrimaryKey
		/// <summary>
		/// 
		/// Used for finding a loaded row given the Primary Key
		/// 
		/// </summary>
		/// <param name="idClientEmailSmtpMap">System.Int64</param>
		/// <returns>ClientEmailSmtpMap</returns>
		public ClientEmailSmtpMap FindByPrimaryKey(long idClientEmailSmtpMap)
		{
			// Searches only rows already loaded. It returns null when none match and throws if
			// more than one loaded row has the key.
			return this.SingleOrDefault(e => e.IdClientEmailSmtpMap == idClientEmailSmtpMap);	
		}
		#endregion
		
		#region LoadFromSql
		public bool LoadFromSql(string sql)
        {
            // Runs the given SQL text as is and fills the collection from its result.
            return base.Load(esQueryType.SQL, sql);
        }
		#endregion

		#region Save

		public override void Save()
		{
			#region Set Database Storage String

			// Sets the connection for the batch save below; the per-row path overrides it on each
			// row.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "Save");

			#endregion
			#region Data Saving Options

			var commonSaveToOtherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientEmailSmtpMap", this.forceDatabaseGroup);
			
			// With copying configured, each row is saved alone so its own Save can create the
			// copies; the row is forced into this collection's group first. This path skips the
			// collection's logging, since each row logs itself.
			if(commonSaveToOtherGroupNumbers.Count > 0)
			{
				foreach (ClientEmailSmtpMap entity in this)
				{
				entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				entity.Save();
				}
				return;
			}

			#endregion

			#region Benchmark Timer

			var startQuery = DateTime.UtcNow;

			#endregion

			#region LogChanges

			List<DataAccess.LoggingBase> log_ClientEmailSmtpMap_logList = new List<DataAccess.LoggingBase>();
			
			// Changes are collected before base.Save, while the original values are still
			// available.
			foreach (ClientEmailSmtpMap entity in this)
			{
				entity.LogChanges(log_ClientEmailSmtpMap_logList);
				entity.SetSearchText();
			}
			
			#endregion

			#region SetSearchText
			#endregion

			#region Base Save

			base.Save();

			#endregion

			#region LogChanges Commit
			
			if (log_ClientEmailSmtpMap_logList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(log_ClientEmailSmtpMap_logList);
			}
			#endregion
			
			#region Performance Logging

			var EndQuery = DateTime.UtcNow;
			// The timing entry counts every row in the collection, including unchanged ones.
			ClientEmailSmtpMap.LogDatabasePerformance(startQuery, EndQuery, DataAccess.QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			#endregion

		}

		#endregion

	}
}
