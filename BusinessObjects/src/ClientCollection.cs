/*
 * Holds a set of client rows and saves them. Before any save with an access type, it computes each
 * row's CRC. Save() defers to each Client's own Save when the table is shared with other groups;
 * otherwise it gathers change logs, runs one base save, then sends the logs and timing.
 */
namespace BusinessObjects
{
	using System;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using System.Linq;
	using EntitySpaces.Interfaces;
	using DataAccess;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
		
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]	
	[XmlType("ClientCollection")]
	public class ClientCollection : esClientCollection, IEnumerable<Client>
	{
		#region CRC	
		/// <summary>
		/// Every row, whatever its state, gets Client.CalcCrc before the base save.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
		{
			foreach (var entity in this)
			{
				Client.CalcCrc(entity);
			}

			base.Save(sqlAccessType, continueUpdateOnError);
		}
			
		#endregion

		public ClientCollection()
		{
		}

		public Client FindByPrimaryKey(Int64 idClient)
		{
			return this.SingleOrDefault(e => e.IdClient == idClient);
		}
		
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}		
		
		/// <summary>
		/// The ClientCollection saves changes collection.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "Save");
		
			// In the shared case, each row takes the collection's group and saves itself, and this
			// method returns without logging or timing of its own.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("Client", forceDatabaseGroup).Count > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}			

			DateTime queryStart = DateTime.UtcNow; // Start.

			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (var entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime queryEnd = DateTime.UtcNow; // End.	

			// Timing is logged through Client's static method with the collection's Count as the
			// row count.
			Client.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}		

	}
}
