/*
 * Saves a set of position rows either one by one or in a single batch. The connection comes from
 * the SQL2 slot and the collection's forced group. When SessionData lists other groups for this
 * table, each row is given that group and saved through its own Save, which stages and saves the
 * copies for those groups. Otherwise the collection gathers every row's change log, saves all rows
 * together, writes the logs afterwards and records timing against the row count.
 */
namespace BusinessObjects
{
	using System; 


	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Linq;

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("PositionLatLongCollection")]
	public class PositionLatLongCollection : esPositionLatLongCollection, IEnumerable<PositionLatLong>
	{
        public PositionLatLongCollection() { }

        public PositionLatLong FindByPrimaryKey(Int64 idPositionLatLong)
        {
            // SingleOrDefault returns null when no row has the key and throws if more than one row
            // matches it.
            return this.SingleOrDefault(e => e.IdPositionLatLong == idPositionLatLong);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }


        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "PositionLatLong", "Save");

            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("PositionLatLong", this.forceDatabaseGroup).Count > 0)
            {
                foreach (PositionLatLong item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
                
                return;
            }

            DateTime startQueryTime = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

            foreach (var item in this)
            {
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQueryTime = DateTime.UtcNow;

            BusinessObjects.PositionLatLong.LogDatabasePerformance(startQueryTime, endQueryTime, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
