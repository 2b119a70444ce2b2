using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of communication records whose Save either hands each row to the entity Save or
	/// batches them with change logging and timing.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DortanixAccountCommsCollection")]
	public class DortanixAccountCommsCollection : esDortanixAccountCommsCollection, IEnumerable<DortanixAccountComms>
	{
		public DortanixAccountCommsCollection()
		{
			
		}
			
		public DortanixAccountComms FindByPrimaryKey(Int64 idDortanixAccountComms)
		{			
			// SingleOrDefault throws if two loaded rows share the key and returns null when none
			// match.
			return this.SingleOrDefault(e => e.IdDortanixAccountComms == idDortanixAccountComms);
		}
			
		/// <summary>
		/// Load DortanixAccountCommsCollection from database using passed SQlCommand.
		/// </summary>
		/// <returns>True for success else false.</returns>
		public bool LoadFromSql(string sql)
		{
			//2019-07-08 changed QueryType to Text since its just using sql as an instruction
			//don't send the entire display sql as it will confuse the SqlHelperParameterCacheForDynamic and not work
			return this.Load(esQueryType.Text, sql);
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DortanixAccountComms", "Save");

			// When other groups are configured, each row saves on its own so its copy logic runs;
			// batch logging and timing are skipped then.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("DortanixAccountComms", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var entity in this)
				{
					// Every row is forced into the collection's group before saving, whatever
					// group it had before.
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}

				return;
			}

					var saveStartTime = System.DateTime.UtcNow;

			var changeLogsList = new List<LoggingBase>();
			// Changes for every row are gathered before the batch save, while original values
			// still exist.
			foreach (var entity in this)
			{
				//and save the log to database
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			base.Save();

			if (changeLogsList.Count > 0)
			{
				//finally log all the changes
				DataLog.ProcessLog(changeLogsList);
			}
		
			var saveEndTime = System.DateTime.UtcNow;
			// The performance entry records the collection's row count for the whole batch.
			DortanixAccountComms.LogDatabasePerformance(
						saveStartTime,
						saveEndTime,
						QueryTypes.Save,
						this.Count,
						this.Query.es.LastQuery
					);

			//===
		}

	}
}
