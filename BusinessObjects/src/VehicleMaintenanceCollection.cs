/*
 * Holds a set of VehicleMaintenance rows, with lookup by key, loading from raw SQL, and a save
 * that follows the table's group settings. When other database groups are configured, each member
 * gets the collection's forced group and is saved through VehicleMaintenance.Save, which copies it
 * to those groups and logs it. Otherwise change logs from all members are collected, the
 * collection is saved in one base call, and one timing entry records Count rows.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of <see cref="VehicleMaintenance" /> objects.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("VehicleMaintenanceCollection")]
	public class VehicleMaintenanceCollection : esVehicleMaintenanceCollection, System.Collections.Generic.IEnumerable<VehicleMaintenance>
	{
		/// <summary>
		/// Creates an instance of this collection.
		/// </summary>
		public VehicleMaintenanceCollection()
		{
		}


		/// <summary>
		/// Finds a <see cref="VehicleMaintenance" /> single object by primary key.
		/// </summary>
		public VehicleMaintenance FindByPrimaryKey(long idVehicleMaintenance)
		{
			// Yields null when no member matches and throws InvalidOperationException when more
			// than one does.
			return System.Linq.Enumerable.SingleOrDefault(this, e => e.IdVehicleMaintenance == idVehicleMaintenance);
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
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "VehicleMaintenance", "Save");
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleMaintenance", this.forceDatabaseGroup).Count > 0)
			{
				{
					foreach (VehicleMaintenance obj in this)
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
				foreach (VehicleMaintenance obj in this)
				{
					// Entries are gathered from every member before the single base.Save, and only
					// Modified members add any.
					obj.LogChanges(changeLogsList);
					obj.SetSearchText();
				}

				base.Save();

				if (changeLogsList.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogsList);
				}

				DateTime endQuery = DateTime.UtcNow;
				BusinessObjects.VehicleMaintenance.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}
	}
}
