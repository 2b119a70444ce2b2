using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Dynamic;

using DataAccess;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Count = {Count}"), System.Xml.Serialization.XmlType("VehicleFuelEntryCollection")]
	public class VehicleFuelEntryCollection : esVehicleFuelEntryCollection, IEnumerable<VehicleFuelEntry>
	{
		public VehicleFuelEntryCollection()
		{
		}

	 	/// <summary>
	 	/// Returns null if no row matches. SingleOrDefault throws if two rows in the collection
	 	/// share the key.
	 	/// </summary>
	 	public BusinessObjects.VehicleFuelEntry FindByPrimaryKey(System.Int64 idVehicleFuelEntry)
		{
			return this.SingleOrDefault(e => e.IdVehicleFuelEntry == idVehicleFuelEntry);
		}


        /// <summary>
        /// load this collection from an existing SQL string
        /// </summary>
        /// <param name="sql">a full sql query string, wrapping sql not required, oracle query should use colon for parameters, warning dangerous query could cause any table in this database to be examined</param>
        /// <returns></returns>
        public bool LoadFromSql(string sql)
        {
            // The SQL text runs as given, with no parameters added.
            return base.Load(esQueryType.SQL, sql);
        }

		#region esQueryItem

		
		/// <summary>
		/// 'Overrides' the base class method.
		/// Saves the entire collection to the database
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup,"VehicleFuelEntry", "Save");
			
			// When other groups are configured, each entity is saved on its own so that it spreads
			// to those groups. Each entity first takes the collection's group. Logging then
			// happens per entity, not here.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("VehicleFuelEntry",forceDatabaseGroup).Count > 0)
			{
				foreach (VehicleFuelEntry entityInstance in this)
				{
					entityInstance.ForceDataBaseGroup(this.forceDatabaseGroup);
					entityInstance.Save();
				}

				return;
			}
			
			DateTime startTime = DateTime.UtcNow;
			// load up change logs here
			var changeLogs = new List<LoggingBase>();
			// Change logs for all rows are gathered before base.Save, while the original values
			// are still available.
			foreach (VehicleFuelEntry entityInstance in this)
			{
				entityInstance.LogChanges(changeLogs);
				entityInstance.SetSearchText();
			}
			
			
			base.Save();
			
			
			if(changeLogs.Count > 0)
				DataLog.ProcessLog(changeLogs);
				
				
			DateTime endTime = DateTime.UtcNow;
			// The row count logged is the number of entities in the collection.
			VehicleFuelEntry.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		
		#endregion
		
	}
}
