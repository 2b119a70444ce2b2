/*
 * Wraps the generated collection of AddressPointLink rows with key lookup, raw SQL loading and a
 * Save that follows the entity's own save rules. When the table is mirrored to other database
 * groups, each row is saved on its own through AddressPointLink.Save, so it is copied, logged and
 * timed there. A base collection save then follows. Otherwise every row's changes are gathered and
 * the collection is written in one base save. A single timing entry then records the collection's
 * row count.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[DebuggerDisplay("Count = {Count}")]
	[Serializable()]
	[XmlType("AddressPointLinkCollection")]
	public class AddressPointLinkCollection : esAddressPointLinkCollection, IEnumerable<AddressPointLink>
	{
		public AddressPointLinkCollection()
		{

		}
		public AddressPointLink FindByPrimaryKey(Int64 idAddressPointLink)
		{
			// SingleOrDefault returns null when no row has the key and throws if more than one row
			// in memory does.
			return this.SingleOrDefault(e => e.IdAddressPointLink == idAddressPointLink);
		}

		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.Text, sql);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public override void Save()
		{
			//Setup the Connects name of which config to read.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "AddressPointLink", "Save");

			// Save each entity on its own so it is written to the other databases too
			if (SessionData.IfCommonSavetoOtherGroupNumbers("AddressPointLink", base.forceDatabaseGroup).Count > 0)
			{
				// Each row is forced into the collection's group first, so its own Save picks its
				// target groups from the same starting group.
				foreach (AddressPointLink item in this)
				{
					item.ForceDataBaseGroup(base.forceDatabaseGroup);
					item.Save();
				}

				base.Save();
				return;
            }

            DateTime queryStart = System.DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (AddressPointLink entity in this)
            {
                // Log all the changes
                entity.LogChanges(changeLogsList);

				entity.SetSearchText();
            }

            // Save the collection
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime queryEnd = System.DateTime.UtcNow;
            AddressPointLink.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
        }

    }
}
