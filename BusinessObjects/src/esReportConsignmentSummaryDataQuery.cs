/*
 * Builds EntitySpaces dynamic queries over the ReportConsignmentSummaryData columns and decides
 * which database connection name each query uses. The constructor starts on the SQL2RO setting
 * with group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * replace the connection name, so the last one called decides it. The forceDatabaseGroup field is
 * read and adopted by the collection's Load. Each column property returns a typed esQueryItem for
 * use in conditions and ordering, and GetRecordCount runs the current conditions as a count.
 */
using System;
using BusinessObjects;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esReportConsignmentSummaryDataQuery : esDynamicQuery
	{
		/// <summary>
		/// Group given to GetSqlConnName; internal so the collection's Load can copy it, and only
		/// ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esReportConsignmentSummaryDataQuery() : base()
		{
			// The field initialiser has already run, so the group here is always 0; queries start
			// on the SQL2RO setting, whereas the collection starts on SQL2.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, this.forceDatabaseGroup, "ReportConsignmentSummaryData", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			// Switches to the SQL2 setting while keeping the current group, so calling it after
			// ForceDataBaseGroup keeps that group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryData", "ReadWriteDb");
		}
			
		public void ReadOnlyForceDb()
		{
			// Uses SQL2RO_Force with the current group; a later ForceDataBaseGroup call replaces
			// this with SQL2, so set the group first when both are needed.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, this.forceDatabaseGroup, "ReportConsignmentSummaryData", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Setting a group also switches the connection to the SQL2 setting, discarding any
			// read-only choice made earlier.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryData", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
    		// Passes group 0 regardless of forceDatabaseGroup and leaves the field unchanged, so
    		// the collection's Load still adopts the stored group.
    		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ReportConsignmentSummaryData", "ForceSQL1CAREWHENUSED");
		}
	
		override protected IMetadata Meta
		{
			get
			{
				return ReportConsignmentSummaryDataMetadata.Meta();
			}
		}	
		
		#region Common Methods
		
		#region GetRecordCount
        /// <summary>
        /// Correctly gets the number of records based on the entity and the current where clause.
        /// </summary>
        public int GetRecordCount()
        {
			// CountAll is on only for this call and switched off afterwards, so the same query can
			// still load rows with its conditions; if ExecuteScalar throws, the reset is not
			// reached and CountAll stays on.
			DateTime connectionOpened = System.DateTime.UtcNow;
			
			this.es.CountAll = true;
			// This is an unboxing cast, so the scalar has to come back as a boxed Int32; a boxed
			// value of another numeric type would throw InvalidCastException.
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime connectionClosed = System.DateTime.UtcNow;
			// Unlike the collection's count methods, this logs the text of the query that actually
			// ran.
			ReportConsignmentSummaryData.LogDatabasePerformance(connectionOpened, connectionClosed, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }
        #endregion
		
		#endregion
		
        /// <summary>
        /// Each column property returns a new esQueryItem on every read, bound to this query with a
        /// column name and a framework type; the name string is what ties the item to the column.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem IdReportSummaryData
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdReportSummaryData", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        /// <summary>
        /// IdClient, ReportSummaryPeriodType, ReportSummaryDate, ReportSummaryDataType and
        /// ReportSummaryKey are the five columns the collection's key-based loads and counts filter
        /// on.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem IdClient
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        /// <summary>
        /// Typed DateTime, so a key lookup compares against the full value passed, including any
        /// time part.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryDate
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryDataType
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryDataType", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
        } 
		
        /// <summary>
        /// The period and data type columns are Int32, while the client and other id columns are
        /// Int64.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPeriodType
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPeriodType", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
        } 
		
        /// <summary>
        /// Typed String; the only text column among the five key columns.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryKey
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryKey", EntitySpaces.DynamicQuery.esSystemType.String);
			}
        } 
		
        /// <summary>
        /// The customer, pickup-agent and delivery-agent client columns are Int64, the same type as
        /// IdClient.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryCustomerIdClient
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryCustomerIdClient", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPickupAgentIdClient
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPickupAgentIdClient", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryDeliveryAgentIdClient
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryDeliveryAgentIdClient", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        /// <summary>
        /// The pickup and delivery user columns are Int64 as well.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPickupIdUser
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPickupIdUser", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryDeliveryIdUser
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryDeliveryIdUser", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        /// <summary>
        /// Source and destination zone ids, both Int64.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummarySrcIdZone
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummarySrcIdZone", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryDstIdZone
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryDstIdZone", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryIdItemType
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryIdItemType", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        /// <summary>
        /// Weight and quantity are Int32, whereas the cubic column below is Decimal.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryConsignmentWeight
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryConsignmentWeight", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryConsignmentQty
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryConsignmentQty", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryConsignmentCubic
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryConsignmentCubic", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        /// <summary>
        /// The price totals from here on are Decimal. They come in three sets: overall, pickup and
        /// delivery. Each set has base, additional service, levy, tax, grand and ex-tax totals.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceBaseTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceBaseTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceAdditionalServiceTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceAdditionalServiceTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceLevyTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceLevyTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceTaxTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceGrandTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceGrandTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceExTaxTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceExTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        /// <summary>
        /// MiscValue and MiscValue2 are Decimal and sit between the overall and pickup price sets;
        /// MiscValue3 follows the delivery set.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryMiscValue
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryMiscValue", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryMiscValue2
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryMiscValue2", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        /// <summary>
        /// Pickup set of totals, with the same six kinds of total as the overall set.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPricePickupBaseTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPricePickupBaseTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPricePickupAdditionalServiceTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPricePickupAdditionalServiceTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPricePickupLevyTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPricePickupLevyTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPricePickupTaxTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPricePickupTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPricePickupGrandTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPricePickupGrandTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPricePickupExTaxTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPricePickupExTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        /// <summary>
        /// Delivery set of totals, mirroring the pickup set.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceDeliveryBaseTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceDeliveryBaseTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceDeliveryAdditionalServiceTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceDeliveryAdditionalServiceTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceDeliveryLevyTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceDeliveryLevyTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceDeliveryTaxTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceDeliveryTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceDeliveryGrandTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceDeliveryGrandTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryPriceDeliveryExTaxTotal
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryPriceDeliveryExTaxTotal", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryMiscValue3
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryMiscValue3", EntitySpaces.DynamicQuery.esSystemType.Decimal);
			}
        } 
		
        /// <summary>
        /// The three Misc count columns are Int32, unlike the Decimal MiscValue columns they are
        /// named after.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryMiscValueCount
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryMiscValueCount", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryMiscValue2Count
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryMiscValue2Count", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryMiscValue3Count
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryMiscValue3Count", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
        } 
		
        /// <summary>
        /// Typed String; besides ReportSummaryKey, the only text column in this query.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ReportSummaryMiscTag
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ReportSummaryMiscTag", EntitySpaces.DynamicQuery.esSystemType.String);
			}
        } 
	}
}
