/*
 * Saves a set of popup alert rules either row by row or as one batch. The connection is chosen
 * from the SQL1 slot and the collection's forced group. When SessionData lists other groups for
 * this table, each rule is forced into the same group and saved on its own, and the method returns
 * with no batch logging or timing. Otherwise every rule's change log is gathered and its search
 * text set before one base.Save. The logs are written only after that save, and the write is timed
 * with the collection's count and last query.
 */
namespace BusinessObjects
{
	using System; 

	using BusinessObjects.Data;

	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Linq;

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("PopupAlertRulesCollection")]
	public partial class PopupAlertRulesCollection : esPopupAlertRulesCollection, IEnumerable<PopupAlertRules>
	{
        public PopupAlertRulesCollection() { }

        /// <summary>
        /// SingleOrDefault returns null when no rule has the key and throws if more than one rule
        /// matches it.
        /// </summary>
        public PopupAlertRules FindByPrimaryKey(Int64 idPopupAlertRules)
        {
            return this.SingleOrDefault(e => e.IdPopupAlertRules == idPopupAlertRules);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }


        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PopupAlertRules", "Save");

            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("PopupAlertRules", this.forceDatabaseGroup).Count > 0)
            {
                foreach (PopupAlertRules item in this)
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

            BusinessObjects.PopupAlertRules.LogDatabasePerformance(startQueryTime, endQueryTime, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
