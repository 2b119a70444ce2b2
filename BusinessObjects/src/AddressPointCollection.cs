/*
 * Adds primary-key lookup, raw SQL loading and a custom batch save to the generated AddressPoint
 * collection. Save picks the connection for the collection's database group. If SessionData
 * reports other groups for AddressPoint, each entity saves itself so it can do its own per-row
 * handling. Otherwise the whole batch is saved at once, with change logging and timing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
#region MetaData
#endregion

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("AddressPointCollection")]
	public class AddressPointCollection : esAddressPointCollection, IEnumerable<AddressPoint>
	{
		public AddressPoint FindByPrimaryKey(long idAddressPoint)
		{
			// SingleOrDefault searches only the rows already loaded, with no query. It throws if
			// two loaded rows share the key.
			return this.SingleOrDefault(e => e.IdAddressPoint == idAddressPoint);
		}
		
		public bool LoadFromSql(string sql)
		{
			// The string is run as raw SQL, and the result is the value returned by Load.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AddressPoint", "Save");
			
			// Having any other group present sends the save down the per-entity path, so the batch
			// logging below is skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("AddressPoint", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var ch in this)
				{
					// Each entity is given the collection's group before saving, so it picks the
					// same connection.
					ch.ForceDataBaseGroup(this.forceDatabaseGroup);
					ch.Save();
				}
			}
			else
			{
				DateTime startDateTime = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				
				foreach (var entity in this)
				{
					// Changes are collected before base.Save, while each row still holds its
					// Modified state.
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();
				}

				base.Save();
				
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime endDateTime = DateTime.UtcNow;
				// The timing entry records the number of rows in the collection.
				AddressPoint.LogDatabasePerformance(startDateTime, endDateTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}
	}
}
