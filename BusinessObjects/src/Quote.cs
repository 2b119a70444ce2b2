/*
 * Quote entity over the esQuote base that recomputes a checksum and freight totals, mirrors
 * inserts and updates into other database groups, records field-level change logs and exposes
 * lazily loaded related entities. Save() picks a connection name and builds group copies while
 * this row is still Added or Modified. It then logs changes, saves itself and only afterwards
 * saves the copies, so a new IdQuote can be handed to each copy. Save(esSqlAccessType) is the path
 * that runs CalcQuoteTotals before saving. The related-entity properties register with the base's
 * pre-save and post-save lists, and ApplyPreSaveKeys and ApplyPostSaveKeys copy keys across those
 * links.
 */
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable and XML-typed as Quote; the debugger shows the Debug property, whose items are
	/// the base entity's column view. Persistence runs through the overrides below, so code that
	/// saves through another route also skips the group copies and change logging done in Save().
	/// </summary>
	[Serializable]
	[XmlType("Quote")]
	[DebuggerDisplay("Data = {Debug}")]
	public class Quote : esQuote
	{
		/// <summary>
		/// SaveNoChecks starts false, so the first save of a changed row through
		/// Save(esSqlAccessType) on a fresh instance recalculates the totals and the checksum.
		/// </summary>
		public Quote()
		{
			SaveNoChecks = false;
		}

		/// <summary>
		/// True on every new instance. Save() sets it false on the group copies it builds, which
		/// sends their own Save() straight to base.Save, so a copy never fans out to further groups
		/// and never writes change or performance logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		/// <summary>
		/// When false, Save(esSqlAccessType) runs CalcQuoteTotals before saving. That overload sets
		/// it true after every save of a changed row, so later saves of the same instance skip the
		/// recalculation until something sets it back to false.
		/// </summary>
		internal bool SaveNoChecks { get; set; }

		/// <summary>
		/// Save overload taking an access type. It does not pick a connection name or build group
		/// copies; those steps live only in the parameterless Save().
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType)
		{
			// An unchanged row has nothing to write, so it goes to the base without recalculating
			// and without flipping SaveNoChecks, keeping a pending recalculation for a later save.
			if (this.RowState == esDataRowState.Unchanged)
			{
				base.Save(sqlAccessType);
				return;
			}

			if (!SaveNoChecks)
			{
				// Totals and QuoteCrc are set here, before base.Save, so the new values are part
				// of the same write as the rest of the row.
				CalcQuoteTotals(this);
			}

			// Reading QuoteRowSummaryCollectionByIdQuote creates the collection on first use, may
			// load it from the database and registers it as a post-save child; any exception from
			// that or from setting the flag is swallowed so the quote itself is still saved.
			try
			{
				// Passes this entity's current flag to the row summary collection before the base
				// save; the getter has registered that collection as a post-save child of this
				// quote.
				this.QuoteRowSummaryCollectionByIdQuote.SaveNoChecks = SaveNoChecks;
			}
			catch
			{
			}

			base.Save(sqlAccessType);

			// Set only after base.Save returns; if the save throws, the flag keeps its old value
			// and the next attempt recalculates again.
			SaveNoChecks = true;
		}

		/// <summary>
		/// Builds one text string from the quote's header fields and from totals of its active row
		/// summaries, turns it into a checksum with Helpers.CalcCrc32 and stores that in QuoteCrc
		/// together with TotalQty, TotalWeight and TotalCubic. The totals come from rows stored in
		/// the database, not from the in-memory QuoteRowSummaryCollectionByIdQuote, so row
		/// summaries added or edited but not yet saved do not count.
		/// </summary>
		internal static void CalcQuoteTotals(Quote quote)
		{
			// Every field is joined with this separator, including empty and null ones, so each
			// value keeps a fixed position in the string.
			const string delimiter = "_";
			// The field order is part of the checksum: reordering, adding or removing a field
			// changes the QuoteCrc of every quote, even unchanged ones. Null strings concatenate
			// as nothing, and nullable numbers and flags go through GetValueOrDefault, so a null
			// suburb and a suburb id of 0 give the same text. The two literal empty strings hold
			// their positions. Example: QuoteNumber Q1 with a null SenderName starts the string as
			// Q1__ followed by ReceiverName.
			string crcInput = quote.QuoteNumber
				+ delimiter + quote.SenderName
				+ delimiter + quote.ReceiverName
				+ delimiter + quote.ReceiverAddress
				+ delimiter + quote.ReceiverAddress2
				+ delimiter + quote.ReceiverIdSuburb.GetValueOrDefault(0).ToString()
				+ delimiter + quote.SenderAddress
				+ delimiter + quote.SenderAddress2
				+ delimiter + quote.SenderIdSuburb.GetValueOrDefault(0).ToString()
				+ delimiter + quote.SpecialInstructions
				+ delimiter + quote.ReceiverReference
				+ delimiter + quote.SenderReference
				+ delimiter + quote.QuoteStatus.ToString()
				+ delimiter + ""
				+ delimiter + quote.PickupRequired.GetValueOrDefault(false).ToString()
				+ delimiter + quote.HeadportFromIdZone.GetValueOrDefault(0).ToString()
				+ delimiter + quote.HeadportToIdZone.GetValueOrDefault(0).ToString()
				+ delimiter + quote.SenderContact
				+ delimiter + quote.ReceiverContact
				+ delimiter + quote.SenderPhone
				+ delimiter + quote.ReceiverPhone
				+ delimiter + quote.SenderEmail
				+ delimiter + quote.ReceiverEmail
				+ delimiter + quote.DangerousGoodNote
				+ delimiter + ""
				+ delimiter + quote.PriceBaseTotal.GetValueOrDefault(0).ToString()
				+ delimiter + quote.PriceGrandTotal.GetValueOrDefault(0).ToString()
				+ delimiter + quote.IsPointToPoint.GetValueOrDefault(false).ToString()
				+ delimiter + quote.DescDisplaySummary
				+ delimiter + quote.BookingNotesPickup
				+ delimiter + quote.BookingNotesDelivery
				+ delimiter + quote.OtherReferences
				+ delimiter + quote.QuoteNoteInternal
				+ delimiter + quote.QuoteNoteToCustomer
				;

			// Totals stay 0 when the quote is new or has no active row summaries.
			int totalQty = 0;
			int totalWeight = 0;
			decimal totalCubic = 0;
			// A quote still in the Added state has not been inserted, so no stored rows are
			// queried; its totals are 0 and only the header fields drive the checksum.
			if (quote.RowState != esDataRowState.Added)
			{
				QuoteRowSummaryQuery qrsq = new QuoteRowSummaryQuery();
				qrsq.ReadWriteDb();
				// Only rows for this quote with QuoteRowStatus 1 are loaded; rows with any other
				// status, or with a null status, are left out by this filter.
				qrsq.Where(qrsq.IdQuote == quote.IdQuote, qrsq.QuoteRowStatus == 1);

				QuoteRowSummaryCollection qrsc = new QuoteRowSummaryCollection();
				qrsc.Load(qrsq);

				foreach (QuoteRowSummary quoteRowSummary in qrsc)
				{
					// Repeats the status test in memory, treating a null status as 1; with the
					// query filter above, every loaded row passes it.
					if ((quoteRowSummary.QuoteRowStatus ?? 1) == 1)
					{
						// Quantity and Weight are added as whole numbers, and a null Cubic counts
						// as 0. Example: rows with quantity 2, weight 10, cubic 0.5 and quantity
						// 1, weight 5, cubic null give totals 3, 15 and 0.5.
						totalQty += quoteRowSummary.Quantity;
						totalWeight += quoteRowSummary.Weight;
						totalCubic += quoteRowSummary.Cubic ?? 0;
					}
				}
			}

			// Appending the totals makes any change to active row summaries change the checksum.
			// decimal.ToString() here and for the price fields above uses the current culture, so
			// 0.5 can be written as 0,5 and give a different QuoteCrc on a thread with another
			// culture.
			crcInput = crcInput
				+ delimiter + totalQty.ToString()
				+ delimiter + totalWeight.ToString()
				+ delimiter + totalCubic.ToString()
				;

			string crcInputHash = Helpers.CalcCrc32(crcInput);

			// Writing these four columns makes them part of the row saved next; they are also
			// among the columns LogChanges compares, so a change in them is logged when Save()
			// later runs on a modified row.
			quote.QuoteCrc = crcInputHash;
			quote.TotalCubic = totalCubic;
			quote.TotalQty = totalQty;
			quote.TotalWeight = totalWeight;
		}

		/// <summary>
		/// Hidden as a root so the debugger lists the base view's items directly; the class's
		/// DebuggerDisplay reads this property.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

		/// <summary>
		/// Lets the base create Quote objects rather than plain base entities, so new instances
		/// carry the overrides in this class.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Quote();
		}

		/// <summary>
		/// Returns a new T holding every column from GetCurrentListOfColumns except those whose
		/// lower-cased name starts with id. For example IdQuote and IdClient are skipped, while
		/// SenderIdSuburb or CustomerAgentIdClient are copied because Id appears only later in
		/// their names. Save() uses it to build group copies, which then get their IdQuote set
		/// separately.
		/// </summary>
		public override T Clone<T>()
		{
            T entity = new T();

			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}

			return entity;
		}

		/// <summary>
		/// Copies the same non-id columns into an existing entity, overwriting its values; the
		/// target keeps its own IdQuote and other id-prefixed columns. Save() uses it to push this
		/// quote's current values onto a group copy.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		/// <summary>
		/// Main save path. It sets the connection name, and when lookForOtherTablesToSave is true
		/// it prepares copies for other database groups, logs field changes, saves this row,
		/// processes the logs, records timing and then saves each copy. Copies created here have
		/// the flag false, so their own call to this method takes the short base.Save branch.
		/// </summary>
		public override void Save()
		{
			// The connection name comes from SessionData for the SQL1 connection and this entity's
			// forceDatabaseGroup, tagged with the Quote table and a Save operation; copies set
			// their group through ForceDataBaseGroup before reaching this line.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "Save");

			// Captured before base.Save, which can change the row state, because the final loop
			// needs to know whether this was an insert and the copies must take the new IdQuote.
			bool isAddNew = this.RowState == esDataRowState.Added;
			// Copies are collected here and saved only after this row, so if saving this row
			// throws, no copy is written.
			List<Quote> groupEntities = new List<Quote>();

			if (this.lookForOtherTablesToSave)
			{
				// One pass for each group number SessionData returns for the Quote table and this
				// entity's group. Rows that are neither Modified nor Added, such as rows marked
				// deleted, produce no copy.
				foreach (int id in SessionData.IfCommonSavetoOtherGroupNumbers("Quote", this.forceDatabaseGroup))
				{
					// For an update the copy should be the row already stored in that group, so it
					// is loaded by this quote's key first.
					if (this.RowState == esDataRowState.Modified)
					{
						Quote groupQuote = new Quote();
						groupQuote.ForceDataBaseGroup(id);

						// When the group has no row with this key, a fresh copy is built as an
						// insert that carries the same IdQuote.
						if (!groupQuote.LoadByPrimaryKey(this.IdQuote))
						{
							// Group 0 is never given an inserted copy. When the row is missing
							// there, nothing is saved to that group.
							if (id != 0)
							{
								// Clone<Quote> skips id columns, so IdQuote is set by hand and
								// auto-increment is turned off for it, letting the insert in that
								// group keep this quote's key instead of expecting a generated
								// one.
								groupQuote = this.Clone<Quote>();
								groupQuote.IdQuote = this.IdQuote;
								groupQuote.Meta.Columns.FindByColumnName(QuoteMetadata.ColumnNames.IdQuote).IsAutoIncrement = false;
								groupQuote.ForceDataBaseGroup(id);
								// Forcing the Added state makes the copy's save an insert even
								// though its key is already filled.
								groupQuote.RowState = esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}
						// Keeps the copy from fanning out again when it is saved in the final
						// loop.
						groupQuote.lookForOtherTablesToSave = false;
						// Overwrites the copy's non-id columns with this quote's current values; a
						// copy loaded from the group thus becomes an update of those columns,
						// while its id-prefixed columns such as IdClient stay as stored there.
						this.Clone(groupQuote);
                        groupEntities.Add(groupQuote);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For a new quote the copy has no IdQuote yet, since this row has not been
						// inserted; the key is filled in the final loop after base.Save.
						Quote groupQuote = this.Clone<Quote>();
						groupQuote.ForceDataBaseGroup(id);
						groupQuote.lookForOtherTablesToSave = false;
						groupEntities.Add(groupQuote);
					}
				}
			}
			else
			{
				// Group copies end here: a plain base save with no change log, no performance log
				// and no further copies.
				base.Save();
				return;
			}

			// Timing covers change logging, the base save and log processing for this row only,
			// not the saves of the copies.
			DateTime start = DateTime.UtcNow;
			List<LoggingBase> logsList = new List<LoggingBase>();
			// LogChanges compares original and current column values and acts only on a Modified
			// row, so it has to run before base.Save.
			this.LogChanges(logsList);
			this.SetSearchText();
			base.Save();
            // Logs are processed only after base.Save returns, so a failed save writes no change
            // log; an insert produces none because LogChanges ignores Added rows.
            if (logsList.Count > 0)
            {
				DataLog.ProcessLog(logsList);
            }
			DateTime end = DateTime.UtcNow;
			// Passes the text of the last query run through this entity's Query, with a row count
			// of 1.
			LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (Quote groupQuote in groupEntities)
            {
				// On an insert each copy gets the IdQuote that base.Save just produced and has
				// auto-increment turned off for that column, so all groups hold the quote under
				// one key.
				if (isAddNew)
				{
					groupQuote.IdQuote = this.IdQuote;
					groupQuote.Meta.Columns.FindByColumnName(QuoteMetadata.ColumnNames.IdQuote).IsAutoIncrement = false;
				}
				// Each copy's Save sets its own group connection name and, with
				// lookForOtherTablesToSave false, goes straight to base.Save.
				groupQuote.Save();
            }
		}

		/// <summary>
		/// Returns at once unless the row is Added or Modified; Save() calls it just before
		/// base.Save.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}

		}

		/// <summary>
		/// Maps a column name to the name of its CLR type, matching the type strings LogChanges
		/// sends with each change; a name not listed, or a null name, falls to the default and
		/// gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case QuoteMetadata.ColumnNames.IdQuote:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.IdClient:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.QuoteDate:
					return "System.DateTime";
				case QuoteMetadata.ColumnNames.QuoteCreatedDate:
					return "System.DateTime";
				case QuoteMetadata.ColumnNames.QuoteCreatedIdUser:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.SenderName:
					return "System.String";
				case QuoteMetadata.ColumnNames.SenderAddress:
					return "System.String";
				case QuoteMetadata.ColumnNames.SenderAddress2:
					return "System.String";
				case QuoteMetadata.ColumnNames.SenderIdSuburb:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.ReceiverName:
					return "System.String";
				case QuoteMetadata.ColumnNames.ReceiverAddress:
					return "System.String";
				case QuoteMetadata.ColumnNames.ReceiverAddress2:
					return "System.String";
				case QuoteMetadata.ColumnNames.ReceiverIdSuburb:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.SenderReference:
					return "System.String";
				case QuoteMetadata.ColumnNames.ReceiverReference:
					return "System.String";
				case QuoteMetadata.ColumnNames.SpecialInstructions:
					return "System.String";
				case QuoteMetadata.ColumnNames.QuoteNumber:
					return "System.String";
				case QuoteMetadata.ColumnNames.QuoteStatus:
					return "System.Int32";
				case QuoteMetadata.ColumnNames.SenderIdAddressPoint:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.ReceiverIdAddressPoint:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.SenderContact:
					return "System.String";
				case QuoteMetadata.ColumnNames.SenderPhone:
					return "System.String";
				case QuoteMetadata.ColumnNames.ReceiverContact:
					return "System.String";
				case QuoteMetadata.ColumnNames.ReceiverPhone:
					return "System.String";
				case QuoteMetadata.ColumnNames.CustomerAgentIdClient:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.CustomerAgentLimit:
					return "System.Int32";
				case QuoteMetadata.ColumnNames.SenderEmail:
					return "System.String";
				case QuoteMetadata.ColumnNames.ReceiverEmail:
					return "System.String";
				case QuoteMetadata.ColumnNames.LengthUnitOfMeasure:
					return "System.String";
				case QuoteMetadata.ColumnNames.DangerousGoodNote:
					return "System.String";
				case QuoteMetadata.ColumnNames.IdDangerousGoods:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.IdDangerousGoodsMulti:
					return "System.String";
				case QuoteMetadata.ColumnNames.TotalQty:
					return "System.Int32";
				case QuoteMetadata.ColumnNames.TotalWeight:
					return "System.Int32";
				case QuoteMetadata.ColumnNames.TotalCubic:
					return "System.Decimal";
				case QuoteMetadata.ColumnNames.ServiceType:
					return "System.String";
				case QuoteMetadata.ColumnNames.PickupCloseTime:
					return "System.DateTime";
				case QuoteMetadata.ColumnNames.DeliveryCloseTime:
					return "System.DateTime";
				case QuoteMetadata.ColumnNames.PriceBaseTotal:
					return "System.Decimal";
				case QuoteMetadata.ColumnNames.PriceAdditionalServiceTotal:
					return "System.Decimal";
				case QuoteMetadata.ColumnNames.PriceLevyTotal:
					return "System.Decimal";
				case QuoteMetadata.ColumnNames.PriceTaxTotal:
					return "System.Decimal";
				case QuoteMetadata.ColumnNames.PriceGrandTotal:
					return "System.Decimal";
				case QuoteMetadata.ColumnNames.DistanceForRating:
					return "System.Decimal";
				case QuoteMetadata.ColumnNames.TimeForRating:
					return "System.Decimal";
				case QuoteMetadata.ColumnNames.HeadportFromIdZone:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.HeadportToIdZone:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.CustomerAgentIdentifierName:
					return "System.String";
				case QuoteMetadata.ColumnNames.CustomerAgentAddress:
					return "System.String";
				case QuoteMetadata.ColumnNames.CustomerAgentIdSuburb:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.CustomerAgentAddress2:
					return "System.String";
				case QuoteMetadata.ColumnNames.CustomerAgentPhone:
					return "System.String";
				case QuoteMetadata.ColumnNames.CustomerAgentEmail:
					return "System.String";
				case QuoteMetadata.ColumnNames.DescDisplaySummary:
					return "System.String";
				case QuoteMetadata.ColumnNames.PickupDriverPopupAlert:
					return "System.String";
				case QuoteMetadata.ColumnNames.DeliveryDriverPopupAlert:
					return "System.String";
				case QuoteMetadata.ColumnNames.PickupSpecialInstructions:
					return "System.String";
				case QuoteMetadata.ColumnNames.IsPointToPoint:
					return "System.Boolean";
				case QuoteMetadata.ColumnNames.PickupRequired:
					return "System.Boolean";
				case QuoteMetadata.ColumnNames.WeightUnitOfMeasure:
					return "System.String";
				case QuoteMetadata.ColumnNames.BookingNotesPickup:
					return "System.String";
				case QuoteMetadata.ColumnNames.BookingNotesDelivery:
					return "System.String";
				case QuoteMetadata.ColumnNames.OtherReferences:
					return "System.String";
				case QuoteMetadata.ColumnNames.CustomerAgentContactName:
					return "System.String";
				case QuoteMetadata.ColumnNames.CustomerAgentIdAddressPoint:
					return "System.Int64";
				case QuoteMetadata.ColumnNames.PriceTaxTitle:
					return "System.String";
				case QuoteMetadata.ColumnNames.QuoteNoteToCustomer:
					return "System.String";
				case QuoteMetadata.ColumnNames.QuoteNoteInternal:
					return "System.String";
				case QuoteMetadata.ColumnNames.QuotePickupReadyDateTime:
					return "System.DateTime";
				case QuoteMetadata.ColumnNames.QuoteDeliveryBookingDateTime:
					return "System.DateTime";
				case QuoteMetadata.ColumnNames.QuoteRemoteUniqueId:
					return "System.String";
				case QuoteMetadata.ColumnNames.QuoteCrc:
					return "System.String";
				default:
					return "";
			}
		}

		/// <summary>
		/// Adds one DataChangeLogger to changeLogsList for each column whose value differs from its
		/// original, and does nothing unless the row is Modified. Each region reads the original
		/// with GetOriginalColumnValue and the current value as text from str, and logs only when
		/// both are non-null, so a change from or to null is not recorded. IdQuote itself is never
		/// compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				// Shared scratch values, overwritten by every region; type is the same CLR type
				// name GetColumnType returns for that column, and extraInfo stays empty
				// throughout.
				Object currVal = null;
				string newVal = null;
				string type = string.Empty;
				string extraInfo = string.Empty;

				#region IdClient
				// First of the per-column blocks; every later block follows the same steps with
				// its own column name and type.
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.IdClient);
				newVal = this.str.IdClient;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					// The comparison is textual: the original is turned into a string with
					// Convert.ToString and compared with the string form from str, and the old
					// text, the new text, the column name and the type go into the log.
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.IdClient, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteDate
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteDate);
				newVal = this.str.QuoteDate;
				type = "System.DateTime";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						// For dates the logged values are tick counts instead of text, so both
						// sides use one culture-free form; a value one second later differs by
						// 10,000,000 ticks. The variable called primaryKeyId holds the original
						// value here.
						string primaryKeyId = Convert.ToString(currVal); if (currVal is DateTime) { primaryKeyId = ((DateTime)currVal).Ticks.ToString(); newVal = this.QuoteDate.Ticks.ToString(); }
						AddChangeLog(primaryKeyId, newVal, QuoteMetadata.ColumnNames.QuoteDate, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteCreatedDate
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteCreatedDate);
				newVal = this.str.QuoteCreatedDate;
				type = "System.DateTime";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						// Same tick conversion for the creation date; the text comparison above
						// still decides whether a change is logged, and ticks only change what is
						// written.
						string primaryKeyId = Convert.ToString(currVal); if (currVal is DateTime) { primaryKeyId = ((DateTime)currVal).Ticks.ToString(); newVal = this.QuoteCreatedDate.Ticks.ToString(); }
						AddChangeLog(primaryKeyId, newVal, QuoteMetadata.ColumnNames.QuoteCreatedDate, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteCreatedIdUser
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteCreatedIdUser);
				newVal = this.str.QuoteCreatedIdUser;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.QuoteCreatedIdUser, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderName
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderName);
				newVal = this.str.SenderName;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderName, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderAddress
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderAddress);
				newVal = this.str.SenderAddress;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderAddress, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderAddress2
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderAddress2);
				newVal = this.str.SenderAddress2;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderAddress2, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderIdSuburb
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderIdSuburb);
				newVal = this.str.SenderIdSuburb;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderIdSuburb, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverName
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverName);
				newVal = this.str.ReceiverName;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverName, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverAddress
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverAddress);
				newVal = this.str.ReceiverAddress;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverAddress, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverAddress2
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverAddress2);
				newVal = this.str.ReceiverAddress2;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverAddress2, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverIdSuburb
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverIdSuburb);
				newVal = this.str.ReceiverIdSuburb;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverIdSuburb, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderReference
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderReference);
				newVal = this.str.SenderReference;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderReference, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverReference
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverReference);
				newVal = this.str.ReceiverReference;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverReference, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SpecialInstructions
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SpecialInstructions);
				newVal = this.str.SpecialInstructions;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SpecialInstructions, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteNumber
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteNumber);
				newVal = this.str.QuoteNumber;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.QuoteNumber, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteStatus
				// QuoteStatus is compared and logged as the text of its number.
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteStatus);
				newVal = this.str.QuoteStatus;
				type = "System.Int32";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.QuoteStatus, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderIdAddressPoint
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderIdAddressPoint);
				newVal = this.str.SenderIdAddressPoint;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderIdAddressPoint, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverIdAddressPoint
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverIdAddressPoint);
				newVal = this.str.ReceiverIdAddressPoint;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverIdAddressPoint, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderContact
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderContact);
				newVal = this.str.SenderContact;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderContact, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderPhone
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderPhone);
				newVal = this.str.SenderPhone;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderPhone, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverContact
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverContact);
				newVal = this.str.ReceiverContact;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverContact, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverPhone
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverPhone);
				newVal = this.str.ReceiverPhone;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverPhone, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentIdClient
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentIdClient);
				newVal = this.str.CustomerAgentIdClient;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentIdClient, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentLimit
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentLimit);
				newVal = this.str.CustomerAgentLimit;
				type = "System.Int32";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentLimit, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region SenderEmail
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.SenderEmail);
				newVal = this.str.SenderEmail;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.SenderEmail, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ReceiverEmail
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ReceiverEmail);
				newVal = this.str.ReceiverEmail;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ReceiverEmail, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region LengthUnitOfMeasure
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.LengthUnitOfMeasure);
				newVal = this.str.LengthUnitOfMeasure;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.LengthUnitOfMeasure, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region DangerousGoodNote
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.DangerousGoodNote);
				newVal = this.str.DangerousGoodNote;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.DangerousGoodNote, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region IdDangerousGoods
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.IdDangerousGoods);
				newVal = this.str.IdDangerousGoods;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.IdDangerousGoods, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region IdDangerousGoodsMulti
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.IdDangerousGoodsMulti);
				newVal = this.str.IdDangerousGoodsMulti;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.IdDangerousGoodsMulti, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region TotalQty
				// TotalQty, TotalWeight and TotalCubic are the columns CalcQuoteTotals writes, so
				// when those values change before Save() runs on a modified row, their old and new
				// values appear here.
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.TotalQty);
				newVal = this.str.TotalQty;
				type = "System.Int32";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.TotalQty, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region TotalWeight
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.TotalWeight);
				newVal = this.str.TotalWeight;
				type = "System.Int32";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.TotalWeight, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region TotalCubic
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.TotalCubic);
				newVal = this.str.TotalCubic;
				type = "System.Decimal";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.TotalCubic, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region ServiceType
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.ServiceType);
				newVal = this.str.ServiceType;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.ServiceType, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PickupCloseTime
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PickupCloseTime);
				newVal = this.str.PickupCloseTime;
				type = "System.DateTime";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						// For the nullable time columns the current tick value falls back to 0
						// when the property has no value; the original is written as ticks when it
						// is a DateTime.
						string primaryKeyId = Convert.ToString(currVal); if (currVal is DateTime) { primaryKeyId = ((DateTime)currVal).Ticks.ToString(); newVal = this.PickupCloseTime.HasValue ? this.PickupCloseTime.Value.Ticks.ToString() : "0"; }
						AddChangeLog(primaryKeyId, newVal, QuoteMetadata.ColumnNames.PickupCloseTime, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region DeliveryCloseTime
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.DeliveryCloseTime);
				newVal = this.str.DeliveryCloseTime;
				type = "System.DateTime";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						string primaryKeyId = Convert.ToString(currVal); if (currVal is DateTime) { primaryKeyId = ((DateTime)currVal).Ticks.ToString(); newVal = this.DeliveryCloseTime.HasValue ? this.DeliveryCloseTime.Value.Ticks.ToString() : "0"; }
						AddChangeLog(primaryKeyId, newVal, QuoteMetadata.ColumnNames.DeliveryCloseTime, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PriceBaseTotal
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PriceBaseTotal);
				newVal = this.str.PriceBaseTotal;
				type = "System.Decimal";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PriceBaseTotal, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PriceAdditionalServiceTotal
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PriceAdditionalServiceTotal);
				newVal = this.str.PriceAdditionalServiceTotal;
				type = "System.Decimal";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PriceAdditionalServiceTotal, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PriceLevyTotal
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PriceLevyTotal);
				newVal = this.str.PriceLevyTotal;
				type = "System.Decimal";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PriceLevyTotal, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PriceTaxTotal
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PriceTaxTotal);
				newVal = this.str.PriceTaxTotal;
				type = "System.Decimal";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PriceTaxTotal, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PriceGrandTotal
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PriceGrandTotal);
				newVal = this.str.PriceGrandTotal;
				type = "System.Decimal";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PriceGrandTotal, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region DistanceForRating
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.DistanceForRating);
				newVal = this.str.DistanceForRating;
				type = "System.Decimal";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.DistanceForRating, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region TimeForRating
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.TimeForRating);
				newVal = this.str.TimeForRating;
				type = "System.Decimal";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.TimeForRating, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region HeadportFromIdZone
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.HeadportFromIdZone);
				newVal = this.str.HeadportFromIdZone;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.HeadportFromIdZone, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region HeadportToIdZone
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.HeadportToIdZone);
				newVal = this.str.HeadportToIdZone;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.HeadportToIdZone, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentIdentifierName
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentIdentifierName);
				newVal = this.str.CustomerAgentIdentifierName;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentIdentifierName, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentAddress
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentAddress);
				newVal = this.str.CustomerAgentAddress;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentAddress, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentIdSuburb
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentIdSuburb);
				newVal = this.str.CustomerAgentIdSuburb;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentIdSuburb, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentAddress2
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentAddress2);
				newVal = this.str.CustomerAgentAddress2;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentAddress2, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentPhone
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentPhone);
				newVal = this.str.CustomerAgentPhone;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentPhone, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentEmail
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentEmail);
				newVal = this.str.CustomerAgentEmail;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentEmail, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region DescDisplaySummary
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.DescDisplaySummary);
				newVal = this.str.DescDisplaySummary;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.DescDisplaySummary, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PickupDriverPopupAlert
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PickupDriverPopupAlert);
				newVal = this.str.PickupDriverPopupAlert;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PickupDriverPopupAlert, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region DeliveryDriverPopupAlert
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.DeliveryDriverPopupAlert);
				newVal = this.str.DeliveryDriverPopupAlert;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.DeliveryDriverPopupAlert, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PickupSpecialInstructions
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PickupSpecialInstructions);
				newVal = this.str.PickupSpecialInstructions;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PickupSpecialInstructions, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region IsPointToPoint
				// Booleans take the same textual comparison as the other columns.
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.IsPointToPoint);
				newVal = this.str.IsPointToPoint;
				type = "System.Boolean";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.IsPointToPoint, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PickupRequired
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PickupRequired);
				newVal = this.str.PickupRequired;
				type = "System.Boolean";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PickupRequired, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region WeightUnitOfMeasure
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.WeightUnitOfMeasure);
				newVal = this.str.WeightUnitOfMeasure;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.WeightUnitOfMeasure, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region BookingNotesPickup
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.BookingNotesPickup);
				newVal = this.str.BookingNotesPickup;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.BookingNotesPickup, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region BookingNotesDelivery
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.BookingNotesDelivery);
				newVal = this.str.BookingNotesDelivery;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.BookingNotesDelivery, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region OtherReferences
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.OtherReferences);
				newVal = this.str.OtherReferences;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.OtherReferences, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentContactName
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentContactName);
				newVal = this.str.CustomerAgentContactName;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentContactName, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region CustomerAgentIdAddressPoint
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.CustomerAgentIdAddressPoint);
				newVal = this.str.CustomerAgentIdAddressPoint;
				type = "System.Int64";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.CustomerAgentIdAddressPoint, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region PriceTaxTitle
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.PriceTaxTitle);
				newVal = this.str.PriceTaxTitle;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.PriceTaxTitle, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteNoteToCustomer
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteNoteToCustomer);
				newVal = this.str.QuoteNoteToCustomer;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.QuoteNoteToCustomer, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteNoteInternal
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteNoteInternal);
				newVal = this.str.QuoteNoteInternal;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.QuoteNoteInternal, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuotePickupReadyDateTime
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuotePickupReadyDateTime);
				newVal = this.str.QuotePickupReadyDateTime;
				type = "System.DateTime";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						string primaryKeyId = Convert.ToString(currVal); if (currVal is DateTime) { primaryKeyId = ((DateTime)currVal).Ticks.ToString(); newVal = this.QuotePickupReadyDateTime.HasValue ? this.QuotePickupReadyDateTime.Value.Ticks.ToString() : "0"; }
						AddChangeLog(primaryKeyId, newVal, QuoteMetadata.ColumnNames.QuotePickupReadyDateTime, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteDeliveryBookingDateTime
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteDeliveryBookingDateTime);
				newVal = this.str.QuoteDeliveryBookingDateTime;
				type = "System.DateTime";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						string primaryKeyId = Convert.ToString(currVal); if (currVal is DateTime) { primaryKeyId = ((DateTime)currVal).Ticks.ToString(); newVal = this.QuoteDeliveryBookingDateTime.HasValue ? this.QuoteDeliveryBookingDateTime.Value.Ticks.ToString() : "0"; }
						AddChangeLog(primaryKeyId, newVal, QuoteMetadata.ColumnNames.QuoteDeliveryBookingDateTime, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteRemoteUniqueId
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteRemoteUniqueId);
				newVal = this.str.QuoteRemoteUniqueId;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.QuoteRemoteUniqueId, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion

				#region QuoteCrc
				// QuoteCrc is the last block; a recalculated checksum is logged like any other
				// string column.
				currVal = GetOriginalColumnValue(QuoteMetadata.ColumnNames.QuoteCrc);
				newVal = this.str.QuoteCrc;
				type = "System.String";
				extraInfo = string.Empty;
				if (currVal != null && newVal != null)
				{
					if (Convert.ToString(currVal) != newVal)
					{
						AddChangeLog(Convert.ToString(currVal), newVal, QuoteMetadata.ColumnNames.QuoteCrc, "", type, extraInfo, "", "", "", "", changeLogsList);
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Wraps one change in a DataChangeLogger keyed by this quote's IdQuote and the Quote data
		/// set and appends it to the list; nothing is written until the caller hands the list to
		/// DataLog.ProcessLog. The logger's DataTypeExtraInfo comes from the extraInfo argument,
		/// and HiddenDataChange defaults to false.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange = false)
		{
			DataChangeLogger logger = new DataChangeLogger()
			{
				Id = this.IdQuote,
				DataSetname = "Quote",
				FieldName = columnName,
				OldValue = orginalValue,
				NewValue = currentValue,
				DataType = dataType,
				DisplayFieldName = overrideColumnName,
				EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange
			};
			changeLogsList.Add(logger);
		}

		/// <summary>
		/// Sends one DatabasePerformanceLogger record for a Quote query, but only when performance
		/// logging is enabled in DataLog. The whole body sits inside a catch-all, so a logging
		/// failure never reaches the caller or breaks the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				// queryStr goes through IfNullOrEmpty with an empty string as the fallback before
				// it is logged.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				// The record carries the Quote table name, both timestamps, the query text, the
				// row count and the query type.
				DataLog.ProcessLog(new DatabasePerformanceLogger("Quote", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes by key without loading the row: the new entity gets only IdQuote, AcceptChanges
		/// makes it an unchanged row, and MarkAsDeleted turns it into a delete. Save() sets the
		/// connection name but builds no group copies and logs no field changes for a row in that
		/// state.
		/// </summary>
		public static void Delete(Int64 idQuote)
		{
			Quote entity = new Quote();
			entity.IdQuote = idQuote;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same delete by key, but through Save(esSqlAccessType), which has no connection-name or
		/// group steps; the row is no longer Unchanged after MarkAsDeleted, so that overload goes
		/// on past its early return.
		/// </summary>
		public static void Delete(Int64 idQuote, esSqlAccessType sqlAccessType)
		{
			Quote entity = new Quote();
			entity.IdQuote = idQuote;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region Related Entities

		/// <summary>
		/// Builds a new prefetch description on each read: the child property name and the IdQuote
		/// columns that link child to parent, with a single-column key. The delegate below adds the
		/// join.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentExtraChargeCollectionByIdQuote
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentExtraChargeCollectionByIdQuote_Delegate;
				map.PropertyName = "ConsignmentExtraChargeCollectionByIdQuote";
				map.MyColumnName = "IdQuote";
				map.ParentColumnName = "IdQuote";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Joins the child query to a QuoteQuery on IdQuote. The first link of a chain becomes
		/// data.Root, and setting data.You to the parent lets a following link join from the quote.
		/// Each new query takes an alias from data.NextAlias so repeated tables in one chain stay
		/// distinct.
		/// </summary>
		static private void ConsignmentExtraChargeCollectionByIdQuote_Delegate(esPrefetchParameters data)
		{
			QuoteQuery parent = new QuoteQuery(data.NextAlias());
			// When data.You already holds the child-side query from a previous link it is reused;
			// otherwise a new one is created.
			ConsignmentExtraChargeQuery me = data.You != null ? data.You as ConsignmentExtraChargeQuery : new ConsignmentExtraChargeQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdQuote == me.IdQuote);

			data.You = parent;
		}

		/// <summary>
		/// Cache for the child collection; null until the getter first runs or after the setter
		/// clears it.
		/// </summary>
		private ConsignmentExtraChargeCollection _ConsignmentExtraChargeCollectionByIdQuote;
		[System.Xml.Serialization.XmlIgnore()]
		public ConsignmentExtraChargeCollection ConsignmentExtraChargeCollectionByIdQuote
		{
			// Creates the collection on first read and then returns the same instance; a later
			// change to IdQuote does not reload it until the setter resets it.
			get
			{
				if (_ConsignmentExtraChargeCollectionByIdQuote == null)
				{
					_ConsignmentExtraChargeCollectionByIdQuote = new ConsignmentExtraChargeCollection();
					// The collection and its query use the same connection name, built for the
					// Quote table and a CollLoad operation within this entity's group.
					_ConsignmentExtraChargeCollectionByIdQuote.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					// Registering as a post-save child lets the base save these rows after the
					// quote, once ApplyPostSaveKeys has given new rows the quote's key.
					this.SetPostSave("ConsignmentExtraChargeCollectionByIdQuote", _ConsignmentExtraChargeCollectionByIdQuote);

					long? value = this.IdQuote;
					_ConsignmentExtraChargeCollectionByIdQuote.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					// With lazy loading disabled the collection starts empty instead of loading
					// rows for this IdQuote.
					if (!this.es.IsLazyLoadDisabled)
					{
						_ConsignmentExtraChargeCollectionByIdQuote.Query.Where(_ConsignmentExtraChargeCollectionByIdQuote.Query.IdQuote == this.IdQuote);
						_ConsignmentExtraChargeCollectionByIdQuote.Query.Load();
					}
					// The foreign key column and this quote's IdQuote are recorded on the
					// collection whether or not rows were loaded.
					_ConsignmentExtraChargeCollectionByIdQuote.fks.Add(ConsignmentExtraChargeMetadata.ColumnNames.IdQuote, this.IdQuote);
				}

				return _ConsignmentExtraChargeCollectionByIdQuote;
			}

			// Only null may be assigned; any other value throws. Assigning null drops the cached
			// collection and its post-save registration, so pending changes in it are no longer
			// saved with the quote and the next read builds it again.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_ConsignmentExtraChargeCollectionByIdQuote != null)
				{
					this.RemovePostSave("ConsignmentExtraChargeCollectionByIdQuote");
					_ConsignmentExtraChargeCollectionByIdQuote = null;
				}
			}
		}

		/// <summary>
		/// Prefetch description for extra services, built the same way as the one for extra
		/// charges.
		/// </summary>
		public static esPrefetchMap Prefetch_QuoteExtraServiceCollectionByIdQuote
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = QuoteExtraServiceCollectionByIdQuote_Delegate;
				map.PropertyName = "QuoteExtraServiceCollectionByIdQuote";
				map.MyColumnName = "IdQuote";
				map.ParentColumnName = "IdQuote";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Same join pattern, with QuoteExtraServiceQuery as the child side.
		/// </summary>
		static private void QuoteExtraServiceCollectionByIdQuote_Delegate(esPrefetchParameters data)
		{
			QuoteQuery parent = new QuoteQuery(data.NextAlias());
			QuoteExtraServiceQuery me = data.You != null ? data.You as QuoteExtraServiceQuery : new QuoteExtraServiceQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdQuote == me.IdQuote);

			data.You = parent;
		}

		private QuoteExtraServiceCollection _QuoteExtraServiceCollectionByIdQuote;
		[System.Xml.Serialization.XmlIgnore()]
		public QuoteExtraServiceCollection QuoteExtraServiceCollectionByIdQuote
		{
			get
			{
				// Lazy getter for extra services; same connection name, post-save registration and
				// foreign-key steps as the extra charge collection.
				if (_QuoteExtraServiceCollectionByIdQuote == null)
				{
					_QuoteExtraServiceCollectionByIdQuote = new QuoteExtraServiceCollection();
					_QuoteExtraServiceCollectionByIdQuote.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					this.SetPostSave("QuoteExtraServiceCollectionByIdQuote", _QuoteExtraServiceCollectionByIdQuote);

					long? value = this.IdQuote;
					_QuoteExtraServiceCollectionByIdQuote.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						_QuoteExtraServiceCollectionByIdQuote.Query.Where(_QuoteExtraServiceCollectionByIdQuote.Query.IdQuote == this.IdQuote);
						_QuoteExtraServiceCollectionByIdQuote.Query.Load();
					}
					_QuoteExtraServiceCollectionByIdQuote.fks.Add(QuoteExtraServiceMetadata.ColumnNames.IdQuote, this.IdQuote);
				}

				return _QuoteExtraServiceCollectionByIdQuote;
			}

			set
			{
				// Null-only reset, as for extra charges.
				if (value != null) throw new Exception("'value' Must be null");

				if (_QuoteExtraServiceCollectionByIdQuote != null)
				{
					this.RemovePostSave("QuoteExtraServiceCollectionByIdQuote");
					_QuoteExtraServiceCollectionByIdQuote = null;
				}
			}
		}

		/// <summary>
		/// Prefetch description for file links, linked on IdQuote like the others.
		/// </summary>
		public static esPrefetchMap Prefetch_QuoteFileLinkCollectionByIdQuote
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = QuoteFileLinkCollectionByIdQuote_Delegate;
				map.PropertyName = "QuoteFileLinkCollectionByIdQuote";
				map.MyColumnName = "IdQuote";
				map.ParentColumnName = "IdQuote";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Same join pattern, with QuoteFileLinkQuery as the child side.
		/// </summary>
		static private void QuoteFileLinkCollectionByIdQuote_Delegate(esPrefetchParameters data)
		{
			QuoteQuery parent = new QuoteQuery(data.NextAlias());
			QuoteFileLinkQuery me = data.You != null ? data.You as QuoteFileLinkQuery : new QuoteFileLinkQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdQuote == me.IdQuote);

			data.You = parent;
		}

		private QuoteFileLinkCollection _QuoteFileLinkCollectionByIdQuote;
		[System.Xml.Serialization.XmlIgnore()]
		public QuoteFileLinkCollection QuoteFileLinkCollectionByIdQuote
		{
			get
			{
				// File links load lazily the same way; the read that first creates the collection
				// runs a database query unless lazy loading is disabled.
				if (_QuoteFileLinkCollectionByIdQuote == null)
				{
					_QuoteFileLinkCollectionByIdQuote = new QuoteFileLinkCollection();
					_QuoteFileLinkCollectionByIdQuote.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					this.SetPostSave("QuoteFileLinkCollectionByIdQuote", _QuoteFileLinkCollectionByIdQuote);

					long? value = this.IdQuote;
					_QuoteFileLinkCollectionByIdQuote.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						_QuoteFileLinkCollectionByIdQuote.Query.Where(_QuoteFileLinkCollectionByIdQuote.Query.IdQuote == this.IdQuote);
						_QuoteFileLinkCollectionByIdQuote.Query.Load();
					}
					_QuoteFileLinkCollectionByIdQuote.fks.Add(QuoteFileLinkMetadata.ColumnNames.IdQuote, this.IdQuote);
				}

				return _QuoteFileLinkCollectionByIdQuote;
			}

			set
			{
				// Null-only reset; the next read creates and loads a new collection.
				if (value != null) throw new Exception("'value' Must be null");

				if (_QuoteFileLinkCollectionByIdQuote != null)
				{
					this.RemovePostSave("QuoteFileLinkCollectionByIdQuote");
					_QuoteFileLinkCollectionByIdQuote = null;
				}
			}
		}

		/// <summary>
		/// Prefetch description for levies, linked on IdQuote.
		/// </summary>
		public static esPrefetchMap Prefetch_QuoteLevyCollectionByIdQuote
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = QuoteLevyCollectionByIdQuote_Delegate;
				map.PropertyName = "QuoteLevyCollectionByIdQuote";
				map.MyColumnName = "IdQuote";
				map.ParentColumnName = "IdQuote";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Same join pattern, with QuoteLevyQuery as the child side.
		/// </summary>
		static private void QuoteLevyCollectionByIdQuote_Delegate(esPrefetchParameters data)
		{
			QuoteQuery parent = new QuoteQuery(data.NextAlias());
			QuoteLevyQuery me = data.You != null ? data.You as QuoteLevyQuery : new QuoteLevyQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdQuote == me.IdQuote);

			data.You = parent;
		}

		private QuoteLevyCollection _QuoteLevyCollectionByIdQuote;
		[System.Xml.Serialization.XmlIgnore()]
		public QuoteLevyCollection QuoteLevyCollectionByIdQuote
		{
			get
			{
				// Lazy getter for levies, following the same steps as the other child collections.
				if (_QuoteLevyCollectionByIdQuote == null)
				{
					_QuoteLevyCollectionByIdQuote = new QuoteLevyCollection();
					_QuoteLevyCollectionByIdQuote.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					this.SetPostSave("QuoteLevyCollectionByIdQuote", _QuoteLevyCollectionByIdQuote);

					long? value = this.IdQuote;
					_QuoteLevyCollectionByIdQuote.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						_QuoteLevyCollectionByIdQuote.Query.Where(_QuoteLevyCollectionByIdQuote.Query.IdQuote == this.IdQuote);
						_QuoteLevyCollectionByIdQuote.Query.Load();
					}
					_QuoteLevyCollectionByIdQuote.fks.Add(QuoteLevyMetadata.ColumnNames.IdQuote, this.IdQuote);
				}

				return _QuoteLevyCollectionByIdQuote;
			}

			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_QuoteLevyCollectionByIdQuote != null)
				{
					this.RemovePostSave("QuoteLevyCollectionByIdQuote");
					_QuoteLevyCollectionByIdQuote = null;
				}
			}
		}

		/// <summary>
		/// Prefetch description for row summaries, linked on IdQuote.
		/// </summary>
		public static esPrefetchMap Prefetch_QuoteRowSummaryCollectionByIdQuote
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = QuoteRowSummaryCollectionByIdQuote_Delegate;
				map.PropertyName = "QuoteRowSummaryCollectionByIdQuote";
				map.MyColumnName = "IdQuote";
				map.ParentColumnName = "IdQuote";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Same join pattern, with QuoteRowSummaryQuery as the child side.
		/// </summary>
		static private void QuoteRowSummaryCollectionByIdQuote_Delegate(esPrefetchParameters data)
		{
			QuoteQuery parent = new QuoteQuery(data.NextAlias());
			QuoteRowSummaryQuery me = data.You != null ? data.You as QuoteRowSummaryQuery : new QuoteRowSummaryQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdQuote == me.IdQuote);

			data.You = parent;
		}

		private QuoteRowSummaryCollection _QuoteRowSummaryCollectionByIdQuote;
		[System.Xml.Serialization.XmlIgnore()]
		public QuoteRowSummaryCollection QuoteRowSummaryCollectionByIdQuote
		{
			get
			{
				// Save(esSqlAccessType) reads this property to pass on SaveNoChecks, so that save
				// path creates and possibly loads the collection even when no caller has read it
				// before.
				if (_QuoteRowSummaryCollectionByIdQuote == null)
				{
					_QuoteRowSummaryCollectionByIdQuote = new QuoteRowSummaryCollection();
					_QuoteRowSummaryCollectionByIdQuote.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					this.SetPostSave("QuoteRowSummaryCollectionByIdQuote", _QuoteRowSummaryCollectionByIdQuote);

					long? value = this.IdQuote;
					_QuoteRowSummaryCollectionByIdQuote.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						_QuoteRowSummaryCollectionByIdQuote.Query.Where(_QuoteRowSummaryCollectionByIdQuote.Query.IdQuote == this.IdQuote);
						_QuoteRowSummaryCollectionByIdQuote.Query.Load();
					}
					_QuoteRowSummaryCollectionByIdQuote.fks.Add(QuoteRowSummaryMetadata.ColumnNames.IdQuote, this.IdQuote);
				}

				return _QuoteRowSummaryCollectionByIdQuote;
			}

			set
			{
				// Null-only reset; after it, Save(esSqlAccessType) creates the collection again on
				// its next run.
				if (value != null) throw new Exception("'value' Must be null");

				if (_QuoteRowSummaryCollectionByIdQuote != null)
				{
					this.RemovePostSave("QuoteRowSummaryCollectionByIdQuote");
					_QuoteRowSummaryCollectionByIdQuote = null;
				}
			}
		}

		/// <summary>
		/// Parent client for IdClient. Reading it returns null whenever lazy loading is disabled,
		/// even after a client was assigned through the setter, because that test comes before the
		/// cache.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Client UpToClientByIdClient
		{
			get
			{
				if (this.es.IsLazyLoadDisabled)
				{
					return null;
				}

				if (this._UpToClientByIdClient == null)
				{
					// A quote with no IdClient has no client to load, so the getter returns null
					// and caches nothing.
					if (IdClient != null)
					{
						this._UpToClientByIdClient = new Client();
						this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
						// Registered as a pre-save parent, so the client is saved before the quote
						// and ApplyPreSaveKeys can copy its IdClient.
						this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
						this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
						this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
						// Loads the client whose IdClient equals this quote's, on the same
						// CollLoad connection name as the child collections.
						this._UpToClientByIdClient.Query.Load();
					}
				}

				return this._UpToClientByIdClient;
			}

			set
			{
				// Setting drops the old pre-save link first. Null clears IdClient as well; a
				// client object sets IdClient from it at once and is registered to be saved before
				// the quote.
				this.RemovePreSave("UpToClientByIdClient");

				if (value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
			}
		}

		/// <summary>
		/// Parent dangerous goods entry; the quote's IdDangerousGoods matches the parent's
		/// IdDangerousGoodsList column, not a column of the same name.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public DangerousGoods UpToDangerousGoodsByIdDangerousGoods
		{
			get
			{
				if (this.es.IsLazyLoadDisabled)
				{
					return null;
				}

				if (this._UpToDangerousGoodsByIdDangerousGoods == null)
				{
					if (IdDangerousGoods != null)
					{
						this._UpToDangerousGoodsByIdDangerousGoods = new DangerousGoods();
						this._UpToDangerousGoodsByIdDangerousGoods.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
						this.SetPreSave("UpToDangerousGoodsByIdDangerousGoods", this._UpToDangerousGoodsByIdDangerousGoods);
						this._UpToDangerousGoodsByIdDangerousGoods.Query.Where(this._UpToDangerousGoodsByIdDangerousGoods.Query.IdDangerousGoodsList == this.IdDangerousGoods);
						this._UpToDangerousGoodsByIdDangerousGoods.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Quote", "CollLoad");
						this._UpToDangerousGoodsByIdDangerousGoods.Query.Load();
					}
				}

				return this._UpToDangerousGoodsByIdDangerousGoods;
			}

			// Assigning copies IdDangerousGoodsList into IdDangerousGoods and registers the parent
			// for pre-save; null clears the key and the link.
			set
			{
				this.RemovePreSave("UpToDangerousGoodsByIdDangerousGoods");

				if (value == null)
				{
					this.IdDangerousGoods = null;
					this._UpToDangerousGoodsByIdDangerousGoods = null;
				}
				else
				{
					this.IdDangerousGoods = value.IdDangerousGoodsList;
					this._UpToDangerousGoodsByIdDangerousGoods = value;
					this.SetPreSave("UpToDangerousGoodsByIdDangerousGoods", this._UpToDangerousGoodsByIdDangerousGoods);
				}
			}
		}

		/// <summary>
		/// Resolves a child property name to its collection for prefetching; reading the property
		/// creates the collection and may load it. Names not in the list give null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "ConsignmentExtraChargeCollectionByIdQuote":
					coll = this.ConsignmentExtraChargeCollectionByIdQuote;
					break;
				case "QuoteExtraServiceCollectionByIdQuote":
					coll = this.QuoteExtraServiceCollectionByIdQuote;
					break;
				case "QuoteFileLinkCollectionByIdQuote":
					coll = this.QuoteFileLinkCollectionByIdQuote;
					break;
				case "QuoteLevyCollectionByIdQuote":
					coll = this.QuoteLevyCollectionByIdQuote;
					break;
				case "QuoteRowSummaryCollectionByIdQuote":
					coll = this.QuoteRowSummaryCollectionByIdQuote;
					break;
			}

			return coll;
		}

		/// <summary>
		/// Lists the five child collections, each with its collection type and an empty instance of
		/// its row type, for the base's hierarchical property view.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ConsignmentExtraChargeCollectionByIdQuote", typeof(ConsignmentExtraChargeCollection), new ConsignmentExtraCharge()));
			props.Add(new esPropertyDescriptor(this, "QuoteExtraServiceCollectionByIdQuote", typeof(QuoteExtraServiceCollection), new QuoteExtraService()));
			props.Add(new esPropertyDescriptor(this, "QuoteFileLinkCollectionByIdQuote", typeof(QuoteFileLinkCollection), new QuoteFileLink()));
			props.Add(new esPropertyDescriptor(this, "QuoteLevyCollectionByIdQuote", typeof(QuoteLevyCollection), new QuoteLevy()));
			props.Add(new esPropertyDescriptor(this, "QuoteRowSummaryCollectionByIdQuote", typeof(QuoteRowSummaryCollection), new QuoteRowSummary()));
			return props;
		}

		/// <summary>
		/// Copies the key of an attached client or dangerous goods parent into this quote, so a
		/// parent whose key was generated by its own save still ends up referenced; nothing is
		/// copied for a deleted quote or a parent that was never attached.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if (!this.es.IsDeleted && this._UpToDangerousGoodsByIdDangerousGoods != null)
			{
				this.IdDangerousGoods = this._UpToDangerousGoodsByIdDangerousGoods.IdDangerousGoodsList;
			}
		}

		/// <summary>
		/// For each child collection already created, gives every added row this quote's IdQuote,
		/// which a new quote only has after its own insert. The backing fields are read rather than
		/// the properties, so this never creates or loads a collection; rows in other states keep
		/// their key.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if (this._ConsignmentExtraChargeCollectionByIdQuote != null)
			{
				foreach (ConsignmentExtraCharge obj in this._ConsignmentExtraChargeCollectionByIdQuote)
				{
					if (obj.es.IsAdded)
					{
						obj.IdQuote = this.IdQuote;
					}
				}
			}
			if (this._QuoteExtraServiceCollectionByIdQuote != null)
			{
				foreach (QuoteExtraService obj in this._QuoteExtraServiceCollectionByIdQuote)
				{
					if (obj.es.IsAdded)
					{
						obj.IdQuote = this.IdQuote;
					}
				}
			}
			if (this._QuoteFileLinkCollectionByIdQuote != null)
			{
				foreach (QuoteFileLink obj in this._QuoteFileLinkCollectionByIdQuote)
				{
					if (obj.es.IsAdded)
					{
						obj.IdQuote = this.IdQuote;
					}
				}
			}
			if (this._QuoteLevyCollectionByIdQuote != null)
			{
				foreach (QuoteLevy obj in this._QuoteLevyCollectionByIdQuote)
				{
					if (obj.es.IsAdded)
					{
						obj.IdQuote = this.IdQuote;
					}
				}
			}
			if (this._QuoteRowSummaryCollectionByIdQuote != null)
			{
				foreach (QuoteRowSummary obj in this._QuoteRowSummaryCollectionByIdQuote)
				{
					if (obj.es.IsAdded)
					{
						obj.IdQuote = this.IdQuote;
					}
				}
			}
		}

		#endregion
	}
}
