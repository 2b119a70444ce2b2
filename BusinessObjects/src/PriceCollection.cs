/*
 * Holds a set of Price rows, found by key or loaded with raw SQL, and saves them under the same
 * database-group rule used for single rows. When SessionData lists other groups for Price, each
 * item saves itself under this collection's group and the method returns. Otherwise the items'
 * change logs are gathered first, then the whole collection is saved in one batch. The logs and a
 * timing record then go to DataLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections;
using EntitySpaces.DynamicQuery;

using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("PriceCollection")]
	public class PriceCollection : esPriceCollection, IEnumerable<Price>
	{
		public PriceCollection()
		{
		}

		public Price FindByPrimaryKey(long idPrice)
		{
			// SingleOrDefault throws if two loaded rows share the key and returns null if none
			// matches.
			return this.SingleOrDefault(e => e.IdPrice == idPrice);
		}

        public bool LoadFromSql(string sql)
        {
			return Load(esQueryType.SQL, sql);
        }


        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Price", "Save");

            if (SessionData.IfCommonSavetoOtherGroupNumbers("Price", forceDatabaseGroup).Count > 0)
            {
                foreach (Price item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }

                return;
            }


            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (Price item in this)
            {
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            //  Log Database Performance
            DateTime endQuery = DateTime.UtcNow;

            Price.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
    }
}
