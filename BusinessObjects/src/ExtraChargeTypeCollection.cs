using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects
{
	[System.Serializable()]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ExtraChargeTypeCollection")]
	public class ExtraChargeTypeCollection : esExtraChargeTypeCollection, System.Collections.Generic.IEnumerable<ExtraChargeType>
	{
		public ExtraChargeTypeCollection()
		{
		
		}
		
		public override void Save(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, bool continueUpdateOnError)
		{
	        foreach (ExtraChargeType obj in this)
	        {
	          // Every item gets its checksum recalculated before the base save, so rows written
	          // through this overload always carry a current checksum.
	          ExtraChargeType.CalcCrc(obj);
	        }
	        base.Save(sqlAccessType, continueUpdateOnError);
		}

        public ExtraChargeType FindByPrimaryKey(long idExtraChargeTypes)
        {
            // SingleOrDefault throws if two items share the key and returns null when none
            // matches.
            return this.SingleOrDefault(e => e.IdExtraChargeTypes == idExtraChargeTypes);
        }		
		
		public bool LoadFromSql(string sql)
		{
		   return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

        #region Save()
        /// <summary>
        /// Override Save to enable logging and SearchText update
        /// </summary>
        public override void Save()
        {
          // Save it to the database list that handles common data if applicable
          this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExtraChargeType", "Save");
          // When the data must also reach other database groups, each item is saved on its own
          // under the forced group, and the collection-level logging, search text and timing below
          // are skipped.
          if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExtraChargeType", this.forceDatabaseGroup).Count > 0)
          {
            foreach (ExtraChargeType db in this)
            {
              db.ForceDataBaseGroup(this.forceDatabaseGroup);
              db.Save();
            }
            // Returning here keeps base.Save from writing the rows a second time.
            return;
          }
          // Time before we save
          DateTime queryStart;
          queryStart = DateTime.UtcNow;
          // performance logging loops are done separately to avoid delays between database operations
          // Log results
          List<DataAccess.LoggingBase> allLogs = new List<DataAccess.LoggingBase>();
          // For every object in the collection do the logging and update SearchText
          foreach (ExtraChargeType db in this)
          {
            // Changes are logged before base.Save, while the pending changes are still present.
            db.LogChanges(allLogs);
            db.SetSearchText();
          }
          // Save to database
          base.Save();
          // Save all the logging to database
          if (allLogs.Count > 0)
          {
            // The change log is written only after the rows themselves were saved.
            DataAccess.DataLog.ProcessLog(allLogs);
          }
          DateTime queryEnd;
          queryEnd = DateTime.UtcNow;
          // Timing covers logging, search text, saving and log writing, and records the item count
          // and last query.
          ExtraChargeType.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
        #endregion
	}
}
