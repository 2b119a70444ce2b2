/*
 * Saves a collection of RateTax entities through the session's SQL connection, finds one entity by
 * key, and loads rows from raw SQL text. When other database groups share the table, each entity
 * saves itself so that its own cross-group handling runs. Otherwise the collection gathers change
 * logs, saves everything in one batch and records the timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("RateTaxCollection")]
	public class RateTaxCollection : esRateTaxCollection, IEnumerable<RateTax>
	{
		public RateTaxCollection()
		{

		}


		/// <summary>
		/// 	Finds a single entity in the collection by it's primary key(s).
		/// </summary>
		/// <returns>Returns the entity or null/Nothing if not found.</returns>
		public RateTax FindByPrimaryKey(long idRateTax)
		{
			// SingleOrDefault throws if two loaded entities share the key rather than picking one
			// of them.
			return this.SingleOrDefault(e => e.IdRateTax == idRateTax);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		override public void Save()
		{
			// Concatenating with "" turns a null connection name into an empty string.
			this.es.Connection.Name = "" +
			SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateTax", "Save");

			// When groups are shared, saving is handed to each entity, and the method returns
			// without running the collection's own base save.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("RateTax", this.forceDatabaseGroup).Count > 0)
			{
				foreach (RateTax entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}
			// Change logs are gathered from every entity before the batch save, and the timing
			// covers the whole save with the entity count as the row count.
			var startQuery = DateTime.UtcNow; var changeLogsList = new List<LoggingBase>();
			foreach (RateTax entity in this)
			{
				entity.LogChanges(changeLogsList); entity.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			var endQuery = DateTime.UtcNow; RateTax.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
