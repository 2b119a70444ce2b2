/*
 * Builds EntitySpaces dynamic queries against the Order entity and picks which named SQL
 * connection each query runs on. The constructor starts every query on the SQL1RO connection with
 * database group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED
 * each overwrite es2.Connection.Name, so whichever is called last before execution decides the
 * connection. The group stored by ForceDataBaseGroup is read by later calls to ReadWriteDb and
 * ReadOnlyForceDb, but not by ForceSQL1CAREWHENUSED. GetRecordCount runs the query as a count and
 * logs its timing, and the properties expose the Order columns as typed query items for building
 * criteria.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
#region Custom Query
    /// <summary>
    /// Marked serializable, so a query object, including its forceDatabaseGroup value, can be
    /// serialized along with the base query state.
    /// </summary>
    [Serializable]
    abstract public class esOrderQuery : EntitySpaces.Interfaces.esDynamicQuery {
        
    /// <summary>
    /// Runs after the base esDynamicQuery constructor, so es2 is used here only once the base has
    /// been built. forceDatabaseGroup is not set anywhere before this body, so it still holds its
    /// default of 0 when the connection name is first chosen.
    /// </summary>
    public esOrderQuery()  {

        // Defaults the query to the SQL1RO connection kind. The two trailing string literals name
        // this entity and the calling member and are passed to GetSqlConnName unchanged; each
        // method below passes its own member name in the same position.
        this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "Order", "Constructor");

    }

    /// <summary>
    /// Switches to the SQL1 connection kind while keeping any group already stored by
    /// ForceDataBaseGroup. Call it before the query executes, because only the connection name set
    /// at that point is used.
    /// </summary>
    public void ReadWriteDb()
    {

            // Uses this.forceDatabaseGroup rather than 0. For example, after
            // ForceDataBaseGroup(3), this call asks for SQL1 with group 3. Without that earlier
            // call, it asks for SQL1 with group 0.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Order", "ReadWriteDb");

    }

    /// <summary>
    /// Moves to the SQL1RO_Force connection kind and keeps the stored group. A later call to
    /// ReadWriteDb or ForceDataBaseGroup replaces this choice, because each one assigns the
    /// connection name again.
    /// </summary>
    public void ReadOnlyForceDb()
    {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "Order", "ReadOnlyForceDb");

    }

    /// <summary>
    /// Stores the group before resolving the connection, so the resolution here and any later
    /// ReadWriteDb or ReadOnlyForceDb call see the new value. The connection kind is also reset to
    /// SQL1, so a query that was read-only becomes read-write. To keep the group but read through
    /// SQL1RO_Force, call ReadOnlyForceDb after this method.
    /// </summary>
    public void ForceDataBaseGroup(System.Int32 databaseGroupEnumVal)
    {
        // Must come before the next line, which reads this field. If the order were swapped, the
        // connection would be resolved with the previous group.
        this.forceDatabaseGroup = databaseGroupEnumVal;

            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Order", "ForceDataBaseGroup");

    }

    /// <summary>
    /// Always resolves SQL1RO_Force with group 0, whatever forceDatabaseGroup holds. The field
    /// itself is left unchanged, so a later ReadWriteDb or ReadOnlyForceDb call uses the stored
    /// group again.
    /// </summary>
    public void ForceSQL1CAREWHENUSED()
    {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Order", "ForceSQL1CAREWHENUSED");

    }

    /// <summary>
    /// Internal and shared by every connection-selecting method above. It is written only by
    /// ForceDataBaseGroup and read by the constructor, ReadWriteDb, ReadOnlyForceDb and
    /// ForceDataBaseGroup.
    /// </summary>
    internal int forceDatabaseGroup;

        /// <summary>
        /// Overrides the abstract metadata member of the base query with the Order metadata, so the
        /// column names used by the properties below are resolved against the Order entity.
        /// </summary>
        override protected EntitySpaces.Interfaces.IMetadata Meta
        {
            get { return OrderMetadata.Meta(); }
        }



        #region Aggregate
        /// <summary>
        /// Runs the query built so far as a count and returns the number of matching rows. The call
        /// takes the timing around execution and logs it through Order.LogDatabasePerformance.
        /// </summary>
        public int GetRecordCount()
        {
            // UTC timestamps taken around the scalar call measure only the database round trip,
            // not the flag changes or the logging.
            DateTime startTime = DateTime.UtcNow;

            // CountAll makes ExecuteScalar return the row count for the current criteria rather
            // than a column value. It is set just before execution so it affects only this call.
            this.es.CountAll = true;
            int aggregateResultAsInt = (int)this.ExecuteScalar();
            // Turned off right after execution so the same query object can be loaded normally
            // afterwards instead of staying in count mode.
            this.es.CountAll = false;

            DateTime endTime = DateTime.UtcNow;
            // Logs the start and end times, the RecordCount query kind, the count as the result
            // size and es.LastQuery, the SQL just run. Because logging happens before the return,
            // a caller receives the count only after the log call finishes.
            Order.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, aggregateResultAsInt, this.es.LastQuery);

            return aggregateResultAsInt;
        }
        #endregion



        #region Properties

        /// <summary>
        /// Each column property returns a new esQueryItem on every access, bound to this query,
        /// with the column name as a string and its esSystemType. Because of that string, renaming
        /// the property does not rename the column; the literal must change as well.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem IdOrder
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdOrder", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdClient
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderCreatedDate
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderCreatedBy
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCreatedBy", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem CustomerIdClient
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerIdClient", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem AgentIdClient
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "AgentIdClient", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem HeadportSrcIdZone
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "HeadportSrcIdZone", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem HeadportDstIdZone
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "HeadportDstIdZone", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderType
        {
            // OrderType is exposed as Int16, unlike the Int32 id columns, so values compared
            // against it in criteria should fit a short.
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderType", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderNumber
        {
            // OrderNumber is typed as String, not a number, so criteria on it compare text.
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderNumber", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderStatus
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderStatus", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdAddressPoint
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdAddressPoint", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem LocationName
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "LocationName", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem LocationAddress
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "LocationAddress", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem LocationAddress2
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "LocationAddress2", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem LocationIdSuburb
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "LocationIdSuburb", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem SrcReference
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SrcReference", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem DstReference
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DstReference", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem SpecialInstructions
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SpecialInstructions", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem CustomerName
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerName", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem LocationContactName
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "LocationContactName", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem LocationContactPhone
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "LocationContactPhone", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem LocationContactEmail
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "LocationContactEmail", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        /// <summary>
        /// ParentIdOrder is an Int32 column that can be compared against IdOrder of another Order
        /// query when building self-referencing criteria.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ParentIdOrder
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ParentIdOrder", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        /// <summary>
        /// The customer and supplier base, levy, tax, grand and additional-service totals are all
        /// typed Decimal, so comparisons against them avoid floating-point rounding.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem OrderCustomerBaseTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCustomerBaseTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderCustomerLevyTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCustomerLevyTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderCustomerTaxTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCustomerTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderSupplierBaseTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderSupplierBaseTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderSupplierLevyTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderSupplierLevyTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderSupplierTaxTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderSupplierTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderCustomerGrandTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCustomerGrandTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderSupplierGrandTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderSupplierGrandTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderCustomerAdditionalServiceTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCustomerAdditionalServiceTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderSupplierAdditionalServiceTotal
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderSupplierAdditionalServiceTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderBookingDateTime
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderBookingDateTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderBookingReference
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderBookingReference", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderDriverPopupAlert
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderDriverPopupAlert", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderTotalQtyOrdered
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderTotalQtyOrdered", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderTotalWeight
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderTotalWeight", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderPackedOrStartedDate
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderPackedOrStartedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderPackedOrEndedDate
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderPackedOrEndedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderDurationStartEndDays
        {
            // OrderDurationStartEndDays is a Decimal, so fractional day counts can be compared; it
            // sits beside the Packed-or-Started and Packed-or-Ended dates above.
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderDurationStartEndDays", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderRemoteUniqueId
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderRemoteUniqueId", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderCrc
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCrc", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderIdImportRule
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderIdImportRule", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdWarehouseDefault
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdWarehouseDefault", EntitySpaces.DynamicQuery.esSystemType.Int32); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderDate
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderExportCheckReq
        {
            // Boolean columns such as OrderExportCheckReq are compared with true or false in
            // criteria. OrderExportCheckReqReason, the next property, is a separate Int16 column.
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderExportCheckReq", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderExportCheckReqReason
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderExportCheckReqReason", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderExportCheckReqDateTime
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderExportCheckReqDateTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderExportCheckTriggerFromImportRule
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderExportCheckTriggerFromImportRule", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderExpectedCompletedDate
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderExpectedCompletedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderExpectedCompleteDateSetViaImport
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderExpectedCompleteDateSetViaImport", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderProcessType
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderProcessType", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderLocationCloseTime
        {
            // OrderLocationCloseTime is typed DateTime even though it holds a time, so criteria on
            // it compare full DateTime values.
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderLocationCloseTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderCreatedType
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderCreatedType", EntitySpaces.DynamicQuery.esSystemType.Int16); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderContainsBackOrder
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderContainsBackOrder", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderAllowedWarehouseSplit
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderAllowedWarehouseSplit", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderIsWarehousePick
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderIsWarehousePick", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderApiImportTag
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderApiImportTag", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderTotalQtyPacked
        {
            // OrderTotalQtyPacked is Decimal like OrderTotalQtyOrdered, so the two quantities can
            // be compared in the same criteria without a type mismatch.
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderTotalQtyPacked", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderLengthUnitOfMeasure
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderLengthUnitOfMeasure", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderWeightUomDisplaySummary
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderWeightUomDisplaySummary", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderDescDisplaySummary
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderDescDisplaySummary", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderGeneralNote
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderGeneralNote", EntitySpaces.DynamicQuery.esSystemType.String); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem OrderServiceType
        {
            // OrderServiceType is typed String, unlike OrderType, OrderProcessType and
            // OrderCreatedType, which are Int16. Criteria on it must therefore use text values.
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OrderServiceType", EntitySpaces.DynamicQuery.esSystemType.String); }
        }
        #endregion
        
    }
    #endregion
}
