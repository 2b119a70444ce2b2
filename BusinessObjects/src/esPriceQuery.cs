using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPriceQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Database group passed to every connection lookup below. It is still 0 while the
		/// constructor runs, so the first lookup always uses group 0; only ForceDataBaseGroup
		/// changes it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esPriceQuery() : base()
		{
			// New queries start on the read-only connection. Call ReadWriteDb, ReadOnlyForceDb or
			// ForceDataBaseGroup before executing if another connection is needed.
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "Price", "Constructor");
		}
		
		/// <summary>
		/// Switches to the read-write connection but keeps any group set earlier by
		/// ForceDataBaseGroup.
		/// </summary>
		public void ReadWriteDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Price", "ReadWriteDb");
		}
		
		/// <summary>
		/// Uses the forced read-only connection with the currently stored group. Call
		/// ForceDataBaseGroup first if a group other than the stored one is wanted, because the
		/// group is read from the field at the time of this call.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "Price", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group for later lookups and also switches to the read-write connection.
		/// Calling ReadOnlyForceDb afterwards returns to read-only while keeping this group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be assigned before the lookup on the next line, since that lookup
			// reads the field.
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Price", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Always passes group 0 to the lookup, ignoring any stored group, but leaves
		/// forceDatabaseGroup unchanged. A later ReadWriteDb or ReadOnlyForceDb therefore brings
		/// the stored group back.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "Price", "ForceSQL1CAREWHENUSED");
		}		
	
		/// <summary>
		/// Used internally by the entity's DynamicQuery mechansim.
		/// </summary>
		override protected IMetadata Meta
		{
			// All column names and types below come from this metadata, so the properties here
			// must stay in step with PriceMetadata.ColumnNames.
			get { return PriceMetadata.Meta(); }
		}

		/// <summary>
		/// Quite often you will need to perform some quick summations in your DynamicQuery
		/// queries, Count() would could the result of a SQL Count(*).  However if you need
		/// to COUNT for statistical purposes and you want the mechanis to manual Count without
		/// the overhead you can call GetRecordCount which will setup all the necessary
		/// DynamicQuery details to compute just the count.
		/// </summary>
		/// <returns>Returns an in integer record count."</returns>
		public int GetRecordCount()
		{
			// The timing covers only the count query itself, including its round trip, and is
			// measured in UTC so the logged span does not depend on the local clock.
			DateTime dBefore = DateTime.UtcNow;

			// CountAll turns the built query into a COUNT(*) so that ExecuteScalar returns a
			// single number rather than rows. It has to be set before the call and cleared
			// afterwards, or later loads through this query would also count.
			es.CountAll = true;
			// The scalar is unboxed straight to int, so the provider has to return an Int32. With
			// no matching rows the count is 0.
			int recordCount = (int)this.ExecuteScalar();
			es.CountAll = false;

			DateTime dAfter = DateTime.UtcNow;
			// es.LastQuery is read after execution, so the logged SQL is the count statement that
			// just ran. For example, with dBefore 10:00:00.000 and dAfter 10:00:00.250, the log
			// records a 250 ms RecordCount with the returned count.
			Price.LogDatabasePerformance(dBefore, dAfter, QueryTypes.RecordCount, recordCount, es.LastQuery);

			return recordCount;
		}

		/// <summary>
		/// Maps to Price.IdPrice
		/// </summary>
		public esQueryItem IdPrice
		{
			// Each access builds a new esQueryItem bound to this query, so reading a property and
			// then using it in Where or Select applies only to this query instance. The
			// esSystemType given here decides how compared values are typed, so it must match the
			// column.
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.IdPrice, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceType
		/// </summary>
		public esQueryItem PriceType
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceType, esSystemType.Int32); }
		}
		
		/// <summary>
		/// Maps to Price.PriceCreatedDate
		/// </summary>
		public esQueryItem PriceCreatedDate
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceCreatedDate, esSystemType.DateTime); }
		}
		
		/// <summary>
		/// Maps to Price.PriceCreatedByIdUser
		/// </summary>
		public esQueryItem PriceCreatedByIdUser
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceCreatedByIdUser, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceStatus
		/// </summary>
		public esQueryItem PriceStatus
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceStatus, esSystemType.Int32); }
		}
		
		/// <summary>
		/// Maps to Price.PriceForeignID
		/// </summary>
		public esQueryItem PriceForeignID
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceForeignID, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.CustomerAgentIdClient
		/// </summary>
		public esQueryItem CustomerAgentIdClient
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.CustomerAgentIdClient, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.CustomerAgentLimit
		/// </summary>
		public esQueryItem CustomerAgentLimit
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.CustomerAgentLimit, esSystemType.Int32); }
		}
		
		/// <summary>
		/// Maps to Price.IdClient
		/// </summary>
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceLevyTotal
		/// </summary>
		public esQueryItem PriceLevyTotal
		{
			// The monetary totals are typed as Double, so equality filters on them compare binary
			// floating-point values. Ranges are steadier than exact matches.
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceLevyTotal, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceTaxTotal
		/// </summary>
		public esQueryItem PriceTaxTotal
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceTaxTotal, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceBaseTotal
		/// </summary>
		public esQueryItem PriceBaseTotal
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceBaseTotal, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceAdditionalServiceTotal
		/// </summary>
		public esQueryItem PriceAdditionalServiceTotal
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceAdditionalServiceTotal, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceGrandTotal
		/// </summary>
		public esQueryItem PriceGrandTotal
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceGrandTotal, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceDataTable
		/// </summary>
		public esQueryItem PriceDataTable
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceDataTable, esSystemType.Int32); }
		}
		
		/// <summary>
		/// Maps to Price.PriceRateNotes
		/// </summary>
		public esQueryItem PriceRateNotes
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceRateNotes, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to Price.IdInvoice
		/// </summary>
		public esQueryItem IdInvoice
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.IdInvoice, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.InvoiceProcessType
		/// </summary>
		public esQueryItem InvoiceProcessType
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.InvoiceProcessType, esSystemType.Int32); }
		}
		
		/// <summary>
		/// Maps to Price.InvoiceProcessTypeSetFrom
		/// </summary>
		public esQueryItem InvoiceProcessTypeSetFrom
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.InvoiceProcessTypeSetFrom, esSystemType.Int32); }
		}
		
		/// <summary>
		/// Maps to Price.IdClientCard
		/// </summary>
		public esQueryItem IdClientCard
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.IdClientCard, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.IdInvoiceGroupRule
		/// </summary>
		public esQueryItem IdInvoiceGroupRule
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.IdInvoiceGroupRule, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceUserNotes
		/// </summary>
		public esQueryItem PriceUserNotes
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceUserNotes, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to Price.PriceInvoiceCheckRequired
		/// </summary>
		public esQueryItem PriceInvoiceCheckRequired
		{
			// Boolean columns map to bit columns, so filter on true or false values.
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceInvoiceCheckRequired, esSystemType.Boolean); }
		}
		
		/// <summary>
		/// Maps to Price.PriceReviewRequired
		/// </summary>
		public esQueryItem PriceReviewRequired
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceReviewRequired, esSystemType.Boolean); }
		}
		
		/// <summary>
		/// Maps to Price.PriceReviewRequiredSystemComment
		/// </summary>
		public esQueryItem PriceReviewRequiredSystemComment
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceReviewRequiredSystemComment, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to Price.PriceReviewRequiredCompletedIdUser
		/// </summary>
		public esQueryItem PriceReviewRequiredCompletedIdUser
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceReviewRequiredCompletedIdUser, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceIsLocked
		/// </summary>
		public esQueryItem PriceIsLocked
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceIsLocked, esSystemType.Boolean); }
		}
		
		/// <summary>
		/// Maps to Price.PriceRatingFromIdZone
		/// </summary>
		public esQueryItem PriceRatingFromIdZone
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceRatingFromIdZone, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceRatingToIdZone
		/// </summary>
		public esQueryItem PriceRatingToIdZone
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceRatingToIdZone, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceCubicWeightUsed
		/// </summary>
		public esQueryItem PriceCubicWeightUsed
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceCubicWeightUsed, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceIgnoreCubicConversion
		/// </summary>
		public esQueryItem PriceIgnoreCubicConversion
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceIgnoreCubicConversion, esSystemType.Boolean); }
		}
		
		/// <summary>
		/// Maps to Price.PriceHoldOffInvoice
		/// </summary>
		public esQueryItem PriceHoldOffInvoice
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceHoldOffInvoice, esSystemType.Boolean); }
		}
		
		/// <summary>
		/// Maps to Price.PriceBaseTotalImported
		/// </summary>
		public esQueryItem PriceBaseTotalImported
		{
			// The Imported totals are columns of their own alongside the calculated totals above.
			// Filtering on one set does not touch the other.
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceBaseTotalImported, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceAdditionalServiceTotalImported
		/// </summary>
		public esQueryItem PriceAdditionalServiceTotalImported
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceAdditionalServiceTotalImported, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceLevyTotalImported
		/// </summary>
		public esQueryItem PriceLevyTotalImported
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceLevyTotalImported, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceTaxTotalImported
		/// </summary>
		public esQueryItem PriceTaxTotalImported
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceTaxTotalImported, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceGrandTotalImported
		/// </summary>
		public esQueryItem PriceGrandTotalImported
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceGrandTotalImported, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceImportedResult
		/// </summary>
		public esQueryItem PriceImportedResult
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceImportedResult, esSystemType.Int32); }
		}
		
		/// <summary>
		/// Maps to Price.PriceImportedNotes
		/// </summary>
		public esQueryItem PriceImportedNotes
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceImportedNotes, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to Price.PriceImportedAckResultCompletedIdUser
		/// </summary>
		public esQueryItem PriceImportedAckResultCompletedIdUser
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceImportedAckResultCompletedIdUser, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceImportedAckPriceDiffCompletedIdUser
		/// </summary>
		public esQueryItem PriceImportedAckPriceDiffCompletedIdUser
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceImportedAckPriceDiffCompletedIdUser, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceImportAckResultIssue
		/// </summary>
		public esQueryItem PriceImportAckResultIssue
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceImportAckResultIssue, esSystemType.Boolean); }
		}
		
		/// <summary>
		/// Maps to Price.PriceImportAckPriceDiff
		/// </summary>
		public esQueryItem PriceImportAckPriceDiff
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceImportAckPriceDiff, esSystemType.Boolean); }
		}
		
		/// <summary>
		/// Maps to Price.PriceImportAdditionalServiceNote
		/// </summary>
		public esQueryItem PriceImportAdditionalServiceNote
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceImportAdditionalServiceNote, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to Price.PriceImportStaffNotes
		/// </summary>
		public esQueryItem PriceImportStaffNotes
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceImportStaffNotes, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to Price.PriceIdRateScheduleUsed
		/// </summary>
		public esQueryItem PriceIdRateScheduleUsed
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceIdRateScheduleUsed, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceBiCrc
		/// </summary>
		public esQueryItem PriceBiCrc
		{
			// Typed as String even though the name ends in Crc, so compare it as text rather than
			// as a number.
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceBiCrc, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to Price.InvoiceGroupStr
		/// </summary>
		public esQueryItem InvoiceGroupStr
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.InvoiceGroupStr, esSystemType.String); }
		}
		
		/// <summary>
		/// Maps to Price.PricePreImportPreTaxTotal
		/// </summary>
		public esQueryItem PricePreImportPreTaxTotal
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PricePreImportPreTaxTotal, esSystemType.Double); }
		}
		
		/// <summary>
		/// Maps to Price.PriceLastPriceCheck
		/// </summary>
		public esQueryItem PriceLastPriceCheck
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceLastPriceCheck, esSystemType.Int64); }
		}
		
		/// <summary>
		/// Maps to Price.PriceChargedWeight
		/// </summary>
		public esQueryItem PriceChargedWeight
		{
			get { return new esQueryItem(this, PriceMetadata.ColumnNames.PriceChargedWeight, esSystemType.Double); }
		}
		
	}
	
}
