/*
 * Loads, finds and saves sets of RateServiceRouteExtraCharge rows. When the table has other
 * database groups to copy into, Save hands each row to the entity's own Save, so every row fans
 * out and logs by itself. Otherwise it logs the changes of all rows, saves them in one base call
 * and logs the timing with the collection's row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("RateServiceRouteExtraChargeCollection")]
	public class RateServiceRouteExtraChargeCollection : esRateServiceRouteExtraChargeCollection, IEnumerable<RateServiceRouteExtraCharge>
	{
		public RateServiceRouteExtraChargeCollection()
		{
	
		}

		
		public RateServiceRouteExtraCharge FindByPrimaryKey(Int64 idRateServiceRouteExtraCharge)
		{
			// Returns null when no row has the key. SingleOrDefault throws if two rows share it.
			return this.SingleOrDefault(e => e.IdRateServiceRouteExtraCharge == idRateServiceRouteExtraCharge);
		}

		public bool LoadFromSql(string sql)
		{
			// Runs the text as a raw SQL query.
			return this.Load(esQueryType.Text, sql);
		}
	    
		/// <summary>
		/// Persist the collection in the database. 
		/// </summary>
		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteExtraCharge", "Save");
            if (SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceRouteExtraCharge",forceDatabaseGroup).Count > 0)
			{
				foreach(RateServiceRouteExtraCharge rsr in this)
				{
					
					// Each row is forced to the collection's group first, so its connection and
					// its copies follow that group.
					rsr.ForceDataBaseGroup(this.forceDatabaseGroup);
					rsr.Save();
				}
				return;
			}
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changelog = new List<LoggingBase>();
			
			foreach(RateServiceRouteExtraCharge rsr in this)
			{
				rsr.LogChanges(changelog);	
			    rsr.SetSearchText();
			}
			base.Save();
			if(changelog.Count> 0)
			{
				DataLog.ProcessLog(changelog);
			}
			DateTime endQuery = DateTime.UtcNow;
			RateServiceRouteExtraCharge.LogDatabasePerformance(startQuery,endQuery,QueryTypes.Save,this.Count,this.Query.es.LastQuery);

		}
	}
}
