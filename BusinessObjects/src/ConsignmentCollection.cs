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
    /// Represents a collection of <see cref="BusinessObjects.Consignment" /> objects.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [XmlType("ConsignmentCollection")]
    public class ConsignmentCollection : esConsignmentCollection, System.Collections.Generic.IEnumerable<Consignment> {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ConsignmentCollection() {
            // SaveNoChecks starts false. Save hands its current value to each consignment's row
            // summary collection.
            this.SaveNoChecks = false;
        }

        internal bool SaveNoChecks { get; set; }

        /// <summary>
        /// Persists all changes made within this collection and any child objects that were added
        /// or created but not saved. Internally, <see cref="esConsignmentCollection.Save" /> and uses the sqlAccessType
        /// and continueUpdateOnError properties to call all of the managed children <see cref="esConsignmentCollection.Save"/>
        /// </summary>
        /// <param name="sqlAccessType">An enum (string) representing "DynamicSQL" or "StoredProcedure"</param>
        /// <param name="continueUpdateOnError">When true, processing does not halt if an error occurs.</param>
        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError) {
            // The CRC values are recalculated for every consignment in the collection, even
            // unchanged ones. The flag is then pushed to each child collection. This happens
            // before base.Save so the saved rows and children carry the current values.
            foreach (var e in this) {
                Consignment.CalcConsignmentCrc(e);
                Consignment.CalcConsignmentHighLevelCrc(e);
                e.ConsignmentRowSummaryCollectionByIdConsignment.SaveNoChecks = SaveNoChecks;
            }

            base.Save(sqlAccessType, continueUpdateOnError);
        }

        /// <summary>
        /// Returns the object in this collection matching the requested primary key,
        /// or null if none is present.
        /// </summary>
        /// <param name="idConsignment">.</param>
        public Consignment FindByPrimaryKey(System.Int64 idConsignment) {
            return this.SingleOrDefault(e => e.IdConsignment == idConsignment);
        }

        /// <summary>
        /// Provides direct access to the query engine, which allows persisted collection 
        /// methods to perform direct, efficient SQL selects and loads.
        /// </summary>
        /// <param name="sql">A query object materialized as a string.</param>
        public bool LoadFromSql(string sql) {
            return this.Load(esQueryType.Text, sql);
        }

        /// <summary>
        /// When other database groups need copies, each consignment saves itself one by one so its
        /// own save logic runs. Otherwise the whole collection is saved in one batch, with change
        /// logging and timing.
        /// </summary>
        public override void Save() {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Consignment", "Save");

            // A non-empty list means at least one other database group needs this table saved.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("Consignment", this.forceDatabaseGroup).Count > 0) {
                foreach (var x in this) {
                    // The child takes the collection's forced group, so it resolves the same
                    // connection name.
                    x.ForceDataBaseGroup(this.forceDatabaseGroup);
                    x.Save();
                }
            } else {
                var startData = System.DateTime.UtcNow;

                var changeLogs = new System.Collections.Generic.List<LoggingBase>();

                // LogChanges records only rows in the Modified state, so it has to run before
                // base.Save accepts the changes.
                foreach (var consignment in this) {
                    consignment.LogChanges(changeLogs);
                    consignment.SetSearchText();
                }
                base.Save();

                if (changeLogs.Count > 0) {
                    DataLog.ProcessLog(changeLogs);
                }

                var endData = System.DateTime.UtcNow;

                // The row count is the whole collection, including rows that had no changes.
                Consignment.LogDatabasePerformance(startData, endData, QueryTypes.Save, this.Count,((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
        }
    }
}
