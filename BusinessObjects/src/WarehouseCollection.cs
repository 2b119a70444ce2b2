using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Collections;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of warehouses; it saves the same way as the bin type collection.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("WarehouseCollection")]
	public class WarehouseCollection : esWarehouseCollection, IEnumerable<Warehouse>
	{
      	public WarehouseCollection()
		{

		}
 		
		/// <summary>
		/// Finds one Warehouse object by searching the collection by primary key(s).
		/// </summary>
		/// <remarks>
		/// Call LoadAll if there are no results to see if all the objects are indeed persisted.
		/// </remarks>
		public Warehouse FindByPrimaryKey(Int64 idWarehouse)
		{
			// SingleOrDefault throws when two items share the key and returns null when there is
			// none.
			return this.SingleOrDefault(e => e.IdWarehouse == idWarehouse);
		}

		#region TryCatch LoadFromSQL CalculatedValues
        /// <summary> 
        /// Loads the <see cref="WarehouseCollection"/> object with records from the database using raw sql.
        /// </summary>
        /// <remarks>
        /// Create your own SQL statements. This function is ideal to use subqueries and highly optimized SQL queries. You can use this
        /// function to load either the full collection or a subset of the collection. There are times that you only need to query
        /// some of the columns and need to use subselects and other similar queries to process the results. This function is ideal
        /// when you need an esCollection but not all the columns of the query.
        /// </remarks>
        /// <param name="sql">The raw SQL statement to execute to load the server its object..</param>
		public bool LoadFromSql(string sql)
		{
			// The SQL text is run unchanged.
			return this.Load(esQueryType.Text, sql);
		}
		#endregion
		#region Service
		#region Save
		/// <summary>
        /// Persists the entire collection to the database.
        /// </summary>
		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Warehouse", "Save");
			List<int> otherClientGroupsToSaveInto = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Warehouse", forceDatabaseGroup);
			// When copies to other groups are configured, each entity saves on its own so that it
			// can fan out; batch logging is skipped.
			if (otherClientGroupsToSaveInto.Count > 0)
			{
				//Force propagates the save
				foreach (Warehouse entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}

			}
			else
			{
				#region TryCatch Save
				DateTime startQuery = DateTime.UtcNow;
				List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
				// Changes have to be logged before base.Save, while the original values can still
				// be compared.
				foreach (Warehouse entity in this)
				{
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();

				}
				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogsList);
				}

				DateTime endQuery = DateTime.UtcNow;
				// The row count is how many entities are in the collection, including unchanged
				// ones.
				Warehouse.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
				#endregion




			}
		}
		#endregion
		#endregion


	}
}
