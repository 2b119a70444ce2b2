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
	/// Collection of bin types; saving goes per entity when other database groups get copies,
	/// otherwise in one batch.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("WarehouseBinTypeCollection")]
	public class WarehouseBinTypeCollection : esWarehouseBinTypeCollection, IEnumerable<WarehouseBinType>
	{
      	public WarehouseBinTypeCollection()
		{

		}
 		
		/// <summary>
		/// Finds one WarehouseBinType object by searching the collection by primary key(s).
		/// </summary>
		/// <remarks>
		/// Call LoadAll if there are no results to see if all the objects are indeed persisted.
		/// </remarks>
		public WarehouseBinType FindByPrimaryKey(Int64 idWarehouseBinType)
		{
			// SingleOrDefault throws when two loaded items share the key, and returns null when
			// there is none.
			return this.SingleOrDefault(e => e.IdWarehouseBinType == idWarehouseBinType);
		}

		#region TryCatch LoadFromSQL CalculatedValues
        /// <summary> 
        /// Loads the <see cref="WarehouseBinTypeCollection"/> object with records from the database using raw sql.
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
			// Runs the given SQL text as is; build it with care, since nothing here changes or
			// checks it.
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
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseBinType", "Save");
			List<int> otherClientGroupsToSaveInto = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseBinType", forceDatabaseGroup);
			// Each entity saves on its own, so its own Save copies it to the other groups; no
			// batch log or timing is done here.
			if (otherClientGroupsToSaveInto.Count > 0)
			{
				//Force propagates the save
				foreach (WarehouseBinType entity in this)
				{
					// Entities take the collection's group so they save to the same database as
					// the collection.
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}

			}
			else
			{
				#region TryCatch Save
				DateTime startQuery = DateTime.UtcNow;
				List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
				foreach (WarehouseBinType entity in this)
				{
					// Changes are gathered before base.Save, while the original values are still
					// there to compare.
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();

				}
				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogsList);
				}

				DateTime endQuery = DateTime.UtcNow;
				WarehouseBinType.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
				#endregion




			}
		}
		#endregion
		#endregion


	}
}
