/*
 * Holds a set of OrderOnDevice rows and saves them in one of two ways. When SessionData reports
 * other database groups for the table, each row is saved on its own so that every row fans out to
 * those groups. Otherwise change logs are collected for all rows, the whole collection is saved at
 * once, and a single performance entry covers every row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("OrderOnDeviceCollection")]
	public class OrderOnDeviceCollection : esOrderOnDeviceCollection, IEnumerable<OrderOnDevice>
	{
		public OrderOnDeviceCollection()
		{
		}
		
		/// <summary>
		/// SingleOrDefault returns null when no loaded row has the key and throws if more than one
		/// does.
		/// </summary>
		public OrderOnDevice FindByPrimaryKey(long idOrderOnDevice)
		{
			return this.SingleOrDefault(e => e.IdOrderOnDevice == idOrderOnDevice);
		}
		
		#region LoadFromSql
		/// <summary>
		/// Runs the given text as a raw SQL query through the framework's Load.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}
		#endregion	

		/// <summary>
		/// Overriding the esEntityCollection.Save() Method
		/// </summary>
		public override void Save()
        {
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "OrderOnDevice", "Save");

			//setup other database(s) to save to
			List<int> groupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("OrderOnDevice", forceDatabaseGroup);

			if (groupNumbers.Count > 0)
			{
				foreach (OrderOnDevice orderOnDevice in this)
				{
					// Each row is pinned to the collection's forced group before saving, so its
					// own connection lookup uses the same group.
					orderOnDevice.ForceDataBaseGroup(forceDatabaseGroup);
					orderOnDevice.Save();
				}
			}
			else
			{
				DateTime startQuery = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (OrderOnDevice orderOnDevice in this)
				{
					orderOnDevice.LogChanges(changeLogsList);
					orderOnDevice.SetSearchText();
				}
				
                // One save for all rows, after every row's change entries have been read.
                base.Save();
				
				//Process change logs in a separate thread so nothing else processes in the mean time if Primary table save is updating.
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}
				
				DateTime endQuery = DateTime.UtcNow;
				// The row count logged is the collection's Count.
				OrderOnDevice.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);				
            }
        }
	}
}
