namespace BusinessObjects {
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using System.Data.SqlClient;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using DataAccess;

    /// <summary>
    /// Represents a collection of <see cref="BusinessObjects.ConsignmentComment" /> objects.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [XmlType("ConsignmentCommentCollection")]
    public class ConsignmentCommentCollection : esConsignmentCommentCollection, System.Collections.Generic.IEnumerable<ConsignmentComment> {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ConsignmentCommentCollection() {
        }


        /// <summary>
        /// Returns the object in this collection matching the requested primary key,
        /// or null if none is present.
        /// </summary>
        /// <param name="idConsignmentComment">.</param>
        public ConsignmentComment FindByPrimaryKey(System.Int64 idConsignmentComment) {
            // SingleOrDefault throws if two entries share the same key, and returns null if none
            // matches.
            return this.SingleOrDefault(e => e.IdConsignmentComment == idConsignmentComment);
        }

        /// <summary>
        /// Provides direct access to the query engine, which allows persisted collection 
        /// methods to perform direct, efficient SQL selects and loads.
        /// </summary>
        /// <param name="sql">A query object materialized as a string.</param>
        public bool LoadFromSql(string sql) {
            return this.Load(esQueryType.Text, sql);
        }
        public override void Save() {
            // This uses the same SQL2 connection rule as a single ConsignmentComment save.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ConsignmentComment", "Save");

            // With other groups configured, each comment saves through ConsignmentComment.Save.
            // That is the path that copies comments to the other groups.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentComment", this.forceDatabaseGroup).Count > 0) {
                foreach (var x in this) {
                    // The forced group is passed down so that each comment resolves the same
                    // connection and the same list of target groups.
                    x.ForceDataBaseGroup(this.forceDatabaseGroup);
                    x.Save();
                }
            } else {
                var startData = System.DateTime.UtcNow;

                var changeLogs = new System.Collections.Generic.List<LoggingBase>();

                // Change logs are gathered before base.Save, because only rows still in the
                // Modified state produce entries.
                foreach (var consignmentComment in this) {
                    consignmentComment.LogChanges(changeLogs);
                    consignmentComment.SetSearchText();
                }
                base.Save();

                if (changeLogs.Count > 0) {
                    DataLog.ProcessLog(changeLogs);
                }

                var endData = System.DateTime.UtcNow;

                // The row count is the full collection size, including unchanged rows.
                ConsignmentComment.LogDatabasePerformance(startData, endData, QueryTypes.Save, this.Count,((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
        }
    }
}
