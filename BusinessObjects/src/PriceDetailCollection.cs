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
	[System.Xml.Serialization.XmlType("PriceDetailCollection")]
	public class PriceDetailCollection : esPriceDetailCollection, IEnumerable<PriceDetail>
	{
		public PriceDetailCollection()
		{
		}

		public PriceDetail FindByPrimaryKey(long idPriceDetail)
		{
			return this.SingleOrDefault(e => e.IdPriceDetail == idPriceDetail);
		}

        public bool LoadFromSql(string sql)
        {
			return Load(esQueryType.SQL, sql);
        }


        /// <summary>
        /// When any other group is configured for PriceDetail, each item saves itself with this
        /// collection's group so every row is mirrored, and the change logging and timing below
        /// are skipped; a batch save then writes the rows marked for deletion.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PriceDetail", "Save");

            if (SessionData.IfCommonSavetoOtherGroupNumbers("PriceDetail", forceDatabaseGroup).Count > 0)
            {
                foreach (PriceDetail item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }

                base.Save();
                return;
            }


            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (PriceDetail item in this)
            {
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }

            // Change logs are gathered before the save because the original values are only
            // available while rows are still marked modified.
            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            //  Log Database Performance
            DateTime endQuery = DateTime.UtcNow;

            // Row count is the number of items in the collection, and the text is the last query
            // run by the collection's query.
            PriceDetail.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
    }
}
