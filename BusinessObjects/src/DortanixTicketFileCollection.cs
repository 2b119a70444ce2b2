/*
 * Collection counterpart of DortanixTicketFile: it looks rows up by key, loads from raw SQL and
 * saves. When other database groups are configured, Save defers to each row's own Save so
 * mirroring happens per row. Otherwise it logs changes and sets search text per row, writes the
 * batch, then processes the logs and records timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("DortanixTicketFileCollection")]
	public class DortanixTicketFileCollection : esDortanixTicketFileCollection, IEnumerable<DortanixTicketFile>
	{
		#region Extended_Methods
		public DortanixTicketFile FindByPrimaryKey(Int64 idDortanixTicketFile)
        {
            // Returns null when no loaded row matches and throws if several do.
            return this.SingleOrDefault(e => e.IdDortanixTicketFile == idDortanixTicketFile);
        }
		public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
        }
		public override void Save()
        {
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixTicketFile", "Save");

            // Each row is given the collection's forced group before its own Save runs.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixTicketFile", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var v in this) 
                {
                    v.ForceDataBaseGroup(this.forceDatabaseGroup);
                    v.Save();
                }
                return;
            }

            var startQuery = DateTime.UtcNow;

            var changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (var v in this)
            {
                // Changes are logged before base.Save, while rows still carry their pre-save
                // state.
                v.LogChanges(changeLogsList);
                v.SetSearchText();
            }
            
            base.Save();

            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
            
            var endQuery = DateTime.UtcNow;
            // The timing entry is written under the "DortanixTicketFile" name and counts every
            // row in the collection.
            DortanixTicketFile.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, ((DortanixTicketFileQuery)this.Query).es.LastQuery);
        }
		#endregion
    }
}
