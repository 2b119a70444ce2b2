/*
 * Defines the abstract query for invoice rows on top of the EntitySpaces dynamic query base. The
 * constructor and each database-select method set the connection name on es2.Connection. Each gets
 * that name from DataAccess.SessionData.Instance.GetSqlConnName, passing a selector, a database
 * group, the literal "Invoice" and the calling method's name. Every one of them overwrites the
 * same name, so the last one called before a query executes decides which name it runs under.
 * GetRecordCount turns the query into a count, runs it and logs the timing through
 * Invoice.LogDatabasePerformance, while the column properties supply typed items for building
 * clauses.
 */
namespace BusinessObjects
{
    /// <summary>
    /// Marks the query as serializable, so forceDatabaseGroup travels with it; serializing it with
    /// the standard formatter also needs the base class to be serializable.
    /// </summary>
    [System.Serializable]
    abstract public class esInvoiceQuery : EntitySpaces.Interfaces.esDynamicQuery
    {
        /// <summary>
        /// Group passed to every GetSqlConnName call except the one in ForceSQL1CAREWHENUSED, which
        /// passes 0. It stays 0 until ForceDataBaseGroup sets it. Being internal, it can also be
        /// set directly from this assembly, but that leaves the current connection name unchanged
        /// until one of the select methods runs again.
        /// </summary>
        internal int forceDatabaseGroup;

        #region Constructor
        public esInvoiceQuery()
            : base()
        {
            // This runs after base() and before any caller can set forceDatabaseGroup, so the
            // group passed here is the int default 0, and every new query starts with the SQL1RO
            // selector.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Invoice", "Constructor");
        }
        #endregion Constructor

        #region DatabaseSelect
        /// <summary>
        /// Switches to the SQL1 selector but keeps the stored group, replacing the name set by the
        /// constructor or any earlier call; only queries executed afterwards use it.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Invoice", "ReadWriteDb");
        }
        /// <summary>
        /// Like ReadWriteDb but with the SQL1RO_Force selector; the group is whatever
        /// forceDatabaseGroup holds, so after ForceDataBaseGroup(3) this picks SQL1RO_Force with
        /// group 3.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Invoice", "ReadOnlyForceDb");
        }
        /// <summary>
        /// Stores the group before recomputing the name, so the new group takes effect at once and
        /// carries into later ReadWriteDb or ReadOnlyForceDb calls. It always selects SQL1,
        /// replacing any selector chosen earlier; call ReadOnlyForceDb afterwards to pair the group
        /// with SQL1RO_Force.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Invoice", "ForceDataBaseGroup");
        }
        /// <summary>
        /// Passes a literal group 0 and leaves forceDatabaseGroup untouched, so the stored group is
        /// ignored for this name but still used by any later select call.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Invoice", "ForceSQL1CAREWHENUSED");
        }
        #endregion DatabaseSelect

        #region *** Custom Code Start ***
        /// <summary>
        /// Metadata the base dynamic query draws on for this entity, fetched from
        /// InvoiceMetadata.Meta() on each access.
        /// </summary>
        override protected EntitySpaces.Interfaces.IMetadata Meta
        {
            get { return InvoiceMetadata.Meta(); }
        }
        public int GetRecordCount()
        {
            System.DateTime query_Start = System.DateTime.UtcNow;
            // With CountAll set, ExecuteScalar returns a row count rather than column data; it is
            // turned off right after so the same object can be loaded normally later.
            this.es.CountAll = true;
            // The scalar is unboxed straight to int, so the provider must hand back a boxed Int32
            // for this cast to succeed.
            int rows = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            // Both timestamps come from UtcNow, so the measured span is not shifted by time-zone
            // or daylight-saving changes.
            System.DateTime query_End = System.DateTime.UtcNow;
            // LastQuery holds the SQL text of the count just run, logged with the RecordCount type
            // and the counted rows.
            BusinessObjects.Invoice.LogDatabasePerformance(query_Start, query_End, DataAccess.QueryTypes.RecordCount, rows, this.es.LastQuery);
            return rows;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each column property builds a fresh esQueryItem bound to this query, naming the column
        /// by string and giving its type; the string must match the column name in the metadata for
        /// the generated SQL to refer to it. For example, IdInvoice yields an item for column
        /// "IdInvoice" typed Int32.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem IdInvoice
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdInvoice", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceCreatedDate
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceCreatedByIdUser
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceCreatedByIdUser", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceStatus
        {
                // Status and type codes like this one are Int16, so values compared against them
                // must fit in -32768 to 32767.
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceStatus", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem CustomerAgentIdClient
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerAgentIdClient", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem CustomerAgentLimit
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerAgentLimit", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem IdClient
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem IdInvoiceGroupRule
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdInvoiceGroupRule", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceLevyTotal
        {
                // Money totals here and below are Decimal, so comparisons keep exact base-ten
                // amounts.
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceLevyTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceTaxTotal
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceBaseTotal
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceBaseTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceGrandTotal
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceGrandTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceAdditionalServiceTotal
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceAdditionalServiceTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceNumber
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceNumber", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceDate
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceDateSetRuleSetType
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceDateSetRuleSetType", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceCloseRuleSetType
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceCloseRuleSetType", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceRuleDateCloseType
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceRuleDateCloseType", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceTotalRowCount
        {
                // The row count is Int16, while the weight, cubic and quantity totals that follow
                // are Decimal.
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceTotalRowCount", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceTotalRowWeights
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceTotalRowWeights", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceTotalRowCubics
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceTotalRowCubics", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceTotalRowQtys
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceTotalRowQtys", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceApprovedByIdUser
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceApprovedByIdUser", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceApprovedDate
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceApprovedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceDueDate
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceDueDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceDueDateType
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceDueDateType", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceType
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceType", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoicePaymentStatus
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoicePaymentStatus", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceAccountPackageInvoiceId
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceAccountPackageInvoiceId", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceDraftApprovedByIdUser
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceDraftApprovedByIdUser", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceDraftApprovedDate
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceDraftApprovedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceServiceTaskRequired
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceServiceTaskRequired", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceServiceTaskLastNotes
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceServiceTaskLastNotes", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceServiceTaskLastRequestedIdUser
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceServiceTaskLastRequestedIdUser", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem NameOverrideIdAddressPoint
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "NameOverrideIdAddressPoint", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem NameOverrideDisplayField
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "NameOverrideDisplayField", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceUpdateTotalRequired
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceUpdateTotalRequired", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceBiCrc
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceBiCrc", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceMemo
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceMemo", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceUnapprovedExportCheck
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceUnapprovedExportCheck", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoicePaymentAmount
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoicePaymentAmount", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupStr
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceGroupStr", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceOutstandingPriceDiffIssues
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceOutstandingPriceDiffIssues", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceCreatedExportCheck
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceCreatedExportCheck", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceOverrideContactEmail
        {
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceOverrideContactEmail", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        public EntitySpaces.DynamicQuery.esQueryItem InvoiceClosedExportCheck
        {
                // A column added to the table needs a matching property here, with the same name
                // string and type as in the metadata.
                get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "InvoiceClosedExportCheck", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }
    #endregion
    }
}
