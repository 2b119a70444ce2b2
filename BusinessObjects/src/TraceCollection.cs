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
	/// Collection of Trace rows whose Save either hands each row to Trace.Save or saves all rows at
	/// once with change logging and timing.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TraceCollection")]
	public class TraceCollection : esTraceCollection, IEnumerable<Trace>
	{
		public TraceCollection()
		{
			
		}
			
		public Trace FindByPrimaryKey(Int64 idTrace)
		{			
			// SingleOrDefault throws if two loaded rows share the same IdTrace and returns null
			// when none match.
			return this.SingleOrDefault(e => e.IdTrace == idTrace);
		}
			
		/// <summary>
		/// Load TraceCollection from database using passed SQlCommand.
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
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "Trace", "Save");

			// When other groups are configured, each row saves on its own so its copy logic runs;
			// the batch logging and timing below are skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("Trace", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}

				return;
			}

					var saveStartTime = System.DateTime.UtcNow;

			var changeLogsList = new List<LoggingBase>();
			// Changes are gathered for every row before the batch save, while original values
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
			// The row count logged is the number of rows in the collection.
			Trace.LogDatabasePerformance(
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
