/*
 * Holds a set of VehicleLoginHistory rows, finds one by key, loads rows from raw SQL and saves
 * them. Save picks the connection for the forced database group. When other groups are configured
 * for this table, each member gets that group and saves itself one at a time. Otherwise change
 * logs are gathered from every member, all rows are saved in one base call, and the logs and one
 * timing entry are written afterwards.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of <see cref="VehicleLoginHistory" /> objects.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("VehicleLoginHistoryCollection")]
	public class VehicleLoginHistoryCollection : esVehicleLoginHistoryCollection, System.Collections.Generic.IEnumerable<VehicleLoginHistory>
	{
		/// <summary>
		/// Creates an instance of this collection.
		/// </summary>
		public VehicleLoginHistoryCollection()
		{
		}


		/// <summary>
		/// Finds a <see cref="VehicleLoginHistory" /> single object by primary key.
		/// </summary>
		public VehicleLoginHistory FindByPrimaryKey(long idVehicleLoginHistory)
		{
			// SingleOrDefault returns null when no member has the key and throws
			// InvalidOperationException if two members share it.
			return System.Linq.Enumerable.SingleOrDefault(this, e => e.IdVehicleLoginHistory == idVehicleLoginHistory);
		}
	
		 public bool LoadFromSql(string sql)
		{	
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
	
		/// <summary>
		/// Saves all the members of this collection.
		/// </summary>
		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "VehicleLoginHistory", "Save");
			// A non-empty group list means the rows must reach other databases as well, so members
			// are saved one at a time instead of in one batch.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleLoginHistory", this.forceDatabaseGroup).Count > 0)
			{
				{
					foreach (VehicleLoginHistory obj in this)
					{
						obj.ForceDataBaseGroup(this.forceDatabaseGroup);
						obj.Save();
					}
				}
			}
			else
			{
				DateTime startQuery = DateTime.UtcNow;
				var changeLogsList = new List<DataAccess.LoggingBase>();
				foreach (VehicleLoginHistory obj in this)
				{
					obj.LogChanges(changeLogsList);
					obj.SetSearchText();
				}

				base.Save();

				if (changeLogsList.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogsList);
				}

				DateTime endQuery = DateTime.UtcNow;
				BusinessObjects.VehicleLoginHistory.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}
	}
}
