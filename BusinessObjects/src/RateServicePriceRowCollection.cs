/*
 * Holds a set of RateServicePriceRow entities and saves them either one by one or in a single
 * batch. When SessionData lists other groups for this table, each row goes through its own Save so
 * it is copied to those groups. Otherwise the rows' change logs are gathered, the batch is
 * written, and the logs and one timing record follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateServicePriceRow' table
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("RateServicePriceRowCollection")]
	public class RateServicePriceRowCollection : esRateServicePriceRowCollection, IEnumerable<RateServicePriceRow>
	{
		public RateServicePriceRowCollection()
		{

		}
		
		/// <summary>
		/// Returns null when no row has the key. Because SingleOrDefault is used, two rows with the
		/// same key throw.
		/// </summary>
		public RateServicePriceRow FindByPrimaryKey(long idRateServicePriceRow)
		{
			return this.SingleOrDefault(e => e.IdRateServicePriceRow == idRateServicePriceRow);
		}

		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
					base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServicePriceRow", "Save");
		
			// Per-row saves are used here because only the row's own Save creates copies in the
			// other groups.
			if(SessionData.IfCommonSavetoOtherGroupNumbers("RateServicePriceRow", forceDatabaseGroup).Count > 0)
			{
				foreach(RateServicePriceRow entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				
					entity.Save();
				}
				return;
			}
			
			// this do stuff for logging but is not linked directly to esRateServicePriceRowCollection
			DateTime startQuery = DateTime.UtcNow;
			var changeLogsList = new List<DataAccess.LoggingBase>();
			
			// Change entries are collected before the batch is written, while the original values
			// still exist.
			foreach(RateServicePriceRow entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}
			
			base.Save();
			
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
	
			DateTime endQuery = DateTime.UtcNow;
			// The row count logged is the collection's count at this point.
			RateServicePriceRow.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
		}
		
	}
}
