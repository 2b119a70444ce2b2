/*
 * Holds a list of AddressLookup entities and saves them either as one batch or one by one. When
 * other database groups take copies of this table, each entity is saved through AddressLookup.Save
 * so it replicates and logs itself. Otherwise the changes of all entities are logged, the batch is
 * saved once, and one performance entry covers Count rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("AddressLookupCollection")]
	public class AddressLookupCollection : esAddressLookupCollection, IEnumerable<AddressLookup>
	{
		public AddressLookupCollection()
		{

		}

		public AddressLookup FindByPrimaryKey(Int64 idAddressLookup)
		{
			// SingleOrDefault returns null when no entity matches, and throws if two entities
			// share the key.
			return this.SingleOrDefault(e => e.IdAddressLookup == idAddressLookup);
		}

		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "AddressLookup", "Save");

			if (SessionData.IfCommonSavetoOtherGroupNumbers("AddressLookup", forceDatabaseGroup).Count > 0)
			{
				foreach (AddressLookup deleteAddressLookup in this)
				{
					// The collection's group is set on each entity, so every save uses the same
					// connection group.
					deleteAddressLookup.ForceDataBaseGroup(forceDatabaseGroup);
					deleteAddressLookup.Save();
				}
			}
			else
			{
				var startQuery = DateTime.UtcNow;

				var changeLogs = new List<LoggingBase>();
				foreach (AddressLookup deleteAddressLookup in this)
				{
					deleteAddressLookup.LogChanges(changeLogs);
					deleteAddressLookup.SetSearchText();
				}

				// call save method
				base.Save();

				if (changeLogs.Count > 0)
				{
					DataLog.ProcessLog(changeLogs);
				}

				var endQuery = DateTime.UtcNow;
				AddressLookup.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
			}
		}
	}
}
