using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects 
{
	/// <summary>
	/// Encapsulates a collection of OrderStatusChange objects.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("OrderStatusChangeCollection")]
	public class OrderStatusChangeCollection : esOrderStatusChangeCollection, IEnumerable<OrderStatusChange>
	{
		
		public OrderStatusChangeCollection()
		{
		}

	     
 
		/// <summary>
		///	Used to get a strongly typed OrderStatusChange based on it's PK.
		/// </summary>
		/// <returns>OrderStatusChange</returns>
		/// <param name="idOrderStatusChange">Int64</param>
		public OrderStatusChange FindByPrimaryKey(Int64 idOrderStatusChange)
		{
			return this.SingleOrDefault(e => e.IdOrderStatusChange == idOrderStatusChange);
		}

		
		#region Query Logic
		/// <summary>
		/// Used to load a collection of OrderStatusChange's 
		/// from the database using the given SQL text.
		/// </summary>
		/// <returns>Success/Failure boolean.</returns>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		#endregion

		
				
		/// <summary>
		/// With other groups configured, each row is saved one by one so that each is copied to
		/// every group; otherwise all rows go in one batch save.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "OrderStatusChange", "Save");
			var listOfOtherTableGroupsToSaveTo = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("OrderStatusChange", forceDatabaseGroup);

			if (listOfOtherTableGroupsToSaveTo.Count > 0)
			{
				foreach (var obj in this)
				{
					// Each row is pointed at the collection's group before saving.
					obj.ForceDataBaseGroup(forceDatabaseGroup);
					obj.Save();
				}
				return;
			}
			DateTime startQuery = DateTime.UtcNow;

            var changeLogsList = new List<DataAccess.LoggingBase>();
			// Change logs are gathered before base.Save, while the original values are still held.
			foreach (var obj in this)
			{
				obj.LogChanges(changeLogsList);
				obj.SetSearchText();
			}


			base.Save();
            if (changeLogsList.Count > 0) { DataAccess.DataLog.ProcessLog(changeLogsList); }
            DateTime endQuery = DateTime.UtcNow;
            // The row count passed is every row in the collection, including unchanged ones.
            OrderStatusChange.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, base.Count, this.Query.es.LastQuery);

		}
	}
}
